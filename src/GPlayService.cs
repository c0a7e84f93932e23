/*
 * Passes each Play Games request to the client of the current PlayGamesPlatform.Instance and
 * relays the client's bool answer through the matching static Action, together with the Id
 * involved. The static constructor activates the platform before any member is first used.
 * Platform is read again on every call, so a later Activate changes which client answers.
 */
using System;
using GooglePlayGames;
public static class GPlayService
{
	// Each gets the answer and the leaderboard's or achievement's Id; for sign-in, the player's id.
	public static Action<bool, string> OnAuthenticate, OnReportScore, OnRevealAchievement, OnUnlockAchievement, OnIncreaseAchievement;

	// Activated on first use, so Social.localUser is the Play Games player.
	static GPlayService()
	{
		PlayGamesPlatform.Activate();
	}

	private static PlayGamesPlatform Platform => PlayGamesPlatform.Instance;

	public static bool IsAuthenticated => Platform.authenticated;

	public static void Authenticate(bool silent)
	{
		// userName is read only when the callback runs, so a failed sign-in reports null as the
		// player's id.
		Platform.Client.Authenticate((bool success) => OnAuthenticate?.Invoke(success, Platform.userName), silent);
	}

	public static void ReportScore(GLeaderboard leaderboard, long score)
	{
		Platform.Client.SubmitScore(leaderboard.Id, score, (bool success) => OnReportScore?.Invoke(success, leaderboard.Id));
	}

	public static void RevealAchievement(GAchievement achievement)
	{
		Platform.Client.RevealAchievement(achievement.Id, (bool success) => OnRevealAchievement?.Invoke(success, achievement.Id));
	}

	public static void UnlockAchievement(GAchievement achievement)
	{
		Platform.Client.UnlockAchievement(achievement.Id, (bool success) => OnUnlockAchievement?.Invoke(success, achievement.Id));
	}

	public static void ShowAchievements()
	{
		Platform.Client.ShowAchievementsUI();
	}

	public static void ShowLeaderboard(GLeaderboard leaderboard)
	{
		// A null leaderboard passes a null Id; the AndroidClient shown treats that as every
		// leaderboard.
		Platform.Client.ShowLeaderboardUI(leaderboard?.Id);
	}

	public static void SignOut()
	{
		Platform.Client.SignOut();
	}
}
