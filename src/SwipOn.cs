/*
 * Forwards a swipe direction code unchanged to TimeManagerKan on St.Stobj.
 */
using System;
using UnityEngine;

[Serializable]
public class SwipOn : MonoBehaviour {
	public virtual void SwipOnKan(int i) {
		St.Stobj.SendMessage("TimeManagerKan", i, SendMessageOptions.DontRequireReceiver);
	}

	public virtual void Main() {}

}
