using UnityEngine;

/// <summary>
/// Cycle selection screen: shows one cycle at a time and offers Play for a cycle the player owns, or
/// the unlock button for one still locked.
/// </summary>
public class BikeSelectionScript : MonoBehaviour
{
	/// <summary>
	/// Static, so the race reads the chosen cycle; cycle 0 is free.
	/// </summary>
	public static int BycycleIndex = 0;
	public GameObject[] cycleMeshObjs;
	public GameObject playButton;
	public GameObject unlockButton;
	public GameObject levelSelection;
	public GameObject PlayerSelection;
	public GameObject selectionbikes;

	void Update()
	{
		for (int i = 0; i < cycleMeshObjs.Length; i++)
		{
			cycleMeshObjs[i].SetActive(i == BycycleIndex);
		}
		// A cycle counts as owned once "isCycle<index>Purchased" is 1, as the rewarded video sets it.
		bool owned = BycycleIndex == 0 || PlayerPrefs.GetInt("isCycle" + BycycleIndex + "Purchased", 0) == 1;
		playButton.SetActive(owned);
		unlockButton.SetActive(!owned);
	}

	/// <summary>
	/// Called by UI buttons with the string from the inspector; an unknown name does nothing.
	/// </summary>
	public void BtnController(string btnName)
	{
		switch (btnName)
		{
			case "Next":
				BycycleIndex++;
				if (BycycleIndex > cycleMeshObjs.Length - 1)
				{
					BycycleIndex = 0;
				}
				break;
			case "Previous":
				BycycleIndex--;
				if (BycycleIndex < 0)
				{
					BycycleIndex = cycleMeshObjs.Length - 1;
				}
				break;
			case "Play":
				levelSelection.SetActive(true);
				gameObject.SetActive(false);
				break;
			case "Back":
				PlayerSelection.SetActive(true);
				selectionbikes.SetActive(true);
				gameObject.SetActive(false);
				break;
		}
	}
}
