/*
 * When a Player-tagged collider enters the trigger, stores 1 under SavedLevel1, waits two seconds
 * of scaled game time, then loads the MainMenu scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Level1_Unlocker : MonoBehaviour
{
    public Level1_Unlocker() {
    }
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel1", 1);
            Debug.Log("SavedLevel = 1");
            yield return new WaitForSeconds(2f);
            Application.LoadLevel("MainMenu");
        }
    }
}
