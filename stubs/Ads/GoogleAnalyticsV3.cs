// Stand-in for the Google Analytics plug-in: not the service. No network: each hit is written to
// the engine stand-in's log.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
    public void StartSession() => Debug.Log("Analytics session started");

    public void LogScreen(string title) => Debug.Log("Analytics screen " + title);

    public void LogScreen(AppViewHitBuilder builder) => LogScreen(builder.screenName);
}

public class AppViewHitBuilder
{
    internal string screenName;

    public AppViewHitBuilder SetScreenName(string screenName)
    {
        this.screenName = screenName;
        return this;
    }
}
