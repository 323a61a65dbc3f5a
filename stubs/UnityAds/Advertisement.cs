// Stand-in for Unity Ads (UnityEngine.Advertisements): there is no ad network here, so no placement
// is ever ready unless a test readies it with the result the ad should end in.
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
        static readonly Dictionary<string, ShowResult> ready = new Dictionary<string, ShowResult>();

        public static bool IsReady(string placementId) { return ready.ContainsKey(placementId); }

        public static void Show(string placementId, ShowOptions options)
        {
            ShowResult result;
            if (!ready.TryGetValue(placementId, out result)) return;
            ready.Remove(placementId);
            if (options != null && options.resultCallback != null) options.resultCallback(result);
        }

        // Only for tests: the next Show of that placement ends in that result.
        public static void ReadyForTest(string placementId, ShowResult result) { ready[placementId] = result; }
    }
}
