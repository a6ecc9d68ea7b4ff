using System;
using UnityEngine;

/// <summary>
/// One wheel of the car. GameManegar reads the name of the object that each wheel stands on.
/// </summary>
[Serializable]
public class CarWheel : MonoBehaviour
{
    /// <summary>
    /// What the ray cast straight down from the wheel hit at the last physics step.
    /// </summary>
    public RaycastHit hit;
    public CarWheel() {
    }
    public virtual void FixedUpdate()
    {
        Physics.Raycast(new Ray(this.transform.position, Vector3.down), out this.hit, float.PositiveInfinity);
    }
}
