/*
 * When a Player-tagged collider enters, this plays the "test" animation on St._ColorAni briefly.
 * It then reparents St._player under this object's grandparent, places it at trans and sends it
 * GoalKan.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GoalCollider : MonoBehaviour
{
		public Vector3 trans;

		public IEnumerator OnTriggerEnter(Collider other)
		{
				if (other.gameObject.tag == "Player")
				{
						print("aa");
						St._ColorAni.animation.Play("test");
						// The animation runs for only 0.05 s, and the player moves after it stops.
						yield return new WaitForSeconds(0.05f);
						St._ColorAni.animation.Stop();
						St._player.transform.parent = gameObject.transform.parent.parent;
						St._player.transform.position = trans;
						St._player.SendMessage("GoalKan", SendMessageOptions.DontRequireReceiver);
				}
		}

		public void Main()
		{
		}
}
