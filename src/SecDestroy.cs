/*
 * Destroys its own GameObject once, Sec seconds after Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SecDestroy : MonoBehaviour
{
	public float Sec
		= 3;

	public void Start (){
		StartCoroutine (TimeCount ());
	}

	public IEnumerator TimeCount (){
		yield return new WaitForSeconds (Sec);
		Destroy(gameObject);
	}
}
