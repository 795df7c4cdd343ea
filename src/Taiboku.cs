/*
 * Moves this object by a fixed (x, y) step every 0.04 seconds and destroys it after DeleteYield
 * seconds. Start picks the step from St.St_ScoreInt, so higher scores give larger negative steps,
 * and then randomly flips the vertical sign. ReverseKan flips the vertical sign again.
 */
using System;
using UnityEngine;

[Serializable]
public class Taiboku : MonoBehaviour {
	public float x;
	public float y;
	public float DeleteYield;
	private float TimeTotal;
	private float time_update;

	public Taiboku() {
		DeleteYield = 2f;
		time_update = 0.04f;
	}

	public virtual void Start() {
		// Scores fall into bands three wide: a score of 10 lands in the "<= 12" band and gets the
		// step (-0.13, -0.19). Above 36, the step stays at (-0.3, -0.3).
		if (St.St_ScoreInt <= 3) {
			x = -0.1f;
			y = -0.1f;
		} else if (St.St_ScoreInt <= 6) {
			x = -0.11f;
			y = -0.13f;
		} else if (St.St_ScoreInt <= 9) {
			x = -0.12f;
			y = -0.16f;
		} else if (St.St_ScoreInt <= 12) {
			x = -0.13f;
			y = -0.19f;
		} else if (St.St_ScoreInt <= 15) {
			x = -0.14f;
			y = -0.22f;
		} else if (St.St_ScoreInt <= 18) {
			x = -0.15f;
			y = -0.26f;
		} else if (St.St_ScoreInt <= 21) {
			x = -0.18f;
			y = -0.3f;
		} else if (St.St_ScoreInt <= 24) {
			x = -0.2f;
			y = -0.3f;
		} else if (St.St_ScoreInt <= 27) {
			x = -0.22f;
			y = -0.3f;
		} else if (St.St_ScoreInt <= 30) {
			x = -0.24f;
			y = -0.3f;
		} else if (St.St_ScoreInt <= 33) {
			x = -0.26f;
			y = -0.3f;
		} else if (St.St_ScoreInt <= 36) {
			x = -0.28f;
			y = -0.3f;
		} else {
			x = -0.3f;
			y = -0.3f;
		}
		// Integer Range(0, 2) returns 0 or 1, so y is negated half the time.
		if (UnityEngine.Random.Range(0, 2) <= 0)
			y = y * -1f;
	}

	public virtual void Update() {
		time_update += Time.deltaTime;
		TimeTotal += Time.deltaTime;
		if (time_update >= 0.04f) {
			time_update -= 0.04f;
			base.transform.position = base.transform.position + new Vector3(x, y, 0);
			if (TimeTotal >= DeleteYield)
				Destroy(base.gameObject);
		}
	}

	public virtual void ReverseKan() {
		y *= -1f;
	}

	public virtual void Main() {}

}
