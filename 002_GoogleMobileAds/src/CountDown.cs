/*
 * Counts timeLeft down each frame, copies it into BombDisposeTimer.activationTime and shows it as
 * minutes:seconds through a coroutine that rewrites the Text every 0.2 s. Once below zero, the
 * static stop flag halts both, and gameOver sets GuiController.gameOver one second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CountDown : MonoBehaviour
{
    public Text text;
    public float timeLeft = 60f;

    public static bool stop;
    float minutes;
    float seconds;

    void Update()
    {
        StartCoroutine(updateCoroutine());
        BombDisposeTimer.activationTime = timeLeft;
        if (stop) return;

        timeLeft -= Time.deltaTime;
        // At timeLeft 65.4, minutes is 1 and seconds 5.4, which displays as 1:05.
        minutes = Mathf.Floor(timeLeft / 60f);
        seconds = timeLeft % 60f;
        if(seconds > 59) seconds = 59;

        if (minutes < 0)
        {
            stop = true;
            Invoke("gameOver", 1);
            minutes = 0;
            seconds = 0;
        }
        if (seconds < 10)
        {
            text.color = Color.red;
        }
	}
    void gameOver()
    {
        GuiController.gameOver = true;
    }
    IEnumerator updateCoroutine()
    {
        while (!stop)
        {
            text.text = string.Format("{0:0}:{1:00}", minutes, seconds);
            yield return new WaitForSeconds(0.2f);
        }
    }
	
}
