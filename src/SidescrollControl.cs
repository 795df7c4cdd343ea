using UnityEngine;

/// <summary>
/// Side-scroll player control. BicGun reads the player's facing from it.
/// </summary>
public class SidescrollControl : MonoBehaviour {

	// 3 while the player faces right (+x), 1 while it faces left: the codes PaintPlayer and
	// BoundBall keep in r_boo.
	public int PlayerDir () {
		if(transform.right.x >= 0)
			return 3;
		return 1;
	}
}
