/*
 * Turns a swipe into a direction code sent to hole's SwipOnKan: 4 when x decreased, 3 when x
 * increased, 2 when y decreased and 1 when y increased.
 */
using System;
using UnityEngine;

[Serializable]
public class SenroSwip : MonoBehaviour {
	public GameObject hole;

	public virtual void OnUpdateKan() {
		enabled = true;
	}

	public virtual void OffUpdateKan() {
		enabled = false;
	}

	/// <summary>
	/// OnSwipe is subscribed only while the component is enabled. OnUpdateKan and OffUpdateKan
	/// toggle it, and each handled swipe disables it, so one swipe counts per enable.
	/// </summary>
	public virtual void OnEnable() {
		Gesture.onSwipeE += new Gesture.SwipeHandler(OnSwipe);
	}

	public virtual void OnDisable() {
		Gesture.onSwipeE -= new Gesture.SwipeHandler(OnSwipe);
	}

	public virtual void OnSwipe(SwipeInfo sw) {
		// Ties go to the horizontal axis, so a move of (5, 5) counts as horizontal.
		if (Mathf.Abs(sw.startPoint.x - sw.endPoint.x) >= Mathf.Abs(sw.startPoint.y - sw.endPoint.y)) {
			if (sw.startPoint.x > sw.endPoint.x)
				hole.SendMessage("SwipOnKan", 4);
			else
				hole.SendMessage("SwipOnKan", 3);
		} else if (sw.startPoint.y > sw.endPoint.y)
			hole.SendMessage("SwipOnKan", 2);
		else
			hole.SendMessage("SwipOnKan", 1);
		enabled = false;
	}

	public virtual void Main() {}

}
