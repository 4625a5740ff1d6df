/*
 * Turns taps into pace and a meter for the rider. Update records each tap and moves counter, which
 * fills buttonArray as a bar while Start_timer.padle_anim is set. FixedUpdate uses up the tap to
 * advance passedTime and ramps timeGame, which chooses the boost speedAdded. Separately, a
 * repeating timer randomly mutes the crowd cheer sources for eight seconds.
 */
using UnityEngine;
using System.Collections;
using SplineUtilities;

public class PlayerAnimator : MonoBehaviour 
{
    public Animation playerAnim;
    public float passedTime = 0;
    public float rotationOffset = 0;
    public bool isCollide = false;

    public GameObject[] buttonArray;

    public WrapMode wrapMode = WrapMode.Once;

    
	public float speed = 1;

    /// <summary>
    /// Filled once in Start, so tagged objects created later are not included.
    /// </summary>
    GameObject[] audio1Resources;
    GameObject[] audio2Resources;

    public float timeGame;

    public bool SpeedBool = false;

    public float speedAdded = 1f;

	/// <summary>
	/// Set by AudioSwitching and read by AudioOneToAudioTwo both before and after its wait.
	/// </summary>
	int rand;
	/// <summary>
	/// Set in Update and cleared by the next FixedUpdate.
	/// </summary>
	bool tapped;
	public float counter;

    void Start()
    {
        audio2Resources = GameObject.FindGameObjectsWithTag("AudioFootball");
        audio1Resources = GameObject.FindGameObjectsWithTag("AudioCheer");
		// The first call comes after 6 seconds, then one every 10; InvokeRepeating finds the
		// method by name.
		InvokeRepeating("AudioSwitching" , 6, 10f); 
      
        counter = 0f;
    }

	void AudioSwitching()
	{
		// The integer range excludes its top, so this gives 0 or 1, and only 0 mutes the cheers.
		rand = Random.Range(0,2);
		StartCoroutine("AudioOneToAudioTwo");
	}

	IEnumerator AudioOneToAudioTwo()
	{
		if(rand == 0)
		{
			for (int i = 0; i <= audio1Resources.Length - 1; i++) 
			{
				audio1Resources [i].GetComponent<AudioSource> ().enabled = false;
			}
		}
		// The 8 second wait is shorter than the 10 second repeat, so rand still holds the same
		// value when the sources are switched back on.
		yield return new WaitForSeconds(8f);
		if(rand == 0)
		{
			for (int i = 0; i <= audio1Resources.Length - 1 ; i++)
			{
				audio1Resources [i].GetComponent<AudioSource> ().enabled = true;
				
			}
		}
	}
		
