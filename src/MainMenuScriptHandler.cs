/*
 * Runs the main menu: a timed loading screen, switching between the main menu, truck selection and
 * level selection panels, the back-button stack, coin and ticket display, sound toggles and the
 * start of a race. Start registers the instance in the static mmsh, which other scripts read, and
 * undoes the time and audio changes the result screens leave behind. Starting a race shows the
 * match-making panel, waits a fixed eight seconds, then loads build index 2 for dirt or 3 for
 * asphalt.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuScriptHandler : MonoBehaviour {

	[Header ("Loading Screen")]
	public GameObject loadingImage;
	public float loadingDelayTime;
	public Sprite[] playerAvatars;

	[Header ("Main Menu Stuff")]
	public GameObject mainMenu;
	public GameObject settingsDialoug;
	public GameObject removeAdsButton;
	public GameObject unlockAllButton;
	public Image soundButton;

	public Sprite soundOn;
	public Sprite SoundOff;

	public Image musicButton;
	public Sprite musicOn;
	public Sprite musicOff;
	public Text signedInAs;
	public Image playerAvatar;

	[Header ("Level Selection Stuff")]
	public GameObject levelSelection;
	bool inLevelSelection;

	[Header ("Levels Parent")]
	[Tooltip("Just Assign the parent the levels array will be populated automatically")]
	public GameObject levelsParent;
	/// <summary>
	/// Filled only by initLevelSelection, so selectLevelDirt and selectLevelAsphalt need
	/// showLevelSelection to have run first.
	/// </summary>
	private GameObject[] Levels;
	[SerializeField]
	int totalLevelsUnlocked;

	[Header ("Player Selection Stuff")]
	public GameObject selectionScene;
	bool inSelectionScene;
	public SelectionStoreHandler ssh;
	public GameObject matchMaking;



	[Header ("Text Fields to Display User Coins")]
	public Text[] coinsTexts;
	public Text[] ticketTexts;

	[Header ("Clear Saved Prefs - Usable only on Editor")]
	public bool clearData;

	public static MainMenuScriptHandler mmsh;

	public GameObject upgrations;
	public GameObject buy;
	public GameObject header;
	public GameObject upgradeHeader;
	public GameObject newTrucks;
	public SoundManager _SoundManager;
	bool soundState = true;
	bool musicState = true;

	void Start () {
		print("Thelose manytimes is" + PlayerPrefs.GetInt("LosingManyTimes"));

		signedInAs.text = "Welcome: " + PlayerPrefs.GetString("PlayerNick");
		playerAvatar.sprite = playerAvatars [PlayerPrefs.GetInt ("playerAvatar", 0)];

		// Keeps the first registration. Unity's == treats a destroyed object as null, so a
		// reloaded menu replaces a stale reference.
		if (mmsh == null) {
			mmsh = this;
		}

		// Resets the time scale and lifts a full mute, such as the one the result screens apply,
		// before the menu appears.
		Time.timeScale = 1;

		if (AudioListener.volume == 0) {
			AudioListener.volume = 1;
		}
		StartCoroutine (showLoadingImage ());

	}

	public void playDirtTrack()
	{
		matching (true);

	}
	public void loadLeaderBoardUI() {
		
		LeaderBoardHandler.leaderBoardHandler.showLeaderBoardUI ();
	}
	public void playAsphaltTrack() {
		matching (false);
	}
	public void showUpgradesOnFail()
	{
		upgrations.SetActive (true);
		buy.SetActive (false);
		header.SetActive (false);
		upgradeHeader.SetActive (true);
		newTrucks.SetActive (false);
	}

	IEnumerator showLoadingImage() {
		loadingImage.SetActive (true);

		yield return new WaitForSeconds (loadingDelayTime);
		loadingImage.SetActive (false);
		// The flag is cleared before the ad, so each time it is set only one ad follows.
		if (PlayerPrefs.GetInt ("ComingFromGP", 0) == 1) {
			PlayerPrefs.SetInt ("ComingFromGP",0);
			AdsManager.adsManager.showAd ();
		}
		mainMenu.SetActive (true);
		// Opens the selection scene directly on the upgrades tab. The flag is not cleared here, so
		// every menu load does this while it stays 1.
		if(PlayerPrefs.GetInt ("OpenShop",0)==1)
		{
			showSelectionScene ();
			showUpgradesOnFail ();
		}
		updateCoins ();
	}

	public void updateCoins() {
		
		//Show Total Coins
		for (int i = 0; i < coinsTexts.Length; i++) {
			coinsTexts [i].text = StoreScriptHandler.storeScript.getTotalEarnedCoins ().ToString ();
		}

		//Show Total Tickets
		for (int i = 0; i < ticketTexts.Length; i++) {
			ticketTexts [i].text = StoreScriptHandler.storeScript.getTotalEarnedTickets ().ToString ();
		}
	}
	void OnEnable() {
	}


	void OnDisable() {
	}




	void Update() {
	
		//To handle back button pressed 
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape is also the Android back button. Together the two checks form a stack: level
			// selection goes back to the selection scene, the selection scene goes back to the
			// main menu, and the main menu opens the exit menu. The first block reads the flags
			// before the second block can change them, so one press moves only one step.
			if (!inLevelSelection && !inSelectionScene) {
				AdsManager.adsManager.showExitMenu ();
			}
		}

		//To handle back button pressed 
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (inLevelSelection || inSelectionScene)
				backFromLevelSelection ();
		}


	}

	public void showLevelSelection() {

		inLevelSelection = true;
		inSelectionScene = false;

		//Initialize Level Selection
		initLevelSelection ();

		//Turning off and On required Panels
		mainMenu.SetActive (false);
		levelSelection.SetActive (true);
		selectionScene.SetActive (false);

	}

	public void showSelectionScene() {
	
		inLevelSelection = false;
		inSelectionScene = true;

		//Turning off and On required Panels
		selectionScene.SetActive (true);
		mainMenu.SetActive (false);
		levelSelection.SetActive (false);

	}

	public void PlayButtonClickSound()
	{
		_SoundManager.playButtonClickSound ();
	}

	public void moreAppsButtonClicked() {
		Application.OpenURL (AdsManager.adsManager.moreAppsLink ());
	}

	public void PP() {
		Application.OpenURL (AdsManager.adsManager.returnPrivacyLink ());
	}
	public void rateUsApp() {
	
		AdsManager.adsManager.showRateUsDialoug();
	}

	public void backFromLevelSelection() {

		// Leaving level selection calls showSelectionScene, which sets inSelectionScene, so the
		// next Escape returns to the main menu.
		if (inLevelSelection) {
			inLevelSelection = false;
			showSelectionScene ();
		} else if (inSelectionScene) {
			inSelectionScene = false;
			selectionScene.SetActive (false);
			mainMenu.SetActive (true);
		}
	}

	void initLevelSelection() {
	
		Levels = new GameObject[levelsParent.transform.childCount];
		for (int i = 0; i < Levels.Length; i++)
			Levels [i] = levelsParent.transform.GetChild (i).gameObject;
	}

	public void selectLevelDirt(int temp) {
		
		//Store the level data and jump to Racing Scene
		//if level is locked quit the method
		if (Levels [temp].transform.GetChild (0).gameObject.activeSelf)
			return;

		loadingImage.SetActive (true);
		PlayerPrefs.SetInt ("SelectedLevel", temp);
		//Load Scene here
		matching (true);
	}

	public void selectLevelAsphalt(int temp) {
		if (Levels [temp].transform.GetChild (0).gameObject.activeSelf)
			return;

		loadingImage.SetActive (true);
		PlayerPrefs.SetInt ("SelectedLevel", temp);
		//Load Scene here
		matching (false);
	}

	void InAppPurchaseManager_PurchaseSucessFull() {
	}

	void matching(bool temp) {
		matchMaking.SetActive (true);
		StartCoroutine(delayedMatching (temp));
	}

	public IEnumerator delayedMatching(bool temp) {

		// A fixed eight-second wait, independent of how long the match-making animation runs,
		// before the track scene loads.
		yield return new WaitForSeconds (8f);

		loadingImage.SetActive (true);
		if(temp)
			SceneManager.LoadScene (2);
		else
			SceneManager.LoadScene (3);
	}

	public void removeAds() {
	}

	public void unlockLevels() {
	}

	public void facebookLink() {
	}
	public void gPlusLink() {
	}


	public void SoundToggle ()
	{
		// soundState starts true whatever was saved, so the first press always turns effects off.
		// It stores musicVol as 0 when on and 1 when off.
		soundState = !soundState;
		if (soundState) {
			soundButton.sprite = soundOn;
			_SoundManager.sfxSource.volume = 1f;
			PlayerPrefs.SetInt ("musicVol", 0);
		} else if (!soundState) {
			soundButton.sprite = SoundOff;
			_SoundManager.sfxSource.volume = 0f;
			PlayerPrefs.SetInt ("musicVol", 1);
		}
	}

	public void musicToggle ()
	{
		// AudioListener.volume scales all audio, including effects. It stores soundVol as 0 when
		// on and 1 when off.
		musicState = !musicState;
		if (musicState) {
			musicButton.sprite = musicOn;
			AudioListener.volume = 1f;
			PlayerPrefs.SetInt ("soundVol", 0);
		} else if (!musicState) {
			musicButton.sprite = musicOff;
			AudioListener.volume = 0f;
			PlayerPrefs.SetInt ("soundVol", 1);
		}
	}
}
