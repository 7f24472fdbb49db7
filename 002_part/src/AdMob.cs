/*
 * Loads one interstitial ad and shows it only once loaded. When the ad closes or fails to load, it
 * notifies the first of three known components found on the same object, so the game goes on
 * either way.
 */
using UnityEngine;

using GoogleMobileAds;
using GoogleMobileAds.Api;

public class AdMob : MonoBehaviour {
	
	private InterstitialAd interstitial;
	bool loaded = false;

	private void RequestInterstitial(){

		string id = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";

		interstitial = new InterstitialAd (id);

		interstitial.AdLoaded += (object sender, System.EventArgs args) => {
			loaded = true;
		};

		interstitial.AdClosing += (object sender, System.EventArgs args) => {
			Send();
		};

		interstitial.AdFailedToLoad += (object sender, AdFailedToLoadEventArgs args) => {
			Send();
		};

		interstitial.LoadAd (createAdRequest ());

		}

	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder ()
			.AddTestDevice("SIMULATOR")
				.AddKeyword("game")
				.Build ();
	}


	private void ShowInterstitial(){
	
		// This must run after RequestInterstitial, because interstitial is null until then. Both
		// the plugin's check and the loaded flag must be true.
		if (interstitial.IsLoaded () && loaded) {
			interstitial.Show ();
		}
	
	}

	void Send(){
		
		// Only the first match is told: an object with both Interface_Level and Menu gets
		// MarkAdReady alone.
		if (gameObject.GetComponent ("Interface_Level")) {
			gameObject.GetComponent ("Interface_Level").SendMessage ("MarkAdReady");
		} else if (gameObject.GetComponent ("Interface_Random")) {
			gameObject.GetComponent ("Interface_Random").SendMessage ("EnableAd");
		} else if (gameObject.GetComponent ("Menu")) {
			gameObject.GetComponent ("Menu").SendMessage ("Ad");
		}
	}

}
