/*
 * Builds small scenes for camera, vehicle-choice, control-scheme, pedal and objective scripts,
 * then checks what they did. Objects are wired while inactive and then switched on, so their
 * start-up runs with the fields already set. Each scene is then advanced with PlayerLoop.Step
 * frames of a chosen length. Assertions read active flags, Time.timeScale, the captured console in
 * log, positions and UI values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

public class CameraTests : GameTest
{
	[Fact]
	public void TheChosenCarIsShownAndFollowed()
	{
		GameConstants.SelectedVehicle = 1;
		GameObject[] cars = { Off("Car0"), Off("Car1") };
		GameObject[] parts = { Off("Parts0"), Off("Parts1") };
		// Only the chosen parts sit at z 50; the later expected z of 40 is 10 short of them and
		// far from index 0 at the origin.
		parts[1].transform.position = new Vector3(0, 0, 50);
		VehicleCamera cam = new GameObject("Cam").AddComponent<VehicleCamera>();
		GameObject level = Off("Level");
		EnableCars enableCars = level.AddComponent<EnableCars>();
		enableCars.Cars = cars;
		enableCars.CarsComponent = parts;
		enableCars._vehicle = cam;
		level.AddComponent<CameraControls>();
		level.SetActive(true);
		// Time is frozen first, so the assertion of 1 shows that the scene's start-up restores the
		// scale.
		Time.timeScale = 0f;
		PlayerLoop.Step(0.1f);
		Assert.True(cars[1].activeSelf && parts[1].activeSelf);
		Assert.False(cars[0].activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("CurrentTruck_index1", log.ToString());
		PlayerLoop.Step(0.1f);
		// The third argument compares to 3 decimal places.
		Assert.Equal(40f, cam.transform.position.z, 3);
	}

	[Fact]
	public void CamerasSwitchViewsFollowAndChangeCars()
	{
		GameObject[] cameras = { new GameObject("C0"), new GameObject("C1"), new GameObject("C2") };
		CameraSwitcher switcher = new GameObject("Switcher").AddComponent<CameraSwitcher>();
		switcher.cameras = cameras;
		// Three calls over three cameras wrap round, leaving only C0 active.
		switcher.switchCamera(null);
		switcher.switchCamera(null);
		switcher.switchCamera(null);
		Assert.True(cameras[0].activeSelf);
		Assert.False(cameras[1].activeSelf || cameras[2].activeSelf);

		Vehicle truck = new GameObject("Truck").AddComponent<Vehicle>();
		truck.VehicleObject = new GameObject("Body");
		Transform[] views = { new GameObject("V0").transform, new GameObject("V1").transform };
		truck.VehicleObject.AddComponent<CameraViews>().views = views;
		VehicalManager vehicles = new GameObject("Vehicles").AddComponent<VehicalManager>();
		vehicles.vehicals = new Vehicle[0];
		vehicles.currentVehical = truck;
		GameObject changer = Off("Changer");
		ChangeCameraOnClick change = changer.AddComponent<ChangeCameraOnClick>();
		change.vmgr = vehicles;
		change.sf = new GameObject("Follow").AddComponent<SmoothFollow>();
		changer.SetActive(true);
		PlayerLoop.Step(0.1f);
		// With two views, the first change gives V1 and the second wraps back to V0.
		change.ChangeView();
		Assert.Same(views[1], change.sf.target);
		change.ChangeView();
		Assert.Same(views[0], change.sf.target);

		RCC_Camera carCamera = new GameObject("CarCam").AddComponent<RCC_Camera>();
		CarManager cars = new GameObject("Cars").AddComponent<CarManager>();
		cars._RCC_Camera = carCamera;
		cars.RCC_CarControllerV3 = new RCC_CarControllerV3[3];
		for (int i = 0; i < 3; i++)
		{
			cars.RCC_CarControllerV3[i] = new GameObject("Car" + i).AddComponent<RCC_CarControllerV3>();
			cars.RCC_CarControllerV3[i].gameObject.AddComponent<Rigidbody>();
		}
		// Only the third car is moved, to z 30. One ChangeCar is expected to select it, and one
		// 0.1 s frame to bring the camera to z 24.
		cars.RCC_CarControllerV3[2].transform.position = new Vector3(0, 0, 30);
		cars.ChangeCar();
		Assert.Same(cars.RCC_CarControllerV3[2].transform, carCamera.playerCar);
		PlayerLoop.Step(0.1f);
		Assert.Equal(24f, carCamera.transform.position.z, 3);
	}

	[Fact]
	public void ControlSchemesStartAtTheFirstAndCycle()
	{
		GameObject go = Off("Controls");
		ControlSwitcher switcher = go.AddComponent<ControlSwitcher>();
		switcher.controls = new[] { Off("Buttons"), new GameObject("Steering"), new GameObject("Tilt") };
		// Buttons starts off and the other two on; activation is expected to invert this, and
		// three switches over three schemes return to Buttons.
		go.SetActive(true);
		Assert.True(switcher.controls[0].activeSelf);
		Assert.False(switcher.controls[1].activeSelf || switcher.controls[2].activeSelf);
		switcher.SwitchControl();
		switcher.SwitchControl();
		switcher.SwitchControl();
		Assert.True(switcher.controls[0].activeSelf);
		Assert.False(switcher.controls[2].activeSelf);
	}

	[Fact]
	public void PedalsDriveTheCarController()
	{
		GameObject car = new GameObject("Car");
		Rigidbody body = car.AddComponent<Rigidbody>();
		RCC_CarControllerV3 controller = car.AddComponent<RCC_CarControllerV3>();
		VehicleInputManager pedals = car.AddComponent<VehicleInputManager>();
		// A first frame runs start-up before any pedal is pressed.
		PlayerLoop.Step(0.1f);
		pedals.Accelrate(true);
		Frames(2, 0.1f);
		Assert.Equal(1f, controller.gasInput);
		Assert.True(body.velocity.z > 0f);
		// Braking while the accelerator is still held must drop gas to 0 and set brake to 1.
		pedals.Break(true);
		PlayerLoop.Step(0.1f);
		Assert.Equal(0f, controller.gasInput);
		Assert.Equal(1f, controller.brakeInput);
		pedals.Break(false);
		PlayerLoop.Step(0.1f);
		Assert.Equal(0f, controller.brakeInput);
	}

	[Fact]
	public void ObjectiveTextTypesThenHides()
	{
		GameObject go = Off("Objective");
		ObejctivetText objective = go.AddComponent<ObejctivetText>();
		objective._text = go.AddComponent<Text>();
		objective.ObjText = "Go!";
		go.SetActive(true);
		// 0.0625 s is 2^-4, exact in binary floating point, so sums of these frames carry no
		// rounding. One character is expected per frame, and the fourth frame hides the object.
		PlayerLoop.Step(0.0625f);
		Assert.Equal("G", objective._text.text);
		PlayerLoop.Step(0.0625f);
		PlayerLoop.Step(0.0625f);
		Assert.Equal("Go!", objective._text.text);
		Assert.True(go.activeSelf);
		PlayerLoop.Step(0.0625f);
		Assert.False(go.activeSelf);
	}

	[Fact]
	public void RemovedBlocksFillTheBarAndACompleteAreaShowsTheNext()
	{
		GameObject hud = Off("Hud");
		SubObjectiveTrigger progress = hud.AddComponent<SubObjectiveTrigger>();
		progress.areaText = hud.AddComponent<Text>();
		progress.areaBar = new GameObject("Bar").AddComponent<Image>();
		hud.AddComponent<ShowObjectiveCompText>().objectiveStrip = Off("Strip");
		hud.SetActive(true);
		RemoveIceObjective area = new GameObject("Area1").AddComponent<RemoveIceObjective>();
		area.TotalBlocks = 2;
		area.nextAreaName = "Area 2";
		RemoveIceObjective next = new GameObject("Area2").AddComponent<RemoveIceObjective>();
		next.TotalBlocks = 4;
		// Next already counts one of its four blocks removed, so switching to it shows 1/4 = 0.25.
		next.NumberOFBlockToRemove = 1;
		area.next = next.gameObject;
		// The untagged rock must not count; the Ice-tagged exit moves the bar to 1 of 2 = 0.5.
		area.gameObject.SendMessage("OnTriggerExit", ColliderOn("Rock"));
		area.gameObject.SendMessage("OnTriggerExit", ColliderOn("Ice", "Ice"));
		Assert.Equal(0.5f, progress.areaBar.rectTransform.localScale.x);
		// The second ice block completes the area: the strip shows and the HUD takes the Area 2
		// name and bar.
		area.gameObject.SendMessage("OnTriggerExit", ColliderOn("Ice", "Ice"));
		Assert.True(hud.GetComponent<ShowObjectiveCompText>().objectiveStrip.activeSelf);
		Assert.Equal("Area 2", progress.areaText.text);
		Assert.Equal(0.25f, progress.areaBar.rectTransform.localScale.x);
	}
}
