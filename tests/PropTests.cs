/*
 * Checks small prop and input scripts by calling their public handlers or sending Unity messages.
 * It then reads back colours, labels, animation state, rotations and rigidbody motion. ChangeColor
 * is tested on a renderer and, separately, on a light when no renderer is present. The crane tests
 * share a helper that gives three arms an Animation with a clip named arm and steps once so
 * start-up code has run.
 */
using SWS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PropTests : GameTest
{
	[Fact]
	public void SlidersClicksAndButtonsSetColoursAndLabels()
	{
		ChangeColor painter = new GameObject("Ground").AddComponent<ChangeColor>();
		MeshRenderer renderer = painter.gameObject.AddComponent<MeshRenderer>();
		// Each setter changes one channel, and alpha stays at 1, including after a click.
		painter.SetRed(0.2f);
		painter.SetGreen(0.3f);
		painter.SetBlue(0.4f);
		Assert.Equal(new Color(0.2f, 0.3f, 0.4f, 1f), renderer.material.color);
		painter.OnPointerClick(null);
		Assert.Equal(1f, renderer.material.color.a);
		Text label = new GameObject("Label").AddComponent<Text>();
		// 0.456 shows as a whole percentage, rounded to 46%.
		label.gameObject.AddComponent<ShowSliderValue>().UpdateLabel(0.456f);
		Assert.Equal("46%", label.text);
		GameObject go = Off("Buttons");
		btns buttons = go.AddComponent<btns>();
		buttons.obj1 = new GameObject("Hint");
		go.SetActive(true);
		GameObject pressed = new GameObject("Pressed");
		// Three calls to nine, followed by one frame, hide the hint object.
		for (int i = 0; i < 3; i++) buttons.nine(pressed);
		PlayerLoop.Step(0.1f);
		Assert.False(buttons.obj1.activeSelf);
		buttons.textcolor(label);
		Assert.Equal(Color.blue, label.color);
	}

	[Fact]
	public void ColourGoesToTheLightWithoutARenderer()
	{
		ChangeColor painter = new GameObject("Lamp").AddComponent<ChangeColor>();
		Light light = painter.gameObject.AddComponent<Light>();
		painter.SetGreen(0.5f);
		// Only green changes; red and blue start at 1.
		Assert.Equal(new Color(1f, 0.5f, 1f, 1f), light.color);
	}

	TruckAnimator Crane(string name)
	{
		GameObject go = Off(name);
		TruckAnimator crane = go.AddComponent<TruckAnimator>();
		crane.objects = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			crane.objects[i] = new GameObject("Arm" + i).transform;
			crane.objects[i].gameObject.AddComponent<Animation>().clip = new AnimationClip { name = "arm" };
		}
		go.SetActive(true);
		PlayerLoop.Step(0.1f);
		return crane;
	}

	[Fact]
	public void CraneArmClipsStartFrozenAndPlayBothWays()
	{
		TruckAnimator crane = Crane("crane");
		Animation arm = crane.objects[0].GetComponent<Animation>();
		// Clips start with speed 0. AnimateArms with −1 plays arm 0 backwards and moves its time
		// from 3 to 1.
		Assert.Equal(0f, arm["arm"].speed);
		arm["arm"].time = 3f;
		crane.AnimateArms(0, -1f);
		Assert.Equal(-1f, arm["arm"].speed);
		Assert.Equal(1f, arm["arm"].time);
	}

	[Theory]
	[InlineData("digerCrane 1", 100f, 0f, 55f, 0f)]
	[InlineData("lifterCraneClone", 12f, 50f, 95f, 86f)]
	public void TheTurningArmsStayWithinTheirLimits(string name, float speed, float x, float y, float z)
	{
		TruckAnimator crane = Crane(name);
		crane.AnimateArms(2, speed);
		Vector3 angles = crane.objects[2].localRotation.eulerAngles;
		Assert.Equal(x, angles.x, 2);
		Assert.Equal(y, angles.y, 2);
		Assert.Equal(z, angles.z, 2);
	}

	[Fact]
	public void BikeCrossFadesItsClipsAndIsPushed()
	{
		GameObject bike = new GameObject("Bike");
		BikeAnimationController animator = bike.AddComponent<BikeAnimationController>();
		Animation clips = animator.animationComponent = bike.AddComponent<Animation>();
		Rigidbody body = bike.AddComponent<Rigidbody>();
		bike.AddComponent<BikeScript>();
		Input.SetAxis("Horizontal", 1f);
		// Half a second of full right steering plays DriveRight and pushes the body to 25 on x.
		PlayerLoop.Step(0.5f);
		Input.SetAxis("Horizontal", 0f);
		Assert.True(clips.IsPlaying("DriveRight"));
		Assert.Equal(25f, body.velocity.x);
		animator.animateIdel();
		Assert.True(clips.IsPlaying("Idel"));
		animator.animateSteer(10f, 20f);
		Assert.True(clips.IsPlaying("DriveRight"));
		animator.animateReverse();
		Assert.True(clips.IsPlaying("reverseAnimationClip"));
	}

	[Fact]
	public void WingsLiftAccidentsFreeBodiesAndPlayersSetOffBlasts()
	{
		GameObject plane = new GameObject("Plane");
		Rigidbody body = plane.AddComponent<Rigidbody>();
		body.velocity = new Vector3(2, 0, 0);
		GameObject wing = new GameObject("Wing");
		wing.transform.parent = plane.transform;
		wing.AddComponent<Wing>().liftCoefficient = 0.5f;
		// A wing on a body moving at 2 on x, with lift coefficient 0.5, gives an upward speed of 1
		// after half a second.
		PlayerLoop.Step(0.5f);
		Assert.Equal(1f, body.velocity.y);

		AccidentCars accident = new GameObject("Accident").AddComponent<AccidentCars>();
		body.isKinematic = true;
		accident.ActiveRigidbody(body);
		Assert.False(body.isKinematic);
		GameObject debris = Off("Debris");
		accident.ActiveGameObect(debris);
		Assert.True(debris.activeSelf);
		accident.DeActiveGameObect(debris);
		Assert.False(debris.activeSelf);
		splineMove mover = new GameObject("Mover").AddComponent<splineMove>();
		mover.waypoints = new[] { new GameObject("W").transform };
		mover.waypoints[0].position = new Vector3(0, 0, 1000);
		// The mover heads for a waypoint at z 1000 and covers 50 units in 0.5 s, which is 100
		// units per second.
		accident._speedincrease(mover);
		PlayerLoop.Step(0.5f);
		Assert.Equal(50f, mover.transform.position.z, 3);

		BlastOnClollisionWithPlayer blast = new GameObject("Tanker").AddComponent<BlastOnClollisionWithPlayer>();
		blast.explosion = Off("Explosion");
		blast.explosionCam = Off("ExplosionCam");
		// A collider without the Player tag sets nothing off; a Player-tagged one shows both the
		// explosion and its camera.
		blast.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = ColliderOn("Rock") });
		Assert.False(blast.explosion.activeSelf);
		blast.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = ColliderOn("Player", "Player") });
		Assert.True(blast.explosion.activeSelf && blast.explosionCam.activeSelf);
	}
}
