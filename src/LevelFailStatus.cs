/*
 * Shows the race-lost result screen using the same flow as LevelCompleteStatus. An AI car is
 * frozen, a networked car sends a buffered RPC that only its owner acts on, and otherwise a
 * coroutine chain shows the panel, counts up coins and tickets, saves times, logs analytics and
 * shows an ad. The differences are the level-0 reward, tickets earned only for perfect landings,
 * no win counter, and a repeated-failure prompt on every third loss.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelFailStatus : Photon.PunBehaviour {

	public GameObject levelFail;
	public GameObject timeCanvas;
	public GameObject bestTime;
	public GameObject currentTime;
	public GameObject offlineButtons;
	public GameObject onlineButtons;
	public GameObject FailedManyTimes;
	int totalCoins = 0;
	int totalTickets = 0;
	public Text totalCoinsEarned;
	public Text totalTicketsEarned;
	public int TotaltimesFailed;
	/// <summary>
	/// Static, so the count carries across races and instances for as long as the app runs; it is
	/// not saved to PlayerPrefs.
	/// </summary>
	private static int levelFailCount = 0;
	public Image profileImage;
	public Sprite[] profilesImages;
	public Text playerName;


	public void showFail () {

		failCall ();
	}

	private void failCall(){
		
		if (GetComponent<RCC_AICarController>()) {
			// Destroy takes effect at the end of the frame, so freezing the body after the call
			// still works.
			Destroy (GetComponent<RCC_AICarController> ());
			GetComponent<Rigidbody> ().isKinematic = true;
		}
		else {
			if(GetComponent<PhotonView>()){
				
				photonView.RPC ("showLevelFailed", PhotonTargets.AllBuffered);
			}
			else
				StartCoroutine (delayedShowLevelFail ());
		}

	}

	[PunRPC]
	void showLevelFailed(){

		// Only the owning client shows its own fail screen, and only while the panel is still
		// inactive.
		if (!levelFail.activeSelf && photonView.isMine) {
			StartCoroutine (delayedShowLevelFail ());
		}
	}



	IEnumerator delayedShowLevelFail() {

		yield return new WaitForSeconds (1f);

		GameObject.Find ("GamePlay Music").SetActive (false);

		if (StoreScriptHandler.storeScript) {

			int temp = StoreScriptHandler.storeScript.getRewardOfLevel (0);
			// Losing earns no base ticket, so a race with no perfect landings earns 0 tickets and
			// the ticket count-up shows only 0.
			totalTickets = GetComponent<CheckTireCollisionHandler> ().perfectLandings;
			StoreScriptHandler.storeScript.setTotalEarnedCoins (temp + StoreScriptHandler.storeScript.getTotalEarnedCoins ());
			StoreScriptHandler.storeScript.setTotalEarnedTickets (totalTickets + StoreScriptHandler.storeScript.getTotalEarnedTickets ());
			totalCoins = StoreScriptHandler.storeScript.getRewardOfLevel (0);
			StartCoroutine (delayedTotalCoinAdder ());
		}

		if (AudioListener.volume == 1) {
			AudioListener.volume = 0;
		}


		levelFail.SetActive (true);

		levelFailCount++;

		// Fails 1 and 2 show nothing; fail 3 shows FailedManyTimes and resets the count to 0, so
		// the prompt comes back on fail 6.
		if (levelFailCount >= 3) {
			
			FailedManyTimes.SetActive (true);
			levelFailCount = 0;
		}

		profileImage.sprite = profilesImages [PlayerPrefs.GetInt ("playerAvatar", 0)];
		playerName.text = PlayerPrefs.GetString ("PlayerNick");	
	}


	IEnumerator delayedTotalCoinAdder() {

		// Counts up in steps of 25 and never goes past totalCoins.
		for (int i = 0; i <= totalCoins; i+=25) {
			yield return new WaitForSeconds (0.01f);
			totalCoinsEarned.text = i.ToString ();
		}
		StartCoroutine (delayedTotalTicketsAdder ());
	}

	IEnumerator delayedTotalTicketsAdder() {

		for (int i = 0; i <= totalTickets; i++) {
			yield return new WaitForSeconds (0.01f);
			totalTicketsEarned.text = i.ToString ();
		}
		StartCoroutine (delayedTimeAdder ());
	}

	IEnumerator delayedTimeAdder() {
		
		timeCanvas.SetActive (true);
		currentTime.SetActive (true);
		GetComponent<RaceStatusHandler> ().stopWatchTimer.stopTimer = true;
		// The best time is saved even on a loss: it is replaced when the new time is lower, or
		// when the stored value is still the default 0.
		if (PlayerPrefs.GetFloat ("bestScore", 0) > GetComponent<RaceStatusHandler> ().stopWatchTimer.time) {
			string temp = GetComponent<RaceStatusHandler> ().stopWatchTimer.minutes + ":" + GetComponent<RaceStatusHandler> ().stopWatchTimer.seconds+":"+GetComponent<RaceStatusHandler> ().stopWatchTimer.fraction;
			PlayerPrefs.SetString ("bestScoreTime",temp);
			PlayerPrefs.SetFloat ("bestScore", GetComponent<RaceStatusHandler> ().stopWatchTimer.time);
		}
		else if (PlayerPrefs.GetFloat ("bestScore", 0) == 0) {
			string temp = GetComponent<RaceStatusHandler> ().stopWatchTimer.minutes + ":" + GetComponent<RaceStatusHandler> ().stopWatchTimer.seconds+":"+GetComponent<RaceStatusHandler> ().stopWatchTimer.fraction;
			PlayerPrefs.SetString ("bestScoreTime",temp);
			PlayerPrefs.SetFloat ("bestScore", GetComponent<RaceStatusHandler> ().stopWatchTimer.time);
		}
		currentTime.transform.GetChild(0).GetChild(0).GetComponent<Text> ().text = GetComponent<RaceStatusHandler> ().stopWatchTimer.minutes + ":" + GetComponent<RaceStatusHandler> ().stopWatchTimer.seconds+":"+GetComponent<RaceStatusHandler> ().stopWatchTimer.fraction;
		bestTime.transform.GetChild(0).GetChild(0).GetComponent<Text> ().text = PlayerPrefs.GetString("bestScoreTime");
		//Adding row to leaderboard
		LeaderBoardHandler.leaderBoardHandler.addScoreToLeaderBoard ("LEADERBOARD_ID_PERFECT_LANDINGS" , PlayerPrefs.GetInt ("perfectlandings",0));

		// Build indices 2 and 3 are the dirt and asphalt scenes that the main menu loads.
		switch (SceneManager.GetActiveScene().buildIndex) {
		case 2:
			
			AdsManager.adsManager.recordFBLogs ("fb_mobile_level_achieved", "Lost Dirt Mode");
			AdsManager.adsManager.recordUnityLogs ("Race Status","Race Lost","Dirt Mode");
			break;
		case 3:
			AdsManager.adsManager.recordFBLogs ("fb_mobile_level_achieved", "Lost Asphalt Mode");
			AdsManager.adsManager.recordUnityLogs ("Race Status","Race Lost","Asphalt Mode");
			break;
		}

		yield return new WaitForSeconds (0.15f);
		bestTime.SetActive (true);
		yield return new WaitForSeconds (0.15f);
		offlineButtons.SetActive (true);

		AdsManager.adsManager.showAd ();

	}
}
