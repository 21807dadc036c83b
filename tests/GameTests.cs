/*
 * Runs the game's scenes through Engine and checks the splash timing, level gating, ad buttons and
 * vehicle hand-overs at each parking point. xUnit builds a new GameTests for each test, so the
 * constructor registers the scene builders again and points Console, which Debug.Log writes to, at
 * a fresh StringWriter. Static state such as PlayerPrefs, Time and the kept AdsManager object is
 * not reset between tests, so each test sets the values it depends on.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads its scenes with the example's builders and runs the engine's frames. The
/// engine's state is static, so the tests run one at a time; what the ads do is read from the log.
/// </summary>
public class GameTests
{
	readonly StringWriter log = new StringWriter();

	public GameTests()
	{
		Scenes.Register();
		Console.SetOut(log);
	}

	/// <summary>
	/// Returns the output since the last call and clears it, so an assertion of "" means nothing
	/// was logged in between.
	/// </summary>
	string Take()
	{
		string text = log.ToString();
		log.GetStringBuilder().Clear();
		return text;
	}

	/// <summary>
	/// Loads the scene and runs its first frame.
	/// </summary>
	static void Open(int scene)
	{
		// LoadScene only builds objects, so one frame is needed for their Awake and Start.
		SceneManager.LoadScene(scene);
		Engine.Run(Engine.frame);
	}

	static GameObject Play(int level)
	{
		// Setting Level directly skips the unlock check in LevelSelect, so any level opens.
		Menu_Main.Level = level;
		Open(2);
		return GameObject.Find("Player");
	}

	static void Reach(string point)
	{
		// SendMessage calls OnTriggerEnter on each MonoBehaviour of Player; Engine.Call skips any
		// component without that method.
		GameObject.Find("Player").SendMessage("OnTriggerEnter", GameObject.Find(point).GetComponent<Collider>());
	}

	static GameObject[] Cars { get { return GameObject.Find("Manager_Game").GetComponent<Manager_Game>().car; } }

	static Transform Followed { get { return GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>().playerCar; } }

	static bool Shows(string name)
	{
		return GameObject.Find(name) != null;
	}

	/// <summary>
	/// Those of the objects named that show, and the camera components that are on.
	/// </summary>
	static string Showing(string names)
	{
		GameObject cam = GameObject.Find("RCCMainCamera");
		Behaviour[] cameras = { cam.GetComponent<RCCCarCamera>(), cam.GetComponent<BikeCamera>() };
		// Named objects come first, in the order given, followed by RCCCarCamera before BikeCamera
		// if they are enabled; the exact-string assertions rely on this order.
		return string.Join(" ", names.Split(' ').Where(Shows).Concat(cameras.Where(c => c.enabled).Select(c => c.GetType().Name)));
	}

	[Fact]
	public void SplashUnpausesShowsTheBannerAndOpensTheMenuThreeSecondsLater()
	{
		// initAdmobBanner leaves the banner hidden, so a shown line can only come from the frame
		// below.
		AdsManager.Instance.initAdmobBanner("banner-id");
		SceneManager.LoadScene(0);
		// With the ads' Awake left out, only Load's Start can undo the pause.
		GameObject.Find("Ads").SetActive(false);
		Time.timeScale = 0;
		Engine.Run(Engine.frame);
		Assert.Equal(1, Time.timeScale);
		Assert.Matches("AdMob banner banner-id .*: shown", Take());
		// Run rounds to whole frames: 2.9 s is 186 frames (2.90625 s) and 0.2 s adds 13 more, so
		// the move to the menu is checked on both sides of three seconds.
		Engine.Run(2.9f);
		Assert.Equal(0, Engine.scene);
		Engine.Run(0.2f);
		Assert.Equal(1, Engine.scene);
	}

	[Fact]
	public void OnlyTheChosenLevelsObjectsShow()
	{
		Play(4);
		foreach (string parent in new[] { "LevelStart", "LevelEnd" })
			for (int i = 0; i < 15; i++)
				Assert.Equal(i == 3, GameObject.Find(parent).transform.GetChild(i).gameObject.activeSelf);
	}

	[Fact]
	public void TheFirstAdInitializeSetsUpEveryAdAndLaterCopiesOnlyUnpause()
	{
		adInitialize.initializeOnce = true;
		// The banner is still expected at TopLeft, so BannerAtLeft must be true by the time setup
		// calls initAdmobBanner.
		AdsManager.BannerAtLeft = false;
		Open(1);
		string setup = Take();
		foreach (string ad in new[] { "banner banner-id 320x50 at TopLeft: loaded", "interstitial interstitial-id: loaded",
			"Unity Ads unity-id: initialised", "Heyzap heyzap-id: started", "small-id 280x80 at Bottom: loaded",
			"medium-id 280x132 at Center: loaded", "large-id 280x250 at Center: loaded" })
			Assert.Contains(ad, setup);
		Time.timeScale = 0;
		// The second menu build, with initializeOnce left as it is, must log nothing yet still
		// leave timeScale at 1.
		Open(1);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("", Take());
	}

	[Fact]
	public void EachAdButtonReachesItsAd()
	{
		adInitialize.initializeOnce = true;
		Open(1);
		GameObject ads = GameObject.Find("Ads");
		// Pairs of a button method name and its expected log text; a misspelled name calls nothing
		// and fails only at Assert.Contains. Hiding the interstitial destroys it and loads the
		// next one, hence the "loaded" line and the second show.
		string[] presses = {
			"showAdmobBanner", "banner-id 320x50 at TopLeft: shown", "hideAdmobBanner", "banner-id 320x50 at TopLeft: hidden",
			"showSmallNativeAd", "small-id 280x80 at Bottom: shown", "hideSmallNativeAd", "small-id 280x80 at Bottom: hidden",
			"showmediumNativeAd", "medium-id 280x132 at Center: shown", "hideMediumNativeAd", "medium-id 280x132 at Center: hidden",
			"showlargeNativeAd", "large-id 280x250 at Center: shown", "hideLargeNativeAd", "large-id 280x250 at Center: hidden",
			"showAdmobInterstitial", "interstitial-id: shown", "hideInterstitial", "interstitial-id: loaded",
			"showAdmobInterstitial", "interstitial-id: shown", "requestAdmobRewarded", "rewarded-id: loaded",
			"showAdmobRewarded", "rewarded-id: shown", "showUnityAD", "unity-id: ad shown",
			"showHeyzap", "heyzap-id: interstitial shown", "showTestSuite", "test suite: opened" };
		Take();
		for (int i = 0; i < presses.Length; i += 2)
		{
			ads.SendMessage(presses[i], null);
			Assert.Contains(presses[i + 1], Take());
		}
		AdsManager.Instance.showNativeAds("huge");
		Assert.Equal("", Take());
	}

	[Fact]
	public void TheLevelButtonOpensOnlyAnUnlockedLevel()
	{
		// With 0 stored, the Start of Menu_Main raises "levels" to 1 in the frame that Open runs,
		// so level 1 opens and level 2 stays locked; Level is cleared to see whether LevelSelect
		// writes it.
		PlayerPrefs.SetInt("levels", 0);
		Menu_Main.Level = 0;
		Open(1);
		GameObject.Find("Menu").GetComponent<Menu_Main>().LevelSelect(1);
		Assert.Equal(1, Menu_Main.Level);
		Assert.Equal(2, Engine.scene);
		Open(1);
		GameObject.Find("Menu").GetComponent<Menu_Main>().LevelSelect(2);
		Assert.Equal(1, Menu_Main.Level);
		Assert.Equal(1, Engine.scene);
	}

	[Fact]
	public void Level1HandsCar0OverToCar1AndCompletesAtTheSecondPoint()
	{
		Play(1);
		RCCCarControllerV2 car0 = Cars[0].GetComponent<RCCCarControllerV2>(), car1 = Cars[1].GetComponent<RCCCarControllerV2>();
		Reach("CarParkingPoint");
		Assert.False(car0.canControl || car0.runEngineAtAwake || car0.engineRunning);
		Assert.True(car1.canControl && car1.engineRunning);
		Assert.Same(Cars[1].transform, Followed);
		// 1.9 s is 122 frames (1.90625 s) and 0.2 s adds 13 more, so parking2 must appear between
		// those two times after the trigger.
		Engine.Run(1.9f);
		Assert.False(Shows("parking2"));
		Engine.Run(0.2f);
		Assert.True(Shows("parking2"));
		Reach("CarParkingPoint2");
		Engine.Run(2.1f);
		Assert.True(Shows("CompletePanel"));
	}

	[Fact]
	public void Level5GoesFromCarToBikeToTheRccBikeAndBackToACar()
	{
		const string watched = "CarControls BikeControls NewBikeControls p5a p5b p5c p5d parking2 parking2a parking3 Ramp CompletePanel";
		Play(5);
		GameObject[] cars = Cars;
		// Each bike taken at a point is expected at BikeSpawn1, which Scenes places at (10, 0, 0).
		Vector3 spawn = GameObject.Find("BikeSpawn1").transform.position;
		Reach("CarParkingPoint");
		Assert.False(cars[2].GetComponent<RCCCarControllerV2>().canControl);
		Assert.Same(cars[3].transform, Followed);
		Assert.Equal(spawn, cars[3].transform.position);
		Assert.True(cars[3].GetComponent<BikeControl>().enabled && cars[3].GetComponent<BikeControl>().activeControl);
		Assert.Equal("BikeControls p5b BikeCamera", Showing(watched));

		Reach("CarParkingPoint2");
		Assert.False(cars[3].GetComponent<BikeControl>().activeControl);
		Assert.True(cars[20].activeSelf && cars[20].GetComponent<BikeControl>().activeControl);
		Assert.Same(cars[20].transform, Followed);
		Assert.Equal(spawn, cars[20].transform.position);
		Engine.Run(2.1f);
		Assert.Equal("NewBikeControls p5c parking2a BikeCamera", Showing(watched));

		Reach("CarParkingPoint2a");
		Assert.False(cars[20].activeSelf || cars[20].GetComponent<BikeControl>().enabled || cars[20].GetComponent<BikeControl>().activeControl);
		Assert.True(cars[4].GetComponent<RCCCarControllerV2>().canControl && cars[4].GetComponent<RCCCarControllerV2>().engineRunning);
		Assert.Same(cars[4].transform, Followed);
		Engine.Run(2.1f);
		Assert.Equal("CarControls p5d parking2a parking3 Ramp RCCCarCamera", Showing(watched));

		Reach("CarParkingPoint3");
		Engine.Run(2.1f);
		Assert.True(Shows("CompletePanel"));
	}

	[Theory]
	[InlineData(13, 16, 21)]
	[InlineData(15, 24, 25)]
	public void Levels13And15HandOverFromBikeToBikeWithTheCarCameraOn(int level, int from, int first)
	{
		Play(level);
		GameObject[] cars = Cars;
		foreach ((string point, int to, string next) in new[] { ("CarParkingPoint", first, "parking2"), ("CarParkingPoint2", first + 1, "parking2a"), ("CarParkingPoint2a", first + 2, "parking3") })
		{
			Reach(point);
			Assert.False(cars[from].GetComponent<BikeControl>().activeControl);
			Assert.True(cars[to].GetComponent<BikeControl>().activeControl);
			Assert.Same(cars[to].transform, Followed);
			Engine.Run(2.1f);
			Assert.Equal("NewBikeControls " + next + " RCCCarCamera", Showing("BikeControls NewBikeControls " + next));
			from = to;
		}
	}

	[Fact]
	public void AnEvenLevelCompletesOnlyAtTheLastPoint()
	{
		Play(2);
		foreach (string point in new[] { "CarParkingPoint", "CarParkingPoint2", "CarParkingPoint2a" })
		{
			Reach(point);
			Engine.Run(3);
		}
		// After three points of an even level the camera follows nothing and only the car controls
		// show.
		Assert.Null(Followed);
		Assert.Equal("CarControls RCCCarCamera", Showing("CarControls BikeControls NewBikeControls parking2 parking2a parking3 CompletePanel"));
		Reach("CarParkingPoint3");
		Engine.Run(2.1f);
		Assert.True(Shows("CompletePanel"));
	}

	[Fact]
	public void LevelCompleteShowsThePanelThenTheAdThenPausesAndUnlocksTheNextLevelOnce()
	{
		// With 2 stored and level 2 played, completing it raises the count to 3, and completing
		// level 1 afterwards leaves it at 3.
		PlayerPrefs.SetInt("levels", 2);
		Complete_Level player = Play(2).GetComponent<Complete_Level>();
		Take();
		player.LevleComplete();
		Assert.True(Shows("CompletePanel"));
		Assert.Equal(3, PlayerPrefs.GetInt("levels", 0));
		// 0.2 s is 13 frames and 0.1 s adds 6, so the ad and the pause come between 0.203125 s and
		// 0.296875 s after completion; log.ToString keeps the text for the Take below.
		Engine.Run(0.2f);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("", log.ToString());
		Engine.Run(0.1f);
		Assert.Contains("Unity Ads unity-id: ad shown", Take());
		Assert.Equal(0, Time.timeScale);

		Play(1).GetComponent<Complete_Level>().LevleComplete();
		Assert.Equal(3, PlayerPrefs.GetInt("levels", 0));
	}
}
