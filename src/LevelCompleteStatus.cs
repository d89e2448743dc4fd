/*
 * Shows the race-won result screen and applies its rewards and records. showComplete branches on
 * the car type: an AI car is only frozen, a networked car sends an RPC that only its owner acts
 * on, and an offline car runs the sequence directly. The sequence is a chain of coroutines, each
 * starting the next: rewards and the panel, a coin count-up, a ticket count-up, then best time,
 * leaderboards, analytics, buttons and an ad. Coins and tickets are saved to the store first, and
 * the count-ups only animate numbers that are already saved.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelCompleteStatus : Photon.PunBehaviour {

	public GameObject levelComplete;
	public GameObject timeCanvas;
	public GameObject bestTime;
	public GameObject currentTime;
	public GameObject offlineButtons;
	public GameObject onlineButtons;
	int totalCoins = 0;
	int totalTickets = 0;
	public Text totalCoinsEarned;
	public Text totalTicketsEarned;
	public Image profileImage;
	public Sprite[] profilesImages;
	public Text playerName;

	public void showComplete () {
	
		completeCall ();
	}

	private void completeCall(){
		
		// An AI opponent that finishes gets no result screen: its body is frozen and its AI driver
		// is removed so it stops racing.
		if (GetComponent<RCC_AICarController>())
		{
			GetComponent<Rigidbody>().isKinematic=true;
			Destroy(GetComponent<RCC_AICarController>());
		}
		else
		{
			if(GetComponent<PhotonView>()){
				// AllBuffered also replays the call to clients that join later, and
				// showLevelComplete then limits it to the owner of this car.
				photonView.RPC("showLevelComplete",PhotonTargets.AllBuffered);
			}
			else
				StartCoroutine (delayedShowLevelComplete ());
		}
	}
		
			
	[PunRPC]
	void showLevelComplete(){

		// Runs only on the client that owns this car, and is skipped if the panel is already
		// showing.
		if (!levelComplete.activeSelf && photonView.isMine) {
			StartCoroutine (delayedShowLevelComplete ());
		}
	}



	IEnumerator delayedShowLevelComplete() {
		
		yield return new WaitForSeconds (1f);

		GameObject.Find ("GamePlay Music").SetActive (false);

		// All later steps are chained from here, so without a store instance the count-ups, time
		// panel, buttons and ad never start.
		if (StoreScriptHandler.storeScript) {

			int temp = StoreScriptHandler.storeScript.getRewardOfLevel (1);
			// One ticket for winning plus one per perfect landing, so 3 perfect landings give 4
			// tickets.
			totalTickets = 1 + GetComponent<CheckTireCollisionHandler> ().perfectLandings;
			StoreScriptHandler.storeScript.setTotalEarnedCoins (temp + StoreScriptHandler.storeScript.getTotalEarnedCoins ());
			StoreScriptHandler.storeScript.setTotalEarnedTickets (totalTickets + StoreScriptHandler.storeScript.getTotalEarnedTickets ());
			totalCoins = StoreScriptHandler.storeScript.getRewardOfLevel (1);
			StartCoroutine (delayedTotalCoinAdder ());
		}

		// Mutes all audio only when it is at full volume; the main menu sets it back to 1 in
		// Start.
		if (AudioListener.volume == 1) {
			AudioListener.volume = 0;
		}
		levelComplete.SetActive (true);
		profileImage.sprite = profilesImages [PlayerPrefs.GetInt ("playerAvatar", 0)];
		playerName.text = PlayerPrefs.GetString ("PlayerNick");


	}
		
	IEnumerator delayedTotalCoinAdder() {
		
		// Counts up in steps of 25 every 0.01 s. A reward of 100 shows 0, 25, 50, 75, 100, while
		// 110 stops at 100 because 125 would pass it.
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
		print("StopWatchTimer = " + GetComponent<RaceStatusHandler> ().stopWatchTimer.time);
		print ("Best Score = " + PlayerPrefs.GetFloat ("bestScore", 0));
		// Lower times are better: with a stored best of 80 and a race of 75, 75 is saved. The else
		// branch handles the first race, when the stored best is still the default 0 and no time
		// can be lower.
		if (PlayerPrefs.GetFloat ("bestScore", 0) > GetComponent<RaceStatusHandler> ().stopWatchTimer.time) {
			string temp = GetComponent<RaceStatusHandler> ().stopWatchTimer.minutes + ":" + GetComponent<RaceStatusHandler> ().stopWatchTimer.seconds +":"+GetComponent<RaceStatusHandler> ().stopWatchTimer.fraction;
			PlayerPrefs.SetString ("bestScoreTime",temp);
			PlayerPrefs.SetFloat ("bestScore", GetComponent<RaceStatusHandler> ().stopWatchTimer.time);
		}
		else if (PlayerPrefs.GetFloat ("bestScore", 0) == 0) {
			string temp = GetComponent<RaceStatusHandler> ().stopWatchTimer.minutes + ":" + GetComponent<RaceStatusHandler> ().stopWatchTimer.seconds +":"+GetComponent<RaceStatusHandler> ().stopWatchTimer.fraction;
			PlayerPrefs.SetString ("bestScoreTime",temp);
			PlayerPrefs.SetFloat ("bestScore", GetComponent<RaceStatusHandler> ().stopWatchTimer.time);
		}
		currentTime.transform.GetChild(0).GetChild(0).GetComponent<Text> ().text = GetComponent<RaceStatusHandler> ().stopWatchTimer.minutes + ":" + GetComponent<RaceStatusHandler> ().stopWatchTimer.seconds +":"+GetComponent<RaceStatusHandler> ().stopWatchTimer.fraction;
		bestTime.transform.GetChild(0).GetChild(0).GetComponent<Text> ().text = PlayerPrefs.GetString("bestScoreTime");
		PlayerPrefs.SetInt ("mostWins", PlayerPrefs.GetInt ("mostWins", 0) + 1);
		//Adding row to leaderboard
		LeaderBoardHandler.leaderBoardHandler.addScoreToLeaderBoard ("LEADERBOARD_ID_MOST_WINS" , PlayerPrefs.GetInt ("mostWins",0));
		LeaderBoardHandler.leaderBoardHandler.addScoreToLeaderBoard ("LEADERBOARD_ID_PERFECT_LANDINGS" , PlayerPrefs.GetInt ("perfectlandings",0));


		//record log for FB 
		switch (SceneManager.GetActiveScene().buildIndex) {
		// The main menu loads build index 2 for the dirt track and 3 for asphalt; any other scene
		// logs nothing.
		case 2:
			AdsManager.adsManager.recordFBLogs ("fb_mobile_level_achieved", "Won Dirt Mode");
			AdsManager.adsManager.recordUnityLogs ("Race Status","Race Won","Dirt Mode");
			break;
		case 3:
			AdsManager.adsManager.recordFBLogs ("fb_mobile_level_achieved", "Won Asphalt Mode");
			AdsManager.adsManager.recordUnityLogs ("Race Status","Race Won","Asphalt Mode");
			break;
		}

		yield return new WaitForSeconds (0.15f);
		bestTime.SetActive (true);
		yield return new WaitForSeconds (0.15f);
		offlineButtons.SetActive (true);

		AdsManager.adsManager.showAd ();

	}
}
