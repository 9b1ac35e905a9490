/*
 * Tests the character, vehicle and score managers on one shared layout built by Level. The layout
 * holds an inactive truck with a landing point, a manager object carrying the vehicle, score and
 * character managers, and a character whose body gets item and collision scripts. Triggers reach
 * the body through SendMessage.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CharacterTests : GameTest
{
	CharacterManager manager;
	Vehicle truck;
	GameObject body;

	/// <summary>
	/// Builds the layout with T as the character type, activating each group only after its fields
	/// are set; the final frame runs start-up.
	/// </summary>
	void Level<T>() where T : Character
	{
		GameObject vehicleObject = Off("Truck");
		truck = vehicleObject.AddComponent<Vehicle>();
		truck.VehicleObject = new GameObject("TruckBody");
		truck.PlayerLandingPoint = new GameObject("Landing").transform;
		truck.PlayerLandingPoint.position = new Vector3(5, 0, 0);
		vehicleObject.SetActive(true);
		GameObject managers = Off("Managers");
		VehicalManager vehicles = managers.AddComponent<VehicalManager>();
		vehicles.smgr = managers.AddComponent<ScoreManager>();
		vehicles.vehicals = new[] { truck };
		body = new GameObject("Body");
		body.AddComponent<CharacterItems>();
		body.AddComponent<CharacterCollision>();
		Character character = new GameObject("Character").AddComponent<T>();
		character.CharacterObject = body;
		character.CharacterControls = new GameObject("Controls");
		character.CamerasObject = new GameObject("Cameras");
		manager = managers.AddComponent<CharacterManager>();
		manager.characterVehicleButton = new GameObject("Drive").AddComponent<Button>();
		manager.currentActiveCharacter = character;
		manager.vMgr = vehicles;
		managers.SetActive(true);
		PlayerLoop.Step(0.1f);
	}

	Collider VehicleTrigger()
	{
		// Tagged Vehicle and parented under the truck, so the trigger belongs to that vehicle's
		// hierarchy.
		BoxCollider trigger = ColliderOn("Trigger", "Vehicle");
		trigger.transform.parent = truck.transform;
		return trigger;
	}

	[Fact]
	public void DriverTakesAKeyDrivesAVehicleAndLeavesIt()
	{
		Level<CharacterDriver>();
		// Start-up is expected to hide the truck's body until it is driven.
		Assert.False(truck.VehicleObject.activeSelf);
		BoxCollider key = ColliderOn("GoldKey", "Key");
		body.SendMessage("OnTriggerEnter", key);
		Assert.True(body.GetComponent<CharacterItems>().hasKey);
		// A Unity object converts to false once destroyed, so this expects the picked-up key to be
		// destroyed.
		Assert.False(key.gameObject);
		Collider trigger = VehicleTrigger();
		body.SendMessage("OnTriggerEnter", trigger);
		Assert.True(manager.characterVehicleButton.interactable);
		body.SendMessage("OnTriggerExit", trigger);
		Assert.False(manager.characterVehicleButton.interactable);
		body.SendMessage("OnTriggerEnter", trigger);
		// Entering the trigger with a key enables driving, which scores 10, activates the truck
		// and hides the body; a second call leaves the vehicle.
		manager.DriveVehicleButtonAction();
		Assert.Equal(10, manager.vMgr.smgr.score);
		Assert.True(truck.VehicleActive);
		Assert.False(body.activeSelf);
		manager.DriveVehicleButtonAction();
		Assert.True(body.activeSelf);
		// The body is put back at the landing point, x 5.
		Assert.Equal(5f, body.transform.position.x);
		Assert.False(truck.VehicleObject.activeSelf);
		Assert.False(manager.characterVehicleButton.interactable);
	}

	[Fact]
	public void DriveButtonStaysOffWithoutAKeyOrForACharacterThatIsNotADriver()
	{
		Level<CharacterDriver>();
		body.SendMessage("OnTriggerEnter", VehicleTrigger());
		Assert.False(manager.characterVehicleButton.interactable);
		// Clears the scene as GameTest's constructor does, so Level can build a fresh layout with
		// a plain Character.
		Application.LoadLevel(0);
		Level<Character>();
		body.GetComponent<CharacterItems>().hasKey = true;
		body.SendMessage("OnTriggerEnter", VehicleTrigger());
		Assert.False(manager.characterVehicleButton.interactable);
	}

	[Fact]
	public void VehicleManagerActivatesOneVehicleAndPausesTheCurrentOne()
	{
		Level<CharacterDriver>();
		Vehicle other = new GameObject("Other").AddComponent<Vehicle>();
		other.VehicleObject = new GameObject("OtherBody");
		Rigidbody body = other.gameObject.AddComponent<Rigidbody>();
		body.isKinematic = true;
		manager.vMgr.vehicals = new[] { truck, other };
		// Index 1 selects the second listed vehicle, and its kinematic body is expected to be
		// released.
		manager.vMgr.ActivateVehicle(1);
		Assert.True(other.VehicleObject.activeSelf);
		Assert.False(truck.VehicleObject.activeSelf);
		Assert.False(body.isKinematic);
		manager.vMgr.PauseCurrentVehical();
		Assert.True(body.isKinematic);
		manager.vMgr.resumeCurrentVehical();
		Assert.False(body.isKinematic);
	}

	[Fact]
	public void VehicleManagerIgnoresAVehicleItDoesNotListButStillScores()
	{
		Level<CharacterDriver>();
		Vehicle stranger = new GameObject("Stranger").AddComponent<Vehicle>();
		stranger.VehicleObject = Off("StrangerBody");
		// A vehicle missing from vehicals is not activated and leaves no current vehicle, yet the
		// score still rises by 10.
		manager.vMgr.ActivateVehicle(stranger);
		Assert.False(stranger.VehicleObject.activeSelf);
		Assert.Null(manager.vMgr.currentVehical);
		Assert.Equal(10, manager.vMgr.smgr.score);
	}
}
