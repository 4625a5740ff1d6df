/*
 * Mode menu that stores the chosen race mode and scene name in static fields for LapSystem and
 * Loading, swaps panels, and saves the chosen bike. QuickRace and HurdleMode go straight to the
 * loading panel. LevelMode and Tournament open a further panel first, and Round finishes the
 * Tournament path.
 */
using UnityEngine;

public class LevelSelection_Script : MonoBehaviour 
{
	public GameObject loading;
	public GameObject levelSelect;
	public GameObject menuObj;
	public GameObject Tourni;
	public GameObject DogSelection;
	public GameObject SelectMode;
	
	public static string loadedLevelName;
	public static string modeSelection;

	public GameObject selectionbikes;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Runs every frame and sets the GO key for the selected bike to 1 (index 0 to 4 gives GO1
		// to GO5); other indexes write nothing.
		if (PlayerSelection_Script.BIKEIndex == 0)
		{
			PlayerPrefs.SetInt("GO1",1);
		}
		else if (PlayerSelection_Script.BIKEIndex == 1)
		{
			PlayerPrefs.SetInt("GO2",1);
		}
		else if (PlayerSelection_Script.BIKEIndex == 2)
		{
			Debug.Log("eade");
			PlayerPrefs.SetInt("GO3",1);
		}
		else if (PlayerSelection_Script.BIKEIndex == 3)
		{
			PlayerPrefs.SetInt("GO4",1);
		}
		else if (PlayerSelection_Script.BIKEIndex == 4)
		{
			PlayerPrefs.SetInt("GO5",1);
		}

	}

	public void Back()
	{
		DogSelection.SetActive(true);
		this.gameObject.SetActive(false);
		selectionbikes.SetActive(true);
	}

	public void TourniBack()
	{
		Tourni.SetActive(false);
		SelectMode.SetActive(true);
	}

	public void QuickRace()
	{
		// Set before the loading panel is activated, because the loaded scene's LapSystem reads it
		// in Start.
		modeSelection = "QuickRace";
		loadedLevelName = "GamePlay";
		loading.SetActive(true);
		SelectMode.SetActive(false);
	}
	public void HurdleMode()
	{
		modeSelection = "HurdleMode";
		loadedLevelName = "GamePlay";
		loading.SetActive(true);
		SelectMode.SetActive(false);
	}

	public void LevelMode()
	{
		modeSelection = "Level";
		loadedLevelName = "GamePlay";
		levelSelect.SetActive(true);
		SelectMode.SetActive(false);
	}

	public void Tournament()
	{
		modeSelection = "Tournament";
		loadedLevelName = "GamePlay";
		Tourni.SetActive(true);
		SelectMode.SetActive(false);
	}

	/// <summary>
	/// Tournament panel: saves the knockout round, 1 to 5, that Start_timer and LapSystem read.
	/// </summary>
	public void Round(int round)
	{
		// Saved before loading starts so the next scene can read it.
		PlayerPrefs.SetInt("round", round);
		loading.SetActive(true);
		Tourni.SetActive(false);
	}
}
