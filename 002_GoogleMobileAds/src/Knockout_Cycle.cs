using UnityEngine;

/// <summary>
/// Holds the shared count of finish-line crossings that LapSystem reads.
/// </summary>
public class Knockout_Cycle : MonoBehaviour
{
	public static int Counter;

	void Awake()
	{
		// Static, so it would outlive the race; each race counts from zero.
		Counter = 0;
	}
}