    void FixedUpdate()
    {
		// GetMouseButtonDown is true only on the frame of the press, so Update keeps the tap for
		// the next physics step: a frame may run no step or several.
		if (tapped) 
		{
			tapped = false;
			SpeedBool = true;
			// On a tap the boost goes inside the multiplier: fixedDeltaTime * (speed + speedAdded
			// + speedSwap).
			passedTime += Time.fixedDeltaTime * (speed + speedAdded + Example.speedSwap);
		} 
		else 
		{
			SpeedBool = false;
			// Without a tap, speedSwap is scaled by time as well.
			passedTime += Time.fixedDeltaTime * (speed + Example.speedSwap);
		}

        // passedTime has already advanced above, so the speedAdded chosen below first applies on
        // the next tapped step; the field's initial 1 applies only if the very first step is
        // tapped.
        if(SpeedBool == true)
        {
            // timeGame keeps rising until it passes 5, so it can stop one step above 5 (5.04 with
            // 0.02 s steps); after long tapping it takes as long to wind back below 1.
            if(timeGame <= 5f)
            { 
              // With the default fixed step of 0.02 s, each tapped step adds 0.04, so about 25
              // tapped steps take timeGame from 0 to 1.
              timeGame += Time.fixedDeltaTime * 2;

              // Up to 0.1 gives 0.002, 0.2 gives 0.003, 0.6 gives 0.0035, 0.8 gives 0.0040 and 1
              // gives 0.0042; above 1 no branch matches, so speedAdded keeps its last value.
              if(timeGame <= 0.1f)
              {
                speedAdded = 0.002f;
              }
              else if(timeGame <= 0.2f)
              {
                speedAdded = 0.003f;
              }
              else if(timeGame <= 0.6f)
              {
                speedAdded = 0.0035f;
              }
              else if(timeGame <= 0.8)
              {
                speedAdded = 0.0040f;
              }
              else if(timeGame <= 1f)
              {
                speedAdded = 0.0042f;
              }
            }
        }
        else if(!SpeedBool)
        {
            // Decay stops once timeGame is below zero, so it rests at most one step under 0 and
            // the next tap ramps up from there.
            if(timeGame >= 0f)
            { 
              timeGame -= Time.fixedDeltaTime * 2;
            }

            if(timeGame <= 0.1f)
            {
                speedAdded = 0.002f;
            }
            else if(timeGame <= 0.2f)
            {
                speedAdded = 0.003f;
            }
            else if(timeGame <= 0.6f)
            {
                speedAdded = 0.0035f;
            }
            else if(timeGame <= 0.8f)
            {
                speedAdded = 0.0040f;
            }
            else if(timeGame <= 1f)
            {
                speedAdded = 0.0042f;
            }
            
        }
    }

