/*
 * Drives the game into its main menu and checks what the menu shows, saves and triggers. Each test
 * owns a Game in a using block. Tests that seed PlayerPrefs point PlayerPrefs.path at game.prefs
 * and write their keys before Start or Menu, because the menu reads them as it opens. game.Do runs
 * scripted commands such as wait, click and key in order, and game.Printed returns the log lines
 * that record calls to ads, leaderboard and URL services.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void TheMenuFollowsTheLoadingImageWithNickAvatarTotalsAndFullVolume()
	{
		using (Game game = new Game())
		{
			// Set before the writes below so the totals and avatar land in the prefs this game's
			// menu will read.
			PlayerPrefs.path = game.prefs;
			PlayerPrefs.SetInt("TotalCoins", 700);
			PlayerPrefs.SetInt("TotalTickets", 3);
			PlayerPrefs.SetInt("playerAvatar", 2);
			game.Start(nick: "Bob");
			// Zeroed before the first wait, so the volume of 1 asserted at 1.9 s shows that the
			// menu restored full volume itself.
			AudioListener.volume = 0;
			// The loading image ends between 1.9 s and 2.1 s. After this wait it is still up and
			// the menu is hidden; after the next 0.2 s it is gone and the labels are filled.
			game.Do("wait 1.9");
			Assert.True(Game.Active("Loading Image"));
			Assert.False(Game.Active("Main Menu"));
			Assert.Equal(1, AudioListener.volume);
			game.Do("wait 0.2");
			Assert.False(Game.Active("Loading Image"));
			Assert.Equal("Welcome: Bob", Game.Text("Signed In As"));
			Assert.Equal("avatar2", Game.Get<Image>("Player Avatar").sprite.name);
			foreach (string text in new[] { "Menu Coins", "Garage Coins" })
				Assert.Equal("700", Game.Text(text));
			foreach (string text in new[] { "Menu Tickets", "Garage Tickets" })
				Assert.Equal("3", Game.Text(text));
		}
	}

	[Fact]
	public void OpenShopStartsOnTheUpgradesTab()
	{
		using (Game game = new Game())
		{
			PlayerPrefs.path = game.prefs;
			// With OpenShop set, the menu opens the selection scene on its upgrades header instead
			// of the main menu or the new trucks list.
			PlayerPrefs.SetInt("OpenShop", 1);
			game.Menu();
			Assert.True(Game.Active("Selection Scene"));
			Assert.True(Game.Active("Upgrade Header"));
			Assert.False(Game.Active("Header"));
			Assert.False(Game.Active("New Trucks"));
			Assert.False(Game.Active("Main Menu"));
		}
	}

	[Fact]
	public void BackByButtonOrEscapeGoesLevelsTrucksMenuAndEscapeOnTheMenuAsksToExit()
	{
		using (Game game = new Game().Menu())
		{
			game.Do("click showSelectionScene", "click showLevelSelection");
			Assert.True(Game.Active("Level Selection"));
			// Escape on level selection steps back to the trucks screen, the same step the
			// backFromLevelSelection button takes.
			game.Do("key Escape");
			Assert.True(Game.Active("Selection Scene"));
			Assert.False(Game.Active("Level Selection"));
			game.Do("click backFromLevelSelection");
			Assert.True(Game.Active("Main Menu"));
			Assert.False(Game.Active("Selection Scene"));
			// The final Escape here leaves the trucks screen for the menu, and the printed log
			// shows that this Escape did not also reach the exit prompt.
			game.Do("click showSelectionScene", "click showLevelSelection", "click backFromLevelSelection", "key Escape");
			Assert.True(Game.Active("Main Menu"));
			Assert.DoesNotContain("showExitMenu", game.Printed());
			// Only this Escape, pressed while the main menu is already showing, calls AdsManager
			// for the exit menu.
			game.Do("key Escape");
			Assert.Contains("AdsManager: showExitMenu", game.Printed());
		}
	}

	[Fact]
	public void ALockedLevelDoesNothingAndAnOpenOneIsSavedAndRaced()
	{
		using (Game game = new Game().Menu())
		{
			// Dirt2 is still locked, so its click opens no match making and writes no
			// SelectedLevel; the -1 default tells an unwritten key apart from level 0.
			game.Do("click showSelectionScene", "click showLevelSelection", "click selectLevelDirt2");
			Assert.False(Game.Active("Match Making"));
			Assert.Equal(-1, PlayerPrefs.GetInt("SelectedLevel", -1));
			game.Do("click selectLevelAsphalt1");
			Assert.True(Game.Active("Match Making"));
			// Asphalt1 is stored as level 1, and after the 8 s of matching the scene at build
			// index 3 loads.
			Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel", -1));
			game.Do("wait 8");
			Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
		}
	}

	[Fact]
	public void PlayMatchesAnOpponentThenLoadsTheTrackEightSecondsLater()
	{
		using (Game game = new Game().Menu())
		{
			game.Do("click playDirtTrack");
			Assert.Equal("Bob", Game.Text("Player Name"));
			Assert.Equal("avatar0", Game.Get<Image>("Player Image").sprite.name);
			Assert.Equal("Matching....", Game.Text("Match Loading"));
			// At 7.8 s the menu scene at index 1 is still up, with an opponent filled in and the
			// label switched to Creating Room; the dirt track at index 2 has loaded by 8.0 s.
			game.Do("wait 7.8");
			Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
			Assert.NotEqual("", Game.Text("Opponent Name"));
			Assert.StartsWith("opponent", Game.Get<Image>("Opponent Image").sprite.name);
			Assert.Equal("Creating Room", Game.Text("Match Loading"));
			game.Do("wait 0.2");
			Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);

			// Menu returns the same Game, so the second race starts from the menu again.
			game.Menu().Do("click playAsphaltTrack", "wait 8");
			Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
		}
	}

	[Fact]
	public void SoundAndMusicTogglesSwitchOffThenOnAgain()
	{
		using (Game game = new Game().Menu())
		{
			AudioSource sfx = Game.Get<SoundManager>("Sound Manager").sfxSource;
			// A first click sets sfx volume to 0 and writes 1 under musicVol; a second click
			// brings volume 1 back and writes 0.
			game.Do("click SoundToggle");
			Assert.Equal("sound off", Game.Get<Image>("SoundToggle").sprite.name);
			Assert.Equal(0, sfx.volume);
			Assert.Equal(1, PlayerPrefs.GetInt("musicVol"));
			game.Do("click SoundToggle");
			Assert.Equal("sound on", Game.Get<Image>("SoundToggle").sprite.name);
			Assert.Equal(1, sfx.volume);
			Assert.Equal(0, PlayerPrefs.GetInt("musicVol"));

			// The music toggle works on the global AudioListener.volume and records its state
			// under soundVol, again 1 for off and 0 for on.
			game.Do("click musicToggle");
			Assert.Equal("music off", Game.Get<Image>("musicToggle").sprite.name);
			Assert.Equal(0, AudioListener.volume);
			Assert.Equal(1, PlayerPrefs.GetInt("soundVol"));
			game.Do("click musicToggle");
			Assert.Equal("music on", Game.Get<Image>("musicToggle").sprite.name);
			Assert.Equal(1, AudioListener.volume);
			Assert.Equal(0, PlayerPrefs.GetInt("soundVol"));
		}
	}

	[Fact]
	public void LeaderboardMoreAppsPrivacyAndRateUsReachTheirServices()
	{
		using (Game game = new Game().Menu())
		{
			// Discards what has been printed so far, so the next Printed holds only the four
			// clicks' lines.
			game.Printed();
			game.Do("click loadLeaderBoardUI", "click moreAppsButtonClicked", "click PP", "click rateUsApp");
			string printed = game.Printed();
			Assert.Contains("LeaderBoardHandler: showLeaderBoardUI", printed);
			Assert.Contains("OpenURL: https://example.com/more-apps", printed);
			Assert.Contains("OpenURL: https://example.com/privacy-policy", printed);
			Assert.Contains("AdsManager: showRateUsDialoug", printed);
		}
	}

	[Fact]
	public void TheChosenAvatarIsCheckedSavedAndShownOnTheNextStart()
	{
		using (Game game = new Game().Menu())
		{
			game.Do("click setPlayerAvatar0", "click setPlayerAvatar3");
			// After choosing 0 then 3, exactly one check mark is active: CheckMark3.
			for (int i = 0; i < 4; i++)
				Assert.Equal(i == 3, Game.Active("CheckMark" + i));
			Assert.Equal(3, PlayerPrefs.GetInt("playerAvatar"));
			// Start restarts from the first scene; the 2.1 s wait passes the loading image, and
			// the saved index 3 shows avatar3.
			game.Start().Do("wait 2.1");
			Assert.Equal("avatar3", Game.Get<Image>("Player Avatar").sprite.name);
		}
	}

	[Fact]
	public void MenuButtonsPlayTheClickSound()
	{
		using (Game game = new Game().Menu())
		{
			game.Printed();
			game.Do("click showSelectionScene");
			Assert.Contains("Sound: button click plays once at volume 1", game.Printed());
		}
	}
}
