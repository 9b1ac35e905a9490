/*
 * Tests the small helper scripts: motion and camera helpers, timed and trigger-driven switches,
 * the enable/disable switcher with its camera fade, mesh combining, screen scaling and collision
 * logging. Each test builds objects directly and advances PlayerLoop by fixed frames. It then
 * checks transforms, active flags, renderer state, mesh data or the captured console in log.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HelperTests : GameTest
{
	[Fact]
	public void MotionHelpersTranslateRotateShadowTiltAndDrawLines()
	{
		TraslateWithSpeedAndLimit mover = new GameObject("Arm").AddComponent<TraslateWithSpeedAndLimit>();
		mover.ObjectTransform = mover.transform;
		mover.speed = 2f;
		mover.translate = true;
		// Starts at y 5; after two 0.5 s frames it is expected at (0, 0, 2).
		mover.transform.localPosition = new Vector3(0, 5, 0);
		new GameObject("Spin").AddComponent<ConstantRotation>().rotation = new Vector3(0, 10, 0);
		Transform car = new GameObject("Car").transform;
		car.position = new Vector3(1, 2, 3);
		GameObject shadow = new GameObject("Shadow");
		shadow.transform.parent = car;
		shadow.AddComponent<BlobShadowController>();
		// The mouse at (960, 320) on a 960 by 640 screen is at the right edge and mid height; the
		// window is expected to turn to y 5.
		Screen.width = 960;
		Screen.height = 640;
		Input.mousePosition = new Vector3(960, 320, 0);
		TiltWindow tilt = new GameObject("Window").AddComponent<TiltWindow>();
		new GameObject("Eye").AddComponent<CameraRotation>().cameraTarget = car;
		Frames(2, 0.5f);
		Assert.Equal(new Vector3(0, 0, 2), mover.transform.localPosition);
		// 20 is twice the 10 set, one turn per frame over the two frames.
		Assert.Equal(20f, GameObject.FindObjectOfType<ConstantRotation>().transform.eulerAngles.y, 3);
		Assert.Equal(10.246965f, shadow.transform.position.y, 4);
		Assert.Equal(-1f, shadow.transform.forward.y, 4);
		Assert.Equal(5f, tilt.transform.localRotation.eulerAngles.y, 3);
		Assert.Contains("DrawLine (0.00, 0.00, 0.00) (0.27, 0.53, 0.80)", log.ToString());
	}

	[Fact]
	public void TimedSwitchesActAtTheirTimes()
	{
		GameObject a = Off("A"), b = new GameObject("B"), shortLived = new GameObject("Short");
		GameObject delayed = Off("Delayed");
		DelayedEnableDisable delay = delayed.AddComponent<DelayedEnableDisable>();
		delay.objectsToEnable = new[] { a };
		delay.objectToDisable = new[] { b };
		delayed.SetActive(true);
		shortLived.AddComponent<TimedDisable>();
		TImedDestruction destruction = new GameObject("Timed").AddComponent<TImedDestruction>();
		destruction.time = 1.5f;
		GameObject house = new GameObject("House");
		MeshRenderer wall = house.AddComponent<MeshRenderer>();
		GameObject zone = Off("Zone");
		zone.AddComponent<DisableObjects>().theObject = house;
		zone.SetActive(true);
		// Two 0.5 s frames make 1 s: the delayed switch and the short timer have acted, but the
		// 1.5 s destruction waits for the next frame.
		Frames(2, 0.5f);
		Assert.True(a.activeSelf);
		Assert.False(b.activeSelf || shortLived.activeSelf);
		Assert.True(destruction.gameObject.activeSelf);
		PlayerLoop.Step(0.5f);
		Assert.False(destruction.gameObject.activeSelf);
		Assert.Equal(1.5f, destruction.time);
		zone.SendMessage("OnTriggerEnter", ColliderOn("Car"));
		Assert.False(wall.enabled);
		zone.SendMessage("OnTriggerExit", ColliderOn("Car"));
		Assert.True(wall.enabled);
		// With time frozen, one frame is expected to run the counter down to 0 and set the scale
		// back to 1.
		Time.timeScale = 0f;
		COUNTER counter = new GameObject("Counter").AddComponent<COUNTER>();
		counter.count = 5;
		counter.gameObject.AddComponent<SetTimeScale>();
		PlayerLoop.Step(0.5f);
		Assert.Equal(0, counter.count);
		Assert.Equal(1f, Time.timeScale);

		GameObject fading = Off("Fading");
		enabledisableonenabledisable fade = Switch(fading);
		// The chained assignment makes a the new inactive A2, the object this switch enables.
		fade.EnableOnEnable = new[] { a = Off("A2") };
		fade.EnableAfterDelay = fade._CameraFadeInOut = true;
		fade._time = 1f;
		fading.SetActive(true);
		// With a 1 s delay, A2 is still off after 0.5 s and on after 1 s.
		PlayerLoop.Step(0.5f);
		Assert.False(a.activeSelf);
		PlayerLoop.Step(0.5f);
		Assert.True(a.activeSelf);
		Image screen = Object.FindObjectOfType<iTween>().GetComponent<Image>();
		// The stub fade starts at the requested amount, here 1, and falls linearly to 0; four more
		// 0.5 s frames are expected to finish it.
		Assert.Equal(1f, screen.color.a);
		Frames(4, 0.5f);
		Assert.Equal(0f, screen.color.a);
	}

	static enabledisableonenabledisable Switch(GameObject go)
	{
		enabledisableonenabledisable switcher = go.AddComponent<enabledisableonenabledisable>();
		// Every list starts empty, so a test assigns only the ones it exercises.
		switcher.EnableOnEnable = switcher.DisableOnEnable = switcher.EnableOnDisable = switcher.DisableOnDisable = new GameObject[0];
		return switcher;
	}

	[Fact]
	public void SwitchesOrderObjectsInBothListsAndDelayTheDisable()
	{
		GameObject go = Off("Switch"), x = new GameObject("X"), y = Off("Y");
		enabledisableonenabledisable switcher = Switch(go);
		switcher.EnableOnEnable = switcher.DisableOnEnable = new[] { x };
		switcher.DisableOnDisable = switcher.EnableOnDisable = new[] { y };
		// x is in both on-enable lists and ends inactive; y is off right after the disable and on
		// after the 1 s delay.
		go.SetActive(true);
		Assert.False(x.activeSelf);
		switcher.DisableAfterDelay = true;
		switcher._time = 1f;
		go.SetActive(false);
		Assert.False(y.activeSelf);
		Frames(2, 0.5f);
		Assert.True(y.activeSelf);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void ChildMeshesCombineIntoOneMeshPerMaterial(int materials)
	{
		// Root starts inactive so the combiner wakes only after both children exist.
		GameObject root = Off("Root");
		root.AddComponent<CombineChildren>();
		Material[] shared = { new Material(), new Material() };
		for (int i = 0; i < 2; i++)
		{
			GameObject part = new GameObject("Part" + i);
			part.transform.parent = root.transform;
			part.transform.localPosition = new Vector3(10 * i, 0, 0);
			Mesh mesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.up, Vector3.forward } };
			mesh.SetTriangles(new[] { 0, 1, 2 }, 0);
			part.AddComponent<MeshFilter>().sharedMesh = mesh;
			// With one material both parts share it; with two, each part gets its own.
			part.AddComponent<MeshRenderer>().material = shared[i % materials];
		}
		root.SetActive(true);
		PlayerLoop.Step(0.1f);
		MeshRenderer[] shown = root.GetComponentsInChildren<MeshRenderer>().Where(r => r.enabled).ToArray();
		Assert.Equal(materials, shown.Length);
		Mesh last = shown.Single(r => r.material == shared[materials - 1]).GetComponent<MeshFilter>().mesh;
		// With one material both parts merge: 6 vertices, with part 1's origin, moved by its local
		// x of 10, at index 3 and a last index of 5. With two, shared[1]'s mesh holds only part 1:
		// 3 vertices, (10, 0, 0) at index 0, last index 2.
		Assert.Equal(6 / materials, last.vertices.Length);
		Assert.Equal(new Vector3(10, 0, 0), last.vertices[6 / materials - 3]);
		Assert.Equal(6 / materials - 1, last.GetTriangles(0).Last());
	}

	[Fact]
	public void ScreenHelpersScaleLayoutsAndCheckTheNetwork()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		// The expected values match a 960 by 640 reference: 480 × 1920/960 = 960 and 320 ×
		// 1080/640 = 540.
		Assert.Equal(960f, Utils.getX(480));
		Assert.Equal(540f, Utils.getY(320));
		Transform logo = new GameObject("Logo").transform;
		logo.localScale = new Vector3(3, 1, 1);
		logo.localPosition = new Vector3(3, 2, 0);
		Utils.makeMultiresObject(logo);
		// 3.5556 is 3 × (1920/1080) / (960/640), the 16:9 aspect over the 3:2 one; y stays at 2.
		Assert.Equal(3.5556f, logo.localScale.x, 3);
		Assert.Equal(2f, logo.localPosition.y);
		Assert.Equal(3.5556f, logo.localPosition.x, 3);
		Application.internetReachability = NetworkReachability.NotReachable;
		Assert.False(Utils.isInternetConnected());
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Assert.True(Utils.isInternetConnected());
	}

	[Fact]
	public void ContactsAndLifecycleAreLogged()
	{
		GameObject cube = new GameObject("Cube");
		cube.AddComponent<TestScript>();
		CheckCollision check = cube.AddComponent<CheckCollision>();
		PlayerLoop.Step(0.1f);
		Collision hit = new Collision { gameObject = new GameObject("Ball"), collider = ColliderOn("Ball") };
		hit.contacts = new[] { new ContactPoint { thisCollider = ColliderOn("Me"), otherCollider = hit.collider } };
		cube.SendMessage("OnCollisionEnter", hit);
		cube.SendMessage("OnCollisionStay", hit);
		check.enabled = false;
		// This message is sent after CheckCollision is disabled; the counts below expect the hit
		// line twice and the this-collider line once across all three messages.
		cube.SendMessage("OnCollisionStay", hit);
		cube.SetActive(false);
		string logged = log.ToString();
		Assert.Contains("Enable", logged);
		Assert.Contains("Start", logged);
		Assert.Contains("collided Object with cube isBall", logged);
		Assert.Equal(2, logged.Split("Hit Collider:Ball Hit Count:1").Length - 1);
		Assert.Equal(1, logged.Split("This Collider:Me").Length - 1);
		Assert.Contains("Other Collider:Ball", logged);
		Assert.Contains("Disable", logged);
	}
}
