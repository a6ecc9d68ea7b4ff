/*
 * When a Player-tagged collider enters the trigger, stores 2 under SavedLevel2, waits two seconds
 * of scaled time, then loads the "minu" scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Level2_Unlocker : MonoBehaviour
{
    public Level2_Unlocker() {
    }
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel2", 2);
            Debug.Log("SavedLevel = 2");
            yield return new WaitForSeconds(2f);
            Application.LoadLevel("minu");
        }
    }
}
