/*
 * Sends BlockLastKan to St.Stobj the first time a Player-tagged object enters this trigger; OneBoo
 * blocks every later hit.
 */
using System;
using UnityEngine;
[Serializable]
public class BlockLast : UnityEngine.MonoBehaviour
{
	private bool OneBoo;
	public virtual void OnTriggerEnter(Collider other)
	{
		if (!this.OneBoo && other.gameObject.tag == "Player")
		{
			this.OneBoo = true;
			St.Stobj.SendMessage("BlockLastKan", options: UnityEngine.SendMessageOptions.DontRequireReceiver);
		}
	}
}
