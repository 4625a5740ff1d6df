/*
 * When the scene starts in Level mode, sets this object's UI Text to the current level number; in
 * any other mode the label is cleared.
 */
using UnityEngine;

public class levelNumber : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		if(LevelSelection_Script.modeSelection=="Level")
		{
			// Levels 1 to 10 show their own number. Any other value, such as 0 or 11, falls to
			// default and shows 1.
			switch(myLevelSelection.levelNumber)
			{
				case 1:
					transform.GetComponent<UnityEngine.UI.Text>().text = "1";
					break;
				case 2:
					transform.GetComponent<UnityEngine.UI.Text>().text = "2";
					break;
				case 3:
					transform.GetComponent<UnityEngine.UI.Text>().text = "3";
					break;
				case 4:
					transform.GetComponent<UnityEngine.UI.Text>().text = "4";
					break;
				case 5:
					transform.GetComponent<UnityEngine.UI.Text>().text = "5";
					break;
				case 6:
					transform.GetComponent<UnityEngine.UI.Text>().text = "6";
					break;
				case 7:
					transform.GetComponent<UnityEngine.UI.Text>().text = "7";
					break;
				case 8:
					transform.GetComponent<UnityEngine.UI.Text>().text = "8";
					break;
				case 9:
					transform.GetComponent<UnityEngine.UI.Text>().text = "9";
					break;
				case 10:
					transform.GetComponent<UnityEngine.UI.Text>().text = "10";
					break;
					default:
					transform.GetComponent<UnityEngine.UI.Text>().text = "1";
					break;
			}
	
		}
		else
		{
			// Any mode other than Level, including a null mode value, leaves the label blank.
			transform.GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
