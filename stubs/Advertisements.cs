// Stand-in for the Unity Ads SDK: once initialized a video is always ready and watched to the end.
using System;

namespace UnityEngine.Advertisements;

public enum ShowResult { Failed, Skipped, Finished }

public class ShowOptions
{
    public Action<ShowResult> resultCallback;
}

static public class Advertisement
{
    static bool initialized;

    static public void Initialize(string gameId)
    {
        initialized = true;
    }

    static public bool IsReady(string placementId)
    {
        return initialized;
    }

    static public void Show(string placementId, ShowOptions options)
    {
        options.resultCallback(initialized ? ShowResult.Finished : ShowResult.Failed);
    }
}
