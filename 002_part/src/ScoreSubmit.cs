/*
 * At start, if the saved Auth value is 1, reports the three stored best scores to their
 * leaderboards and ignores each result.
 */
using UnityEngine.SocialPlatforms.GameCenter;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

public class ScoreSubmit : MonoBehaviour {

	//LEADERBOARDS GPGS ID
	//Easy = LEADERBOARD_EASY_ID
	//Normal = LEADERBOARD_NORMAL_ID
	//Hard = LEADERBOARD_HARD_ID

	long easy = 0;
	long normal = 0;
	long hard = 0;
	
	int auth = 0;


	void Start () {
	auth = PlayerPrefs.GetInt ("Auth");
	Score ();
	}

	//Reports the best scores
	void Score () {

		if (auth == 1) {

			// Floats are scaled to thousandths and truncated, so 12.3456 becomes 12345; a missing
			// key reads as 0.
			easy = (long)(PlayerPrefs.GetFloat ("Easy") * 1000);
			normal = (long)(PlayerPrefs.GetFloat ("Normal") * 1000);
			hard = (long)(PlayerPrefs.GetFloat ("Hard") * 1000);

			Social.ReportScore (easy, "LEADERBOARD_EASY_ID", success => {
			});

			Social.ReportScore (normal, "LEADERBOARD_NORMAL_ID", success => {
			});

			Social.ReportScore (hard, "LEADERBOARD_HARD_ID", success => {
			});
		}
	}
}
