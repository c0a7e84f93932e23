// Stand-in for the plugin's missing parts and the Play Games services, which are not rebuilt.
namespace GooglePlayGames.BasicApi
{
    using System;
    using UnityEngine;

    public interface IPlayGamesClient
    {
        void Authenticate(Action<bool> callback, bool silent);
        string GetUserId();
        void SignOut();
        void SubmitScore(string leaderboardId, long score, Action<bool> callback);
        void RevealAchievement(string achievementId, Action<bool> callback);
        void UnlockAchievement(string achievementId, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI(string leaderboardId);
    }

    public class DummyClient : IPlayGamesClient
    {
        static void NotAvailable(Action<bool> callback = null)
        {
            Debug.Log("Play Games services are not available in the editor.");
            callback?.Invoke(false);
        }

        public void Authenticate(Action<bool> callback, bool silent) => NotAvailable(callback);
        public string GetUserId() => null;
        public void SignOut() => NotAvailable();
        public void SubmitScore(string leaderboardId, long score, Action<bool> callback) => NotAvailable(callback);
        public void RevealAchievement(string achievementId, Action<bool> callback) => NotAvailable(callback);
        public void UnlockAchievement(string achievementId, Action<bool> callback) => NotAvailable(callback);
        public void ShowAchievementsUI() => NotAvailable();
        public void ShowLeaderboardUI(string leaderboardId) => NotAvailable();
    }
}

namespace GooglePlayGames.Android
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GooglePlayGames.BasicApi;
    using UnityEngine;

    /// <summary>
    /// Signs in whatever DeviceAccount holds and keeps best scores and achievement states only in
    /// this object's memory, where the real Android client asks the Play Games services.
    /// </summary>
    public class AndroidClient : IPlayGamesClient
    {
        // Set by the host; none makes sign-in fail.
        public static string DeviceAccount;

        string userId;
        Dictionary<string, long> bestScores = new();
        Dictionary<string, string> achievements = new();

        public void Authenticate(Action<bool> callback, bool silent)
        {
            userId = DeviceAccount;
            callback(userId != null);
        }

        public string GetUserId() => userId;

        public void SignOut() => userId = null;

        public void SubmitScore(string leaderboardId, long score, Action<bool> callback)
        {
            if (userId != null && score > bestScores.GetValueOrDefault(leaderboardId, long.MinValue))
            {
                bestScores[leaderboardId] = score;
            }
            callback(userId != null);
        }

        public void RevealAchievement(string achievementId, Action<bool> callback) =>
            SetAchievement(achievementId, achievements.GetValueOrDefault(achievementId, "revealed"), callback);

        public void UnlockAchievement(string achievementId, Action<bool> callback) => SetAchievement(achievementId, "unlocked", callback);

        void SetAchievement(string achievementId, string state, Action<bool> callback)
        {
            if (userId != null)
            {
                achievements[achievementId] = state;
            }
            callback(userId != null);
        }

        public void ShowAchievementsUI() => Debug.Log("Achievements of " + userId + ": " + string.Join(", ", achievements));

        public void ShowLeaderboardUI(string leaderboardId) =>
            Debug.Log("Best scores of " + userId + ": " + string.Join(", ", bestScores.Where(score => leaderboardId == null || score.Key == leaderboardId)));
    }
}

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using UnityEngine;
    using UnityEngine.SocialPlatforms;

    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance;

        public readonly IPlayGamesClient Client = PlayGamesClientFactory.GetPlatformPlayGamesClient();

        /// <summary>
        /// Makes a new platform and client on every call, so sign-in, scores and achievements start
        /// over; the plugin's Activate reuses one Instance and returns it.
        /// </summary>
        public static void Activate() => Social.Active = Instance = new PlayGamesPlatform();

        public ILocalUser localUser => this;

        public string userName => Client.GetUserId();

        public bool authenticated => userName != null;
    }
}
