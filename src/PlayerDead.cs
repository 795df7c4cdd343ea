/*
 * When a collider tagged "Enemy" enters this trigger, tells St._player to run PDeadColKan; nothing
 * fails if it has no receiver.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerDead : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            St._player.SendMessage("PDeadColKan", SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void Main()
    {
    }
}
