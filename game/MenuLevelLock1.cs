/*
 * Runs a 24-level select screen from saved progress. Main copies PlayerPrefs entries into the
 * levelReached fields, giving 0 for keys never written. Update then, every frame, turns each field
 * into a locked or unlocked texture pair plus an active or inactive collider for the next level,
 * and on a left click raycasts from the main camera and loads the scene whose collider was hit,
 * showing LoadingMenu. The fields are the only state shared by the two methods, so with their
 * default 0 Update shows every level past 1 as locked until Main has filled them in.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuLevelLock1 : MonoBehaviour
{
    /// <summary>
    /// Activated right after a level's scene load is requested from a click.
    /// </summary>
    public GameObject LoadingMenu;
    /// <summary>
    /// One pair per level; each matching branch in Update enables one texture of a pair and
    /// disables the other, so the Unlocked and Locked entries must be different objects.
    /// </summary>
    public GUITexture level1Unlocked;
    public GUITexture level1Locked;
    public GUITexture level2Unlocked;
    public GUITexture level2Locked;
    public GUITexture level3Unlocked;
    public GUITexture level3Locked;
    public GUITexture level4Unlocked;
    public GUITexture level4Locked;
    public GUITexture level5Unlocked;
    public GUITexture level5Locked;
    public GUITexture level6Unlocked;
    public GUITexture level6Locked;
    public GUITexture level7Unlocked;
    public GUITexture level7Locked;
    public GUITexture level8Unlocked;
    public GUITexture level8Locked;
    public GUITexture level9Unlocked;
    public GUITexture level9Locked;
    public GUITexture level10Unlocked;
    public GUITexture level10Locked;
    public GUITexture level11Unlocked;
    public GUITexture level11Locked;
    public GUITexture level12Unlocked;
    public GUITexture level12Locked;
    public GUITexture level13Unlocked;
    public GUITexture level13Locked;
    public GUITexture level14Unlocked;
    public GUITexture level14Locked;
    public GUITexture level15Unlocked;
    public GUITexture level15Locked;
    public GUITexture level16Unlocked;
    public GUITexture level16Locked;
    public GUITexture level17Unlocked;
    public GUITexture level17Locked;
    public GUITexture level18Unlocked;
    public GUITexture level18Locked;
    public GUITexture level19Unlocked;
    public GUITexture level19Locked;
    public GUITexture level20Unlocked;
    public GUITexture level20Locked;
    public GUITexture level21Unlocked;
    public GUITexture level21Locked;
    public GUITexture level22Unlocked;
    public GUITexture level22Locked;
    public GUITexture level23Unlocked;
    public GUITexture level23Locked;
    public GUITexture level24Unlocked;
    public GUITexture level24Locked;
    /// <summary>
    /// Clickable targets that Update activates only while their level is unlocked; the click
    /// raycast matches hit colliders by the names Level1Collider to Level24Collider, not by these
    /// references, so the scene objects must carry exactly those names.
    /// </summary>
    public GameObject level1Collider;
    public GameObject level2Collider;
    public GameObject level3Collider;
    public GameObject level4Collider;
    public GameObject level5Collider;
    public GameObject level6Collider;
    public GameObject level7Collider;
    public GameObject level8Collider;
    public GameObject level9Collider;
    public GameObject level10Collider;
    public GameObject level11Collider;
    public GameObject level12Collider;
    public GameObject level13Collider;
    public GameObject level14Collider;
    public GameObject level15Collider;
    public GameObject level16Collider;
    public GameObject level17Collider;
    public GameObject level18Collider;
    public GameObject level19Collider;
    public GameObject level20Collider;
    public GameObject level21Collider;
    public GameObject level22Collider;
    public GameObject level23Collider;
    public GameObject level24Collider;
    /// <summary>
    /// Saved progress values: levelReachedN gates level N+1 and opens it only when it equals N, the
    /// number stored under SavedLevelN, while 0 locks it.
    /// </summary>
    public int levelReached1 = 0;
    public int levelReached2 = 0;
    public int levelReached3 = 0;
    public int levelReached4 = 0;
    public int levelReached5 = 0;
    public int levelReached6 = 0;
    public int levelReached7 = 0;
    public int levelReached8 = 0;
    public int levelReached9 = 0;
    public int levelReached10 = 0;
    public int levelReached11 = 0;
    public int levelReached12 = 0;
    public int levelReached13 = 0;
    public int levelReached14 = 0;
    public int levelReached15 = 0;
    public int levelReached16 = 0;
    public int levelReached17 = 0;
    public int levelReached18 = 0;
    public int levelReached19 = 0;
    public int levelReached20 = 0;
    public int levelReached21 = 0;
    public int levelReached22 = 0;
    public int levelReached23 = 0;
    public int levelReached24 = 0;
    public MenuLevelLock1() {
    }
    public virtual void Update()
    {
        // Escape requests the "start" scene, but the method does not return here, so the checks
        // below still run this frame.
        if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("start");
        // Both branches keep level 1 open and differ only for level 2. Example: SavedLevel1 = 1
        // gives levelReached1 = 1, so level 2's unlocked texture and collider come on.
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
            // levelReached1 = 0, the value for a key never saved, shows level 2 locked and
            // deactivates its collider so it cannot be clicked.
            this.level1Unlocked.enabled = true;
            this.level1Locked.enabled = false;
            this.level1Collider.SetActive(true);
            this.level2Unlocked.enabled = false;
            this.level2Locked.enabled = true;
            this.level2Collider.SetActive(false);
        }
        // Gate for level 3. A value that is neither 2 nor 0, say 1, matches no branch and leaves
        // level 3 as the previous frame or the scene setup left it.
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
        // Level 4 opens once SavedLevel3 holds 3, the value Level3_Unlocker stores when the player
        // enters its trigger; level4Collider then becomes active.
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
        // Level 5 needs levelReached4 == 4; a stored 0 or a missing SavedLevel4 key shows
        // level5Locked and deactivates level5Collider.
        if (this.levelReached4 == 4)
        {
            this.level5Unlocked.enabled = true;
            this.level5Locked.enabled = false;
            this.level5Collider.SetActive(true);
        }
        else if (this.levelReached4 == 0)
        {
            this.level5Unlocked.enabled = false;
            this.level5Locked.enabled = true;
            this.level5Collider.SetActive(false);
        }
        // Level 6: with SavedLevel5 = 5 the unlocked texture shows; with SavedLevel5 = 3 neither
        // branch runs and level 6 keeps its previous look.
        if (this.levelReached5 == 5)
        {
            this.level6Unlocked.enabled = true;
            this.level6Locked.enabled = false;
            this.level6Collider.SetActive(true);
        }
        else if (this.levelReached5 == 0)
        {
            this.level6Unlocked.enabled = false;
            this.level6Locked.enabled = true;
            this.level6Collider.SetActive(false);
        }
        // Level 7 depends on levelReached6 alone, not on earlier levels, so SavedLevel6 = 6 opens
        // it even while level 6 itself shows locked.
        if (this.levelReached6 == 6)
        {
            this.level7Unlocked.enabled = true;
            this.level7Locked.enabled = false;
            this.level7Collider.SetActive(true);
        }
        else if (this.levelReached6 == 0)
        {
            this.level7Unlocked.enabled = false;
            this.level7Locked.enabled = true;
            this.level7Collider.SetActive(false);
        }
        // Level 8: levelReached7 = 7 enables level8Unlocked, disables level8Locked and activates
        // level8Collider; in both branches these three changes go together.
        if (this.levelReached7 == 7)
        {
            this.level8Unlocked.enabled = true;
            this.level8Locked.enabled = false;
            this.level8Collider.SetActive(true);
        }
        else if (this.levelReached7 == 0)
        {
            this.level8Unlocked.enabled = false;
            this.level8Locked.enabled = true;
            this.level8Collider.SetActive(false);
        }
        // Level 9 opens for levelReached8 = 8. Values are compared exactly, so a larger number
        // such as 9 does not count here.
        if (this.levelReached8 == 8)
        {
            this.level9Unlocked.enabled = true;
            this.level9Locked.enabled = false;
            this.level9Collider.SetActive(true);
        }
        else if (this.levelReached8 == 0)
        {
            this.level9Unlocked.enabled = false;
            this.level9Locked.enabled = true;
            this.level9Collider.SetActive(false);
        }
        // Level 10: SavedLevel9 = 9 unlocks it; once PlayerPrefs is cleared, the next Main call
        // turns the field back to 0 and locks it again.
        if (this.levelReached9 == 9)
        {
            this.level10Unlocked.enabled = true;
            this.level10Locked.enabled = false;
            this.level10Collider.SetActive(true);
        }
        else if (this.levelReached9 == 0)
        {
            this.level10Unlocked.enabled = false;
            this.level10Locked.enabled = true;
            this.level10Collider.SetActive(false);
        }
        // Level 11: with levelReached10 = 10, level11Collider is active and a click on it loads
        // "level11" further down.
        if (this.levelReached10 == 10)
        {
            this.level11Unlocked.enabled = true;
            this.level11Locked.enabled = false;
            this.level11Collider.SetActive(true);
        }
        else if (this.levelReached10 == 0)
        {
            this.level11Unlocked.enabled = false;
            this.level11Locked.enabled = true;
            this.level11Collider.SetActive(false);
        }
        // Level 12 is gated by levelReached11 == 11; at 0 it is also hidden from clicks, because
        // an inactive collider cannot be hit by the raycast below.
        if (this.levelReached11 == 11)
        {
            this.level12Unlocked.enabled = true;
            this.level12Locked.enabled = false;
            this.level12Collider.SetActive(true);
        }
        else if (this.levelReached11 == 0)
        {
            this.level12Unlocked.enabled = false;
            this.level12Locked.enabled = true;
            this.level12Collider.SetActive(false);
        }
        // Level 13: a GameManegar with levelName "SavedLevel12" and LevelNUm 12 saves exactly the
        // value this check needs.
        if (this.levelReached12 == 12)
        {
            this.level13Unlocked.enabled = true;
            this.level13Locked.enabled = false;
            this.level13Collider.SetActive(true);
        }
        else if (this.levelReached12 == 0)
        {
            this.level13Unlocked.enabled = false;
            this.level13Locked.enabled = true;
            this.level13Collider.SetActive(false);
        }
        // Level 14 opens for levelReached13 = 13; the textures are toggled through
        // GUITexture.enabled, so both objects of the pair stay in the scene.
        if (this.levelReached13 == 13)
        {
            this.level14Unlocked.enabled = true;
            this.level14Locked.enabled = false;
            this.level14Collider.SetActive(true);
        }
        else if (this.levelReached13 == 0)
        {
            this.level14Unlocked.enabled = false;
            this.level14Locked.enabled = true;
            this.level14Collider.SetActive(false);
        }
        // Level 15: levelReached14 = 14 unlocks it. The state is rewritten every frame, so texture
        // changes made elsewhere are overwritten while a branch matches.
        if (this.levelReached14 == 14)
        {
            this.level15Unlocked.enabled = true;
            this.level15Locked.enabled = false;
            this.level15Collider.SetActive(true);
        }
        else if (this.levelReached14 == 0)
        {
            this.level15Unlocked.enabled = false;
            this.level15Locked.enabled = true;
            this.level15Collider.SetActive(false);
        }
        // Level 16 depends on SavedLevel15 holding 15; a stored 16 would leave level 16 in its
        // previous state rather than lock it.
        if (this.levelReached15 == 15)
        {
            this.level16Unlocked.enabled = true;
            this.level16Locked.enabled = false;
            this.level16Collider.SetActive(true);
        }
        else if (this.levelReached15 == 0)
        {
            this.level16Unlocked.enabled = false;
            this.level16Locked.enabled = true;
            this.level16Collider.SetActive(false);
        }
        // Level 17: levelReached16 = 16 opens it, while levelReached16 = 0 switches level17Locked
        // on and level17Unlocked off.
        if (this.levelReached16 == 16)
        {
            this.level17Unlocked.enabled = true;
            this.level17Locked.enabled = false;
            this.level17Collider.SetActive(true);
        }
        else if (this.levelReached16 == 0)
        {
            this.level17Unlocked.enabled = false;
            this.level17Locked.enabled = true;
            this.level17Collider.SetActive(false);
        }
        // Level 18 needs levelReached17 == 17; the fields are not checked against one another, so
        // levels can open out of order.
        if (this.levelReached17 == 17)
        {
            this.level18Unlocked.enabled = true;
            this.level18Locked.enabled = false;
            this.level18Collider.SetActive(true);
        }
        else if (this.levelReached17 == 0)
        {
            this.level18Unlocked.enabled = false;
            this.level18Locked.enabled = true;
            this.level18Collider.SetActive(false);
        }
        // Level 19: SavedLevel18 = 18 makes level19Collider active, so its raycast branch below
        // can load "level19".
        if (this.levelReached18 == 18)
        {
            this.level19Unlocked.enabled = true;
            this.level19Locked.enabled = false;
            this.level19Collider.SetActive(true);
        }
        else if (this.levelReached18 == 0)
        {
            this.level19Unlocked.enabled = false;
            this.level19Locked.enabled = true;
            this.level19Collider.SetActive(false);
        }
        // Level 20 opens for levelReached19 = 19 and locks for 0, the default when SavedLevel19
        // was never saved.
        if (this.levelReached19 == 19)
        {
            this.level20Unlocked.enabled = true;
            this.level20Locked.enabled = false;
            this.level20Collider.SetActive(true);
        }
        else if (this.levelReached19 == 0)
        {
            this.level20Unlocked.enabled = false;
            this.level20Locked.enabled = true;
            this.level20Collider.SetActive(false);
        }
        // Level 21 is controlled by levelReached20: with 20 it is open, with 0 it is locked and
        // unclickable, and any other value leaves it untouched.
        if (this.levelReached20 == 20)
        {
            this.level21Unlocked.enabled = true;
            this.level21Locked.enabled = false;
            this.level21Collider.SetActive(true);
        }
        else if (this.levelReached20 == 0)
        {
            this.level21Unlocked.enabled = false;
            this.level21Locked.enabled = true;
            this.level21Collider.SetActive(false);
        }
        // Level 22: levelReached21 must be 21; the comparison uses the field loaded by Main, so a
        // save made after Main has no effect here.
        if (this.levelReached21 == 21)
        {
            this.level22Unlocked.enabled = true;
            this.level22Locked.enabled = false;
            this.level22Collider.SetActive(true);
        }
        else if (this.levelReached21 == 0)
        {
            this.level22Unlocked.enabled = false;
            this.level22Locked.enabled = true;
            this.level22Collider.SetActive(false);
        }
        // Level 23 opens when SavedLevel22 held 22 at the time Main ran.
        if (this.levelReached22 == 22)
        {
            this.level23Unlocked.enabled = true;
            this.level23Locked.enabled = false;
            this.level23Collider.SetActive(true);
        }
        else if (this.levelReached22 == 0)
        {
            this.level23Unlocked.enabled = false;
            this.level23Locked.enabled = true;
            this.level23Collider.SetActive(false);
        }
        // Level 24 is the last gate; it opens from levelReached23 == 23, stored under
        // SavedLevel23.
        if (this.levelReached23 == 23)
        {
            this.level24Unlocked.enabled = true;
            this.level24Locked.enabled = false;
            this.level24Collider.SetActive(true);
        }
        else if (this.levelReached23 == 0)
        {
            this.level24Unlocked.enabled = false;
            this.level24Locked.enabled = true;
            this.level24Collider.SetActive(false);
        }
        // GetMouseButtonDown(0) is true only in the frame the left button goes down, so holding
        // the button does not repeat a load.
        if (Input.GetMouseButtonDown(0))
        {
            // The ray starts at the main camera, the first enabled camera tagged MainCamera, and
            // passes through the cursor position in screen pixels.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            // Colliders farther than 20 world units along the ray are ignored, and inactive level
            // colliders are never hit, which is how locked levels refuse clicks.
            if (Physics.Raycast(ray, out hit, 20))
            {
                // Matches by the hit collider's GameObject name, so each collider object must keep
                // its exact name. The names are distinct, so at most one of these branches runs
                // per click.
                if (hit.collider.name == "Level1Collider")
                {
                    Application.LoadLevel("level1");
                    // The load call returns to this method, so the loading overlay is still
                    // switched on in this frame.
                    this.LoadingMenu.SetActive(true);
                }
                // Each remaining branch follows the same pattern: collider LevelNCollider loads
                // scene "levelN" and then shows LoadingMenu.
                if (hit.collider.name == "Level2Collider")
                {
                    Application.LoadLevel("level2");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level3Collider")
                {
                    Application.LoadLevel("level3");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level4Collider")
                {
                    Application.LoadLevel("level4");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level5Collider")
                {
                    Application.LoadLevel("level5");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level6Collider")
                {
                    Application.LoadLevel("level6");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level7Collider")
                {
                    Application.LoadLevel("level7");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level8Collider")
                {
                    Application.LoadLevel("level8");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level9Collider")
                {
                    Application.LoadLevel("level9");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level10Collider")
                {
                    Application.LoadLevel("level10");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level11Collider")
                {
                    Application.LoadLevel("level11");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level12Collider")
                {
                    Application.LoadLevel("level12");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level13Collider")
                {
                    Application.LoadLevel("level13");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level14Collider")
                {
                    Application.LoadLevel("level14");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level15Collider")
                {
                    Application.LoadLevel("level15");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level16Collider")
                {
                    Application.LoadLevel("level16");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level17Collider")
                {
                    Application.LoadLevel("level17");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level18Collider")
                {
                    Application.LoadLevel("level18");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level19Collider")
                {
                    Application.LoadLevel("level19");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level20Collider")
                {
                    Application.LoadLevel("level20");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level21Collider")
                {
                    Application.LoadLevel("level21");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level22Collider")
                {
                    Application.LoadLevel("level22");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level23Collider")
                {
                    Application.LoadLevel("level23");
                    this.LoadingMenu.SetActive(true);
                }
                if (hit.collider.name == "Level24Collider")
                {
                    Application.LoadLevel("level24");
                    this.LoadingMenu.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Reads the saved progress into the fields; GetInt returns 0 for a missing key, which Update
    /// treats as locked. Update never reads PlayerPrefs itself, so saves made after this call reach
    /// the screen only when Main runs again.
    /// </summary>
    public virtual void Main() {
        // Key SavedLevelN goes to levelReachedN; e.g. after Level2_Unlocker stores 2 under
        // SavedLevel2, levelReached2 becomes 2 and level 3 opens.
        this.levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
        this.levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
        this.levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
        this.levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
        this.levelReached5 = PlayerPrefs.GetInt("SavedLevel5");
        this.levelReached6 = PlayerPrefs.GetInt("SavedLevel6");
        this.levelReached7 = PlayerPrefs.GetInt("SavedLevel7");
        this.levelReached8 = PlayerPrefs.GetInt("SavedLevel8");
        this.levelReached9 = PlayerPrefs.GetInt("SavedLevel9");
        this.levelReached10 = PlayerPrefs.GetInt("SavedLevel10");
        this.levelReached11 = PlayerPrefs.GetInt("SavedLevel11");
        this.levelReached12 = PlayerPrefs.GetInt("SavedLevel12");
        this.levelReached13 = PlayerPrefs.GetInt("SavedLevel13");
        this.levelReached14 = PlayerPrefs.GetInt("SavedLevel14");
        this.levelReached15 = PlayerPrefs.GetInt("SavedLevel15");
        this.levelReached16 = PlayerPrefs.GetInt("SavedLevel16");
        this.levelReached17 = PlayerPrefs.GetInt("SavedLevel17");
        this.levelReached18 = PlayerPrefs.GetInt("SavedLevel18");
        this.levelReached19 = PlayerPrefs.GetInt("SavedLevel19");
        this.levelReached20 = PlayerPrefs.GetInt("SavedLevel20");
        this.levelReached21 = PlayerPrefs.GetInt("SavedLevel21");
        this.levelReached22 = PlayerPrefs.GetInt("SavedLevel22");
        this.levelReached23 = PlayerPrefs.GetInt("SavedLevel23");
        this.levelReached24 = PlayerPrefs.GetInt("minu");
    }
}
