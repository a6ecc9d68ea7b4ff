/*
 * Ends a level once all four wheels report a hit on an object named "Park": it saves progress,
 * freezes time and audio, hides the car's GUI and shows the next-level menu.
 */
using System;
using UnityEngine;

[Serializable]
public class GameManegar : MonoBehaviour
{
    public int LevelNUm = 1;
    public string levelName = "SavedLevel1";
    public CarWheel WheelFL;
    public CarWheel WheelFR;
    public CarWheel WheelRL;
    public CarWheel WheelRR;
    public GameObject NextLevelMenu;
    public CarMain carmin;
    private int controlSwicth;
    public GameManegar() {
    }
    public virtual void Start()
    {
        Time.timeScale = 1;
        AudioListener.pause = false;
    }
    public virtual void Update()
    {
        // Checked every frame, and Update keeps running at time scale 0, so the save and pause
        // repeat while the car stays parked.
        if (WheelFL.hit.transform.gameObject.name == "Park" && WheelFR.hit.transform.gameObject.name == "Park" && WheelRR.hit.transform.gameObject.name == "Park" && WheelRL.hit.transform.gameObject.name == "Park")
        {
            // With the defaults this writes SavedLevel1 = 1, which the level menus read as the
            // value that opens level 2.
            PlayerPrefs.SetInt(levelName, LevelNUm);
            Time.timeScale = 0;
            carmin.guienable = false;
            AudioListener.pause = true;
            NextLevelMenu.SetActive(true);
        }
    }
}
