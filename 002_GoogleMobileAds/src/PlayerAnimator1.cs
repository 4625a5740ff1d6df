/*
 * Moves the rider along spline using the same tap, boost and cheer-muting logic as PlayerAnimator,
 * with a five-step meter that lights one entry at a time. Each physics step, FixedUpdate maps
 * passedTime onto the spline through SplineUtils.WrapValue and then places and turns the
 * transform.
 */
using UnityEngine;
using System.Collections;
using SplineUtilities;

public class PlayerAnimator1 : MonoBehaviour 
{
	public Animation playerAnim;
	public Spline spline;
	public float passedTime = 0;
	public float rotationOffset = 0;
	public bool isCollide = false;
	public GameObject[] buttonArray;
	public WrapMode wrapMode = WrapMode.Once;
	
	public float speed = 1;
	GameObject[] audio1Resources;
	GameObject[] audio2Resources;
	public float timeGame;
	public bool SpeedBool = false;
	public float speedAdded = 1f;
	int rand;
	bool tapped;
	public float counter;
	
	void Start()
	{
		audio2Resources = GameObject.FindGameObjectsWithTag("AudioFootball");
		audio1Resources = GameObject.FindGameObjectsWithTag("AudioCheer");
		InvokeRepeating("AudioSwitching" , 6, 10f); 
		
		counter = 0f;
	}
	
	void AudioSwitching()
	{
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
		// Sampled before passedTime advances, so the position lags the rotation below by one
		// step's travel.
		float wrappedTime = SplineUtils.WrapValue(passedTime, 0, 1, wrapMode);
		if (tapped) 
		{
			tapped = false;
			SpeedBool = true;
			passedTime += Time.fixedDeltaTime * (speed + speedAdded + Example.speedSwap);
		} 
		else 
		{
			SpeedBool = false;
			passedTime += Time.fixedDeltaTime * (speed + Example.speedSwap);
		}
		
		if(SpeedBool == true)
		{
			if(timeGame <= 5f)
			{ 
				// Same ramp as PlayerAnimator: 2 × fixedDeltaTime per tapped step, stopping just
				// past 5.
				timeGame += Time.fixedDeltaTime * 2;
				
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
		
		// Rotation is set first so transform.right on the next line uses the new orientation;
		// rotationOffset shifts only the point sampled for heading.
		transform.rotation = spline.GetOrientationOnSpline(SplineUtils.WrapValue(passedTime + rotationOffset, 0, 1, wrapMode));
		// Shifts the rider against transform.right by half the spline's custom value at that
		// point, e.g. a value of 2 moves it 1 unit to the left of the spline.
		transform.position = spline.GetPositionOnSpline(wrappedTime) - (transform.right * spline.GetCustomValueOnSpline(wrappedTime) * 0.5f);
	}
	
	void Update()
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			tapped = true;
			// The cap here is 5, matching the five-entry bar; counter can still pass 5 by one
			// increment.
			if (counter <= 5) 
			{
				counter += 13 * Time.deltaTime;
			}
		} 
		else 
		{
			if (counter > 0) 
			{
				counter -= Time.deltaTime;
			}
		}
		
		if(Start_timer.padle_anim == true)
		{
			// Only one entry is active at a time: counter in (k, k+1] shows entry k and anything
			// over 4 shows entry 4, so buttonArray needs at least 5 entries.
			if (counter <= 1) 
			{
				buttonArray [0].SetActive (true);
				buttonArray [1].SetActive (false);
				buttonArray [2].SetActive (false);
				buttonArray [3].SetActive (false);
				buttonArray [4].SetActive (false);
			}
			
			else if (counter <= 2) 
			{
				buttonArray [1].SetActive (true);
				buttonArray [0].SetActive(false);
				buttonArray [2].SetActive (false);
				buttonArray [3].SetActive (false);
				buttonArray [4].SetActive (false);
			}
			
			else if (counter <= 3) 
			{
				buttonArray [2].SetActive (true);
				buttonArray [1].SetActive (false);
				buttonArray [0].SetActive(false);
				buttonArray [3].SetActive (false);
				buttonArray [4].SetActive (false);
			}
			
			else if (counter <= 4) 
			{
				buttonArray [3].SetActive (true);
				buttonArray [1].SetActive (false);
				buttonArray [2].SetActive (false);
				buttonArray [0].SetActive(false);
				buttonArray [4].SetActive (false);
			}
			
			else if (counter > 4) 
			{
				buttonArray [4].SetActive (true);
				buttonArray [1].SetActive (false);
				buttonArray [2].SetActive (false);
				buttonArray [3].SetActive (false);
				buttonArray [0].SetActive(false);
			}
		}
	}
}
