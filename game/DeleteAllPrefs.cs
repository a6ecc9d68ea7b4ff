/*
 * Erases all saved PlayerPrefs keys, level unlocks included, when its object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class DeleteAllPrefs : MonoBehaviour
{
    public DeleteAllPrefs() {
    }
    public virtual void Start() => PlayerPrefs.DeleteAll();
}
