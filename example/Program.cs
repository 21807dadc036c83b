using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the game and plays the levels given (1 to 15 when none are), doing the engine's part:
/// it runs the frames, presses the buttons and sends the triggers that physics would.
/// </summary>
static class Program
{
	static readonly string[] points = { "CarParkingPoint", "CarParkingPoint2", "CarParkingPoint2a", "CarParkingPoint3" };
	static readonly string[] shown = {
		"CarControls", "BikeControls", "NewBikeControls", "CompletePanel",
		"p5a", "p5b", "p5c", "p5d", "p7a", "p7b", "p7c", "p7d", "p9a", "p9b", "p9c", "p9d", "p11a", "p11b", "p11c", "p11d",
		"parking2", "parking2a", "parking3", "Ramp", "ramp", "ramp9", "ramp11" };

	static void Main(string[] args)
	{
		Scenes.Register();
		SceneManager.LoadScene(0);
		Engine.Run(Engine.frame);
		adInitialize ads = GameObject.Find("Ads").GetComponent<adInitialize>();
		foreach (MethodInfo button in typeof(adInitialize).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			Console.WriteLine("Ad button " + button.Name);
			button.Invoke(ads, null);
		}
		while (Engine.scene == 0)
			Engine.Run(Engine.frame);
		Console.WriteLine("The menu, at " + Time.time + " s");
		foreach (int level in args.Length > 0 ? args.Select(int.Parse) : Enumerable.Range(1, 15))
			Play(level);
	}

	static void Play(int level)
	{
		Engine.Run(Engine.frame);
		GameObject.Find("Menu").GetComponent<Menu_Main>().LevelSelect(level);
		if (Engine.scene != 2)
		{
			Console.WriteLine("Level " + level + " is locked: its button is refused");
			return;
		}
		Console.WriteLine("Level " + level);
		Engine.Run(Engine.frame);
		GameObject player = GameObject.Find("Player");
		foreach (string point in points.TakeWhile(p => GameObject.Find("CompletePanel") == null))
		{
			player.SendMessage("OnTriggerEnter", GameObject.Find(point).GetComponent<Collider>());
			Engine.Run(3);
			Report(point);
		}
		Console.WriteLine("Level " + level + " complete: timeScale " + Time.timeScale + ", levels " + PlayerPrefs.GetInt("levels", 0));
		SceneManager.LoadScene(1);
	}

	/// <summary>
	/// The vehicle that the camera follows and its camera components that are on, the vehicles that
	/// have control, and the panels, controls, parking points and ramps that show.
	/// </summary>
	static void Report(string point)
	{
		GameObject cam = GameObject.Find("RCCMainCamera");
		Transform followed = cam.GetComponent<RCCCarCamera>().playerCar;
		Behaviour[] cameras = { cam.GetComponent<RCCCarCamera>(), cam.GetComponent<BikeCamera>() };
		GameObject[] vehicles = GameObject.Find("Manager_Game").GetComponent<Manager_Game>().car;
		Console.WriteLine("  " + point + ": camera follows " + (followed != null ? followed.gameObject.name : "nothing")
			+ " with " + string.Join(" ", cameras.Where(c => c.enabled).Select(c => c.GetType().Name))
			+ "; control: " + string.Join(" ", vehicles.Where(HasControl).Select(v => v.name))
			+ "; showing: " + string.Join(" ", shown.Where(n => GameObject.Find(n) != null)));
	}

	static bool HasControl(GameObject vehicle)
	{
		BikeControl bike = vehicle.GetComponent<BikeControl>();
		if (!vehicle.activeInHierarchy)
			return false;
		return bike != null ? bike.enabled && bike.activeControl : vehicle.GetComponent<RCCCarControllerV2>().canControl;
	}
}
