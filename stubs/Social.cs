// Stand-in for the sign-in, achievement and leaderboard services: the engine's Social API
// (UnityEngine.Social, UnityEngine.SocialPlatforms) and the GooglePlayGames plug-in. Not the
// services: sign-in answers at once, achievements and scores are kept here and written as event
// lines. Before Activate, Social.Active is the engine's local platform, not a PlayGamesPlatform.
using System;
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
	}

	/// <summary>Sign-in answers true (signed in), or false where a test has set Answer.</summary>
	public class LocalUser : ILocalUser
	{
		public static bool Answer = true;

		public void Authenticate(Action<bool> callback)
		{
			Host.Log("sign-in " + (Answer ? "accepted" : "refused"));
			callback(Answer);
		}
	}

	/// <summary>The engine's own platform, active until a plug-in takes over; it keeps each board's last score.</summary>
	public class Local : ISocialPlatform
	{
		readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public ILocalUser localUser { get; } = new LocalUser();

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			scores[board] = score;
			Host.Log("score " + board + " " + score);
			callback(true);
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	/// <summary>Present so that the scripts' using of this namespace resolves; nothing of it is called.</summary>
	public static class GameCenterPlatform {}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		public static ISocialPlatform Active = new Local();
		public static ILocalUser localUser => Active.localUser;
		public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);

		internal static void Reset()
		{
			Active = new Local();
			LocalUser.Answer = true;
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	/// <summary>Present so that the scripts' using of this namespace resolves; nothing of it is called.</summary>
	public static class PlayGamesClientConfiguration {}
}

namespace GooglePlayGames
{
	using UnityEngine;
	using UnityEngine.SocialPlatforms;

	public class PlayGamesPlatform : Local
	{
		readonly Dictionary<string, int> steps = new Dictionary<string, int>();

		public static void Activate() { Social.Active = new PlayGamesPlatform(); }

		public void IncrementAchievement(string id, int count, Action<bool> callback)
		{
			steps[id] = (steps.TryGetValue(id, out int done) ? done : 0) + count;
			Host.Log("achievement " + id + " +" + count + " = " + steps[id]);
			callback(true);
		}
	}
}
