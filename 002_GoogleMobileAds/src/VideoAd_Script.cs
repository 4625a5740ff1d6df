/*
 * Runs the rewarded-video flow of the selection menus with Unity Ads: a confirmation popup, three
 * ways to show a video, and a reward when it finishes. While a popup or message is up, the
 * ShowCase or ShowCaseBike preview of the active selection panel is hidden, then shown again. The
 * coin reward adds 100 to TotalCoins and starts a coin spawning effect. The other two rewards mark
 * the chosen bike or cycle as purchased in PlayerPrefs. If no video is ready, a Failvideo message
 * appears for three seconds instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;


public class VideoAd_Script : MonoBehaviour {


public GameObject  Popup ;
public GameObject coins;
public GameObject ShowCase;
public GameObject ShowCaseBike;
public GameObject playerSecletion;
public GameObject bikeSelection;
/// <summary>
/// Counts CoinSpawner calls during one reward effect; it is reset to zero when the effect ends.
/// </summary>
int countCoins = 0;
	// Use this for initialization
	void Start () {
	
	// The false argument turns Unity Ads test mode off.
	Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Hides the active panel's preview so the popup is not covered; Yes and No put the preview
	/// back.
	/// </summary>
	public void BringPopUp()
	{
	
		if(playerSecletion.activeInHierarchy)
		{
			ShowCase.SetActive(false);
		}
		if(bikeSelection.activeInHierarchy)
		{
			ShowCaseBike.SetActive(false);
		}
		Popup.SetActive(true);
	}
	public void Yes()
	{
	if(playerSecletion.activeInHierarchy)
		{
			ShowCase.SetActive(true);
		}
	if(bikeSelection.activeInHierarchy)
		{
			ShowCaseBike.SetActive(true);
		}
	Popup.SetActive(false);
	VideoAd();
	}
	
	public void No()
	{
	if(playerSecletion.activeInHierarchy)
		{
			ShowCase.SetActive(true);
		}
	if(bikeSelection.activeInHierarchy)
		{
			ShowCaseBike.SetActive(true);
		}
	Popup.SetActive(false);
	}
	
	
	/// <summary>
	/// Coin reward path: AdCallbackhanler runs when the video closes.
	/// </summary>
	public void VideoAd()
	{
		var options = new ShowOptions { resultCallback = AdCallbackhanler };
		if(Advertisement.IsReady())
		{
			Advertisement.Show("rewardedVideo",options);
		}
		else
		{
			// GameObject.Find returns only active objects, so nothing is shown if no active object
			// is named Failvideo.
			if(GameObject.Find("Failvideo"))
			{
			// The message is shown by scaling it to 1, and renable hides it again after 3 seconds.
			GameObject.Find("Failvideo").GetComponent<RectTransform>().localScale = new Vector2(1, 1);	
				if(playerSecletion.activeInHierarchy)
				{
					ShowCase.SetActive(false);
				}
				if(bikeSelection.activeInHierarchy)
				{
					ShowCaseBike.SetActive(false);
				}
			StartCoroutine(renable(GameObject.Find("Failvideo"),3));
			}
		}
		
	}
	
	
	/// <summary>
	/// Same flow as VideoAd, but a finished video unlocks the bike at
	/// PlayerSelection_Script.BIKEIndex.
	/// </summary>
	public void SimpleVedio()
	{
		var options = new ShowOptions { resultCallback = AdCallbackhanlerBikeOpen };
		if(Advertisement.IsReady())
		{
			Advertisement.Show("rewardedVideo",options);
		}
		else
		{
			if(GameObject.Find("Failvideo"))
			{
			GameObject.Find("Failvideo").GetComponent<RectTransform>().localScale = new Vector2(1, 1);
				if(playerSecletion.activeInHierarchy)
				{
					ShowCase.SetActive(false);
				}
				if(bikeSelection.activeInHierarchy)
				{
					ShowCaseBike.SetActive(false);
				}
			StartCoroutine(renable(GameObject.Find("Failvideo"),3));
			}
		}
	}
	
	
	/// <summary>
	/// Same flow again, but unlocking the cycle at BikeSelectionScript.BycycleIndex.
	/// </summary>
	public void SimpleVedioBike()
	{
		var options = new ShowOptions { resultCallback = AdCallbackhanlerCycleeOpen };
		if(Advertisement.IsReady())
		{
			Advertisement.Show("rewardedVideo",options);
		}
		else
		{
			if(GameObject.Find("Failvideo"))
			{
			GameObject.Find("Failvideo").GetComponent<RectTransform>().localScale = new Vector2(1, 1);
				if(playerSecletion.activeInHierarchy)
				{
					ShowCase.SetActive(false);
				}
				if(bikeSelection.activeInHierarchy)
				{
					ShowCaseBike.SetActive(false);
				}
			StartCoroutine(renable(GameObject.Find("Failvideo"),3));
			}
		}
	}
	
	private void AdCallbackhanler(ShowResult result)
	{
		// Only a finished video pays out; skipped or failed results give nothing.
		if (result == ShowResult.Finished) {
			Debug.Log ("Ad Finished. Rewarding player...");
			// PlayerPrefs.GetInt returns 0 for a missing key, so the first reward stores 100. With
			// 250 stored, the new total is 350.
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+100);
			if(GameObject.Find("Congratulations"))
			{
			if(playerSecletion.activeInHierarchy)
				{
					ShowCase.SetActive(false);
				}
				if(bikeSelection.activeInHierarchy)
				{
					ShowCaseBike.SetActive(false);
				}
			GameObject.Find("Congratulations").GetComponent<RectTransform>().localScale = new Vector2(1, 1);
			StartCoroutine(renable(GameObject.Find("Congratulations"),3));
			}
			// Starts after the 3-second message, then calls CoinSpawner every 0.1 seconds.
			InvokeRepeating("CoinSpawner",3,0.1f);
	    }
	}
	private void AdCallbackhanlerBikeOpen(ShowResult result)
	{
		if (result == ShowResult.Finished) {
			Debug.Log ("Ad Finished. Rewarding player...");
			// Only indexes 1 to 3 unlock anything; index 2 writes isBIKE2Purchased = 1, and any
			// other index changes nothing.
			if(PlayerSelection_Script.BIKEIndex == 1)
			{
				PlayerPrefs.SetInt("isBIKE"+ PlayerSelection_Script.BIKEIndex + "Purchased",1);
			}
			if(PlayerSelection_Script.BIKEIndex == 2)
			{
				PlayerPrefs.SetInt("isBIKE"+ PlayerSelection_Script.BIKEIndex + "Purchased",1);
			}
			if(PlayerSelection_Script.BIKEIndex == 3)
			{
				PlayerPrefs.SetInt("isBIKE"+ PlayerSelection_Script.BIKEIndex + "Purchased",1);
			}
		}
	}
	private void AdCallbackhanlerCycleeOpen(ShowResult result)
	{
		if (result == ShowResult.Finished) {
			Debug.Log ("Ad Finished. Rewarding player...");
			// Same rule for cycles; index 3 writes isCycle3Purchased = 1.
			if(BikeSelectionScript.BycycleIndex == 1)
			{
				PlayerPrefs.SetInt("isCycle"+ BikeSelectionScript.BycycleIndex + "Purchased",1);
			}
			if(BikeSelectionScript.BycycleIndex == 2)
			{
				PlayerPrefs.SetInt("isCycle"+ BikeSelectionScript.BycycleIndex + "Purchased",1);
			}
			if(BikeSelectionScript.BycycleIndex == 3)
			{
				PlayerPrefs.SetInt("isCycle"+ BikeSelectionScript.BycycleIndex + "Purchased",1);
			}
		}
	}
	/// <summary>
	/// After the wait, restores the preview of whichever panel is active at that moment. obj is
	/// hidden by scaling it to zero rather than deactivating it, so GameObject.Find can still find
	/// it next time.
	/// </summary>
	IEnumerator renable(GameObject obj,float sec)
	{
		yield return new WaitForSeconds(sec);
		if(playerSecletion.activeInHierarchy)
		{
			ShowCase.SetActive(true);
		}
		if(bikeSelection.activeInHierarchy)
		{
			ShowCaseBike.SetActive(true);
		}
		obj.GetComponent<RectTransform>().localScale = new Vector2(0, 0);
	}
	
	
	/// <summary>
	/// Calls 1 to 10 each spawn one coin. The 11th call stops the repeat, resets the count, and
	/// destroys, after 2 seconds, every object whose name contains coin.
	/// </summary>
	void CoinSpawner() {
		countCoins++;
		if (countCoins <= 10)
		{
			Instantiate(coins);
			
		}
		else
		{
			CancelInvoke("CoinSpawner");
			countCoins = 0;
			GameObject[] allObjects = FindObjectsOfType(typeof(GameObject)) as GameObject[];
            foreach (GameObject go in allObjects)
			{
					if(go.name.Contains("coin"))
					{
						Destroy(go,2);
					}	
			}
		}
		
		
		
	}
}
