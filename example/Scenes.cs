/*
 * Builds the objects and components of the scenes at build indices 0, 1 and 2, and registers each
 * builder in Engine.scenes so that SceneManager.LoadScene runs it once the previous scene is
 * cleared. Each builder starts with the same "Ads" object; the gameplay builder adds 15 level
 * slots of each kind, 28 vehicles, the camera, the Play_Game and Player wiring, and four trigger
 * colliders. Builders only create objects, and Awake and Start run in the next Engine frame.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// The builders of the game's three scenes, by build index. Engine scenes are not written: each
/// builder makes the scene's objects as the scene file would.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Assigning through the indexer replaces any earlier builder, so calling Register again
		// does not throw.
		Engine.scenes[0] = Splash;
		Engine.scenes[1] = Menu;
		Engine.scenes[2] = Gameplay;
	}

	static void Ads()
	{
		adInitialize ads = new GameObject("Ads").AddComponent<adInitialize>();
		// Engine.SetField finds these fields by reflection, private or public; a misspelled name
		// makes GetField return null, and the call throws.
		Engine.SetField(ads, "BannerId", "banner-id");
		Engine.SetField(ads, "InterstitialId", "interstitial-id");
		Engine.SetField(ads, "unityid", "unity-id");
		Engine.SetField(ads, "heyzappid", "heyzap-id");
		Engine.SetField(ads, "admobRewardedVideo", "rewarded-id");
		ads.smallNativeID = "small-id";
		ads.mediumNativeID = "medium-id";
		ads.largeNativeID = "large-id";
		ads.smallNativePosition = AdPosition.Bottom;
		ads.mediumNativePosition = AdPosition.Center;
		ads.largeNativePosition = AdPosition.Center;
	}

	static void Splash()
	{
		Ads();
		new GameObject("Load").AddComponent<Load>();
	}

	static void Menu()
	{
		Ads();
		new GameObject("Menu").AddComponent<Menu_Main>();
	}

	/// <summary>
	/// An inactive object is hidden from GameObject.Find and gets no Awake or Start until it and
	/// every parent are active; a null parent leaves it at the root.
	/// </summary>
	static GameObject Child(string name, GameObject parent, bool active)
	{
		GameObject obj = new GameObject(name);
		obj.transform.SetParent(parent?.transform);
		obj.SetActive(active);
		return obj;
	}

	static void Gameplay()
	{
		Ads();
		Enable_To_Level levels = new GameObject("Levels").AddComponent<Enable_To_Level>();
		levels.LevelStart = new GameObject("LevelStart");
		levels.LevelEnd = new GameObject("LevelEnd");
		// Children are appended in order, so LevelStart child n-1 belongs to level n, which the
		// lambda below relies on.
		for (int i = 1; i <= 15; i++)
		{
			Child("LevelStart" + i, levels.LevelStart, false);
			Child("LevelEnd" + i, levels.LevelEnd, false);
		}
		Func<int, GameObject> level = n => levels.LevelStart.transform.GetChild(n - 1).gameObject;

		// The level that alone uses each vehicle, under whose LevelStart child it sits (0: shared or
		// unused), and the vehicle that each odd level starts in.
		int[] only = { 1, 1, 5, 0, 5, 0, 0, 9, 3, 0, 0, 7, 11, 3, 7, 11, 13, 9, 11, 0, 0, 13, 13, 13, 15, 15, 15, 15 };
		int[] starts = { 0, 13, 2, 14, 7, 15, 16, 24 };
		Manager_Game manager = new GameObject("Manager_Game").AddComponent<Manager_Game>();
		manager.car = new GameObject[only.Length];
		for (int i = 0; i < only.Length; i++)
		{
			// Example: car 2 has only[2] = 5 and is in starts, so it sits under LevelStart5 with
			// canControl and engineRunning set; car 20 alone starts inactive.
			GameObject vehicle = manager.car[i] = Child("car" + i, only[i] > 0 ? level(only[i]) : null, i != 20);
			bool first = Array.IndexOf(starts, i) >= 0;
			// The bikes are cars 3, 12, 16 and 20 to 27; cars 3 and 12 start with BikeControl
			// disabled, and a bike has control only if it is listed in starts, as cars 16 and 24
			// are.
			if (i == 3 || i == 12 || i == 16 || i >= 20)
			{
				BikeControl bike = vehicle.AddComponent<BikeControl>();
				bike.enabled = i != 3 && i != 12;
				bike.activeControl = first;
			}
			else
			{
				RCCCarControllerV2 car = vehicle.AddComponent<RCCCarControllerV2>();
				car.canControl = car.engineRunning = first;
			}
		}
		manager.car[3].tag = "bike";
		// Car 12 is created before car 20, so FindGameObjectWithTag("NewBike") returns car 12
		// whenever both are active in the hierarchy.
		manager.car[12].tag = manager.car[20].tag = "NewBike";
		manager.bikeObjects = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			manager.bikeObjects[i] = new GameObject("BikeSpawn" + i);
			manager.bikeObjects[i].transform.position = new Vector3(10 * i, 0, 0);
		}

		GameObject cam = new GameObject("RCCMainCamera") { tag = "MainCamera" };
		cam.AddComponent<RCCCarCamera>();
		cam.AddComponent<BikeCamera>().enabled = false;

		Play_Game play = new GameObject("Play_Game").AddComponent<Play_Game>();
		foreach (int n in new[] { 5, 7, 9, 11 })
			foreach (char step in "abcd")
				Engine.SetField(play, "p" + n + step, Child("p" + n + step, level(n), step == 'a'));
		play.dumbike7 = Child("dumbike7", level(7), true);
		play.dumbike11 = Child("dumbike11", level(11), true);
		play.ramp = Child("ramp", level(7), false);
		play.ramp9 = Child("ramp9", level(9), false);
		play.ramp11 = Child("ramp11", level(11), false);
		play.carControls = Child("CarControls", null, true);
		play.bikeControls = Child("BikeControls", null, false);
		play.newBikeControls = Child("NewBikeControls", null, false);
		play.rccBike = manager.car[20];
		play.completePanel = Child("CompletePanel", null, false);

		Complete_Level player = new GameObject("Player").AddComponent<Complete_Level>();
		Engine.SetField(player, "gamemanager", manager);
		player.script = play.gameObject;
		player.parking2 = Child("parking2", player.gameObject, false);
		player.parking2a = Child("parking2a", player.gameObject, false);
		player.parking3 = Child("parking3", player.gameObject, false);
		player.Ramp = Child("Ramp", player.gameObject, false);

		foreach (string tag in new[] { "CarParkingPoint", "CarParkingPoint2", "CarParkingPoint2a", "CarParkingPoint3" })
			new GameObject(tag) { tag = tag }.AddComponent<Collider>();
	}
}