	void Update()
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			tapped = true;
			// The cap is checked before adding, so counter can pass 11 by one increment; at 60 fps
			// a tap adds about 0.22 (13 × 0.0167).
			if (counter <= 11) 
			{
				counter += 13 * Time.deltaTime;
			}
		} 
		else 
		{
			// Between taps counter drains by one unit per second and can end just under zero.
			if (counter > 0) 
			{
				counter -= Time.deltaTime;
			}
		}

		// buttonArray needs at least 11 entries; counter in (k, k+1] lights entries 0 to k and
		// hides the rest, e.g. 3.4 lights 0 to 3.
		if(Start_timer.padle_anim == true)
		{
			if (counter <= 1) 
			{
				buttonArray [0].SetActive (true);
				buttonArray [1].SetActive (false);
				buttonArray [2].SetActive (false);
				buttonArray [3].SetActive (false);
				buttonArray [4].SetActive (false);
				buttonArray [5].SetActive (false);
				buttonArray [6].SetActive (false);
				buttonArray [7].SetActive (false);
				buttonArray [8].SetActive (false);
				buttonArray [9].SetActive (false);
				buttonArray [10].SetActive (false);

			}

			else if (counter <= 2) 
			{
				buttonArray [1].SetActive (true);
				buttonArray [0].SetActive(true);
				buttonArray [2].SetActive (false);
				buttonArray [3].SetActive (false);
				buttonArray [4].SetActive (false);
				buttonArray [5].SetActive (false);
				buttonArray [6].SetActive (false);
				buttonArray [7].SetActive (false);
				buttonArray [8].SetActive (false);
				buttonArray [9].SetActive (false);
				buttonArray [10].SetActive (false);
			}

			else if (counter <= 3) 
			{
				buttonArray [2].SetActive (true);
				buttonArray [1].SetActive (true);
				buttonArray [0].SetActive(true);
				buttonArray [3].SetActive (false);
				buttonArray [4].SetActive (false);
				buttonArray [5].SetActive (false);
				buttonArray [6].SetActive (false);
				buttonArray [7].SetActive (false);
				buttonArray [8].SetActive (false);
				buttonArray [9].SetActive (false);
				buttonArray [10].SetActive (false);
			}

			else if (counter <= 4) 
			{
				buttonArray [3].SetActive (true);
				buttonArray [1].SetActive (true);
				buttonArray [2].SetActive (true);
				buttonArray [0].SetActive(true);
				buttonArray [4].SetActive (false);
				buttonArray [5].SetActive (false);
				buttonArray [6].SetActive (false);
				buttonArray [7].SetActive (false);
				buttonArray [8].SetActive (false);
				buttonArray [9].SetActive (false);
				buttonArray [10].SetActive (false);
			}

			else if (counter <= 5) 
			{
				buttonArray [4].SetActive (true);
				buttonArray [1].SetActive (true);
				buttonArray [2].SetActive (true);
				buttonArray [3].SetActive (true);
				buttonArray [0].SetActive(true);
				buttonArray [5].SetActive (false);
				buttonArray [6].SetActive (false);
				buttonArray [7].SetActive (false);
				buttonArray [8].SetActive (false);
				buttonArray [9].SetActive (false);
				buttonArray [10].SetActive (false);
			}

			else if (counter <= 6) 
			{
				buttonArray [3].SetActive (true);
				buttonArray [1].SetActive (true);
				buttonArray [2].SetActive (true);
				buttonArray [0].SetActive(true);
				buttonArray [4].SetActive (true);
				buttonArray [5].SetActive (true);
				buttonArray [6].SetActive (false);
				buttonArray [7].SetActive (false);
				buttonArray [8].SetActive (false);
				buttonArray [9].SetActive (false);
				buttonArray [10].SetActive (false);
			}
			
			else if (counter <= 7) 
			{
				buttonArray [4].SetActive (true);
				buttonArray [1].SetActive (true);
				buttonArray [2].SetActive (true);
				buttonArray [3].SetActive (true);
				buttonArray [0].SetActive(true);
				buttonArray [5].SetActive (true);
				buttonArray [6].SetActive (true);
				buttonArray [7].SetActive (false);
				buttonArray [8].SetActive (false);
				buttonArray [9].SetActive (false);
				buttonArray [10].SetActive (false);
			}

			else if (counter <= 8) 
			{
				buttonArray [3].SetActive (true);
				buttonArray [1].SetActive (true);
				buttonArray [2].SetActive (true);
				buttonArray [0].SetActive(true);
				buttonArray [4].SetActive (true);
				buttonArray [5].SetActive (true);
				buttonArray [6].SetActive (true);
				buttonArray [7].SetActive (true);
				buttonArray [8].SetActive (false);
				buttonArray [9].SetActive (false);
				buttonArray [10].SetActive (false);
			}

			else if (counter <= 9) 
			{
				buttonArray [4].SetActive (true);
				buttonArray [1].SetActive (true);
				buttonArray [2].SetActive (true);
				buttonArray [3].SetActive (true);
				buttonArray [0].SetActive(true);
				buttonArray [5].SetActive (true);
				buttonArray [6].SetActive (true);
				buttonArray [7].SetActive (true);
				buttonArray [8].SetActive (true);
				buttonArray [9].SetActive (false);
				buttonArray [10].SetActive (false);
			}

			else if (counter <= 10) 
			{
				buttonArray [3].SetActive (true);
				buttonArray [1].SetActive (true);
				buttonArray [2].SetActive (true);
				buttonArray [0].SetActive(true);
				buttonArray [4].SetActive (true);
				buttonArray [5].SetActive (true);
				buttonArray [6].SetActive (true);
				buttonArray [7].SetActive (true);
				buttonArray [8].SetActive (true);
				buttonArray [9].SetActive (true);
				buttonArray [10].SetActive (false);
			}

			else if (counter <= 11) 
			{
				buttonArray [4].SetActive (true);
				buttonArray [1].SetActive (true);
				buttonArray [2].SetActive (true);
				buttonArray [3].SetActive (true);
				buttonArray [0].SetActive(true);
				buttonArray [5].SetActive (true);
				buttonArray [6].SetActive (true);
				buttonArray [7].SetActive (true);
				buttonArray [8].SetActive (true);
				buttonArray [9].SetActive (true);
				buttonArray [10].SetActive (true);
			}
		}
	}
}
