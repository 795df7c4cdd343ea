/*
 * Plays a falling arc. Every 0.04 seconds, the object rises by UpY × Speed, drifts MoveX along its
 * own right axis and spins RotatZ degrees about z. Gravity lowers UpY on each step.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerDead_Togedan : MonoBehaviour
{
    public float UpY;

    public float gravity;

    public float Speed;

    public float MoveX;

    public float RotatZ;

    private float time_update;

    public PlayerDead_Togedan()
    {
        UpY = 0.5f;
        gravity = 0.05f;
        Speed = 0.3f;
        MoveX = 0.1f;
        RotatZ = 1f;
        time_update = 0.04f;
    }

    public virtual void Update()
    {
        time_update += Time.deltaTime;
        if (time_update >= 0.04f)
        {
            time_update -= 0.04f;
            // UpY drops by gravity until it falls below -1. With the defaults, it passes zero, the
            // top of the arc, after 10 steps and settles near -1.05.
            if (UpY >= -1)
            {
                UpY -= gravity;
            }

            Vector3 position = transform.position;
            position.y = transform.position.y + UpY * Speed;
            transform.position = position;
            // transform.right turns with the z spin, so the sideways drift curves as the object
            // rotates.
            transform.position = transform.position + transform.right * MoveX;
            Vector3 eulerAngles = transform.eulerAngles;
            eulerAngles.z = transform.eulerAngles.z + RotatZ;
            transform.eulerAngles = eulerAngles;
        }
    }

    public virtual void Main()
    {
    }
}
