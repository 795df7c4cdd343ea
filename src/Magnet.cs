/*
 * Pulls objects tagged "Item" that stay inside this trigger toward the player, moving them in
 * fixed 0.02-second steps whatever the frame rate. Each step moves the item along the unit
 * direction to St._player.
 */
using System;
using UnityEngine;

[Serializable]
public class Magnet : MonoBehaviour
{
    private float time_update;

    private Vector3 vec;

    public Magnet()
    {
        // Starting at the interval lets the first trigger callback move an item at once.
        time_update = 0.02f;
    }

    public virtual void OnTriggerStay(Collider collision)
    {
        time_update += Time.deltaTime;
        if (time_update >= 0.02f)
        {
            // Subtracting the interval instead of zeroing keeps leftover time, so steps stay even
            // over many frames.
            time_update -= 0.02f;
            string collisionTag = collision.tag;
            if (collisionTag == "Item")
            {
                vec = (St._player.transform.position - collision.transform.position).normalized;
                // Distance is measured to the magnet, not the player: within 0.5 units an item
                // slows from 0.15 to 0.03 units per step.
                if (Vector3.Distance(collision.transform.position, transform.position) < 0.5f)
                {
                    collision.transform.position = collision.transform.position + vec * 0.03f;
                }
                else
                {
                    collision.transform.position = collision.transform.position + vec * 0.15f;
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
