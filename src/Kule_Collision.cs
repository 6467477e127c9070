using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Freezes the object's physics when a positive total is passed to Stopping.
/// </summary>
[Serializable]
public class Kule_Collision : MonoBehaviour
{
    public int stop;

    public virtual void Stopping(int amount)
    {
        stop += amount;
        if (stop > 0)
        {
            // A kinematic rigidbody is no longer moved by forces or gravity, so the bullet stays
            // where it hit.
            rigidbody.isKinematic = true;
        }
    }

    public virtual void Main()
    {
    }
}
