using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static, as the engine's is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job of the game through its own scripts, as the stand-in runs them in the example's scenes.
/// </summary>
public class GameTests
{
    /// <summary>
    /// xUnit creates a new instance for each fact, so every test begins from a fresh NewGame.
    /// </summary>
    public GameTests()
    {
        GameTests.NewGame();
    }

    [Fact]
    public void MenuOf24LevelsOpensTheSavedLevelsAndLoadsTheClickedOne()
    {
        // Level n+1 opens when SavedLevel n holds n, so saving levels 1 through 23 opens all 24,
        // including level 24, which is never saved itself.
        for (int n = 1; n <= 23; n++) PlayerPrefs.SetInt("SavedLevel" + n, n);
        for (int n = 1; n <= 24; n++)
        {
            Application.LoadLevel("minu");
            // The first frame loads the pending menu at its end, and the second starts the menu's
            // scripts.
            Engine.Frames(2);
            MenuLevelLock1 menu = GameObject.Find("Menu").GetComponent<MenuLevelLock1>();
            Assert.All(Enumerable.Range(1, 24), level => Assert.True(GameTests.Open(menu, level)));
            Scenes.Click(GameTests.Field<GameObject>(menu, "level" + n + "Collider"));
            // The click asks for the level during this frame, and the load happens at the frame's
            // end. The old menu instance has left the scene but keeps its fields, so the next
            // assert can still see whether it showed its loading overlay.
            Engine.Frame();
            Assert.Equal("level" + n, Application.loadedLevelName);
            Assert.True(menu.LoadingMenu.activeSelf);
        }
        Application.LoadLevel("minu");
        Engine.Frames(2);
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.Equal("start", Application.loadedLevelName);
    }

    [Fact]
    public void MenuOf4LevelsOpensTheSavedLevelsAndLoadsTheClickedOne()
    {
        PlayerPrefs.SetInt("SavedLevel1", 1);
        // Built directly rather than loaded, so one frame starts it. SavedLevel1 = 1 opens levels
        // 1 and 2 and leaves 3 and 4 locked.
        MenuLevelLock menu = Scenes.Menu<MenuLevelLock>(4);
        Engine.Frame();
        Assert.Equal(new[] { true, true, false, false }, Enumerable.Range(1, 4).Select(n => GameTests.Open(menu, n)));
        Engine.PressKey(KeyCode.Escape);
        // Escape loads the empty start scene at the end of this frame, which removes every object,
        // so a new menu is built before the click.
        Engine.Frame();
        Assert.Equal("start", Application.loadedLevelName);
        menu = Scenes.Menu<MenuLevelLock>(4);
        Engine.Frame();
        Scenes.Click(menu.level2Collider);
        Engine.Frame();
        Assert.Equal("level2", Application.loadedLevelName);
    }

    [Fact]
    public void MenusOpenALevelOnItsNumberLockItOnZeroAndLeaveItOnAnyOtherValue()
    {
        foreach (MonoBehaviour menu in GameTests.StartedMenus())
        {
            Assert.True(GameTests.Open(menu, 1));
            Assert.False(GameTests.Open(menu, 3));
            // Each value takes effect in the next frame: 2 matches the level number and opens
            // level 3, 5 leaves it open, 0 locks it, and 5 again leaves it locked.
            foreach ((int reached, bool open) in new[] { (2, true), (5, true), (0, false), (5, false) })
            {
                menu.GetType().GetField("levelReached2").SetValue(menu, reached);
                Engine.Frame();
                Assert.Equal(open, GameTests.Open(menu, 3));
            }
        }
    }

    [Fact]
    public void MenusIgnoreClicksOnLockedLevelsAndBeyond20Units()
    {
        foreach (MonoBehaviour menu in GameTests.StartedMenus())
        {
            // Level 2 is locked, so its collider is inactive and the ray cast hits nothing.
            Scenes.Click(GameTests.Field<GameObject>(menu, "level2Collider"));
            Engine.Frame();
            GameObject level1 = GameTests.Field<GameObject>(menu, "level1Collider");
            // Moving level 1 from z 10 to 25 puts the face that the ray enters 24.5 units from the
            // camera, beyond the 20-unit reach.
            level1.transform.position += new Vector3(0, 0, 15);
            Scenes.Click(level1);
            Engine.Frame();
            // NewGame left the name null and these menus were built, not loaded, so null means
            // that neither click loaded a scene.
            Assert.Null(Application.loadedLevelName);
        }
    }

