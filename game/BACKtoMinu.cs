/*
 * On click, restores normal time and audio, which persist across scene loads, then loads the
 * "minu" scene.
 */
using System;
using UnityEngine;

[Serializable]
public class BACKtoMinu : MonoBehaviour
{
    public BACKtoMinu() {
    }
    public virtual void OnMouseDown()
    {
        Time.timeScale = 1;
        AudioListener.pause = false;
        Application.LoadLevel("minu");
    }
}
