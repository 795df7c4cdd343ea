/*
 * These handlers only print re and end when called.
 */
using UnityEngine;

public class bj : MonoBehaviour {

	public void CameraMoveTurnReturn () {
		print("re");
	}
	
	public void CameraMoveTurnReturnComp () {
		print("end");
	}

}
