/*
 * Builds level objects by hand on the empty test scene, sets their public fields, then steps play
 * with Engine.Frame or Engine.Run and asserts on what stays, moves or is gone. Removal is checked
 * through Unity's overloaded ==, where a destroyed object compares equal to null, so references
 * are kept to compare afterwards.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void OnDustDaiTheChosenCharacterAndTheSecondVehicleStay()
	{
		Application.LoadLevel("Dust Dai");
		UserProfile.currentChar = 1;
		UserProfile.xejeep = 1;
		GameObject level = new GameObject("Character Manager");
		// Kept inactive while its fields are filled, so the manager's start-up code runs only
		// after activation, with every list set.
		level.SetActive(false);
		CharacterManager manager = level.AddComponent<CharacterManager>();
		manager.characterList = new[] { Inactive("Character 0"), Inactive("Character 1"), Inactive("Character 2") };
		manager.xeZip = Inactive("Jeep");
		manager.xeZip1 = Inactive("Jeep 1");
		GameObject[] characters = manager.characterList;
		GameObject jeep = manager.xeZip;
		GameObject jeep1 = manager.xeZip1;
		level.SetActive(true);
		// With currentChar 1 and xejeep 1, only Character 1 and Jeep 1 remain; the other
		// characters, the first jeep and the manager itself end up destroyed.
		Assert.True(characters[1].activeSelf);
		Assert.True(characters[0] == null && characters[2] == null);
		Assert.True(jeep1.activeSelf);
		Assert.True(jeep == null);
		Assert.True(manager == null);
	}

	[Fact]
	public void OneHostageAtATimeWalksItsWaypointsAndIsGoneAfterTheLast()
	{
		PlayerInfo player = new GameObject("Player") { tag = "Player" }.AddComponent<PlayerInfo>();
		GameObject prefab = new GameObject("Hostage", true) { tag = "Hostage" };
		prefab.AddComponent<HostageSeekSteer>();
		CreateHostage spawner = new GameObject("Hostage Spawner").AddComponent<CreateHostage>();
		spawner.hostage = prefab;
		spawner.timeCreate = 1.0f;
		spawner.waypoints = new[] { new GameObject("Waypoint 1").transform, new GameObject("Waypoint 2").transform };
		spawner.waypoints[0].position = new Vector3(3f, 0f, 0f);
		spawner.waypoints[1].position = new Vector3(3f, 0f, 3f);
		// With timeCreate 1.0, there is no hostage at 0.9 seconds, and there is one under the
		// spawner at 1.1 seconds.
		Engine.Run(0.9f);
		Assert.Equal(0, spawner.transform.childCount);
		Engine.Run(0.2f);
		Assert.Equal(1, spawner.transform.childCount);
		GameObject hostage = GameObject.FindGameObjectWithTag("Hostage");

		// Even at 0.1 the count stays at one, so a new hostage waits for the current one; x at 3
		// and z between 0.1 and 1 put it past Waypoint 1 at (3,0,0) and heading for Waypoint 2 at
		// (3,0,3).
		spawner.timeCreate = 0.1f;
		Engine.Run(1.2f);
		Assert.Equal(1, spawner.transform.childCount);
		Assert.Equal(3f, hostage.transform.position.x, 3);
		Assert.InRange(hostage.transform.position.z, 0.1f, 1f);

		// With HP at 0, two more seconds leave neither this hostage nor a new one.
		player.HP = 0;
		Engine.Run(2.0f);
		Assert.True(hostage == null);
		Assert.Equal(0, spawner.transform.childCount);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Hostage"));
	}

	[Fact]
	public void OneTargetAtATimeTheKillZoneRemovesItAndNoneComeAfterAWin()
	{
		GameObject prefab = new GameObject("Bia", true) { tag = "Bia" };
		prefab.AddComponent<Collider>();
		CreateBia spawner = new GameObject("Bia Spawner").AddComponent<CreateBia>();
		spawner.bia = prefab;
		spawner.timeCreate = 1.0f;
		GameObject killZone = new GameObject("Kill Zone");
		killZone.AddComponent<BiaTrigger>();
		Engine.Run(1.1f);
		GameObject[] targets = GameObject.FindGameObjectsWithTag("Bia");
		Assert.Single(targets);
		Engine.Run(2.0f);
		Assert.Single(GameObject.FindGameObjectsWithTag("Bia"));
		// SendMessage calls the handler directly with the target's collider, without a physics
		// step; the target goes at once, and a new one follows 1.1 seconds later.
		killZone.SendMessage("OnTriggerEnter", targets[0].GetComponent<Collider>());
		Assert.Empty(GameObject.FindGameObjectsWithTag("Bia"));
		Engine.Run(1.1f);
		targets = GameObject.FindGameObjectsWithTag("Bia");
		Assert.Single(targets);

		// After a win, a removed target is not replaced.
		PlayerInfo.isWon = true;
		killZone.SendMessage("OnTriggerEnter", targets[0].GetComponent<Collider>());
		Engine.Run(2.0f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Bia"));
	}

	[Fact]
	public void ABirdFliesOnStandsStillWhilePausedAndIsGonePastTheLeftEdge()
	{
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		GameObject bird = new GameObject("Bird");
		bird.transform.position = new Vector3(5f, 0f, 0f);
		// A -90 degree turn about y points the bird's forward along -x, so one frame takes x from
		// 5 to 4.9, and with timeScale 0 it stays there.
		bird.transform.rotation = new Quaternion(0f, -0.7071068f, 0f, 0.7071068f);
		bird.AddComponent<ChimScript>();
		Engine.Frame();
		Assert.Equal(4.9f, bird.transform.position.x, 3);
		Time.timeScale = 0f;
		Engine.Run(1.0f);
		Assert.Equal(4.9f, bird.transform.position.x, 3);
		Time.timeScale = 1.0f;
		Engine.Run(20.0f);
		Assert.True(bird != null);
		Engine.Run(1.2f);
		Assert.True(bird == null);
	}

	[Fact]
	public void ABulletTrailMovesForwardAndIsGoneAfterItsLifeTime()
	{
		GameObject trail = new GameObject("Bullet Trail");
		trail.AddComponent<BulletTrail>();
		Engine.Run(0.4f);
		// 40 units in 0.4 seconds is 100 units per second along z; by 0.6 seconds the trail has
		// been destroyed.
		Assert.Equal(40f, trail.transform.position.z, 2);
		Engine.Run(0.2f);
		Assert.True(trail == null);
	}

	static GameObject Inactive(string name)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.SetActive(false);
		return gameObject;
	}
}
