/*
 * Pays the mission reward each time this object is enabled and moves the saved level on. The bonus
 * depends on the SelectLevel key plus ten coins per whole second of
 * BombDisposeTimer.activationTime. It is added to TotalCoins before SelectLevel is raised.
 */
using UnityEngine;
using UnityEngine.UI ;

public class MissionComplete : MonoBehaviour 
{
	public static int missionCompleteBonus;
	void OnEnable()
	{
		missionCompleteBonus = 0;
	
		// The cast truncates, so 12.7 becomes 12 and adds 120 coins.
		int timeBonusMulti = (int)BombDisposeTimer.activationTime;
		
		// Levels 0 to 8 pay 200, 5000, 1000, 1000, 1000, 1500, 1500, 2000 and 2000; any other
		// value pays nothing and leaves missionCompleteBonus at 0.
		if (PlayerPrefs.GetInt ("SelectLevel") == 0) 
		{
			missionCompleteBonus = 200;

			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonusMulti * 10);
		} 
		else if(PlayerPrefs.GetInt("SelectLevel") == 1)
		{
			missionCompleteBonus = 5000;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonusMulti * 10);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 2)
		{
			missionCompleteBonus = 1000;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonusMulti * 10);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 3)
		{
			missionCompleteBonus = 1000;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") +  missionCompleteBonus + timeBonusMulti * 10);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 4)
		{
			missionCompleteBonus = 1000;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") +  missionCompleteBonus + timeBonusMulti * 10);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 5)
		{
			missionCompleteBonus = 1500;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") +  missionCompleteBonus + timeBonusMulti * 10);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 6)
		{
			missionCompleteBonus = 1500;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") +  missionCompleteBonus + timeBonusMulti * 10);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 7)
		{
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") +  missionCompleteBonus + timeBonusMulti * 10);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 8)
		{
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonusMulti * 10);
		}

		if(PlayerPrefs.GetInt("SelectLevel") < 8)
		{
			PlayerPrefs.SetInt("SelectLevel", PlayerPrefs.GetInt("SelectLevel") + 1);	
			// Reads SelectLevel after the increment, so finishing level 2 stores 3 and sets Level4
			// to 1; from 8 upward neither key changes.
			PlayerPrefs.SetInt("Level" + (PlayerPrefs.GetInt("SelectLevel") + 1), 1);
		}
	}	
}
