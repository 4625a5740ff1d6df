using UnityEngine;

public class Video : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	// Needs a scene object named Admob that carries GoogleMobileAdsDemoScript.
	GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
	}
	

}
