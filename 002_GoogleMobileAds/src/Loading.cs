/*
 * Starts the ads SDK, shows an ad once one is ready, and after two seconds loads the scene named
 * in LevelSelection_Script.loadedLevelName; the load does not wait for the ad.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
    IEnumerator Start()
	{
        UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        StartCoroutine(ShowAdWhenReady());

        yield return new WaitForSeconds(2.0f);
		Application.LoadLevelAsync(LevelSelection_Script.loadedLevelName);
	}

    IEnumerator ShowAdWhenReady()
    {
        while (!UnityEngine.Advertisements.Advertisement.IsReady())
        {
            yield return null;
        }
        UnityEngine.Advertisements.Advertisement.Show("defaultZone");
    }
}
