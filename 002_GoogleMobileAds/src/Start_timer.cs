/*
 * Runs a pre-race countdown. Start freezes the racers for the current mode, FixedUpdate counts the
 * timer down from five seconds, and OnGUI draws the remaining seconds and then GO. At GO it
 * unfreezes the same racers and, in Level mode, sets AI speeds from myLevelSelection.levelNumber.
 * AI racers are found by name (Cycle 2 to Cycle 6, each with an AIAnimator), and the player by the
 * bodies tag (PlayerAnimator). State is shared through statics: CountDown.stop is held true until
 * GO, padle_anim turns true at GO, GuiController.pause hides the digits, and off_time removes the
 * overlay half a second after GO.
 */
using UnityEngine;

	public class Start_timer : MonoBehaviour
	{	
		/// <summary>
		/// Seconds left. Nothing is drawn from 5 down to 4; digits show while it lies in (1, 4],
		/// and GO shows once it reaches 1.
		/// </summary>
		private float timeRemaining = 5;
		public static bool start;

		public Vector3 scale;
		/// <summary>
		/// Reference resolution the GUI rectangles are laid out in; OnGUI scales them to the actual
		/// screen.
		/// </summary>
		public float originalWidth = 1024;
		public float originalHeight = 768;

		/// <summary>
		/// Whole seconds shown, truncated from timeRemaining, e.g. 2.7 shows as 2.
		/// </summary>
		private int timeint;
		public GUIStyle font;
		public static bool off;
		public bool hidetimer;
		public GameObject PlayerCycle;
		public static bool padle_anim;
		public GameObject btntexture;

		// Use this for initialization
		void Start ()
		{
			// Held true until GO, when OnGUI sets it false.
			CountDown.stop=true;
			btntexture.SetActive(true);
			padle_anim = false;
			hidetimer = false;
			timeint = 0;
			off = false;
			// The player's cycle is the first object tagged bodies; Start and OnGUI both expect it
			// to carry a PlayerAnimator.
			PlayerCycle = GameObject.FindGameObjectWithTag("bodies");
			// QuickRace, HurdleMode and Level each freeze all five AI cycles and the player; a
			// mode string other than these and Tournament freezes nothing.
			if(LevelSelection_Script.modeSelection=="QuickRace"){
				GameObject.Find("Cycle 2").GetComponent<AIAnimator>().enabled =false;
				GameObject.Find("Cycle 4").GetComponent<AIAnimator>().enabled =false;
				GameObject.Find("Cycle 3").GetComponent<AIAnimator>().enabled =false;
				GameObject.Find("Cycle 5").GetComponent<AIAnimator>().enabled =false;
				GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =false;
				PlayerCycle.GetComponent<PlayerAnimator>().enabled =false;
			}

			if(LevelSelection_Script.modeSelection=="HurdleMode"){
				GameObject.Find("Cycle 2").GetComponent<AIAnimator>().enabled =false;
				GameObject.Find("Cycle 4").GetComponent<AIAnimator>().enabled =false;
				GameObject.Find("Cycle 3").GetComponent<AIAnimator>().enabled =false;
				GameObject.Find("Cycle 5").GetComponent<AIAnimator>().enabled =false;
				GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =false;
				PlayerCycle.GetComponent<PlayerAnimator>().enabled =false;
			}

			if(LevelSelection_Script.modeSelection=="Level"){
				GameObject.Find("Cycle 2").GetComponent<AIAnimator>().enabled =false;
				GameObject.Find("Cycle 4").GetComponent<AIAnimator>().enabled =false;
				GameObject.Find("Cycle 3").GetComponent<AIAnimator>().enabled =false;
				GameObject.Find("Cycle 5").GetComponent<AIAnimator>().enabled =false;
				GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =false;
				PlayerCycle.GetComponent<PlayerAnimator>().enabled =false;
			}

			if(LevelSelection_Script.modeSelection=="Tournament"){
				// Each tournament round freezes a smaller set of AI cycles: round 1 all five,
				// round 2 all but Cycle 2, round 3 Cycle 3, 5 and 6, round 4 Cycle 5 and 6, and
				// round 5 only Cycle 6. OnGUI re-enables exactly the same sets, so both lists must
				// change together. A round outside 1 to 5 freezes nothing.
				if(PlayerPrefs.GetInt("round")==1){
					GameObject.Find("Cycle 2").GetComponent<AIAnimator>().enabled =false;
					GameObject.Find("Cycle 4").GetComponent<AIAnimator>().enabled =false;
					GameObject.Find("Cycle 3").GetComponent<AIAnimator>().enabled =false;
					GameObject.Find("Cycle 5").GetComponent<AIAnimator>().enabled =false;
					GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =false;
					PlayerCycle.GetComponent<PlayerAnimator>().enabled =false;
				}
				if(PlayerPrefs.GetInt("round")==2){
					GameObject.Find("Cycle 4").GetComponent<AIAnimator>().enabled =false;
					GameObject.Find("Cycle 3").GetComponent<AIAnimator>().enabled =false;
					GameObject.Find("Cycle 5").GetComponent<AIAnimator>().enabled =false;
					GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =false;
					PlayerCycle.GetComponent<PlayerAnimator>().enabled =false;
				}
				if(PlayerPrefs.GetInt("round")==3){
					GameObject.Find("Cycle 3").GetComponent<AIAnimator>().enabled =false;
					GameObject.Find("Cycle 5").GetComponent<AIAnimator>().enabled =false;
					GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =false;
					PlayerCycle.GetComponent<PlayerAnimator>().enabled =false;
				}
				if(PlayerPrefs.GetInt("round")==4){
					GameObject.Find("Cycle 5").GetComponent<AIAnimator>().enabled =false;
					GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =false;
					PlayerCycle.GetComponent<PlayerAnimator>().enabled =false;
				}
				if(PlayerPrefs.GetInt("round")==5){
					GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =false;
					PlayerCycle.GetComponent<PlayerAnimator>().enabled =false;
				}
			}
		}

		void FixedUpdate ()
		{
			// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the countdown
			// advances once per physics step.
			timeRemaining -= Time.deltaTime;
			timeint = (int)timeRemaining;
		}

		void off_time ()
		{
			hidetimer = true;
		}

		void OnGUI ()
		{	
			// Maps 1024x768 coordinates to the screen. For example, a 2048x1536 screen gives (2,
			// 2, 1), so the label at (462, 334) lands at (924, 668); other aspect ratios stretch
			// unevenly.
			scale.x = Screen.width / originalWidth;
			scale.y = Screen.height / originalHeight;
			scale.z = 1;
			// The previous matrix is restored at the end so other OnGUI code is not drawn with
			// this scale.
			Matrix4x4 svMat = GUI.matrix;
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);

			// OnGUI can run several times per frame, once per GUI event, so everything below
			// repeats for each event until hidetimer turns true.
			if (hidetimer != true) {
				if (timeRemaining > 1) {
					start = false;
					if (timeRemaining <= 4) {
						padle_anim = false;
						// Digits are hidden while paused; GO below is drawn regardless.
						if(!GuiController.pause)
                            GUI.Label (new Rect (originalWidth / 2 - 50,originalHeight/2-50, 50, 50), timeint.ToString (), font);
					}
				} else {
					// This branch runs on every GUI event from the moment timeRemaining reaches 1
					// until off_time fires, so the Find and enable calls and the Invoke repeat;
					// anything added here has to tolerate repeated calls.
					btntexture.SetActive(false);
					padle_anim=true;
					GUI.Label (new Rect (originalWidth / 2 - 50,originalHeight/2-50, 50, 50)," GO!! ",font);
					CountDown.stop=false;
					// Hides the overlay 0.5 s later; this Invoke is scaled by Time.timeScale.
					Invoke ("off_time", 0.5f);
					// Level shares this full unfreeze with QuickRace and then gets its per-level
					// AI speeds below.
					if(LevelSelection_Script.modeSelection == "QuickRace" || LevelSelection_Script.modeSelection == "Level"){
						GameObject.Find("Cycle 2").GetComponent<AIAnimator>().enabled =true;
						GameObject.Find("Cycle 4").GetComponent<AIAnimator>().enabled =true;
						GameObject.Find("Cycle 3").GetComponent<AIAnimator>().enabled =true;
						GameObject.Find("Cycle 5").GetComponent<AIAnimator>().enabled =true;
						GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =true;
						PlayerCycle.GetComponent<PlayerAnimator>().enabled =true;
					}
					
					// Each level from 1 to 10 raises the base AI speed, and within a level the
					// five cycles differ slightly, e.g. level 1 runs from 0.016 to 0.0166. A level
					// outside 1 to 10 leaves the speeds as set on the components.
					if(LevelSelection_Script.modeSelection == "Level"){
						if(myLevelSelection.levelNumber==1){					
							GameObject.Find("Cycle 2").GetComponent<AIAnimator>().speed = 0.016f;
							GameObject.Find("Cycle 4").GetComponent<AIAnimator>().speed = 0.0162f;
							GameObject.Find("Cycle 3").GetComponent<AIAnimator>().speed =0.0164f;
							GameObject.Find("Cycle 5").GetComponent<AIAnimator>().speed =0.0165f;
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().speed =0.0166f;
						}
						if(myLevelSelection.levelNumber==2){
							GameObject.Find("Cycle 2").GetComponent<AIAnimator>().speed = 0.023f;
							GameObject.Find("Cycle 4").GetComponent<AIAnimator>().speed = 0.0232f;
							GameObject.Find("Cycle 3").GetComponent<AIAnimator>().speed =0.0234f;
							GameObject.Find("Cycle 5").GetComponent<AIAnimator>().speed =0.0235f;
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().speed =0.0236f;
						}
						if(myLevelSelection.levelNumber==3){
							GameObject.Find("Cycle 2").GetComponent<AIAnimator>().speed = 0.026f;
							GameObject.Find("Cycle 4").GetComponent<AIAnimator>().speed = 0.0262f;
							GameObject.Find("Cycle 3").GetComponent<AIAnimator>().speed =0.0264f;
							GameObject.Find("Cycle 5").GetComponent<AIAnimator>().speed =0.0265f;
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().speed =0.0266f;
						}
						if(myLevelSelection.levelNumber==4){
							GameObject.Find("Cycle 2").GetComponent<AIAnimator>().speed = 0.027f;
							GameObject.Find("Cycle 4").GetComponent<AIAnimator>().speed = 0.0272f;
							GameObject.Find("Cycle 3").GetComponent<AIAnimator>().speed =0.0274f;
							GameObject.Find("Cycle 5").GetComponent<AIAnimator>().speed =0.0275f;
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().speed =0.0276f;
						}
						if(myLevelSelection.levelNumber==5){
							GameObject.Find("Cycle 2").GetComponent<AIAnimator>().speed = 0.028f;
							GameObject.Find("Cycle 4").GetComponent<AIAnimator>().speed = 0.0282f;
							GameObject.Find("Cycle 3").GetComponent<AIAnimator>().speed =0.0284f;
							GameObject.Find("Cycle 5").GetComponent<AIAnimator>().speed =0.0285f;
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().speed =0.0286f;
						}
						if(myLevelSelection.levelNumber==6){
							GameObject.Find("Cycle 2").GetComponent<AIAnimator>().speed = 0.029f;
							GameObject.Find("Cycle 4").GetComponent<AIAnimator>().speed = 0.0292f;
							GameObject.Find("Cycle 3").GetComponent<AIAnimator>().speed =0.0294f;
							GameObject.Find("Cycle 5").GetComponent<AIAnimator>().speed =0.0295f;
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().speed =0.0296f;
						}
						if(myLevelSelection.levelNumber==7){
							GameObject.Find("Cycle 2").GetComponent<AIAnimator>().speed = 0.031f;
							GameObject.Find("Cycle 4").GetComponent<AIAnimator>().speed = 0.0312f;
							GameObject.Find("Cycle 3").GetComponent<AIAnimator>().speed =0.0314f;
							GameObject.Find("Cycle 5").GetComponent<AIAnimator>().speed =0.0315f;
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().speed =0.0316f;
						}
						if(myLevelSelection.levelNumber==8){
							GameObject.Find("Cycle 2").GetComponent<AIAnimator>().speed = 0.032f;
							GameObject.Find("Cycle 4").GetComponent<AIAnimator>().speed = 0.0322f;
							GameObject.Find("Cycle 3").GetComponent<AIAnimator>().speed =0.0324f;
							GameObject.Find("Cycle 5").GetComponent<AIAnimator>().speed =0.0325f;
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().speed =0.0326f;
						}
						if(myLevelSelection.levelNumber==9){
							GameObject.Find("Cycle 2").GetComponent<AIAnimator>().speed = 0.033f;
							GameObject.Find("Cycle 4").GetComponent<AIAnimator>().speed = 0.0332f;
							GameObject.Find("Cycle 3").GetComponent<AIAnimator>().speed =0.0334f;
							GameObject.Find("Cycle 5").GetComponent<AIAnimator>().speed =0.0335f;
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().speed =0.0336f;
						}
						if(myLevelSelection.levelNumber==10){
							GameObject.Find("Cycle 2").GetComponent<AIAnimator>().speed = 0.035f;
							GameObject.Find("Cycle 4").GetComponent<AIAnimator>().speed = 0.0352f;
							GameObject.Find("Cycle 3").GetComponent<AIAnimator>().speed =0.0354f;
							GameObject.Find("Cycle 5").GetComponent<AIAnimator>().speed =0.0355f;
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().speed =0.0356f;
						}
					}
					// Hurdle mode unfreezes only the player; the AI cycles frozen in Start stay
					// disabled.
					if(LevelSelection_Script.modeSelection == "HurdleMode"){
						PlayerCycle.GetComponent<PlayerAnimator>().enabled =true;
					}

					// Mirrors the per-round sets frozen in Start.
					if(LevelSelection_Script.modeSelection == "Tournament"){
						if(PlayerPrefs.GetInt("round")==1){
					GameObject.Find("Cycle 2").GetComponent<AIAnimator>().enabled =true;
					GameObject.Find("Cycle 4").GetComponent<AIAnimator>().enabled =true;
					GameObject.Find("Cycle 3").GetComponent<AIAnimator>().enabled =true;
					GameObject.Find("Cycle 5").GetComponent<AIAnimator>().enabled =true;
					GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =true;
					PlayerCycle.GetComponent<PlayerAnimator>().enabled =true;
				}
						if(PlayerPrefs.GetInt("round")==2){
							GameObject.Find("Cycle 4").GetComponent<AIAnimator>().enabled =true;
							GameObject.Find("Cycle 3").GetComponent<AIAnimator>().enabled =true;
							GameObject.Find("Cycle 5").GetComponent<AIAnimator>().enabled =true;
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =true;
							PlayerCycle.GetComponent<PlayerAnimator>().enabled =true;
						}
						if(PlayerPrefs.GetInt("round")==3){
							GameObject.Find("Cycle 3").GetComponent<AIAnimator>().enabled =true;
							GameObject.Find("Cycle 5").GetComponent<AIAnimator>().enabled =true;
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =true;
							PlayerCycle.GetComponent<PlayerAnimator>().enabled =true;
						}
						if(PlayerPrefs.GetInt("round")==4){
							GameObject.Find("Cycle 5").GetComponent<AIAnimator>().enabled =true;
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =true;
							PlayerCycle.GetComponent<PlayerAnimator>().enabled =true;
						}
						if(PlayerPrefs.GetInt("round")==5){
							GameObject.Find("Cycle 6").GetComponent<AIAnimator>().enabled =true;
							PlayerCycle.GetComponent<PlayerAnimator>().enabled =true;
						}
					}
		}
	}
				GUI.matrix = svMat;
	}
 }
