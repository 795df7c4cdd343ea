/*
 * A click saves RevieCount as 1, which stops later prompts, and hides obj.
 */
using UnityEngine;

public class revueBoo : MonoBehaviour {
	public GameObject obj;
	
	void OnClick () {
		
		PlayerPrefs.SetInt("RevieCount",1);
		obj.SetActiveRecursively(false);
	}
	
}
