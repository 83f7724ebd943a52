// Stand-in for the Unity Ads service: each ad shown is printed, counted and reported Finished.
using System;

namespace UnityEngine.Advertisements;

public enum ShowResult { Failed, Skipped, Finished }

public class ShowOptions { public Action<ShowResult> resultCallback; }

public static class Advertisement
{
    static bool initialized;
    public static int shown;
    public static void Initialize(string gameId, bool testMode) => initialized = true;
    public static bool IsReady() => initialized;
    public static void Show() => Show(new ShowOptions());
    public static void Show(ShowOptions options) { Console.WriteLine("ad " + ++shown); options.resultCallback?.Invoke(ShowResult.Finished); }
}
