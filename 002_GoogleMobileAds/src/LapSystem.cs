/*
 * Counts laps and decides the race result when colliders pass through this trigger, for the mode
 * stored in LevelSelection_Script.modeSelection. Start fixes the lap total rand. Each entry raises
 * the shared Knockout_Cycle.Counter. Depending on the mode, the player's entry sets
 * GuiController.missionComplete, or a rival's entry past a threshold sets GuiController.gameOver.
 * Update then turns the trigger off once either flag is set.
 */
using UnityEngine;
using UnityEngine.UI;
public class LapSystem : MonoBehaviour 
{
	/// <summary>
	/// Lap total for this race; it stays 0 when modeSelection matches none of the four modes.
	/// </summary>
	int rand;
	public Text Lapcounter;
	public static int Lnum;
	public int Lap = 1;
	void Start()
	{
		Lnum = 0;
		if (LevelSelection_Script.modeSelection == "QuickRace" || LevelSelection_Script.modeSelection == "Level" || LevelSelection_Script.modeSelection == "HurdleMode")
		{
			// Integer Random.Range excludes its upper bound, so this yields 1, the same total as
			// Tournament.
			rand = Random.Range(1,2);
		}
		else if (LevelSelection_Script.modeSelection == "Tournament")
		{
			rand = 1;
		}
		// Update replaces this text with the "Lnum/rand" form on the first frame.
		Lapcounter.text = rand + "";
	}
	void OnTriggerEnter(Collider col)
	{
		// Counted before any mode check, so every collider that enters, player or not, raises the
		// shared counter.
		Knockout_Cycle.Counter++;
	
		if(LevelSelection_Script.modeSelection == "Tournament")
		{
			if(!col.gameObject.name.Contains("Player"))
			{
				// The threshold falls by one per round: round r ends the race once Counter reaches
				// 6 - r, e.g. 3 in round 3. A round outside 1 to 5 never sets gameOver here.
				if(PlayerPrefs.GetInt("round") == 1 && Knockout_Cycle.Counter >= 5)
				{
					GuiController.gameOver = true;
					Debug.Log("GameOver");
				}
				if(PlayerPrefs.GetInt("round") == 2 && Knockout_Cycle.Counter >= 4)
				{
					GuiController.gameOver = true;
					Debug.Log("GameOver");
				}
				if(PlayerPrefs.GetInt("round") == 3 && Knockout_Cycle.Counter >= 3)
				{
					GuiController.gameOver = true;
					Debug.Log("GameOver");
				}
				if(PlayerPrefs.GetInt("round") == 4 && Knockout_Cycle.Counter >= 2)
				{
					GuiController.gameOver = true;
					Debug.Log("GameOver");
				}
				if(PlayerPrefs.GetInt("round") == 5 && Knockout_Cycle.Counter >= 1)
				{
					GuiController.gameOver = true;
					Debug.Log("GameOver");
				}
			}
			else
			{
				GuiController.missionComplete = true;
			}
		}
		if(LevelSelection_Script.modeSelection == "QuickRace")
		{
			// Only on the final lap (Lap equal to rand) does an entry decide the result; before
			// that, only the player's entry advances Lap.
			if(rand == Lap)
			{
				if(!col.gameObject.name.Contains("Player"))
				{
					if(Lap == 1)
					{
						if(Knockout_Cycle.Counter >= 5*Lap)
						{
							GuiController.gameOver = true;
							Debug.Log("GameOver");
						}
					}
					else
					{
						// Later laps use 5*Lap + Lap - 1: Lap 2 gives 11 and Lap 3 gives 17. At
						// Lap 1 the same formula gives 5, matching the branch above.
						if(Knockout_Cycle.Counter >= 5*Lap+(Lap - 1))
						{
							GuiController.gameOver = true;
							Debug.Log("GameOver");
						}
					}
				}
				else
				{
					GuiController.missionComplete = true;
				}
			}
			else
			{
				if(rand >= 0 && rand <= 5 && col.gameObject.name.Contains("Player"))
				{
					Lap++;
				}
			}
		}			
		// HurdleMode and Level repeat the QuickRace rules.
		if(LevelSelection_Script.modeSelection == "HurdleMode")
		{
			if(rand == Lap)
			{
				if(!col.gameObject.name.Contains("Player"))
				{
					if(Lap == 1)
					{
						if(Knockout_Cycle.Counter >= 5*Lap)
						{
							GuiController.gameOver = true;
							Debug.Log("GameOver");
						}
					}
					else
					{
						if(Knockout_Cycle.Counter >= 5*Lap+(Lap - 1))
						{
							GuiController.gameOver = true;
							Debug.Log("GameOver");
						}
					}
				}
				else
				{
					GuiController.missionComplete = true;
				}
			}
			else
			{
				if(rand >= 0 && rand <= 5 && col.gameObject.name.Contains("Player"))
				{
					Lap++;
				}
			}
		}
		if(LevelSelection_Script.modeSelection == "Level")
		{
			if(rand == Lap)
			{
				if(!col.gameObject.name.Contains("Player"))
				{
					if(Lap == 1)
					{
						if(Knockout_Cycle.Counter >= 5*Lap)
						{
							GuiController.gameOver = true;
							Debug.Log("GameOver");
						}
					}
					else
					{
						if(Knockout_Cycle.Counter >= 5*Lap+(Lap - 1))
						{
							GuiController.gameOver = true;
							Debug.Log("GameOver");
						}
					}
				}
				else
				{
					GuiController.missionComplete = true;
					
					// Finishing level n stores "open" under level n+1; a levelNumber outside 1 to
					// 9 unlocks nothing.
					switch(myLevelSelection.levelNumber)
					{
					    case 1:
						PlayerPrefs.SetString("level2","open");
						break;
					    case 2:
						PlayerPrefs.SetString("level3","open");
						break;
					    case 3:
						PlayerPrefs.SetString("level4","open");
						break;
					    case 4:
						PlayerPrefs.SetString("level5","open");
						break;
					    case 5:
						PlayerPrefs.SetString("level6","open");
						break;
					    case 6:
						PlayerPrefs.SetString("level7","open");
						break;
					    case 7:
						PlayerPrefs.SetString("level8","open");
						break;
					    case 8:
						PlayerPrefs.SetString("level9","open");
						break;
					    case 9:
						PlayerPrefs.SetString("level10","open");
						break;
					}
				}
			}
			else
			{
				if(rand >= 0 && rand <= 5 && col.gameObject.name.Contains("Player"))
				{
					Lap++;
				}
			}
		}
	}
	void Update()
	{
		if (GuiController.gameOver || GuiController.missionComplete)
		{
			// Disabling the collider stops later entries from raising Counter or setting the flags
			// again.
			this.transform.GetComponent<Collider> ().enabled = false;
		}
		Lapcounter.text = Lnum+"/"+rand+"";
	}
}
