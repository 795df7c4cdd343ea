/*
 * Sends MissKan to St.Stobj when a Player-tagged collider enters this trigger, unless
 * St.PlayerStopBoo is set.
 */
using System;
using UnityEngine;

[Serializable]
public class StageOutCollider : MonoBehaviour {
	public virtual void OnTriggerEnter(Collider other) {
		if (!St.PlayerStopBoo && other.gameObject.tag == "Player")
			St.Stobj.SendMessage("MissKan", SendMessageOptions.DontRequireReceiver);
	}

	public virtual void Main() {}

}
