/*
 * When a Player-tagged collider enters the trigger, stores 3 under SavedLevel3, waits two seconds
 * of scaled game time, then loads the MainMenu scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Level3_Unlocker : MonoBehaviour
{
    public Level3_Unlocker() {
    }
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel3", 3);
            Debug.Log("SavedLevel = 3");
            yield return new WaitForSeconds(2f);
            Application.LoadLevel("MainMenu");
        }
    }
}
