using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// When a bullet clone collides with this object, every "Kule"-tagged object is frozen through
/// Stopping, and HideCountdown gets Reloading(−1).
/// </summary>
[Serializable]
public class Kulestopper : MonoBehaviour
{
    public virtual void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name == "Kule(Clone)")
        {
            int stop = 1;
            GameObject[] kuler = GameObject.FindGameObjectsWithTag("Kule");
            for (int i = 0; i < kuler.Length; i++)
            {
                kuler[i].SendMessage("Stopping", stop);
            }

            int reload = -1;
            // The −1 cancels the +1 sent when the shot was fired, bringing the total back to 0 and
            // the fire button back to x 0.88.
            GameObject.Find("HideCountdown").SendMessage("Reloading", reload);
        }
    }

    public virtual void Main()
    {
    }
}
