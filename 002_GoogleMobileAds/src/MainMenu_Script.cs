/*
 * Main menu: keeps the screen awake, shows the saved coin total, sends button names through
 * BtnController, and quits on Escape.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu_Script : MonoBehaviour
{
	public GameObject Bi_CycleSelection,Menu;
	public GameObject selectionbikes;

	public Text CoinsText;

	// Use this for initialization
	void Start ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		CoinsText.text = PlayerPrefs.GetInt("TotalCoins") + "";
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Re-read every frame, so coins saved by other screens show up without any callback.
        CoinsText.text = PlayerPrefs.GetInt("TotalCoins") + "";
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	public void BtnController (string btnName)
	{
		switch (btnName) {
		        
        case"Play":
            Invoke ("PlayButton", 1.0f);
            break;
        
        case "privacy":
			                {
				string url = "http://www.examplestudio.example/privacy.htm";
				Application.OpenURL(url);
			                }    
                break;
        
        case "Rate":
                        {
				string url = "https://play.google.com/store/apps/details?id=com.examplestudio.cyclerace";
				Application.OpenURL(url);
                        }    
                break;
			
			case"More":
			                       {
				string url = "https://play.google.com/store/apps/developer?id=ExampleStudio";
				Application.OpenURL(url);
			                       }    
                break;

        case "Tilt":
            // Switches the race controls between swipe tricks (1) and leaning the device (0),
            // as Example reads them.
            PlayerPrefs.SetInt("tilt", 1 - PlayerPrefs.GetInt("tilt"));
            break;
	}
}
	
	private void PlayButton()
	{
		Bi_CycleSelection.SetActive(true);
		Menu.SetActive(false);
		this.gameObject.SetActive(false);
		selectionbikes.SetActive(true);
        // GameObject.Find matches only active objects by name, so this needs an active object
        // named Admob that carries GoogleMobileAdsDemoScript.
        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

	}
}
