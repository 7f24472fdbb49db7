/*
 * Starts the Batch plugin with per-platform keys. Three seconds after the level loads, it runs the
 * offer handler once with the configured offer, and any feature whose reference equals _feature
 * stores AdsDisabled = 1 in PlayerPrefs.
 */
using System;
using UnityEngine;

public class Batching : MonoBehaviour {

	public Batch.BatchPlugin BatchPlugin;
	public string _ios;
	public string _android;
	public string _offer;
	public string _feature;

	bool once = true;

	// Use this for initialization
	void Start () {

		BatchPlugin.Unlock.RedeemAutomaticOffer += BatchRedeemAutomaticOffer;
		
		Batch.Config config = new Batch.Config();
		config.IOSAPIKey = _ios;
		config.AndroidAPIKey = _android;
		
		BatchPlugin.StartPlugin(config);
	}
	
	private void BatchRedeemAutomaticOffer(Batch.Offer offer) {
		Debug.Log(offer.Reference);
		
		Debug.Log(offer.Features.Count);

		foreach(Batch.Feature feature in offer.Features) {
			string feat = feature.Reference;
			Debug.Log(feat);
			if(feat.Equals(_feature)){
				Debug.Log("succes");
				PlayerPrefs.SetInt("AdsDisabled", 1);
				PlayerPrefs.Save();
			}
		}
		
	}

	// Update is called once per frame
	void Update () {
		// The once flag limits this to a single call, even though Update keeps running every frame
		// after three seconds.
		if (once && Time.timeSinceLevelLoad>3) {
			once = false;

			BatchRedeemAutomaticOffer(new Batch.Offer(_offer));
		}
	}
}
