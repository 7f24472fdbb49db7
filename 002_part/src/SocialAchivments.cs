/*
 * Holds thirty-eight methods that each add one step to a single Google Play Games achievement and
 * differ only in the ID string. None is called here, and being private they can be reached from
 * other scripts only by name, such as through SendMessage, so renaming one silently breaks such
 * callers. Each casts Social.Active to PlayGamesPlatform, which throws InvalidCastException if
 * another platform is active.
 */
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;

public class SocialAchivments : MonoBehaviour {

	/// <summary>
	/// A step count of 1 means an incremental achievement with N steps needs N calls to unlock, for
	/// example five calls for five steps.
	/// </summary>
	void Achievement1() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_1_ID", 1, success => { });
	}

	void Achievement2() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_2_ID", 1, success => { });
	}

	void Achievement3() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_3_ID", 1, success => { });
	}

	void Achievement4() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_4_ID", 1, success => { });
	}

	/// <summary>
	/// Once an achievement's steps reach its total, further calls leave it unlocked and change
	/// nothing visible to the player.
	/// </summary>
	void Achievement5() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_5_ID", 1, success => { });
	}

	void Achievement6() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_6_ID", 1, success => { });
	}

	void Achievement7() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_7_ID", 1, success => { });
	}

	void Achievement8() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_8_ID", 1, success => { });
	}

	void Achievement9() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_9_ID", 1, success => { });
	}

	/// <summary>
	/// No sign-in check is made here, so whether the step reaches the service depends on an earlier
	/// successful authentication.
	/// </summary>
	void Achievement10() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_10_ID", 1, success => { });
	}

	void Achievement11() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_11_ID", 1, success => { });
	}

	void Achievement12() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_12_ID", 1, success => { });
	}

	void Achievement13() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_13_ID", 1, success => { });
	}

	void Achievement14() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_14_ID", 1, success => { });
	}

	void Achievement15() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_15_ID", 1, success => { });
	}

	void Achievement16() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_16_ID", 1, success => { });
	}
	/// <summary>
	/// The success callback is empty, so a caller cannot learn whether the step was recorded or
	/// retry on failure.
	/// </summary>
	void Achievement17() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_17_ID", 1, success => { });
	}

	void Achievement18() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_18_ID", 1, success => { });
	}

	void Achievement19() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_19_ID", 1, success => { });
	}

	void Achievement20() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_20_ID", 1, success => { });
	}

	void Achievement21() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_21_ID", 1, success => { });
	}

	void Achievement22() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_22_ID", 1, success => { });
	}

	/// <summary>
	/// The call is asynchronous and returns before the service answers, so code right after it
	/// cannot assume the step is already counted.
	/// </summary>
	void Achievement23() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_23_ID", 1, success => { });
	}

	void Achievement24() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_24_ID", 1, success => { });
	}

	void Achievement25() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_25_ID", 1, success => { });
	}

	void Achievement26() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_26_ID", 1, success => { });
	}

	void Achievement27() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_27_ID", 1, success => { });
	}

	void Achievement28() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_28_ID", 1, success => { });
	}
	/// <summary>
	/// Each ID string must match an achievement registered for the game on Play Games; a mismatch
	/// fails with no local error because the result is ignored.
	/// </summary>
	void Achievement29() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_29_ID", 1, success => { });
	}

	void Achievement30() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_30_ID", 1, success => { });
	}

	void Achievement31() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_31_ID", 1, success => { });
	}

	void Achievement32() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_32_ID", 1, success => { });
	}

	void Achievement33() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_33_ID", 1, success => { });
	}

	void Achievement34() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_34_ID", 1, success => { });
	}

	void Achievement35() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_35_ID", 1, success => { });
	}

	void Achievement36() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_36_ID", 1, success => { });
	}

	void Achievement37() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_37_ID", 1, success => { });
	}

	/// <summary>
	/// Adding another achievement means another method in this same pattern, and since nothing
	/// enumerates these methods, each caller must name the new one.
	/// </summary>
	void Achievement38() {
		((PlayGamesPlatform)Social.Active).IncrementAchievement (
			"ACHIEVEMENT_38_ID", 1, success => { });
	}
}
