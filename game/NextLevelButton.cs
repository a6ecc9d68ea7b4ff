/*
 * On click, shows the loading overlay and loads the scene named in SetLevelNext, "Level1" unless
 * set otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class NextLevelButton : MonoBehaviour
{
    public string SetLevelNext = "Level1";
    public GameObject LoadingMenu;
    public NextLevelButton() {
    }
    public virtual void OnMouseDown()
    {
        this.LoadingMenu.SetActive(true);
        Application.LoadLevel(this.SetLevelNext);
    }
}
