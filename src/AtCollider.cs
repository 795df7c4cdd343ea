/*
 * When a Player-tagged object enters this trigger, sends hankan to St._player, with no error if
 * nothing handles it.
 */
using System;
using UnityEngine;
[Serializable]
public class AtCollider : UnityEngine.MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			St._player.SendMessage("hankan", options: UnityEngine.SendMessageOptions.DontRequireReceiver);
		}
	}
}
