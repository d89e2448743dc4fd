/*
 * Plays a staged opponent search each time its object is enabled. It shows the player's saved name
 * and avatar, read through MainMenuScriptHandler.mmsh, so the menu must have started first. It
 * then shuffles opponent pictures, settles on a random name and picture, and steps through status
 * texts.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MatchingMakingAnimationHandler : MonoBehaviour {

	public Text playerName;
	public Text npcName;
	public Text matchLoading;

	public Image playerImage;
	public Image npcImage;
	public Sprite[] npcImages;

    private string[] randomPlayerNames = { "Habergeon", "Prothalamion", "Conciliabule", "Dianoetic", "Virtuoso", "Gusli_fancy2", "Dark_masHoopla", "Cuvette", "Petricolous", "Disembogue", "Tomcat5Fetial", "Calenture", "Cottazee232", "Doryphorus", "Onychophagy", "Isorropic", "Glaciology", "Snazzycalynx", "Probouleutic", "Genethliacon", "Dilatometer", "Succiferous", "Precatory", "Mastermind", "Reticello" };


	void OnEnable() {

		startMatchMaking ();
	}

	void startMatchMaking() {
	
		playerName.text = PlayerPrefs.GetString ("PlayerNick");
		playerImage.sprite = MainMenuScriptHandler.mmsh.playerAvatars [PlayerPrefs.GetInt ("playerAvatar", 0)];
		StartCoroutine (delayedAnimationMatching ());

	}

	IEnumerator delayedAnimationMatching() {
		
		matchLoading.text = "Matching....";
		// The bound is redrawn on every check from 20 to 29, since the integer upper bound is
		// excluded. So 20 to 29 swaps run, taking about 1 to 1.45 s.
		for (int i = 0; i < Random.Range (20, 30); i++) {
			npcImage.sprite = npcImages [Random.Range (0, npcImages.Length)];
			yield return new WaitForSeconds (0.05f);

		}

		npcName.text = randomPlayerNames [Random.Range (0, randomPlayerNames.Length)];
		npcImage.sprite = npcImages [Random.Range (0, npcImages.Length)];
		StartCoroutine (delayedMatching ());
	}

	IEnumerator delayedMatching() {
		yield return new WaitForSeconds (0.5f);
		matchLoading.text = "Loading Match..";
		yield return new WaitForSeconds (0.25f);
		matchLoading.text = "Creating Lobby";
		yield return new WaitForSeconds (0.15f);
		matchLoading.text = "Creating Room";
	}
}
