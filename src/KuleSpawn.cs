/*
 * Spawns a copy of kule at the spawn transform every 2 seconds, starting from Start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class KuleSpawn : MonoBehaviour
{
    public Transform spawn;

    public GameObject kule;

    public virtual void Start()
    {
        StartCoroutine(SpawnKule());
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator SpawnKule()
    {
        int x = 1;
        // x starts at 1 and only grows, so the loop keeps spawning for as long as the coroutine
        // runs.
        while (x > 0)
        {
            yield return new WaitForSeconds(2f);
            UnityEngine.Object.Instantiate(kule, spawn.transform.position, spawn.transform.rotation);
            x += 1;
        }
    }

    public virtual void Main()
    {
    }
}
