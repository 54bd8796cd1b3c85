// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network is reached. Once initialized
// with a game id, a video is ready, and shown it plays to its end.
using System;
using System.Collections.Generic;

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
        public Action<ShowResult> resultCallback;
    }

    public class MetaData
    {
        public string category;
        internal Dictionary<string, object> values = new Dictionary<string, object>();

        public MetaData(string category)
        {
            this.category = category;
        }

        public void Set(string key, object value)
        {
            values[key] = value;
        }
    }

    public static class Advertisement
    {
        private static bool initialized;
        internal static Dictionary<string, MetaData> metaData = new Dictionary<string, MetaData>();

        public static void Initialize(string gameId)
        {
            initialized = !string.IsNullOrEmpty(gameId);
        }

        public static bool IsReady(string placementId)
        {
            // The placement id is ignored in this stub, whereas Unity Ads reports readiness for
            // each placement.
            return initialized;
        }

        public static void Show(string placementId)
        {
            Show(placementId, new ShowOptions());
        }

        public static void Show(string placementId, ShowOptions options)
        {
            if (options.resultCallback != null)
            {
                // The result comes back at once in this stub and is never Skipped, whereas Unity
                // Ads calls back after the video ends.
                options.resultCallback(IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed);
            }
        }

        public static void SetMetaData(MetaData data)
        {
            metaData[data.category] = data;
        }

        internal static void Reset()
        {
            initialized = false;
            metaData.Clear();
        }
    }
}
