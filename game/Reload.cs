/*
 * On click, unfreezes time and audio, shows the loading overlay, then reloads the current scene by
 * its build index.
 */
using System;
using UnityEngine;

[Serializable]
public class Reload : MonoBehaviour
{
    public GameObject LoadingMenu;
    public Reload() {
    }
    public virtual void OnMouseDown()
    {
        Time.timeScale = 1;
        AudioListener.pause = false;
        this.LoadingMenu.SetActive(true);
        Application.LoadLevel(Application.loadedLevel);
    }
}
