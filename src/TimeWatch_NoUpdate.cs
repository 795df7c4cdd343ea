/*
 * Waits loopint seconds and then starts itself again, once LoopwatchKan is running, until
 * StopwatchKan sets StopBoo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class TimeWatch_NoUpdate : MonoBehaviour
{
    private bool StopBoo;

    public float loopint;

    public TimeWatch_NoUpdate()
    {
        loopint = 1f;
    }

    public virtual IEnumerator LoopwatchKan()
    {
        // The flag is read only on entry, so a wait already running still ends in one more call
        // that then stops.
        if (!StopBoo)
        {
            yield return new WaitForSeconds(loopint);
            yieldKan();
        }
    }

    public virtual void yieldKan()
    {
        StartCoroutine(LoopwatchKan());
    }

    public virtual void StopwatchKan()
    {
        StopBoo = true;
    }

    public virtual void Main()
    {
    }
}
