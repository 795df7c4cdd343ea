/*
 * While St.MoveStopBoo is false, moves its object by (x, y) every 0.04 seconds. It destroys the
 * object once DeleteYield seconds of unpaused time have passed.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveSecDelete : MonoBehaviour
{
    public float x;

    public float y;

    public float DeleteYield;

    private float TimeTotal;

    private float time_update;

    public MoveSecDelete()
    {
        DeleteYield = 2f;
        time_update = 0.04f;
    }

    public virtual void Start()
    {
        // The horizontal step grows with the current score: 10 or less keeps x, 11–15 gives 1.2x,
        // 16–20 gives 1.3x and 21 or more gives 1.4x. For example, x = 0.1 at score 18 becomes
        // 0.13.
        if (St.St_ScoreInt <= 10)
        {
            x *= 1f;
        }
        else if (St.St_ScoreInt <= 15)
        {
            x *= 1.2f;
        }
        else if (St.St_ScoreInt <= 20)
        {
            x *= 1.3f;
        }
        else if (St.St_ScoreInt >= 21)
        {
            x *= 1.4f;
        }
    }

    public virtual void Update()
    {
        if (!St.MoveStopBoo)
        {
            time_update += Time.deltaTime;
            // TimeTotal only counts while unpaused, so a pause delays deletion.
            TimeTotal += Time.deltaTime;
            if (time_update >= 0.04f)
            {
                time_update -= 0.04f;
                transform.position = transform.position + new Vector3(x, y, 0);
                // Deletion is only checked on a movement step, so it can happen up to one step
                // late.
                if (TimeTotal >= DeleteYield)
                {
                    UnityEngine.Object.Destroy(gameObject);
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
