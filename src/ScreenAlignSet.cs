/*
 * Snaps this object once, at start, to a screen edge or centre line in world space. It converts
 * the main camera's bottom-left corner, top-right corner and centre to world points and overwrites
 * a single coordinate. Only the first set flag applies, in the order left, right, top, bottom,
 * CenterWidth, CenterHeight, and the other axes keep their scene values.
 */
using System;
using UnityEngine;

[Serializable]
public class ScreenAlignSet : MonoBehaviour {
	private Vector3 VecStart;
	private Vector3 VecEnd;
	private Vector3 VecCenter;
	public bool left_align;
	public bool right_align;
	public bool top_align;
	public bool bottom_align;
	public bool CenterWidth;
	public bool CenterHeight;

	public virtual void Start() {
		VecStart = Camera.main.ScreenToWorldPoint(Vector3.zero);
		VecEnd = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
		// Screen.width / 2 is integer division, so an odd width such as 1081 gives pixel column
		// 540.
		VecCenter = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height / 2, 0));
		if (left_align) {
			var position = base.transform.position;
			position.x = VecStart.x;
			base.transform.position = position;
		} else if (right_align) {
			var position = base.transform.position;
			position.x = VecEnd.x;
			base.transform.position = position;
		} else if (top_align) {
			var position = base.transform.position;
			position.y = VecEnd.y;
			base.transform.position = position;
		} else if (bottom_align) {
			var position = base.transform.position;
			position.y = VecStart.y;
			base.transform.position = position;
		} else if (CenterWidth) {
			var position = base.transform.position;
			position.x = VecCenter.x;
			base.transform.position = position;
		} else if (CenterHeight) {
			var position = base.transform.position;
			position.y = VecCenter.y;
			base.transform.position = position;
		}
	}

	public virtual void Main() {}

}
