using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Brakes the object when a positive total is passed to Slowdown.
/// </summary>
[Serializable]
public class Kule_slowdown : MonoBehaviour
{
    public int slow;

    public virtual void Slowdown(int amount)
    {
        slow += amount;
        // The total stays positive after the first call, so every later call applies another 28200
        // backward push.
        if (slow > 0)
        {
            rigidbody.AddForce(-transform.forward * 28200f);
        }
    }

    public virtual void Main()
    {
    }
}
