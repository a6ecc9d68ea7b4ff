// The host's part, which the Unity engine plays in the game: adds the scenes, plays one run through
// the stand-in in stubs/UnityEngine and prints what the game's scripts did after each step.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Engine.AddScene("minu", () => Scenes.Menu<MenuLevelLock1>(24));
        Engine.AddScene("level1", () => Scenes.Level(1));
        Engine.AddScene("level2", () => Scenes.Level(2));
        Application.LoadLevel("minu");
        Program.Step("1. start on the menu");
        MenuLevelLock1 menu = GameObject.Find("Menu").GetComponent<MenuLevelLock1>();
        Scenes.Click(menu.level2Collider);
        Program.Step("2. click level 2");
        Scenes.Click(menu.level1Collider);
        Program.Step("   click level 1");
        foreach (string wheel in new[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR", "Car" })
        {
            GameObject.Find(wheel).transform.position += new Vector3(0, 0, 20);
        }
        Program.Step("3. drive the car onto Park");
        Scenes.Click(GameObject.Find("BACKtoMinu"));
        Program.Step("4. click Back to menu");
    }

    /// <summary>
    /// Runs two frames, so that a scene asked for loads and its scripts start, then prints.
    /// </summary>
    private static void Step(string step)
    {
        Engine.Frames(2);
        Console.WriteLine(step);
        Console.WriteLine("   scene: " + Application.loadedLevelName);
        if (GameObject.Find("Menu") != null)
        {
            Console.WriteLine("   open levels: " + string.Join(", ", Enumerable.Range(1, 24).Where(n => GameObject.Find("Level" + n + "Collider") != null)));
        }
        Console.WriteLine("   saved: " + string.Join(", ", Enumerable.Range(1, 24).Where(n => PlayerPrefs.GetInt("SavedLevel" + n) != 0).Select(n => "SavedLevel" + n + " = " + PlayerPrefs.GetInt("SavedLevel" + n))));
        Console.WriteLine("   Time.timeScale: " + Time.timeScale + ", AudioListener.pause: " + AudioListener.pause + ", NextLevelMenu shows: " + (GameObject.Find("NextLevelMenu") != null));
    }
}
