using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each test clean: no objects, no PlayerPrefs, time scale 1; the console is kept in log.
public abstract class GameTest
{
	protected readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		SceneManager.sceneBuilder = null;
		Application.LoadLevel(0);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Application.quitRequested = false;
		System.Console.SetOut(log);
	}

	// An inactive object, to be wired before it is activated, as a scene holds it.
	protected static GameObject Off(string name = "object")
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	protected static void Frames(int count, float seconds = 0.25f)
	{
		for (int i = 0; i < count; i++) PlayerLoop.Step(seconds);
	}

	protected static BoxCollider ColliderOn(string name, string tag = "Untagged")
	{
		BoxCollider collider = new GameObject(name).AddComponent<BoxCollider>();
		collider.tag = tag;
		return collider;
	}
}
