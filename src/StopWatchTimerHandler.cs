using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StopWatchTimerHandler : MonoBehaviour
{
    public bool stopTimer;
    public float time=0f;
    public string minutes, seconds, fraction;
    float startTime = -1f;
	
	/// <summary>
	/// Each pass restarts itself. Setting stopTimer to true ends the chain, and clearing it later
	/// does not restart it. time is the game time since the first pass, however many chains run.
	/// </summary>
	public IEnumerator StartCoundownTimer()
    {
        if(stopTimer == false)
        {
            if (startTime < 0)
                startTime = Time.time;
            time = Time.time - startTime;
            yield return new WaitForSeconds(0.01f);
            // With time 75.25, the text shows "01:15:25".
            minutes = Mathf.Floor(time / 60).ToString("00");
            seconds = Mathf.Floor(time % 60).ToString("00");
            fraction = Mathf.Floor(time * 100 % 100).ToString("00");

            // This needs a Text component on the same object.
            GetComponent<Text>().text = minutes + ":" + seconds + ":" + fraction;
            StartCoroutine(StartCoundownTimer());
        }
    }
}
