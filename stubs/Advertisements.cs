/*
 * Stand-in for the Unity Ads SDK (UnityEngine.Advertisements). No ad is fetched or shown: Load
 * marks a placement ready, Show logs the placement, clears its readiness and reports the result
 * through the callback. The result is Finished (the video played to its end) unless the host or a
 * test sets another.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static readonly HashSet<string> ready = new HashSet<string>();

        /// <summary>What the next shown ad reports.</summary>
        public static ShowResult result = ShowResult.Finished;

        public static void Load(string placementId) { ready.Add(placementId); }
        public static bool IsReady(string placementId) { return ready.Contains(placementId); }
        public static void Show(string placementId) { Show(placementId, null); }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("Advertisement.Show: " + placementId);
            ready.Remove(placementId);
            showOptions?.resultCallback?.Invoke(result);
        }
    }
}
