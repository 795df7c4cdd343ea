using System;
using UnityEngine;

[Serializable]
public class SuckCllider : MonoBehaviour {
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "suck") {
			var y = other.gameObject.transform.position.y;
			// Moves the parent, not this collider, so this object must have a parent.
			var scope = base.transform.parent.transform.position;
			scope.y = y;
			// Only y is matched; x and z of the parent stay as they were.
			base.transform.parent.transform.position = scope;
		}
	}

	public virtual void Main() {}

}
