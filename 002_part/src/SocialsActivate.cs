using GooglePlayGames.BasicApi;
using GooglePlayGames;
using UnityEngine;

public class SocialsActivate : MonoBehaviour {

	int auth = 0;

	void Start () {

		auth = PlayerPrefs.GetInt ("Auth");

		if (auth != 2) {
			PlayGamesPlatform.Activate ();
			Auth ();
		}
	}

	void Auth () {

		// An unset value or an earlier success (1) signs in again; after refusal (2) this method
		// does not ask again.
		if (auth < 2) {
			Social.localUser.Authenticate ((bool done) => {
				if(done){
					PlayerPrefs.SetInt("Auth", 1);
					PlayerPrefs.Save();
				}else{
					PlayerPrefs.SetInt("Auth", 2);
					PlayerPrefs.Save();
				}
			}
		);
		}
	}

}
