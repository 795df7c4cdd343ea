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
		// Screen corners are converted at z = 0, so the world edges depend on the main camera's
		// setup when Start runs.
		VecStart = Camera.main.ScreenToWorldPoint(Vector3.zero);
		VecEnd = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
		// Integer division: an odd width of 1081 gives 540, half a pixel left of true centre.
		VecCenter = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height / 2, 0));
		// Only the first enabled flag applies, in the order left, right, top, bottom, centre
		// width, centre height; the others are ignored.
		if (left_align) {
			// Only one axis is overwritten, so the other coordinate and z keep their scene values.
			var x = VecStart.x;
			var scope = base.transform.position;
			scope.x = x;
			base.transform.position = scope;
		} else if (right_align) {
			var x = VecEnd.x;
			var scope2 = base.transform.position;
			scope2.x = x;
			base.transform.position = scope2;
		} else if (top_align) {
			var y = VecEnd.y;
			var scope3 = base.transform.position;
			scope3.y = y;
			base.transform.position = scope3;
		} else if (bottom_align) {
			var y = VecStart.y;
			var scope4 = base.transform.position;
			scope4.y = y;
			base.transform.position = scope4;
		} else if (CenterWidth) {
			var x = VecCenter.x;
			var scope5 = base.transform.position;
			scope5.x = x;
			base.transform.position = scope5;
		} else if (CenterHeight) {
			var y = VecCenter.y;
			var scope6 = base.transform.position;
			scope6.y = y;
			base.transform.position = scope6;
		}
	}

	public virtual void Main() {}

}
