/*
 * Turns on the assigned fade object when the scene starts.
 */
using UnityEngine;

public class PanelFadeOut : MonoBehaviour {
     
	public GameObject fade;  
	void Start () 
    {
		fade.SetActive (true);
	}

}
