/*
 * Runs the race start lights: yellow, orange and green switch on in that order, and allLightsOn
 * flips when green appears. moveCamPos is shown for the sequence and hidden at its end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RaceLightsHandler : MonoBehaviour
{
	public GameObject yellow, orange, green;
	public bool allLightsOn;

	public GameObject moveCamPos;

	public void startLightsCounter()
    {
		StartCoroutine(delayedLightsCounter());
    }

	private IEnumerator delayedLightsCounter()
    {
		// With an Animator on moveCamPos's parent, green comes at 2.5 s (1.5 + 1); without one, it
		// comes at 4 s (3 + 1). Both paths hide moveCamPos 5 s after the start.
		if (moveCamPos.transform.parent.GetComponent<Animator>())
		{
            moveCamPos.transform.parent.GetComponent<Animator>().enabled = true;

            yellow.SetActive(true);
			moveCamPos.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			orange.SetActive(true);
			yield return new WaitForSeconds(1);
			green.SetActive(true);
			allLightsOn = true;

			yield return new WaitForSeconds(2.5f);

			moveCamPos.SetActive(false);
		}
		else
		{
			yellow.SetActive(true);
			moveCamPos.SetActive(true);
			yield return new WaitForSeconds(3f);
			orange.SetActive(true);
			yield return new WaitForSeconds(1);
			green.SetActive(true);
			allLightsOn = true;
			yield return new WaitForSeconds(1);
			moveCamPos.SetActive(false);
		}	
    }
}
