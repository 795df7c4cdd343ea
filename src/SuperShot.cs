/*
 * While an Enemy-tagged collider stays in this trigger, sends it SuperDamageKan at most once per
 * 0.02 seconds of accumulated time.
 */
using System;
using UnityEngine;

[Serializable]
public class SuperShot : MonoBehaviour {
	private float time_update;

	public SuperShot() {
		time_update = 0.02f;
	}

	public virtual void OnTriggerStay(Collider collision) {
		// Every collider staying in the trigger shares this one accumulator.
		time_update += Time.deltaTime;
		if (time_update >= 0.02f) {
			time_update -= 0.02f;
			string collisionTag = collision.tag;
			if (collisionTag == "Enemy")
				collision.SendMessage("SuperDamageKan", SendMessageOptions.DontRequireReceiver);
		}
	}

	public virtual void Main() {}

}
