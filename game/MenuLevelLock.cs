/*
 * Drives a four-level select screen from saved progress values. Main copies the SavedLevel1 to
 * SavedLevel4 PlayerPrefs entries into the levelReached fields, with 0 for keys never written.
 * Update reads those fields every frame to show either the unlocked or locked texture for each
 * level and to enable or disable its clickable collider. It then turns a left click into a scene
 * load by raycasting from the main camera, and Escape returns to the "start" scene.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuLevelLock : MonoBehaviour
{
    public GUITexture level1Unlocked;
    public GUITexture level1Locked;
    public GUITexture level2Unlocked;
    public GUITexture level2Locked;
    public GUITexture level3Unlocked;
    public GUITexture level3Locked;
    public GUITexture level4Unlocked;
    public GUITexture level4Locked;
    public GameObject level1Collider;
    public GameObject level2Collider;
    public GameObject level3Collider;
    public GameObject level4Collider;
    public int levelReached1 = 0;
    public int levelReached2 = 0;
    public int levelReached3 = 0;
    public int levelReached4 = 0;
    public MenuLevelLock() {
    }
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("start");
        // Both branches open level 1 and differ only for level 2, which opens only when
        // levelReached1 equals 1. Any other value but 0 leaves the previous frame's state as is.
        if (this.levelReached1 == 1)
        {
            this.level1Unlocked.enabled = true;
            this.level1Locked.enabled = false;
            this.level1Collider.SetActive(true);
            this.level2Unlocked.enabled = true;
            this.level2Locked.enabled = false;
            this.level2Collider.SetActive(true);
        }
        else if (this.levelReached1 == 0)
        {
            this.level1Unlocked.enabled = true;
            this.level1Locked.enabled = false;
            this.level1Collider.SetActive(true);
            this.level2Unlocked.enabled = false;
            this.level2Locked.enabled = true;
            this.level2Collider.SetActive(false);
        }
        // Each later gate checks the previous level's field against that level's own number, e.g.
        // levelReached2 == 2 opens level 3 and 0 locks it.
        if (this.levelReached2 == 2)
        {
            this.level3Unlocked.enabled = true;
            this.level3Locked.enabled = false;
            this.level3Collider.SetActive(true);
        }
        else if (this.levelReached2 == 0)
        {
            this.level3Unlocked.enabled = false;
            this.level3Locked.enabled = true;
            this.level3Collider.SetActive(false);
        }
        if (this.levelReached3 == 3)
        {
            this.level4Unlocked.enabled = true;
            this.level4Locked.enabled = false;
            this.level4Collider.SetActive(true);
        }
        else if (this.levelReached3 == 0)
        {
            this.level4Unlocked.enabled = false;
            this.level4Locked.enabled = true;
            this.level4Collider.SetActive(false);
        }
        if (Input.GetMouseButtonDown(0))
        {
            // Only colliders within 20 units of the main camera along the click ray count, and the
            // hit collider's name picks the scene; inactive level colliders cannot be hit.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit, 20))
            {
                if (hit.collider.name == "Level1Collider") Application.LoadLevel("level1");
                if (hit.collider.name == "Level2Collider") Application.LoadLevel("level2");
                if (hit.collider.name == "Level3Collider") Application.LoadLevel("level3");
                if (hit.collider.name == "Level4Collider") Application.LoadLevel("level4");
            }
        }
    }
    public virtual void Main() {
        this.levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
        this.levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
        this.levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
        this.levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
    }
}
