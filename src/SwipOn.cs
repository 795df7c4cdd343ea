using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SwipOn : MonoBehaviour {
	public SwipOn() {
	}

	/// <summary>
	/// Passes the swipe direction code (1 to 4) on unchanged.
	/// </summary>
	public virtual void SwipOnKan(int i) {
		St.Stobj.SendMessage("TimeManagerKan", i, SendMessageOptions.DontRequireReceiver);
	}

	public virtual void Main() {}

}
