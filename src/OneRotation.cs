/*
 * Rotates its object by (x, y, z) degrees every 0.04 seconds. Once the total turned on any axis
 * reaches 360, it zeroes the rotation and disables itself. Main, when called, scales the per-step
 * angles by speed.
 */
using System;
using UnityEngine;

[Serializable]
public class OneRotation : MonoBehaviour
{
    public float speed;

    public float x;

    public float y;

    public float z;

    private float RotaionLogX;

    private float RotaionLogY;

    private float RotaionLogZ;

    private float time_update;

    public OneRotation()
    {
        speed = 1f;
        z = 1f;
        time_update = 0.04f;
    }

    public virtual void Main()
    {
        x *= speed;
        y *= speed;
        z *= speed;
    }

    public virtual void Update()
    {
        time_update += Time.deltaTime;
        if (time_update >= 0.04f)
        {
            time_update -= 0.04f;
            // Absolute values count both directions. With only z = 1, a full turn takes 360 steps,
            // about 14.4 seconds.
            RotaionLogX += Mathf.Abs(x);
            RotaionLogY += Mathf.Abs(y);
            RotaionLogZ += Mathf.Abs(z);
            transform.Rotate(x, y, z);
            if (RotaionLogX >= 360 || RotaionLogY >= 360 || RotaionLogZ >= 360)
            {
                transform.eulerAngles = Vector3.zero;
                enabled = false;
            }
        }
    }
}
