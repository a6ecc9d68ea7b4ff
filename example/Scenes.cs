using System;
using UnityEngine;

/// <summary>
/// The host's part of a scene: creates the objects that the game's scripts need and fills the
/// fields that the Unity editor would fill.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// A level-select menu: a button collider within 20 units of the camera for each level, its
    /// locked and unlocked textures, and the loading overlay, off.
    /// </summary>
    public static T Menu<T>(int levels) where T : MonoBehaviour, new()
    {
        Scenes.Camera(new Vector3(0, 0, 0));
        T menu = new GameObject("Menu").AddComponent<T>();
        typeof(T).GetField("LoadingMenu")?.SetValue(menu, Scenes.Hidden("LoadingMenu"));
        for (int n = 1; n <= levels; n++)
        {
            typeof(T).GetField("level" + n + "Collider").SetValue(menu, Scenes.Box("Level" + n + "Collider", new Vector3(3 * n, 0, 10), new Vector3(2, 2, 1)));
            typeof(T).GetField("level" + n + "Unlocked").SetValue(menu, new GameObject("Level" + n + "Unlocked").AddComponent<GUITexture>());
            typeof(T).GetField("level" + n + "Locked").SetValue(menu, new GameObject("Level" + n + "Locked").AddComponent<GUITexture>());
        }
        return menu;
    }

    /// <summary>
    /// A level: the car on the ground with Park ahead of it, and the menu shown on a win, off, with
    /// its three buttons.
    /// </summary>
    public static GameManegar Level(int n)
    {
        Scenes.Camera(new Vector3(0, 10, 0));
        Scenes.Box("Ground", new Vector3(0, 0, 0), new Vector3(100, 1, 100));
        Scenes.Box("Park", new Vector3(0, 0.6f, 20), new Vector3(4, 0.2f, 6));
        GameManegar manager = new GameObject("GameManegar").AddComponent<GameManegar>();
        manager.LevelNUm = n;
        manager.levelName = "SavedLevel" + n;
        manager.carmin = new GameObject("Car").AddComponent<CarMain>();
        manager.carmin.transform.position = new Vector3(0, 1, 0);
        manager.WheelFL = Scenes.Wheel("WheelFL", -1, 1.5f);
        manager.WheelFR = Scenes.Wheel("WheelFR", 1, 1.5f);
        manager.WheelRL = Scenes.Wheel("WheelRL", -1, -1.5f);
        manager.WheelRR = Scenes.Wheel("WheelRR", 1, -1.5f);
        manager.NextLevelMenu = Scenes.Hidden("NextLevelMenu");
        GameObject loading = Scenes.Hidden("LoadingMenu");
        NextLevelButton next = Scenes.Button<NextLevelButton>(manager.NextLevelMenu, 0);
        next.SetLevelNext = "level" + (n + 1);
        next.LoadingMenu = loading;
        Scenes.Button<Reload>(manager.NextLevelMenu, 1).LoadingMenu = loading;
        Scenes.Button<BACKtoMinu>(manager.NextLevelMenu, 2);
        return manager;
    }

    /// <summary>
    /// A left click for the next frame on the screen point in front of the object.
    /// </summary>
    public static void Click(GameObject target)
    {
        Vector3 eye = UnityEngine.Camera.main.transform.position;
        Engine.Click(target.transform.position.x - eye.x, target.transform.position.y - eye.y);
    }

    private static void Camera(Vector3 position)
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = position;
        camera.AddComponent<Camera>();
    }

    private static GameObject Box(string name, Vector3 position, Vector3 size)
    {
        GameObject box = new GameObject(name);
        box.transform.position = position;
        box.AddComponent<Collider>().size = size;
        return box;
    }

    private static GameObject Hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    private static CarWheel Wheel(string name, float x, float z)
    {
        GameObject wheel = new GameObject(name);
        wheel.transform.position = new Vector3(x, 1, z);
        return wheel.AddComponent<CarWheel>();
    }

    private static T Button<T>(GameObject menu, int index) where T : MonoBehaviour, new()
    {
        GameObject button = Scenes.Box(typeof(T).Name, new Vector3(3 * index, 10, 5), new Vector3(2, 2, 1));
        button.transform.parent = menu.transform;
        return button.AddComponent<T>();
    }
}
