/*
 * Keeps this object's x 0.025 units to the right of the player's, updating every 0.02 seconds; y
 * and z are left as they are.
 */
using System;
using UnityEngine;

[Serializable]
public class PositionCopy : MonoBehaviour
{
    private float time_update;

    public PositionCopy()
    {
        // Starting at the interval makes the first Update line up with the player at once.
        time_update = 0.02f;
    }

    public virtual void Update()
    {
        time_update += Time.deltaTime;
        if (time_update >= 0.02f)
        {
            time_update -= 0.02f;
        }
        else
        {
            return;
        }

        Vector3 position = transform.position;
        position.x = St._player.transform.position.x + 0.025f;
        transform.position = position;
    }

    public virtual void Main()
    {
    }
}
