/*
 * On entering a trigger tagged "suck", moves this object's parent to that object's y and leaves
 * its x and z unchanged. A parent transform is required.
 */
using System;
using UnityEngine;

[Serializable]
public class SuckCllider : MonoBehaviour {
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "suck") {
			var position = base.transform.parent.transform.position;
			position.y = other.gameObject.transform.position.y;
			base.transform.parent.transform.position = position;
		}
	}

	public virtual void Main() {}

}
