// Stand-in for the ads service (UnityEngine.Advertisements): no network and no video. Once
// initialized an ad is ready unless a test holds it back; Show "plays" it and answers before it
// returns.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static string gameId;

        /// <summary>What the next ads answer; Finished unless a test picks another result.</summary>
        public static ShowResult result = ShowResult.Finished;

        /// <summary>How many ads were shown since the world was fresh.</summary>
        public static int shownCount { get; private set; }

        public static bool isShowing { get; private set; }

        /// <summary>Whether the next ad has loaded; a test may hold it back.</summary>
        public static bool loaded = true;

        public static void Initialize(string gameId, bool testMode) { Advertisement.gameId = gameId; }

        public static bool IsReady() { return gameId != null && loaded; }
        public static bool IsReady(string placementId) { return IsReady(); }

        public static void Show(string placementId, ShowOptions options)
        {
            isShowing = true;
            shownCount++;
            Console.WriteLine("Ad shown: " + (placementId ?? "default"));
            isShowing = false;
            options?.resultCallback?.Invoke(result);
        }

        internal static void ResetStandIn()
        {
            gameId = null;
            result = ShowResult.Finished;
            loaded = true;
            shownCount = 0;
        }
    }
}
