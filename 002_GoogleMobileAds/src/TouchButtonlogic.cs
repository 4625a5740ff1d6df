/*
 * Turns a held speed button into a stepped speed: holding raises timeGame, releasing lowers it,
 * and the band timeGame falls in sets the static speed.
 */
using UnityEngine;

	public class TouchButtonlogic : MonoBehaviour
	{
		
		public static float speed= 0;
		public float timeGame;
		public bool SpeedBool;
	
		void Start () {
			speed = 0f;
		}
		
		void Update () {
			if(SpeedBool == false){
				if(timeGame >= 0){
					// Falling stops once timeGame drops below 0, leaving speed at 0.
					timeGame -= Time.smoothDeltaTime*2;
					// At 0.5 or below the bike stops. Above 3 speed keeps its last value, 12.
					if(timeGame <= 0.5f){
						speed = 0f;
					}
					else if(timeGame <= 0.7f){
						speed = 4f;
					}
					else if(timeGame <= 1f){
						speed = 6f;
					}
					else if(timeGame <= 2f){
						speed = 8f;
					}
					else if(timeGame <= 3f){
						speed = 12f;
					}
				}
			}
			else if(SpeedBool == true)
			{
				if(timeGame <= 5f)
				{
					// Rises at about 2 per second, so starting from 0 the top speed of 12 is
					// reached after about 1.5 s; growth stops once timeGame passes 5.
					timeGame += Time.smoothDeltaTime*2;
					if(timeGame <= 0.5f){
						speed = 0f;
					}
					else if(timeGame <= 0.7f){
						speed = 4f;
					}
					else if(timeGame <= 1f){
						speed = 6f;
					}
					else if(timeGame <= 2f){
						speed = 8f;
					}
					else if(timeGame <= 3f){
						speed = 12f;
					}
				}
			}
			
		}
		
		public void SpeedButtonUp()
		{
			SpeedBool = false;
		}
		public void SpeedButtonDown()
		{
			SpeedBool = true;
		}
		
		
		
	}
