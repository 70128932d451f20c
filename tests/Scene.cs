using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in keeps static state (prefs, live objects), so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    // Empties the scene and the prefs, lets loads succeed, and returns what the scripts print from now on.
    public static StringWriter Reset()
    {
        foreach (AdmobHandler host in Object.FindObjectsOfType<AdmobHandler>())
        {
            RewardBasedVideoAd.Instance.OnAdRewarded -= host.HandleOnAdRewarded;
        }
        foreach (GameObject gameObject in Object.FindObjectsOfType<GameObject>())
        {
            Object.Destroy(gameObject);
        }
        PlayerPrefs.DeleteAll();
        AdNetwork.NoFill = false;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        return output;
    }

    public static int Count(StringWriter output, string text)
    {
        return output.ToString().Split(text).Length - 1;
    }
}
