// The race's other scripts, each where the host's race scene puts it (example/Scenes.cs).
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceScriptsTests
{
	/// <summary>
	/// The player's truck as named in the race scene when the default truck is chosen; game
	/// commands and Game.Get find objects by this name.
	/// </summary>
	const string Truck = "Truck1(Clone)";
	// The race scene loads at the end of the 8 s; its Start calls run in the frames after.
	static readonly string[] Play = { "click playDirtTrack", "wait 8.1" };

	/// <summary>An offline dirt race: the player's truck is there, the bot comes 1.2 s later.</summary>
	static Game Race()
	{
		return new Game().Menu(offline: true).Do(Play);
	}

	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 0.01f, "expected " + expected + ", was " + actual);
	}

	[Fact]
	public void ALandingOnAllFourWheelsAfterAJumpCountsOnePerfectLanding()
	{
		using (Game game = Race())
		{
			// Seeded after the race loads. Ending at 6 shows that a landing adds one to the saved
			// count, while the handler's own counter goes from 0 to 1.
			PlayerPrefs.SetInt("perfectlandings", 5);
			// Half a second in the air, then all four wheels are grounded together by the on
			// command.
			game.Do("wait 1", "wheels " + Truck + " off", "wait 0.5", "wheels " + Truck + " on", "wait 1");
			Assert.Equal(1, Game.Get<CheckTireCollisionHandler>(Truck).perfectLandings);
			Assert.Equal(6, PlayerPrefs.GetInt("perfectlandings"));
		}
	}

	[Fact]
	public void ALandingOnThreeWheelsCountsNothingEvenWhenTheFourthFollows()
	{
		using (Game game = Race())
		{
			RCC_CarControllerV3 car = Game.Get<RCC_CarControllerV3>(Truck);
			game.Do("wheels " + Truck + " off");
			// Three wheels are grounded by hand before on, so the landing starts on three; the
			// fourth touching 0.1 s later does not make it count.
			foreach (RCC_WheelCollider w in new[] { car.FrontLeftWheelCollider, car.FrontRightWheelCollider, car.RearLeftWheelCollider })
				w.wheelCollider.isGrounded = true;
			game.Do("wait 0.1", "wheels " + Truck + " on");
			Assert.Equal(0, Game.Get<CheckTireCollisionHandler>(Truck).perfectLandings);
			Assert.Equal(0, PlayerPrefs.GetInt("perfectlandings"));
		}
	}

	[Fact]
	public void TheWinScreenGivesOneTicketPlusOnePerPerfectLanding()
	{
		using (Game game = Race())
		{
			// Two landings with no time in between; the win screen then shows 3 tickets, 1 for the
			// win plus one per landing.
			game.Do("wheels " + Truck + " off", "wheels " + Truck + " on", "wheels " + Truck + " off", "wheels " + Truck + " on");
			game.Do("wait 4", "enter " + Truck + " FinishLine", "wait 3");
			Assert.Equal("3", Game.Text("Win Tickets"));
			Assert.DoesNotContain("Exception", game.Printed());
		}
	}

	[Fact]
	public void TheRaceTruckShowsOnlyTheSavedTyreAndRimOfTheSelectedTruck()
	{
		using (Game game = new Game().Menu(offline: true))
		{
			// currentSelectedPlayer 1 selects Truck2, whose settings are keyed by number 2: tyre 2
			// turns on only tires[2], and rim 3 turns on only index 3 of each rim set.
			// tireVariationNumber1 belongs to another truck and must not count.
			PlayerPrefs.SetInt("currentSelectedPlayer", 1);
			PlayerPrefs.SetInt("tireVariationNumber2", 2);
			PlayerPrefs.SetInt("rimNumber2", 3);
			PlayerPrefs.SetInt("tireVariationNumber1", 1);
			game.Do(Play);
			GameObject truck = Game.Obj("Truck2(Clone)");
			GameObject[] tyres = truck.GetComponent<TruckTyre_RimSelected>().tires;
			Assert.Equal(new[] { false, false, true, false }, tyres.Select(t => t.activeSelf));
			OnEnableAssignRef shown = tyres[2].GetComponent<OnEnableAssignRef>();
			foreach (GameObject[] rims in new[] { shown.fLRims, shown.frRims, shown.rLRims, shown.rRRims })
				Assert.Equal(new[] { false, false, false, true }, rims.Select(r => r.activeSelf));

			RCC_CarControllerV3 car = truck.GetComponent<RCC_CarControllerV3>();
			Transform[] wheels = { shown.FL, shown.FR, shown.RL, shown.RR };
			// The shown tyre's wheel transforms become the car controller's wheel transforms and
			// its wheel colliders' models, in FL, FR, RL, RR order.
			Assert.Equal(wheels, new[] { car.FrontLeftWheelTransform, car.FrontRightWheelTransform, car.RearLeftWheelTransform, car.RearRightWheelTransform });
			Assert.Equal(wheels, new[] { car.FrontLeftWheelCollider, car.FrontRightWheelCollider, car.RearLeftWheelCollider, car.RearRightWheelCollider }.Select(w => w.wheelModel));
		}
	}

	[Fact]
	public void DustEmitsOnlyAboveSpeed25WithFourWheelsOnTheGround()
	{
		using (Game game = Race())
		{
			ParticleSystem dust = Game.Get<ParticlesEnabler>(Truck).dustStorm;
			WheelCollider rearRight = Game.Get<RCC_CarControllerV3>(Truck).RearRightWheelCollider.wheelCollider;
			// Dust needs speed above 25 and four grounded wheels. At 30 it starts, one airborne
			// rear wheel stops it within a 0.02 s step, and a speed of exactly 25 keeps it off.
			Assert.False(dust.emission.enabled);
			game.Do("speed " + Truck + " 30");
			Assert.True(dust.emission.enabled);

			rearRight.isGrounded = false;
			game.Do("wait 0.02");
			Assert.False(dust.emission.enabled);

			rearRight.isGrounded = true;
			game.Do("speed " + Truck + " 25");
			Assert.False(dust.emission.enabled);
		}
	}

	[Fact]
	public void ACarEnteringTheDustZoneTurnsItsParticlesOn()
	{
		using (Game game = Race())
		{
			// Only a car sets the zone off; the terrain entering it leaves the dust hidden.
			game.Do("enter Terrain DustZone");
			Assert.False(Game.Active("Zone Dust Left"));
			game.Do("enter " + Truck + " DustZone");
			Assert.True(Game.Active("Zone Dust Left"));
			Assert.True(Game.Active("Zone Dust Right"));
		}
	}

	[Fact]
	public void ATerrainHitSwapsThePlayerForOneRagdollForFourSeconds()
	{
		using (Game game = Race())
		{
			GameObject driver = Game.Get<RagdollSpawner>(Truck).Myplayer;
			// The second hit at 3.9 s falls inside the four seconds and spawns no second ragdoll.
			// The one ragdoll stands where the driver was, and the driver is hidden.
			game.Do("enter " + Truck + " Terrain", "wait 3.9", "enter " + Truck + " Terrain");
			GameObject[] ragdolls = Resources.FindObjectsOfTypeAll<GameObject>().Where(g => g.name == "Ragdoll(Clone)").ToArray();
			Assert.Single(ragdolls);
			Near(driver.transform.position, ragdolls[0].transform.position);
			Assert.False(driver.activeSelf);

			game.Do("wait 0.1");
			// Unity's overloaded == makes a destroyed object equal null, which Assert.Null would
			// not see. At 4.0 s the ragdoll is gone and the driver is back.
			Assert.True(ragdolls[0] == null);
			Assert.True(driver.activeSelf);

			game.Do("enter " + Truck + " Terrain");
			Assert.False(driver.activeSelf);
		}
	}

	[Fact]
	public void TheStartCameraMovesToLocation1ThenToLocation2()
	{
		using (Game game = Race())
		{
			game.Do("wait 1.3");
			Assert.True(Game.Active("Start Camera"));
			GameObject camera = Game.Obj("Start Camera");

			// What the camera's animation event does.
			camera.GetComponent<MoveCameraPerPosition>().moveCameraPos();
			// The moves are linear from (0, 0, 0): halfway through 3 s the camera is at half of
			// (-8, 4.32, 4). The second move, toward (8, 2.40, 16), is halfway at their midpoint
			// (0, 3.36, 10).
			game.Do("wait 1.5");
			Near(new Vector3(-4, 2.16f, 2), camera.transform.position);
			game.Do("wait 1.5");
			Near(new Vector3(-8, 4.32f, 4), camera.transform.position);

			camera.GetComponent<MoveCameraPerPosition>().moveCameraPos();
			game.Do("wait 1.5");
			Assert.Contains("to (8.00, 2.40, 16.00) over 3 s", game.Printed());
			Near(new Vector3(0, 3.36f, 10), camera.transform.position);
		}
	}

	[Fact]
	public void TheStartCameraPlaysItsSoundWhenTheLightsHideIt()
	{
		using (Game game = Race())
		{
			game.Do("wait 1.3");
			Assert.True(Game.Active("Start Camera"));
			Assert.DoesNotContain("camera swoosh", game.Printed());
			game.Do("wait 5");
			Assert.False(Game.Active("Start Camera"));
			// By 6.3 s the lights have hidden the start camera, and the swoosh line appears
			// exactly once.
			Assert.Single(game.Printed().Split('\n'), l => l.StartsWith("Sound: camera swoosh plays"));
		}
	}

	[Fact]
	public void TheFinishLineFiresForThePlayersTruckButNotForTheBot()
	{
		using (Game game = Race())
		{
			// The bot can finish once its race status knows the player's truck.
			game.Do("wait 9", "enter Bot(Clone) FinishLine");
			// The bot crossing the line fires no fireworks.
			Assert.False(Game.Active("Finish Fireworks"));

			// A collider under the truck: the tag is read on its root.
			Game.Get<RagdollSpawner>(Truck).Myplayer.AddComponent<Collider>();
			game.Do("enter Driver FinishLine");
			Assert.True(Game.Active("Finish Fireworks"));
			Assert.DoesNotContain("Exception", game.Printed());
		}
	}

	[Fact]
	public void SpawnPointAreasSpawnPlayer0sTruckOnTheFirstPointWithControlAndCamera()
	{
		using (Game game = new Game().Menu())
		{
			PlayerPrefs.SetInt("currentSelectedPlayer", 2);
			game.Do(Play);
			string printed = game.Printed();
			// Polls in 0.02 s steps, at most 100 times, until the join is printed; Printed returns
			// only new lines, so they are added up.
			for (int i = 0; i < 100 && !printed.Contains("OnJoinedRoom"); i++)
				printed += game.Do("wait 0.02").Printed();
			Assert.True(PhotonNetwork.isMasterClient);
			GameObject raceTruck = Game.Obj("Truck3(Clone)");

			GameObject go = new GameObject("Spawn Point Areas");
			// Kept inactive while its fields are set, since Unity runs a component's Awake and
			// OnEnable only once its object is active.
			go.SetActive(false);
			PlayerSpawnPointAreas areas = go.AddComponent<PlayerSpawnPointAreas>();
			// One entry, the Truck1 prefab, as player 0's truck.
			areas.players = new[] { ((GameObject)Resources.Load("Trucks/Truck1")).GetComponent<RCC_CarControllerV3>() };
			areas.spawnPoint = new GameObject("Area Point 1").transform;
			areas.spawnPoint.position = new Vector3(20, 0.5f, 30);
			areas.spawnPoint2 = new GameObject("Area Point 2").transform;
			areas.spawnPoint2.position = new Vector3(26, 0.5f, 30);
			go.SetActive(true);
			game.Do("wait 0.1");

			GameObject truck = Game.Get<RCC_Camera>("RCC Camera").playerCar;
			Assert.Equal(Truck, truck.name);
			// The Truck3 spawned by the race is destroyed and replaced by the area's Truck1 at the
			// first point.
			Assert.True(raceTruck == null);
			Near(areas.spawnPoint.position, truck.transform.position);
			Assert.True(truck.GetComponent<RCC_CarControllerV3>().canControl);
			Assert.DoesNotContain("Exception", game.Printed());
		}
	}
}
