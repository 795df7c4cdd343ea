/*
 * While enabled, counts in 0.1 second steps. Once past the PlayerPrefs limit, it messages SendObj
 * with its name and deactivates itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StopWatch : MonoBehaviour
{
	public int sec;
	
	public GameObject SendObj;
	private float SecCount;
	
	public void Start (){
		sec = (int)PlayerPrefs.GetFloat("ability"+gameObject.name);
	}

	public void OnEnable (){
		StartCoroutine (TimeCount ());
	}

	public void TimeResetKan(){
		SecCount=0;
	}

	public IEnumerator TimeCount (){
		yield return new WaitForSeconds (0.1f);
		
		// The comparison is strict: a sec of 2 needs about 21 steps.
		if(SecCount > sec){
			SendObj.SendMessage("TimeStopKan",gameObject.name,SendMessageOptions.DontRequireReceiver);
			gameObject.SetActiveRecursively(false);
		}else{
			TimeScript();	
		}
	}
	
	public void TimeScript(){
		SecCount +=0.1f;
		StartCoroutine (TimeCount ());
	}
}
