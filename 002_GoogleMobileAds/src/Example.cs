/*
 * Drives the selected bike's Animator from player input and awards coins. The PlayerPrefs key
 * "tilt" picks the mode. At 1, OnEnable subscribes OnSwipe, each fast swipe plays a pose, and
 * DisableAnim reverts it 1.2 s later. At 0, Update reads the accelerometer each frame. Both modes
 * add 5 to the stored TotalCoins and rewrite the Text_Coin label, and swipes also step the static
 * GuiController gesture flags through left, right and up.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Example : MonoBehaviour
{
    /// <summary>
    /// Indexed by PlayerSelection_Script.BIKEIndex, and each entry needs an Animator for the pose
    /// calls.
    /// </summary>
    public Transform[] firstChild;
    public GameObject scores;
    /// <summary>
    /// Static, so one value is shared by every instance; it is zeroed when swipe mode is enabled
    /// and on a downward swipe.
    /// </summary>
    public static float speedSwap;

    /// <summary>
    /// Clears every pose bool the swipe handlers set and turns the riding loop back on; OnSwipe
    /// queues it 1.2 s after each side or up swipe.
    /// </summary>
    void DisableAnim()
    {
        firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("Acrobat_02", false);
        firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("Acrobat_03", false);
        firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("Disappointment_01", false);
        firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("LeftBend_02", false);
        firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("RightBend_02", false);
        firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("RideLoop_Medium_01", true);
    }

    void Awake()
    {
       
        
    }
    void OnEnable()
    {
      
        // Only swipe mode subscribes, and enabling it also resets the stored coin total to 0, so
        // each enable starts a fresh count.
        if (PlayerPrefs.GetInt("tilt") == 1)
        {
            EasyGesture.onSwipe += OnSwipe;
            speedSwap = 0;
            PlayerPrefs.SetInt("TotalCoins", 0);
        }
    }
    void OnDisable()
    {
        
        if (PlayerPrefs.GetInt("tilt") == 1)
        {
            EasyGesture.onSwipe -= OnSwipe;
            EasyGesture.onTap -= OnTap;
        }
    }
    void OnTap(int tapCount)
    {
        
    }

    /// <summary>
    /// Update queues one call per tilted frame; the first to fire cancels the rest, so a steady
    /// tilt pays 5 coins about once a second, and levelling the device cancels the pending call.
    /// </summary>
    void Scoring()
    {
        CancelInvoke("Scoring");
        Instantiate(scores);
        // Read, add, store: a stored total of 10 becomes 15 and the label shows "15";
        // concatenating with the empty string turns the int into text.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 5);
        GameObject.Find("Text_Coin").GetComponent<Text>().text = "" +PlayerPrefs.GetInt("TotalCoins");
    }
    void OnSwipe(EasyGesture.Gesture type, float speed)
    {
        // Swipes at speed 5 or below are ignored, as is any swipe when tilt mode is not 1.
        if (PlayerPrefs.GetInt("tilt") == 1 && speed > 5f)
        {
            switch (type)
            {
                case EasyGesture.Gesture.SWIPE_DOWN:
                    {
                        speedSwap = 0;
                        Debug.Log("EasyGesture.Gesture.SWIPE_DOWN");
                        break;
                    }
                case EasyGesture.Gesture.SWIPE_UP:
                    {
                        firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("RideLoop_Medium_01", false);
                        firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("Acrobat_02", true);
                        Invoke("DisableAnim", 1.2f);
                        Debug.Log("EasyGesture.Gesture.SWIPE_UP");
                        // Comparing the Find result with false is true when no object of that name
                        // exists, so a new score popup and the coin award a second later happen
                        // only while no earlier popup remains.
                        if (!GuiController.missionComplete && !GuiController.gameOver && GameObject.Find("PrefabScore(Clone)") == false)
                        {
                            Instantiate(scores);
                            Invoke("AdPoints", 1);
                        }
                            // An upward swipe ends the gesture sequence by clearing gestureUp.
                            GuiController.gestureUp = false;


                        break;
                    }
                case EasyGesture.Gesture.SWIPE_LEFT:
                    {
                        
                        firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("RideLoop_Medium_01", false);
                        firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("LeftBend_02", true);
                        Invoke("DisableAnim", 1.2f);
                        Debug.Log("EasyGesture.Gesture.SWIPE_LEFT");
                        if (!GuiController.missionComplete && !GuiController.gameOver && GameObject.Find("PrefabScore(Clone)") == false)
                        {
                            Instantiate(scores);
                            Invoke("AdPoints", 1);
                        }
                        // The flags advance only in order: with gestureLeft set, a left swipe
                        // moves it to gestureRight; a right swipe then sets gestureUp; an up swipe
                        // clears it. A right swipe with gestureRight unset changes no flag.
                        if (GuiController.gestureLeft == true)
                        {
                            GuiController.gestureRight = true;
                            GuiController.gestureLeft = false;
                        }
                        
                        break;
                    }
                case EasyGesture.Gesture.SWIPE_RIGHT:
                    {
                       
                        firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("RideLoop_Medium_01", false);
                        firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("RightBend_02", true);
                        Invoke("DisableAnim", 1.2f);
                        if (!GuiController.missionComplete && !GuiController.gameOver && GameObject.Find("PrefabScore(Clone)") == false)
                        {
                            Instantiate(scores);
                            Invoke("AdPoints", 1);
                        }
                        if (GuiController.gestureRight == true)
                        {
                            GuiController.gestureUp = true;
                            GuiController.gestureRight = false;
                            GuiController.gestureLeft = false;
                        }
                        break;
                    }
            }
        }
    }
    void Update()
    {
        // In tilt mode, x acceleration above 0.5 plays RightBend_02 and below -0.5 plays
        // LeftBend_02. Anything between restores the riding loop and cancels any queued Scoring.
        if (PlayerPrefs.GetInt("tilt") == 0)
        {
            if (Input.acceleration.x > 0.5f)
            {
                Invoke("Scoring", 1);
                Debug.Log("Left");
                firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("RideLoop_Medium_01", false);
                firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("RightBend_02", true);
            }
            else if (Input.acceleration.x < -0.5)
            {
                Invoke("Scoring", 1);
                Debug.Log("Right");
                firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("RideLoop_Medium_01", false);
                firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("LeftBend_02", true);
            }
            else
            {
                CancelInvoke("Scoring");
                firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("RideLoop_Medium_01", true);
                firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("RightBend_02", false);
                firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().SetBool("LeftBend_02", false);
            }
        }
    }
    /// <summary>
    /// Gives the same award as Scoring, without spawning or cancelling; OnSwipe queues it one
    /// second after spawning the score popup.
    /// </summary>
    void AdPoints()
    {
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 5);
        GameObject.Find("Text_Coin").GetComponent<Text>().text = "" + PlayerPrefs.GetInt("TotalCoins");
    }
    void OnTriggerStay(Collider other)
    {
        if (other.GetComponent<Collider>().name.Contains("Left"))
        {
            if (firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("LeftBend_02"))
            {
            }
        }
        if (other.GetComponent<Collider>().name.Contains("Right"))
        {
            if (firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("RightBend_02"))
            {
            }
        }
        if (other.GetComponent<Collider>().name.Contains("Acrobe"))
        {
            if (firstChild[PlayerSelection_Script.BIKEIndex].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Acrobat_02"))
            {
            }
        }
    }
}
