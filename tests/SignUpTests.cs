/*
 * Covers the sign-up scene at build index 0: continue shows only once a name and an age are typed,
 * continuing saves the nick and loads the menu at index 1, and a saved nick skips sign-up.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SignUpTests
{
	[Fact]
	public void SigningUpSavesTheNickAndOpensTheMainMenu()
	{
		using (Game game = new Game().Start())
		{
			Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
			game.Do("type NameField Bob", "show");
			Assert.False(Game.Active("continueNextScene"));
			game.Do("type AgeField 12", "click continueNextScene");
			Assert.Equal("Bob", PlayerPrefs.GetString("PlayerNick"));
			Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
			game.Do("wait 2.1");
			Assert.Equal("Welcome: Bob", Game.Text("Signed In As"));
		}
	}

	[Fact]
	public void ANameWithoutAnAgeLeavesContinueHidden()
	{
		using (Game game = new Game().Start())
		{
			game.Do("type NameField Bob", "wait 1", "click continueNextScene");
			// A click on a hidden button is printed as a failure, and the scene stays at index 0.
			Assert.Contains("no active button continueNextScene", game.Printed());
			Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		}
	}

	[Fact]
	public void ASignedUpPlayerSkipsSignUpOnTheNextRun()
	{
		using (Game game = new Game().Start())
		{
			game.Do("type NameField Ann", "type AgeField 30", "click continueNextScene");
			PlayerPrefs.Save();
			PlayerPrefs.path = "elsewhere.json";
			// The second Start on the same Game goes straight to the menu.
			game.Start();
			Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
			game.Do("wait 2.1");
			Assert.Equal("Welcome: Ann", Game.Text("Signed In As"));
		}
	}
}
