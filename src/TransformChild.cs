/*
 * Reparents objects entering this trigger under this transform. For an Enemy, the hit object's
 * parent is moved, after that parent's collider is turned off. For an object tagged "rigidbody",
 * the object itself is moved.
 */
using UnityEngine;

[System.Serializable] public
class TransformChild : MonoBehaviour {

	public virtual void  OnTriggerEnter ( Collider other ){
		if(other.gameObject.tag =="Enemy"){
			other.gameObject.transform.parent.transform.collider.enabled =false;
			
			other.gameObject.transform.parent.parent = this.transform;
			
		}else if(other.gameObject.tag =="rigidbody")
			other.gameObject.transform.parent = this.transform;
   }
    
    
}
