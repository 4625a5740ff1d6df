using UnityEngine;

/// <summary>
/// Purchase success popup: opening it pays BIKECost, set by PlayerSelection_Script, and marks the
/// shown rider bought.
/// </summary>
public class buyPopUP : MonoBehaviour
{
	public static int BIKECost;
	public GameObject playerSelection;
	public GameObject selectionbikes;

	void OnEnable()
	{
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - BIKECost);
		PlayerPrefs.SetInt("isBIKE" + PlayerSelection_Script.BIKEIndex + "Purchased", 1);
	}

	/// <summary>
	/// Close button: back to the rider selection, where Play now shows.
	/// </summary>
	public void Back()
	{
		gameObject.SetActive(false);
		playerSelection.SetActive(true);
		selectionbikes.SetActive(true);
	}
}
