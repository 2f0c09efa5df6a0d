/*
 * Base for animated breakers. AnimationDone invokes Done, which defaults to an empty delegate so
 * calling it never needs a null check.
 */
using System;
using UnityEngine;

public class Breaker : MonoBehaviour
{
    public Action Done = () => { };

    protected virtual void Start()
    {
       
    }

    protected virtual void AnimationDone()
    {
        Done();
    }
}
