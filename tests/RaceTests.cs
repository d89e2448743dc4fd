/*
 * Runs whole races from the menu to the result screens, checking spawning offline and through
 * Photon, the start sequence, the stopwatch, payouts and saved stats. Race seeds the coin and
 * ticket totals and zeroes LevelFailStatus's private static fail count through reflection. It then
 * clicks a track and waits the 8 s until the race scene loads. Tests step game time with waits and
 * raise wheel and finish-line events, then read object state, UI text, PlayerPrefs and printed
 * service lines.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RaceTests
{
	/// <summary>From the menu to a loaded race, with these totals in the bank.</summary>
	static Game Race(bool offline, string track = "playDirtTrack", int coins = 0, int tickets = 0)
	{
		Game game = new Game();
		PlayerPrefs.path = game.prefs;
		PlayerPrefs.SetInt("TotalCoins", coins);
		PlayerPrefs.SetInt("TotalTickets", tickets);
		// A static field keeps its value across Game instances in one test process, and the
		// every-third-fail check needs the count to start at 0.
		typeof(LevelFailStatus).GetField("levelFailCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
		return game.Menu(offline).Do("click " + track, "wait 8");
	}

	static string TimeShown(string panel)
	{
		return Game.Obj(panel).transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text;
	}

	static RaceStatusHandler Status(string car)
	{
		return Game.Get<RaceStatusHandler>(car);
	}

	[Fact]
	public void OfflineTheTruckThenTheBotSpawnAndTheAIIsReleasedAfterTheLights()
	{
		using (Game game = Race(offline: true))
		{
			game.Do("wait 0.1");
			GameObject truck = Game.Obj("Truck1(Clone)");
			Assert.Equal(Game.Obj("Photon Spawn Point").transform.position, truck.transform.position);
			Assert.Equal(truck, Game.Get<RCC_Camera>("RCC Camera").playerCar);
			Assert.Null(truck.GetComponent<PhotonView>());
			Assert.Null(truck.GetComponent<RCC_PhotonNetwork>());
			Assert.False(Game.Active("Bot(Clone)"));

			// Offline timeline after load: truck at 0.1 s, bot and start lights by 1.3 s, loading
			// image gone by 3.4 s with the AI still off, and at 7.8 s the AI, green light and
			// controls are on.
			game.Do("wait 1.2");
			Assert.Equal(Game.Obj("Photon Spawn Point player2").transform.position, Game.Obj("Bot(Clone)").transform.position);
			Assert.True(Game.Active("Yellow Light"));
			Assert.True(Game.Active("Start Camera"));
			Assert.True(Game.Active("Loading Image"));
			game.Do("wait 2.1");
			Assert.False(Game.Active("Loading Image"));
			Assert.False(Game.Get<RCC_AICarController>("Bot(Clone)").enabled);

			game.Do("wait 4.4");
			RCC_AICarController ai = Game.Get<RCC_AICarController>("Bot(Clone)");
			Assert.True(ai.enabled);
			Assert.True(ai.limitSpeed);
			Assert.InRange(ai.maximumSpeed, 250, 349);
			Assert.True(Game.Active("Green Light"));
			Assert.False(Game.Active("Start Camera"));
			Assert.True(Game.Active("Controls"));
			Assert.Equal(truck, Game.Get<RCC_Camera>("RCC Camera").playerCar);
			Assert.Equal(truck.GetComponent<RCC_CarControllerV3>(), RCC_SceneManager.Instance.activePlayerVehicle);
		}
	}

	[Fact]
	public void OnlineTheTruckIsSpawnedThroughPhotonRegisteredAndPairedWithTheBot()
	{
		Game game = new Game();
		PlayerPrefs.path = game.prefs;
		PlayerPrefs.SetString("joinnedPlayerRoom", "room7");
		PlayerPrefs.SetString("joinPlayerLobby", "lobby7");
		// Room and lobby names come from the two saved keys and show in the Photon line.
		using (game.Menu().Do("click playAsphaltTrack", "wait 8", "wait 0.1"))
		{
			Assert.Contains("Photon: in room room7 (lobby lobby7), alone and master", game.Printed());
			GameObject truck = Game.Obj("Truck1(Clone)");
			RCC_CarControllerV3 car = truck.GetComponent<RCC_CarControllerV3>();
			Assert.True(truck.GetComponent<PhotonView>().isMine);
			Assert.Equal(truck, PhotonView.Find(truck.GetComponent<PhotonView>().viewID).gameObject);
			Assert.Equal(car, RCC_SceneManager.Instance.activePlayerVehicle);
			Assert.True(car.canControl);
			Assert.Equal(truck, Game.Get<RCC_Camera>("RCC Camera").playerCar);
			// The truck is the last uTire vehicle. Its collider list runs rear-left, rear-right,
			// front-left, front-right, and renderer 0 is the rear-left wheel model's MeshRenderer.
			TSD.uTireRuntime.uTireVehicle tyres = TSD.uTireRuntime.uTireManager.vehicles.Last();
			Assert.Equal(truck.GetComponent<Rigidbody>(), tyres.body);
			Assert.Equal(new[] { car.RearLeftWheelCollider, car.RearRightWheelCollider, car.FrontLeftWheelCollider, car.FrontRightWheelCollider }.Select(w => w.wheelCollider), tyres.wheelColliders);
			Assert.Equal(car.RearLeftWheelCollider.wheelModel.GetComponent<MeshRenderer>(), tyres.wheelRenderers[0]);

			// Online the bot comes later: absent at 7.9 s after load, present at 8.2 s. After 2.1
			// s more, the player's race status holds both cars, and by 16.8 s the bot's AI is on.
			game.Do("wait 7.8");
			Assert.False(Game.Active("Bot(Clone)"));
			game.Do("wait 0.3");
			GameObject bot = Game.Obj("Bot(Clone)");
			game.Do("wait 2.1");
			Assert.Equal(truck, Status("Truck1(Clone)").myCar);
			Assert.Equal(bot, Status("Truck1(Clone)").otherCar);
			game.Do("wait 6.5");
			Assert.True(bot.GetComponent<RCC_AICarController>().enabled);
		}
	}

	[Fact]
	public void TheStopwatchCountsGameTimeFromTheRaceStart()
	{
		using (Game game = Race(offline: true))
		{
			StopWatchTimerHandler timer = Game.Get<StopWatchTimerHandler>("Stop Watch Timer");
			// Eight seconds after load the timer is still 0; 0.4 s later it reads between 0.01 and
			// 0.4, so it started inside that window.
			game.Do("wait 8");
			Assert.Equal(0, timer.time);
			game.Do("wait 0.4");
			Assert.InRange(timer.time, 0.01f, 0.4f);
			// start is the game time the timer began. After 30 s more, time must trail the elapsed
			// time by under 0.03 s, and the text reads 00:30 or 00:31 plus two digits.
			float start = Time.time - timer.time;
			game.Do("wait 30");
			Assert.InRange(timer.time, Time.time - start - 0.03f, Time.time - start);
			Assert.Matches("^00:3[01]:[0-9][0-9]$", Game.Text("Stop Watch Timer"));
		}
	}

	[Fact]
	public void WinningPaysCoinsAndTicketsCountsUpAndShowsTheTimes()
	{
		using (Game game = Race(offline: true, coins: 50, tickets: 2))
		{
			// One perfect landing, then the finish; the level complete screen appears between 0.9
			// and 1.1 s later.
			game.Do("wait 12", "wheels Truck1(Clone) off", "wheels Truck1(Clone) on", "enter Truck1(Clone) FinishLine", "wait 0.9");
			Assert.False(Game.Active("Level Complete"));
			game.Do("wait 0.2");
			Assert.True(Game.Active("Level Complete"));
			Assert.False(Game.Active("GamePlay Music"));
			// Worked totals: 50 + 500 = 550 coins and 2 + 2 = 4 tickets, the 2 being 1 for the win
			// and 1 for the landing.
			Assert.Equal(550, PlayerPrefs.GetInt("TotalCoins"));
			Assert.Equal(4, PlayerPrefs.GetInt("TotalTickets"));
			Assert.Equal(0, AudioListener.volume);
			Assert.Equal("Bob", Game.Text("Winner Name"));
			int counted = int.Parse(Game.Text("Win Coins"));
			// The shown coins count up in steps of 25 and reach 500 within the next 2 s.
			Assert.True(counted < 500 && counted % 25 == 0);

			game.Do("wait 2");
			Assert.Equal("500", Game.Text("Win Coins"));
			Assert.Equal("2", Game.Text("Win Tickets"));
			StopWatchTimerHandler timer = Game.Get<StopWatchTimerHandler>("Stop Watch Timer");
			Assert.True(timer.stopTimer);
			// The shown time is built from the timer's parts and must match both panels; with no
			// best score seeded, it is also saved as the best.
			string shown = timer.minutes + ":" + timer.seconds + ":" + timer.fraction;
			Assert.Equal(shown, TimeShown("Current Time Panel"));
			Assert.Equal(shown, TimeShown("Best Time Panel"));
			Assert.Equal(timer.time, PlayerPrefs.GetFloat("bestScore"));
			Assert.Equal(shown, PlayerPrefs.GetString("bestScoreTime"));
			Assert.Equal(1, PlayerPrefs.GetInt("mostWins"));
			Assert.Equal(1, LeaderBoardHandler.leaderBoardHandler.bestScores["LEADERBOARD_ID_MOST_WINS"]);
			Assert.Equal(1, LeaderBoardHandler.leaderBoardHandler.bestScores["LEADERBOARD_ID_PERFECT_LANDINGS"]);
			string printed = game.Printed();
			Assert.Contains("AdsManager: recordUnityLogs Race Status, Race Won, Dirt Mode", printed);
			Assert.Contains("AdsManager: recordFBLogs fb_mobile_level_achieved, Won Dirt Mode", printed);
			Assert.Contains("AdsManager: showAd", printed);
			Assert.True(Game.Active("callHome"));
			Assert.True(Game.Active("callRetry"));
		}
	}

	[Fact]
	public void LosingPaysTheLossRewardAndEveryThirdFailShowsFailedManyTimes()
	{
		using (Game game = Race(offline: false, track: "playAsphaltTrack", tickets: 1))
		{
			// A best score of 1 s is seeded; losses leave it, so the best time panel keeps the
			// seeded string.
			PlayerPrefs.SetFloat("bestScore", 1);
			PlayerPrefs.SetString("bestScoreTime", "00:01:00");
			for (int fail = 1; fail <= 3; fail++)
			{
				// Every fail after the first starts with a retry, and 0.1 s lets the track reload.
				if (fail > 1)
					game.Do("click callRetry", "wait 0.1");
				// The bot crosses first, so the race is lost; the landing before it adds no ticket
				// on a loss.
				game.Do("wait 20", "wheels Truck1(Clone) off", "wheels Truck1(Clone) on", "enter Bot(Clone) FinishLine", "enter Truck1(Clone) FinishLine", "wait 2");
				Assert.True(Game.Active("Level Failed"));
				Assert.False(Game.Active("Level Complete"));
				Assert.Equal("100", Game.Text("Loss Coins"));
				Assert.Equal("1", Game.Text("Loss Tickets"));
				Assert.Equal(fail == 3, Game.Active("Failed Many Times"));
			}
			// Worked totals: 3 × 100 = 300 coins and 1 + 3 × 1 = 4 tickets, with no win recorded.
			Assert.Equal(300, PlayerPrefs.GetInt("TotalCoins"));
			Assert.Equal(4, PlayerPrefs.GetInt("TotalTickets"));
			Assert.Equal(0, PlayerPrefs.GetInt("mostWins"));
			Assert.Equal("00:01:00", TimeShown("Best Time Panel"));
			Assert.Contains("AdsManager: recordUnityLogs Race Status, Race Lost, Asphalt Mode", game.Printed());
		}
	}

	[Fact]
	public void RetryRacesTheSameTrackAgainAndHomeShowsTheNewTotals()
	{
		using (Game game = Race(offline: true, coins: 10))
		{
			PlayerPrefs.SetFloat("bestScore", 999);
			game.Do("wait 9", "enter Truck1(Clone) FinishLine", "wait 3");
			float time = Game.Get<StopWatchTimerHandler>("Stop Watch Timer").time;
			Assert.Equal(time, PlayerPrefs.GetFloat("bestScore"));

			game.Do("click callRetry");
			Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
			game.Do("wait 0.1");
			Assert.False(Game.Active("Level Complete"));
			game.Do("wait 9", "enter Truck1(Clone) FinishLine", "wait 3", "click callHome");
			Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
			game.Do("wait 2.1");
			// Two wins starting from 10 coins: 10 + 500 + 500 = 1010, shown after the 2.1 s
			// loading image.
			Assert.Equal("1010", Game.Text("Menu Coins"));
		}
	}
}
