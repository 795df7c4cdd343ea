/*
 * Wakes this object's rigidbody whenever physics has put it to sleep, checking once per 0.02
 * seconds of frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class RigidSleep : MonoBehaviour {
	private float time_update;

	public RigidSleep() {
		time_update = 0.02f;
	}

	public virtual void Update() {
		time_update += Time.deltaTime;
		if (time_update >= 0.02f) {
			time_update -= 0.02f;
			if (base.rigidbody.IsSleeping())
				base.rigidbody.WakeUp();
		}
	}

	public virtual void Main() {}

}
