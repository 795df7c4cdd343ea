/*
 * Sends CloneKan to St.Stobj when an object named stage_collider enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class TogeCollider : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "stage_collider") { St.Stobj.SendMessage("CloneKan", SendMessageOptions.DontRequireReceiver); }
    }

    public virtual void Main()
    {
    }
}
