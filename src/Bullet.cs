/*
 * Removes the object it is attached to after lifeTime seconds or on its first collision, whichever
 * comes first.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Bullet : MonoBehaviour
{
    public int lifeTime;

    public Bullet()
    {
        lifeTime = 1;
    }

    public virtual void Awake()
    {
        // The timer starts as soon as the object wakes, so a clone that never collides still
        // disappears after 1 s by default.
        UnityEngine.Object.Destroy(gameObject, lifeTime);
    }

    public virtual void OnCollisionEnter()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
