/*
 * Exercises the level-play components by building each one on a game object, advancing simulated
 * time with PlayerLoop.Step or Frames, and reading back UI values, PlayerPrefs and the loaded
 * scene. The components covered are the countdown timer, vehicle health, parking and wheel checks,
 * dropped crates, water and end or fail zones. Each helper wires every field before it calls
 * SetActive(true), so the component's start-up code sees a complete setup. A lost level shows as
 * GameOver stored as "failed" and the GameOver scene loaded, while a won one stores
 * "LevelComplete". The parking tests keep the created wheels in a field so that one wheel can move
 * onto other ground mid-run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// The level number goes into PlayerPrefs before the component is added, because the time limit
	/// is chosen from it. inspectorTime fills levelTime, and the theory below shows that value is
	/// used once the level is past the table of limits.
	/// </summary>
	GameTime Timer(int level, float inspectorTime = 0f)
	{
		PlayerPrefs.SetInt(GameConstants.keyForLevel, level);
		GameObject go = Off("Timer");
		GameTime timer = go.AddComponent<GameTime>();
		timer.levelTime = inspectorTime;
		timer.timeText = go.AddComponent<Text>();
		timer.timeBar = new GameObject("Bar").AddComponent<Image>();
		go.SetActive(true);
		return timer;
	}

	[Fact]
	public void LevelTimerCountsDownAndFailsAtZero()
	{
		GameTime timer = Timer(2);
		PlayerLoop.Step(0.5f);
		// Level 2 starts at 100 s. After 0.5 s, the 99.5 s left shows as minutes, seconds and
		// tenths, 1:39:5, and the bar is 99.5 / 100 = 0.995 full.
		Assert.Equal("1:39:5", timer.timeText.text);
		Assert.Equal(0.995f, timer.timeBar.fillAmount, 3);
		// Ten added seconds give 109.5 s. With the component disabled, the next half second does
		// not count, so exactly 109.5 s remains.
		timer.AddTime(10);
		timer.enabled = false;
		PlayerLoop.Step(0.5f);
		Assert.Equal(109.5f, timer.levelTimeRemaining);
		timer.enabled = true;
		// Stepping the full 109.5 s empties the timer, which fails the level.
		PlayerLoop.Step(109.5f);
		Assert.Equal("failed", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(0, 0f, 90.5f, "29:5")]
	[InlineData(20, 30f, 0.5f, "29:5")]
	public void LevelTimerTextBelowAMinuteAndPastTheTable(int level, float inspectorTime, float elapsed, string text)
	{
		GameTime timer = Timer(level, inspectorTime);
		PlayerLoop.Step(elapsed);
		Assert.Equal(text, timer.timeText.text);
	}

	HealthManager Health()
	{
		GameObject go = Off("Truck");
		HealthManager health = go.AddComponent<HealthManager>();
		health.healthText = go.AddComponent<Text>();
		health.healthBar = new GameObject("Bar").AddComponent<Image>();
		go.SetActive(true);
		// One short step lets the component start, which sets the 50 % display and stores the
		// current scene name under Restart.
		PlayerLoop.Step(0.1f);
		return health;
	}

	static void Hit(Component target, float speed)
	{
		// This delivers a collision whose relativeVelocity carries the impact speed along z, the
		// way the physics engine would call OnCollisionEnter.
		target.gameObject.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, speed) });
	}

	[Fact]
	public void VehicleDamageTakesHitsAndFailsAtZero()
	{
		Application.loadedLevelName = "Level1";
		HealthManager health = Health();
		Assert.Equal("Level1", PlayerPrefs.GetString("Restart"));
		Assert.Equal("50 %", health.healthText.text);
		int vibrations = Handheld.vibrations;
		// A hit at speed 2 costs 5 points: 50 % falls to 45 %, the bar scales to 45 / 50 = 0.9,
		// and the device vibrates once.
		Hit(health, 2f);
		Assert.Equal("45 %", health.healthText.text);
		Assert.Equal(vibrations + 1, Handheld.vibrations);
		Assert.Equal(0.9f, health.healthBar.rectTransform.localScale.x, 4);
		// Nine more hits of 5 take the remaining 45 to zero, failing the level.
		for (int i = 0; i < 9; i++) Hit(health, 2f);
		Assert.Equal("failed", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void VehicleDamageIgnoresSoftHits()
	{
		HealthManager health = Health();
		// At speed 1 the hit is too soft to count, so health stays at 50 %.
		Hit(health, 1f);
		Assert.Equal("50 %", health.healthText.text);
	}

	/// <summary>
	/// This holds the wheels from the last Truck call, so a test can move one wheel to different
	/// ground while the check runs.
	/// </summary>
	WheelCollider[] wheels;

	ParkingCheck Truck(string parkingTag, Collider ground)
	{
		GameObject truck = Off("Truck");
		wheels = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject wheel = new GameObject("Wheel" + i);
			wheel.transform.parent = truck.transform;
			wheels[i] = wheel.AddComponent<WheelCollider>();
			// Every wheel starts on the same ground collider, tagged with the parking tag in both
			// parking tests.
			wheels[i].ground = ground;
		}
		ParkingCheck parking = truck.AddComponent<ParkingCheck>();
		parking.ParkingTag = parkingTag;
		parking.bar = new GameObject("Bar");
		parking.barBG = new GameObject("BarBG");
		parking.objectsToEnable = new[] { Off("Enable") };
		parking.objectsToDisable = new[] { new GameObject("Disable") };
		truck.SetActive(true);
		return parking;
	}

	[Fact]
	public void ParkingCountsDownSwitchesOnceAndCompletesOnTheFinishGround()
	{
		ParkingCheck parking = Truck("Def", ColliderOn("Spot", "Def"));
		// Four frames use 1 s of the 5 s timer, leaving the bar at 1 − 1/5 = 0.8.
		Frames(4);
		Assert.True(parking.bar.activeSelf);
		Assert.Equal(0.8f, parking.bar.transform.localScale.x, 4);
		// Twenty frames in all reach the 5 s mark and swap the two object lists.
		Frames(16);
		Assert.True(parking.objectsToEnable[0].activeSelf);
		Assert.False(parking.objectsToDisable[0].activeSelf);
		// Turning the enabled object back off and running on shows that the swap happens only
		// once.
		parking.objectsToEnable[0].SetActive(false);
		Frames(20);
		Assert.False(parking.objectsToEnable[0].activeSelf);
		// One wheel on LevelComplete ground is enough to finish the level.
		wheels[0].ground = ColliderOn("LevelComplete");
		PlayerLoop.Step(0.25f);
		Assert.Equal("LevelComplete", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void ParkingResetsOnOtherGroundHidesTheLevelMarkerAndSwitchesTrailersAtOnce()
	{
		ParkingCheck parking = Truck("Def", ColliderOn("Spot", "Def"));
		Frames(4);
		// One wheel moving onto the road resets the timer to its full 5 s and hides the bar.
		wheels[1].ground = ColliderOn("Road");
		PlayerLoop.Step(0.25f);
		Assert.Equal(5f, parking.timer);
		Assert.False(parking.bar.activeSelf);
		// A collider named level is hidden and disabled on contact. The timer keeps counting from
		// 5 to 4.75 instead of resetting as it did on the road.
		BoxCollider marker = ColliderOn("level");
		wheels[1].ground = marker;
		PlayerLoop.Step(0.25f);
		Assert.False(marker.gameObject.activeSelf);
		Assert.False(marker.enabled);
		Assert.Equal(4.75f, parking.timer);

		// On trailerParking ground the swap happens within one 0.25 s step instead of after the
		// countdown, and it still works with both bars set to null.
		ParkingCheck trailer = Truck("trailerParking", ColliderOn("Trailer", "trailerParking"));
		trailer.bar = trailer.barBG = null;
		PlayerLoop.Step(0.25f);
		Assert.True(trailer.objectsToEnable[0].activeSelf);
		Assert.False(trailer.objectsToDisable[0].activeSelf);
	}

	WheelHitCheck WheelCheck(Collider ground)
	{
		GameObject truck = Off("Truck");
		for (int i = 0; i < 2; i++)
		{
			GameObject wheel = new GameObject("Wheel" + i);
			wheel.transform.parent = truck.transform;
			wheel.AddComponent<WheelCollider>().ground = ground;
		}
		WheelHitCheck check = truck.AddComponent<WheelHitCheck>();
		// Both wheels stand on Park-tagged ground, with a 2 s parking time.
		check.tagForHit = "Park";
		check.parkingTime = 2f;
		check.timeBar = Off("Bar");
		check.objectToEnale = Off("Done");
		truck.SetActive(true);
		return check;
	}

	[Fact]
	public void WheelCheckShrinksTheBarAndEnablesAfterTheParkingTime()
	{
		WheelHitCheck check = WheelCheck(ColliderOn("Spot", "Park"));
		PlayerLoop.Step(0.5f);
		Assert.True(check.timeBar.activeSelf);
		// Half a second of the 2 s gives a bar width of 1 − 0.5/2 = 0.75.
		Assert.Equal(0.75f, check.timeBar.transform.localScale.x);
		// Three more half-second frames reach exactly 2 s without enabling the object; the next
		// step past it does.
		Frames(3, 0.5f);
		Assert.False(check.objectToEnale.activeSelf);
		PlayerLoop.Step(0.5f);
		Assert.True(check.objectToEnale.activeSelf);
	}

	[Fact]
	public void WheelCheckResetsWhenAWheelLeaves()
	{
		WheelHitCheck check = WheelCheck(ColliderOn("Spot", "Park"));
		PlayerLoop.Step(0.5f);
		// wheelsColliders was filled by the component itself, since the helper never assigns it.
		// Clearing one wheel's ground resets the check, so the bar hides and nothing is enabled.
		check.wheelsColliders[1].ground = null;
		Frames(4, 0.5f);
		Assert.False(check.timeBar.activeSelf);
		Assert.False(check.objectToEnale.activeSelf);
	}

	[Fact]
	public void CratesDroppedOnTheTerrainCountDownAndFailTheLevel()
	{
		GameObject level = Off("Level");
		CheckDropedBoxes check = level.AddComponent<CheckDropedBoxes>();
		check.levelManager = level.AddComponent<LevelManager>();
		check.boxes = new[] { new GameObject("Crate").AddComponent<BoxCollision>(), new GameObject("Crate").AddComponent<BoxCollision>() };
		GameObject counter = Off("Counter");
		counter.AddComponent<TextMesh>();
		counter.AddComponent<CrateCountUpdater>().droppedBoxes = check;
		level.SetActive(true);
		counter.SetActive(true);
		PlayerLoop.Step(0.1f);
		// The counter starts at the two crates, shown as x2.
		Assert.Equal("x2", counter.GetComponent<TextMesh>().text);
		// A crate staying on an object named Terrain counts as dropped. One dropped crate lowers
		// the counter to x1 without ending the level, and the second fails it.
		Collision terrain = new Collision { gameObject = new GameObject("Terrain") };
		check.boxes[0].gameObject.SendMessage("OnCollisionStay", terrain);
		PlayerLoop.Step(0.1f);
		Assert.Equal("x1", counter.GetComponent<TextMesh>().text);
		Assert.Equal("", PlayerPrefs.GetString("GameOver"));
		check.boxes[1].gameObject.SendMessage("OnCollisionStay", terrain);
		PlayerLoop.Step(0.1f);
		Assert.Equal("failed", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void ThePlayerInTheWaterFailsTheLevel()
	{
		GameObject water = new GameObject("Water");
		water.AddComponent<WaterTrigger>().lvlMgr = water.AddComponent<LevelManager>();
		// A collider without the Player tag entering the water loads no scene; only a
		// Player-tagged one fails the level.
		water.SendMessage("OnTriggerEnter", ColliderOn("Crate"));
		Assert.Equal("", Application.loadedLevelName);
		water.SendMessage("OnTriggerEnter", ColliderOn("Player", "Player"));
		Assert.Equal("failed", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void EndAndFailZonesStopTheTimerAndShowTheirDisplays()
	{
		GameTime timer = Timer(0);
		GameObject end = Off("End");
		endpoint endPoint = end.AddComponent<endpoint>();
		endPoint._GameTime = timer;
		endPoint.display = Off("Display");
		endPoint.endpoints = new[] { new GameObject("E0"), new GameObject("E1") };
		endPoint.endpoints[1].transform.position = new Vector3(3, 0, 7);
		// level picks the endpoint the zone moves to. Index 1 is used here, and the end object
		// takes on its z of 7.
		endPoint.level = 1;
		end.SetActive(true);
		// An ep-tagged collider stops the timer and shows the display.
		end.SendMessage("OnTriggerEnter", ColliderOn("Finish", "ep"));
		Assert.False(timer.timeEnabled);
		Assert.Equal(7f, end.transform.position.z);
		Assert.True(endPoint.display.activeSelf);

		// The timer is restarted so that the fail zone's stop can be seen.
		timer.timeEnabled = true;
		GameObject truck = new GameObject("Truck");
		Rigidbody body = truck.AddComponent<Rigidbody>();
		RCC_CarControllerV3 car = truck.AddComponent<RCC_CarControllerV3>();
		GameObject fail = Off("Fail");
		RCC_Camera cam = fail.AddComponent<RCC_Camera>();
		failpoint failPoint = fail.AddComponent<failpoint>();
		failPoint._GameTime = timer;
		failPoint.display = Off("Display");
		failPoint._truckmanager = new GameObject("Manager").AddComponent<CameraControls>();
		failPoint._truckmanager.currentTrucks = truck;
		fail.SetActive(true);
		// A bc-tagged collider stops the timer, shows the display, switches the camera to
		// cinematic mode and freezes the current truck, so even full gas leaves its speed at zero.
		fail.SendMessage("OnTriggerEnter", ColliderOn("Cliff", "bc"));
		Assert.False(timer.timeEnabled);
		Assert.True(failPoint.display.activeSelf);
		Assert.True(cam.useCinematicCameraMode);
		car.gasInput = 1f;
		PlayerLoop.Step(0.5f);
		Assert.Equal(0f, body.velocity.magnitude);
	}
}
