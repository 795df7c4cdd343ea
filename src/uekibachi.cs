/*
 * Flower pot that hides obj until something hits it. The collision plays its animation, turns off
 * its collider so it reacts only once, and destroys whatever hit it. One second later it shows obj
 * and asks St.Stobj to play FlowerBgm.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class uekibachi : MonoBehaviour {

	public GameObject obj;
	
	public AudioClip FlowerBgm;
	
	private bool KindInBoo;
	
	public virtual void OnEnable () {
		// KindInBoo stays true after a hit, so when the pot is enabled again the flower is not
		// hidden a second time.
		if(KindInBoo==false)	obj.SetActiveRecursively(false);
    }    

	public virtual IEnumerator OnCollisionEnter(Collision collision) {
		animation.Play();
		this.collider.enabled=false;
		KindInBoo =true;
		Destroy(collision.gameObject);
		yield return new WaitForSeconds(1.0f);
		obj.SetActiveRecursively(true);
			St.Stobj.SendMessage("OneShotBgm",FlowerBgm,SendMessageOptions.DontRequireReceiver);
		
	}

}
