/*
 * Records this object's starting pose at Start and hides the object assigned to visible, with all
 * its children. The visible_on message shows that object again and rigid_off hides it, while
 * zero_posi puts it back to the recorded pose.
 */
using UnityEngine;

public partial class rigid_zero : MonoBehaviour {

	public GameObject visible;
	private Vector3 vec;
	private Vector3 vec_r;
	
	public void Start () {
		vec = transform.position;
		vec_r = transform.eulerAngles;
		off ();
	}
	
	public void visible_on () {
		on ();
	}

	public void rigid_off () {
		off ();
	}

	public void on () {
		//リジッドのマテリアルを表示
		visible.gameObject.SetActiveRecursively(true);
	}

	public void off () {
		//リジッドのマテリアルを非表示
		visible.gameObject.SetActiveRecursively(false);
	}
	
	public void zero_posi () {
		visible.transform.position = vec;
		visible.transform.eulerAngles = vec_r;
	}
	
	/// <summary>
	/// Moves this object to where visible is now and leaves visible itself in place.
	/// </summary>
	public void visible_off () {
		transform.position = visible.transform.position;
	}
}
