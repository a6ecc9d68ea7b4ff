using System;
using UnityEngine;

/// <summary>
/// The car. GameManegar turns its controls off when the level is won.
/// </summary>
[Serializable]
public class CarMain : MonoBehaviour
{
    public bool guienable = true;
    public CarMain() {
    }
}
