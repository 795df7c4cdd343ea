/*
 * Moves the object up in local space in fixed 0.04-second steps until uplog reaches up. It then
 * reverses and disables itself once uplog falls to down.
 */
using System;
using UnityEngine;

[Serializable]
public class UpDownPosition : MonoBehaviour
{
    public float up = 1f;

    public float down;

    public float speed = 0.2f;

    private float updelta;

    private float uplog;

    private bool downStart;

    private float time_update = 0.04f;

    public virtual void Update()
    {
        time_update += Time.deltaTime;
        if (time_update >= 0.04f)
        {
            time_update -= 0.04f;
            Vector3 localPosition = transform.localPosition;
            localPosition.y += speed;
            transform.localPosition = localPosition;
            uplog += speed;
            // Example: up 1 and speed 0.2 reverse after about five steps. With down 0, movement
            // stops after about five more steps down.
            if (uplog >= up && !downStart)
            {
                downStart = true;
                speed *= -1;
            }

            if (uplog <= down && downStart) { enabled = false; }
        }
    }

    public virtual void Main()
    {
    }
}
