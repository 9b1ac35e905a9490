/*
 * Main clears PlayerPrefs, installs Build as the scene builder and loads scene 0, which is built
 * at once because no frame is running yet. After the menu picks level 1, frames of 0.1 s run until
 * the GameOver scene loads. Once the LevelComplete object turns active, every wheel is moved onto
 * its collider. Build fills the static fields that Main reads for each scene, and exit code 0
 * means Next left scene 6 loaded.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The host's part: builds in code the objects that the game's scenes would hold, wires the real
// classes as the Inspector would, and runs frames: main menu, level 1 parked, results, next level.
static class Program
{
    static UiHelper menu;
    static GameTime gameTime;
    static GameObject levelCompleteGround;
    static WheelCollider[] wheels;
    static GameOver results;

    static int Main()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.sceneBuilder = Build;
        Application.LoadLevel(0);
        PlayerLoop.Step(0.02f);

        Console.WriteLine("[host] menu: level 1 chosen, play");
        menu.SetLevel(1);
        menu.playLevel(null);

        // At most 200 frames of 0.1 s, so the run is bounded at 20 simulated seconds. The results
        // scene is loaded by name, so its loadedLevelName ends the loop.
        for (int frame = 0; frame < 200 && Application.loadedLevelName != "GameOver"; frame++)
        {
            PlayerLoop.Step(0.1f);
            // Every tenth frame is one simulated second. gameTime tests false before level 1 is
            // built and after its scene is destroyed.
            if (frame % 10 == 0 && gameTime)
                Console.WriteLine("[host] time left: " + gameTime.timeText.text);
            // This runs once. After the switch, wheels[0].ground equals the LevelComplete
            // collider, and a destroyed object tests false after the scene changes.
            if (levelCompleteGround && levelCompleteGround.activeSelf && wheels[0].ground != levelCompleteGround.GetComponent<BoxCollider>())
            {
                Console.WriteLine("[host] the truck drives onto the LevelComplete ground");
                foreach (WheelCollider wheel in wheels)
                    wheel.ground = levelCompleteGround.GetComponent<BoxCollider>();
            }
        }

        // One more frame lets the results scene's behaviours, built at the end of the last frame,
        // run Start before their panels are read.
        PlayerLoop.Step(0.02f);
        Console.WriteLine("[host] results: complete panel " + results.LevelComp.activeSelf + ", Next " + results.Next.activeSelf
            + ", unlocked " + PlayerPrefs.GetInt("UnlockedLevelNo"));
        results._Next();
        Console.WriteLine("[host] LevelNo " + PlayerPrefs.GetInt("LevelNo") + ", scene " + Application.loadedLevel);
        return Application.loadedLevel == 6 ? 0 : 1;
    }

    static void Build(int index, string name)
    {
        Console.WriteLine("[host] scene loaded: " + (name ?? index.ToString()));
        // LoadLevel by name passes index -1, so the results scene is matched by name and the
        // numbered scenes by index.
        if (index == 0)
        {
            GameObject ui = Inactive("Menu");
            menu = ui.AddComponent<UiHelper>();
            menu.ExitD = Inactive("ExitD");
            menu.lockle = Inactive("Lock");
            ui.SetActive(true);
        }
        else if (index == 1)
        {
            BoxCollider ground = new GameObject("Ground").AddComponent<BoxCollider>();
            ground.tag = "Def";
            levelCompleteGround = Inactive("LevelComplete");
            levelCompleteGround.AddComponent<BoxCollider>();

            GameObject timer = Inactive("Timer");
            gameTime = timer.AddComponent<GameTime>();
            gameTime.timeText = timer.AddComponent<Text>();
            timer.SetActive(true);

            GameObject truck = Inactive("Truck");
            wheels = new WheelCollider[4];
            for (int i = 0; i < wheels.Length; i++)
            {
                GameObject wheel = new GameObject("Wheel" + i);
                wheel.transform.parent = truck.transform;
                wheels[i] = wheel.AddComponent<WheelCollider>();
                wheels[i].ground = ground;
            }
            ParkingCheck parking = truck.AddComponent<ParkingCheck>();
            parking.bar = new GameObject("Bar");
            parking.barBG = new GameObject("BarBG");
            parking.objectsToEnable = new[] { levelCompleteGround };
            parking.objectsToDisable = new GameObject[0];
            truck.SetActive(true);
        }
        else if (name == "GameOver")
        {
            GameObject panel = Inactive("Results");
            results = panel.AddComponent<GameOver>();
            results.LevelComp = Inactive("LevelComp");
            results._GameOver = Inactive("GameOverPanel");
            results.Next = Inactive("Next");
            results.Loading = Inactive("Loading");
            results.Restart = Inactive("Restart");
            panel.SetActive(true);
        }
    }

    /// <summary>
    /// AddComponent on an active object runs Awake and OnEnable at once. Creating objects inactive
    /// lets fields be wired first, so SetActive(true) runs those methods with the fields set.
    /// </summary>
    static GameObject Inactive(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }
}
