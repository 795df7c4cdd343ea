/*
 * scri asks TitleMovie to run its "loading" method, if it has one.
 */
using UnityEngine;

[System.Serializable] public
class TitleAni : MonoBehaviour {
	
	public GameObject TitleMovie;

	public virtual void scri (){this.TitleMovie.SendMessage("loading", SendMessageOptions.DontRequireReceiver);
	}
}
