/*
 * Counts delet calls, and on every second call spawns kusariPa at kusariPosi and plays ani; four
 * seconds later it sends Ontrue to both maruta objects.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
	public class tekkyuuC : MonoBehaviour {

		public GameObject kusariPosi;
		public GameObject kusariPa;
		public GameObject maruta1;
 		public GameObject maruta2;
 		
 		public Animation ani;
 	
 	private int delCount;
 	
		public virtual IEnumerator delet() {
			delCount++;
			if(delCount>=2)
			{			
			// Resetting the counter makes calls pair up: calls 1 and 2 trigger the effect, call 3
			// starts a new count, and call 4 triggers it again.
			delCount = 0;
			Instantiate( kusariPa, kusariPosi.transform.position, kusariPosi.transform.rotation );
			ani.animation.Play();
			yield return new WaitForSeconds(4.0f);
			maruta1.SendMessage("Ontrue",SendMessageOptions.DontRequireReceiver);
			maruta2.SendMessage("Ontrue",SendMessageOptions.DontRequireReceiver);
	
			}
			
		}
	
	
	
}
