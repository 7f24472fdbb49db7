// Stand-in for the Batch plug-in (offers): not the offer service. It keeps the config it is
// started with and reads an offer from its JSON text; no offer arrives from outside.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace Batch
{
	public class BatchPlugin : UnityEngine.MonoBehaviour
	{
		public Unlock Unlock = new Unlock();
		public Config config;

		public void StartPlugin(Config config) { this.config = config; }
	}

	public class Unlock
	{
		public event Action<Offer> RedeemAutomaticOffer;
	}

	public class Config
	{
		public string IOSAPIKey;
		public string AndroidAPIKey;
	}

	public class Feature
	{
		public string Reference;
	}

	/// <summary>An offer from its JSON text: {"reference": "...", "features": [{"reference": "..."}]}.</summary>
	public class Offer
	{
		public string Reference;
		public List<Feature> Features = new List<Feature>();

		public Offer(string json)
		{
			using JsonDocument doc = JsonDocument.Parse(json);
			Reference = doc.RootElement.GetProperty("reference").GetString();
			foreach (JsonElement f in doc.RootElement.GetProperty("features").EnumerateArray())
				Features.Add(new Feature { Reference = f.GetProperty("reference").GetString() });
		}
	}
}
