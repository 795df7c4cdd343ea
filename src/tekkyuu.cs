/*
 * Wrecking-ball visual. delet asks St.Stobj to spawn dust at its position and hides render, turn
 * shows render again two seconds after it starts, and rakka asks the camera to wiggle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
	public class tekkyuu : MonoBehaviour {

		public GameObject render;
	
	public virtual void rakka() {
		St._kamera.SendMessage("wigglee",SendMessageOptions.DontRequireReceiver);
	}
		
		public virtual IEnumerator turn(){
			yield return new WaitForSeconds(2.0f);
			render.gameObject.SetActiveRecursively(true);
		}
	
		public virtual void delet(){
			St.Stobj.SendMessage("CloudDustKan2",this.transform.position,SendMessageOptions.DontRequireReceiver);
			render.gameObject.SetActiveRecursively(false);
		}
		
		
}