    [Fact]
    public void ParkingAllFourWheelsWinsTheLevel()
    {
        Time.timeScale = 0;
        AudioListener.pause = true;
        Application.LoadLevel("level3");
        Engine.Frames(2);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        GameManegar manager = GameObject.Find("GameManegar").GetComponent<GameManegar>();
        CarWheel[] wheels = { manager.WheelFL, manager.WheelFR, manager.WheelRL, manager.WheelRR };
        // The wheels start at y 1 and z ±1.5. Moving them 20 ahead places them over Park, which
        // spans z 17 to 23 and x -2 to 2, so the downward ray hits Park's top at y 0.7 before
        // Ground's at 0.5.
        foreach (CarWheel wheel in wheels) wheel.transform.position += new Vector3(0, 0, 20);
        // Each wheel in turn goes back onto Ground for one frame, so no set of three parked wheels
        // may win.
        foreach (CarWheel off in wheels)
        {
            off.transform.position += new Vector3(0, 0, -20);
            Engine.Frame();
            Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel3"));
            Assert.False(manager.NextLevelMenu.activeSelf);
            off.transform.position += new Vector3(0, 0, 20);
        }
        // With all four wheels parked, one frame is enough: the level saves its own number,
        // freezes time, turns off the car's controls, pauses audio and shows NextLevelMenu.
        Engine.Frame();
        Assert.Equal(3, PlayerPrefs.GetInt("SavedLevel3"));
        Assert.Equal(0, Time.timeScale);
        Assert.False(manager.carmin.guienable);
        Assert.True(AudioListener.pause);
        Assert.True(manager.NextLevelMenu.activeSelf);
    }

    [Fact]
    public void FinishTriggersSaveTheLevelAndLoadTheMenu2SecondsLater()
    {
        GameTests.Finish<Level1_Unlocker>(1, "MainMenu");
        GameTests.Finish<Level2_Unlocker>(2, "minu");
        GameTests.Finish<Level3_Unlocker>(3, "MainMenu");
    }

