/*
 * Picks the Play Games client implementation for the current runtime.
 */
namespace GooglePlayGames
{
    using GooglePlayGames.Android;
    using GooglePlayGames.BasicApi;
    using UnityEngine;

    internal class PlayGamesClientFactory
    {
        internal static IPlayGamesClient GetPlatformPlayGamesClient()
        {
            // The editor gets DummyClient; device builds get AndroidClient.
            return !Application.isEditor ? new AndroidClient() : new DummyClient();
        }
    }
}
