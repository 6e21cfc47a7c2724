// Stand-in for Unity Ads (UnityEngine.Advertisements), the rewarded videos that UnityAds shows:
// once initialised, a video is one console line and plays at once to its end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool initialized;

        public static bool isShowing { get; private set; }

        public static void Initialize(string gameId, bool testMode) => initialized = true;

        public static bool IsReady(string placementId) => initialized;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            if (initialized)
            {
                isShowing = true;
                Console.WriteLine($"video {placementId ?? "default"} shown");
                isShowing = false;
            }
            showOptions.resultCallback(initialized ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}