    [Fact]
    public void FinishTriggerWantsThePlayerAndWaitsInGameTime()
    {
        GameObject car = GameTests.Finish<Level2_Unlocker>();
        car.tag = "Untagged";
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel2"));
        // Contacts report only on entry, so the car must leave and come back for its tagged entry
        // to count.
        car.transform.position = new Vector3(0, 0, 5);
        Engine.Frame();
        car.tag = "Player";
        car.transform.position = new Vector3(0, 0, 0);
        Engine.Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("SavedLevel2"));
        Time.timeScale = 0;
        // At time scale 0 a frame adds no game time, so 500 frames never reach the 2-second wait.
        // At scale 1, 105 frames add 2.1 seconds.
        Engine.Frames(500);
        Assert.Null(Application.loadedLevelName);
        Time.timeScale = 1;
        Engine.Frames(105);
        Assert.Equal("minu", Application.loadedLevelName);
    }

    [Fact]
    public void HittingAnObjectTaggedFRSavesTheLevelAndLoadsTheMenu1SecondLater()
    {
        GameObject target = new GameObject("Target");
        target.AddComponent<Collider>();
        AudioSource sound = target.AddComponent<AudioSource>();
        GameMan man = target.AddComponent<GameMan>();
        man.LevelNUm = 4;
        man.levelName = "SavedLevel4";
        GameObject car = new GameObject("Car");
        car.AddComponent<Collider>();
        // Both colliders start at the origin, so this frame reports a collision for the untagged
        // car, which plays no sound.
        Engine.Frame();
        Assert.False(sound.isPlaying);
        car.transform.position = new Vector3(0, 0, 5);
        Engine.Frame();
        car.tag = "FR";
        // At z 0.5 the unit boxes still overlap, since 0.5 is less than the sum of the half sizes,
        // 1.
        car.transform.position = new Vector3(0, 0, 0.5f);
        Engine.Frame();
        Assert.True(sound.isPlaying);
        Assert.Equal(4, PlayerPrefs.GetInt("SavedLevel4"));
        // One second is 50 frames of 0.02 seconds: 45 frames fall short of it and 55 go past it.
        Engine.Frames(45);
        Assert.Null(Application.loadedLevelName);
        Engine.Frames(10);
        Assert.Equal("minu", Application.loadedLevelName);
    }

    [Fact]
    public void NextLevelButtonShowsLoadingAndLoadsTheNextLevel()
    {
        NextLevelButton button = GameTests.FrozenLevel<NextLevelButton>();
        Scenes.Click(button.gameObject);
        Engine.Frame();
        Assert.True(button.LoadingMenu.activeSelf);
        Assert.Equal("level4", Application.loadedLevelName);
    }

    [Fact]
    public void ReloadUnfreezesShowsLoadingAndLoadsTheLevelAgain()
    {
        Reload button = GameTests.FrozenLevel<Reload>();
        GameObject manager = GameObject.Find("GameManegar");
        Scenes.Click(button.gameObject);
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.True(button.LoadingMenu.activeSelf);
        Assert.Equal("level3", Application.loadedLevelName);
        // Reloading runs the scene's build again, so GameManegar is a new object, not the one
        // found before the click.
        Assert.NotSame(manager, GameObject.Find("GameManegar"));
    }

    [Fact]
    public void BackToMenuUnfreezesAndLoadsTheMenu()
    {
        Scenes.Click(GameTests.FrozenLevel<BACKtoMinu>().gameObject);
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.Equal("minu", Application.loadedLevelName);
    }

    [Fact]
    public void DeleteAllPrefsLocksEveryLevelButTheFirst()
    {
        PlayerPrefs.SetInt("SavedLevel1", 1);
        PlayerPrefs.SetInt("SavedLevel2", 2);
        new GameObject("Reset").AddComponent<DeleteAllPrefs>();
        Engine.Frame();
        Application.LoadLevel("minu");
        Engine.Frames(2);
        MenuLevelLock1 menu = GameObject.Find("Menu").GetComponent<MenuLevelLock1>();
        Assert.Equal(new[] { true, false, false }, Enumerable.Range(1, 3).Select(n => GameTests.Open(menu, n)));
    }

    private static void NewGame()
    {
        Engine.Reset();
        Engine.AddScene("minu", () => Scenes.Menu<MenuLevelLock1>(24));
        Engine.AddScene("start", () => { });
        Engine.AddScene("MainMenu", () => { });
        for (int n = 1; n <= 24; n++)
        {
            // A for loop's variable is shared by every iteration. Capturing n itself would make
            // every level scene build level 25, its value after the loop.
            int level = n;
            Engine.AddScene("level" + n, () => Scenes.Level(level));
        }
    }

    /// <summary>
    /// Each menu in a new game, after its first frame.
    /// </summary>
    private static IEnumerable<MonoBehaviour> StartedMenus()
    {
        // The iterator is lazy: NewGame and the next build run only when the caller asks for the
        // next menu, after its checks on the previous one, so each menu starts in a fresh game.
        foreach (Func<MonoBehaviour> build in new Func<MonoBehaviour>[] { () => Scenes.Menu<MenuLevelLock>(4), () => Scenes.Menu<MenuLevelLock1>(24) })
        {
            GameTests.NewGame();
            MonoBehaviour menu = build();
            Engine.Frame();
            yield return menu;
        }
    }

    /// <summary>
    /// Whether the menu shows level n open, after checking that its textures and collider agree.
    /// </summary>
    private static bool Open(MonoBehaviour menu, int n)
    {
        // A level must show exactly one of its two textures, and its collider must be active only
        // when it is open.
        bool unlocked = GameTests.Field<GUITexture>(menu, "level" + n + "Unlocked").enabled;
        Assert.NotEqual(unlocked, GameTests.Field<GUITexture>(menu, "level" + n + "Locked").enabled);
        Assert.Equal(unlocked, GameTests.Field<GameObject>(menu, "level" + n + "Collider").activeSelf);
        return unlocked;
    }

    /// <summary>
    /// A name that matches no public field makes GetField return null, and the call then throws.
    /// </summary>
    private static T Field<T>(object target, string name) => (T)target.GetType().GetField(name).GetValue(target);

    /// <summary>
    /// A finish trigger with the script T and, inside it, a car tagged "Player" that has just
    /// driven in.
    /// </summary>
    private static GameObject Finish<T>() where T : MonoBehaviour, new()
    {
        GameTests.NewGame();
        GameObject finish = new GameObject("Finish");
        // The trigger is a unit box at the origin. The car starts 5 units away, which is not less
        // than the sum of the half sizes, 1, so they don't touch.
        finish.AddComponent<Collider>().isTrigger = true;
        finish.AddComponent<T>();
        GameObject car = new GameObject("Car");
        car.tag = "Player";
        car.transform.position = new Vector3(0, 0, 5);
        car.AddComponent<Collider>();
        // This frame starts both scripts and records no contact, so the car's move to the origin
        // becomes an entry on the caller's next frame.
        Engine.Frame();
        car.transform.position = new Vector3(0, 0, 0);
        return car;
    }

    private static void Finish<T>(int level, string scene) where T : MonoBehaviour, new()
    {
        StringWriter log = new StringWriter();
        // Debug.Log writes to the console, so the capture holds the message that the trigger
        // logged.
        Console.SetOut(log);
        GameTests.Finish<T>();
        Engine.Frame();
        Assert.Equal(level, PlayerPrefs.GetInt("SavedLevel" + level));
        Assert.Contains("SavedLevel = " + level, log.ToString());
        // Two seconds is 100 frames. Stopping at 95 and then at 105 leaves room for rounding in
        // the summed float frame times.
        Engine.Frames(95);
        Assert.Null(Application.loadedLevelName);
        Engine.Frames(10);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    /// <summary>
    /// Level 3 frozen as a win leaves it, with NextLevelMenu showing, and its button T.
    /// </summary>
    private static T FrozenLevel<T>() where T : Component
    {
        Application.LoadLevel("level3");
        Engine.Frames(2);
        // NextLevelMenu must be active before the search for the button, since Find skips objects
        // under an inactive parent. Freezing time and audio matches what a win does.
        GameObject.Find("GameManegar").GetComponent<GameManegar>().NextLevelMenu.SetActive(true);
        Time.timeScale = 0;
        AudioListener.pause = true;
        // Scenes.Button names each button after its script type.
        return GameObject.Find(typeof(T).Name).GetComponent<T>();
    }
}
