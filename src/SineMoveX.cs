/*
 * Every 0.04 seconds, shifts this object by x horizontally plus a sine-scaled y vertically. It can
 * tilt the object up to 10 degrees with the same sine and destroys it once x is at or below
 * GoalPosi.
 */
using System;
using UnityEngine;

[Serializable]
public class SineMoveX : MonoBehaviour {
	public float sokudo;
	public float x;
	public float y;
	public float GoalPosi;
	public bool Rote_True;
	private float time_update;

	public SineMoveX() {
		sokudo = 1f;
		time_update = 0.04f;
	}

	public virtual void Update() {
		time_update += Time.deltaTime;
		if (time_update >= 0.04f) {
			time_update -= 0.04f;
			// Because this uses global Time.time, objects with equal sokudo oscillate in step no
			// matter when they spawned.
			float sine = Mathf.Sin(Time.time * sokudo);
			base.transform.position = base.transform.position + new Vector3(x, sine * y, 0);
			if (Rote_True)
				base.transform.rotation = Quaternion.Euler(0, 0, sine * 10f);
			if (GoalPosi >= base.transform.position.x)
				Destroy(base.gameObject);
		}
	}

	public virtual void Main() {}

}
