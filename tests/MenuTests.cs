/*
 * Drives the menu and results screens by calling their button handlers directly. It checks
 * PlayerPrefs keys, Time.timeScale, opened links, quit requests and the loaded scene index or
 * name. Level numbers do not match scene indices: the play and next handlers map levels onto
 * scenes through a fixed table, which the two table-driven theories pin down from both entry
 * points. The Menu and Results helpers step once after activation so start-up code has run.
 * Results also seeds the three PlayerPrefs keys that decide which panel appears and whether a
 * level unlocks.
 */
using UnityEngine;
using UnityStandardAssets.Cameras;
using Xunit;
using Z;

public class MenuTests : GameTest
{
	UiHelper Menu()
	{
		GameObject go = Off("Menu");
		UiHelper menu = go.AddComponent<UiHelper>();
		menu.ExitD = Off("ExitD");
		menu.lockle = Off("Lock");
		go.SetActive(true);
		// One step lets the menu's start-up code run before a test uses it.
		PlayerLoop.Step(0.1f);
		return menu;
	}

	[Fact]
	public void MainMenuUnlocksLevelsAndItsButtonsLoadScenes()
	{
		UiHelper menu = Menu();
		Assert.Equal(10, PlayerPrefs.GetInt("UnlockedLevelNo"));
		// Escape opens the exit dialog, and NO closes whichever object it is given.
		Input.SetKeyDown(KeyCode.Escape);
		PlayerLoop.Step(0.1f);
		Assert.True(menu.ExitD.activeSelf);
		menu.NO(menu.ExitD);
		Assert.False(menu.ExitD.activeSelf);
		// Two nectLevel calls after SetLevel(9) leave LevelNo at 10 and load the scene index
		// passed in, 5.
		menu.SetLevel(9);
		menu.nectLevel(5);
		menu.nectLevel(5);
		Assert.Equal(10, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(5, Application.loadedLevel);
		// FreeMode is called with time stopped and must restore a time scale of 1 as well as
		// storing the mode.
		Time.timeScale = 0f;
		menu.FreeMode(2);
		Assert.Equal("FreeMode", PlayerPrefs.GetString("Mode"));
		Assert.Equal(1f, Time.timeScale);
		menu.CarrierMode(3);
		Assert.Equal("CarrierMode", PlayerPrefs.GetString("Mode"));
		menu.Level_Load(4);
		Assert.Equal(4, Application.loadedLevel);
		menu.Openurl("https://example.org/");
		Assert.Equal("https://example.org/", Application.openedURL);
		menu.yES();
		Assert.True(Application.quitRequested);
	}

	[Theory]
	[InlineData(1, 1)]
	[InlineData(2, 6)]
	[InlineData(3, 3)]
	[InlineData(4, 4)]
	[InlineData(5, 2)]
	[InlineData(0, 0)]
	[InlineData(11, 0)]
	public void PlayLevelLoadsTheScenesThatLevelsMapToOrShowsTheLock(int level, int scene)
	{
		UiHelper menu = Menu();
		menu.SetLevel(level);
		// The outcome depends only on the level set just before this call; the argument is null.
		menu.playLevel(null);
		Assert.Equal(level > 10, menu.lockle.activeSelf);
		Assert.Equal(level <= 10, menu.ExitD.activeSelf);
		Assert.Equal(scene, Application.loadedLevel);
	}

	[Fact]
	public void MenuButtonsOpenLinksLoadScenesAndSwitchObjects()
	{
		UIHelper helper = new GameObject("UI").AddComponent<UIHelper>();
		GameObject panel = new GameObject("Panel");
		helper.setActiveFalse(panel);
		Assert.False(panel.activeSelf);
		helper.SetObjectActive(panel);
		Assert.True(panel.activeSelf);
		// RateUs and MoreApps open whichever links ZSettings holds.
		ZSettings.Instance.rateUsLink = "rate";
		ZSettings.Instance.moreAppsLink = "more";
		helper.RateUs();
		Assert.Equal("rate", Application.openedURL);
		helper.MoreApps();
		Assert.Equal("more", Application.openedURL);
		helper.OpenUrl("url");
		Assert.Equal("url", Application.openedURL);
		// SelectLevel both stores the level under the shared level key and loads that same scene
		// index.
		helper.SelectLevel(4);
		Assert.Equal(4, PlayerPrefs.GetInt(GameConstants.keyForLevel));
		Assert.Equal(4, Application.loadedLevel);
		helper.loadLevel(2);
		Assert.Equal(2, Application.loadedLevel);
		// loadLevel accepts either a scene index or a scene name.
		helper.loadLevel("GameOver");
		Assert.Equal("GameOver", Application.loadedLevelName);
		helper.Exit_Game();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void VehicleSelectionBrowsesPointsTheCameraAndPublishesTheChoice()
	{
		AutoCam cam = new GameObject("Cam").AddComponent<AutoCam>();
		Transform[] spots = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			spots[i] = new GameObject("Spot" + i).transform;
			// The three spots sit 10 units apart on x, at 0, 10 and 20.
			spots[i].position = new Vector3(10 * i, 0, 0);
		}
		GameObject go = Off("Selection");
		VehicleSelection selection = go.AddComponent<VehicleSelection>();
		selection.ac = cam;
		selection.vehcileLocationTransforms = spots;
		selection.leftButton = new GameObject("Left");
		selection.rightButton = new GameObject("Right");
		go.SetActive(true);
		PlayerLoop.Step(0.1f);
		Assert.Equal(0, GameConstants.SelectedVehicle);
		Assert.False(selection.leftButton.activeSelf);
		// Three presses from vehicle 0 stop at the last index, 2, which hides the right button and
		// shows the left one.
		selection.RightButton();
		selection.RightButton();
		selection.RightButton();
		Assert.Equal(2, GameConstants.SelectedVehicle);
		Assert.False(selection.rightButton.activeSelf);
		Assert.True(selection.leftButton.activeSelf);
		// After 20 frames the camera has reached the third spot at x 20.
		Frames(20);
		Assert.Equal(20f, cam.transform.position.x, 2);
		selection.LeftButton();
		Assert.Equal(1, GameConstants.SelectedVehicle);

		GameObject bus = Off("Bus");
		SetBus setBus = bus.AddComponent<SetBus>();
		setBus.mat1 = bus.AddComponent<MeshRenderer>();
		// Activating the bus puts the second material on its renderer.
		setBus.setmat = new[] { new Material(), new Material() };
		bus.SetActive(true);
		Assert.Same(setBus.setmat[1], setBus.mat1.material);

		Application.loadedLevel = 3;
		// Back loads scene 0 from scene 3.
		selection.BackButton();
		Assert.Equal(0, Application.loadedLevel);
	}

	GameOver Results(string outcome, int unlocked, int level)
	{
		PlayerPrefs.SetString("GameOver", outcome);
		PlayerPrefs.SetInt("UnlockedLevelNo", unlocked);
		PlayerPrefs.SetInt("LevelNo", level);
		GameObject go = Off("Results");
		GameOver results = go.AddComponent<GameOver>();
		results.LevelComp = Off("LevelComp");
		results._GameOver = Off("GameOverPanel");
		results.Next = Off("Next");
		results.Loading = Off("Loading");
		results.Restart = Off("Restart");
		go.SetActive(true);
		PlayerLoop.Step(0.1f);
		return results;
	}

	[Fact]
	public void ResultsShowTheCompletePanelUnlockAndGoOn()
	{
		// Completing level 3 while 3 is the highest unlocked raises the unlock to 4.
		GameOver results = Results("LevelComplete", 3, 3);
		Assert.True(results.LevelComp.activeSelf);
		Assert.True(results.Next.activeSelf);
		Assert.False(results._GameOver.activeSelf);
		Assert.Equal(4, PlayerPrefs.GetInt("UnlockedLevelNo"));
		// Restart shows the loading panel and loads scene 3.
		results._Restart();
		Assert.True(results.Loading.activeSelf);
		Assert.Equal(3, Application.loadedLevel);
		// Next stores level 4, which maps to scene 4.
		results._Next();
		Assert.Equal(4, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(4, Application.loadedLevel);
	}

	[Theory]
	[InlineData("LevelComplete", 5, true, false, 5)]
	[InlineData("failed", 3, false, true, 3)]
	public void ResultsUnlockOnlyAfterTheHighestLevelAndShowFailures(string outcome, int unlocked, bool complete, bool failed, int unlockedAfter)
	{
		GameOver results = Results(outcome, unlocked, 3);
		Assert.Equal(complete, results.LevelComp.activeSelf);
		Assert.Equal(failed, results._GameOver.activeSelf);
		Assert.Equal(unlockedAfter, PlayerPrefs.GetInt("UnlockedLevelNo"));
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(1, 6)]
	[InlineData(2, 3)]
	[InlineData(3, 4)]
	[InlineData(4, 2)]
	[InlineData(5, 2)]
	[InlineData(9, 0)]
	public void NextLoadsTheScenesThatLevelsMapTo(int finished, int scene)
	{
		GameOver results = Results("LevelComplete", 10, finished);
		results._Next();
		Assert.Equal(finished + 1, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(scene, Application.loadedLevel);
	}

	[Fact]
	public void SuccessPanelPausesTheVehicleAndItsButtonsMoveOn()
	{
		GameObject truck = Off("Truck");
		Vehicle vehicle = truck.AddComponent<Vehicle>();
		vehicle.VehicleObject = new GameObject("Body");
		Rigidbody body = truck.AddComponent<Rigidbody>();
		truck.SetActive(true);
		GameObject managerObject = Off("Vehicles");
		VehicalManager manager = managerObject.AddComponent<VehicalManager>();
		manager.smgr = managerObject.AddComponent<ScoreManager>();
		manager.vehicals = new[] { vehicle };
		// The vehicle is activated first, so that enabling the success panel has a current vehicle
		// to make kinematic.
		manager.ActivateVehicle(vehicle);

		GameObject panel = Off("Success");
		successScript success = panel.AddComponent<successScript>();
		success.vmgr = manager;
		success.next = new GameObject("Next").AddComponent<DialogButton>();
		success.back = new GameObject("Back").AddComponent<DialogButton>();
		panel.SetActive(true);
		Assert.True(body.isKinematic);
		PlayerLoop.Step(0.1f);
		PlayerPrefs.SetInt(GameConstants.keyForLevel, 4);
		// Next raises the stored level by one, 4 to 5, and wraps from 10 back to 1.
		success.next.OnPointerDown(null);
		Assert.Equal(5, PlayerPrefs.GetInt(GameConstants.keyForLevel));
		PlayerPrefs.SetInt(GameConstants.keyForLevel, 10);
		success.next.OnPointerDown(null);
		Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.keyForLevel));
		Application.loadedLevel = 3;
		success.back.OnPointerDown(null);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TimedCompletionLoadsTheResultsAfterFiveSeconds()
	{
		new GameObject("Complete").AddComponent<gamecomplete>();
		// Twenty frames reach 5 s without a result; two more store LevelComplete and load
		// GameOver.
		Frames(20);
		Assert.Equal("", PlayerPrefs.GetString("GameOver"));
		Frames(2);
		Assert.Equal("LevelComplete", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void PauseMenuStopsTimeAndReloads()
	{
		PauseDilogue pause = new GameObject("Pause").AddComponent<PauseDilogue>();
		GameObject panel = Off("Panel");
		pause.PauseButtonClick(panel);
		Assert.True(panel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		pause.Resume(panel);
		Assert.False(panel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Application.loadedLevel = 3;
		int reloaded = -1;
		// The scene-builder hook records the index each load asks for, so the reload can be
		// checked.
		UnityEngine.SceneManagement.SceneManager.sceneBuilder = (index, name) => reloaded = index;
		Time.timeScale = 0f;
		// The argument 5 does not pick the scene. LoadLevel reloads the current index 3 and resets
		// the time scale to 1, while LoadLevelss loads the index it is given.
		pause.LoadLevel(5);
		Assert.Equal(3, reloaded);
		Assert.Equal(1f, Time.timeScale);
		pause.LoadLevelss(4);
		Assert.Equal(4, reloaded);
	}
}
