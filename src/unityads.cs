/*
 * Starts the ad service and shows one ad as soon as one is ready; ShowAd shows another on request,
 * and AdCallbackHandler logs when a viewer finishes it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class unityads : MonoBehaviour {

    public bool go = false;
    // Use this for initialization
    void Start () {
        Advertisement.Initialize("YOUR_GAME_ID", true);
        StartCoroutine(ShowAdWhenReady());
    }

    /// <summary>
    /// Polls once per frame by yielding null until an ad is ready, with no timeout.
    /// </summary>
    IEnumerator ShowAdWhenReady()
    {
        while (!Advertisement.IsReady())
            yield return null;

        Advertisement.Show();
    }



    public void ShowAd()
    {
        var options = new ShowOptions
        {
            resultCallback = AdCallbackHandler
        };

        // If no ad is ready, the request is dropped and not retried.
        if (Advertisement.IsReady())
        {
            Advertisement.Show(options);
            
            Debug.Log("Ad Finished. Rewarding player...");


        }
    }

    void AdCallbackHandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                {
                    Debug.Log("Ad Finished. Rewarding player...");
                    break;
                }
        }
    }
		

}
