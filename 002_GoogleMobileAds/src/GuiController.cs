using UnityEngine;

/// <summary>
/// The race's result screen: shows the game-over or mission-complete panel for the first result of
/// the race and stops the race there.
/// </summary>
public class GuiController : MonoBehaviour
{
	public static bool gameOver, missionComplete, pause;
	public static bool gestureUp, gestureLeft, gestureRight;
	public GameObject gameOverPanel;
	public GameObject missionCompletePanel;

	void Awake()
	{
		// The flags and the time scale are static and outlive a scene, so each race starts running
		// with no result, and the swipe gestures start over from the left one.
		Time.timeScale = 1;
		gameOver = false;
		missionComplete = false;
		pause = false;
		gestureLeft = true;
		gestureRight = false;
		gestureUp = false;
	}

	void Update()
	{
		// A result already on screen stays the only one, whatever is set after it.
		if (gameOverPanel.activeSelf || missionCompletePanel.activeSelf)
		{
			return;
		}
		if (missionComplete)
		{
			// Opening the panel runs MissionComplete, which pays the reward.
			missionCompletePanel.SetActive(true);
			Time.timeScale = 0;
		}
		else if (gameOver)
		{
			gameOverPanel.SetActive(true);
			Time.timeScale = 0;
		}
	}
}
