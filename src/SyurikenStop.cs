/*
 * Destroys this game object on the first frame its particle system reports stopped.
 */
using UnityEngine;

[System.Serializable] public
class SyurikenStop : MonoBehaviour {

	public ParticleSystem shuriken;

	public virtual void  Update (){
		if(shuriken.isStopped){
			Destroy(this.gameObject);
		}
	}
}
