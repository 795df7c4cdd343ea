// Swipe-gesture replacement: a component that watches the first touch of Input and raises onSwipeE
// when that touch ends far enough from where it began.
using UnityEngine;

public class SwipeInfo
{
	public Vector2 startPoint, endPoint;
}

public class Gesture : MonoBehaviour
{
	public delegate void SwipeHandler(SwipeInfo sw);
	public static event SwipeHandler onSwipeE;
	/// <summary>Pixels a touch must travel to count as a swipe.</summary>
	public float minSwipeLength = 50;
	Vector2 start;
	bool down;

	void Update()
	{
		if (Input.touchCount == 0) { down = false; return; }
		Touch t = Input.GetTouch(0);
		if (!down) { down = true; start = t.position; }
		if (t.phase != TouchPhase.Ended) return;
		down = false;
		if (Vector3.Distance(start, t.position) >= minSwipeLength) onSwipeE?.Invoke(new SwipeInfo { startPoint = start, endPoint = t.position });
	}
}
