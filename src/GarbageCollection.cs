/*
 * Forces a full garbage collection on every thirtieth frame.
 */
using UnityEngine;
using System;
using System.Runtime;

public class GarbageCollection : MonoBehaviour
{
    private void Update()
    {
        if (Time.frameCount % 30 == 0)
            System.GC.Collect();           
    }
}
