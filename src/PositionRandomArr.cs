/*
 * Repeatedly spawns a randomly chosen prefab from RandamObj at a random point, using Type1 points
 * while St.St_ScoreInt is 10 or less and Type2 points otherwise. After each spawn it waits
 * YieldSec, and TimeScript then starts a fresh TimeCount, so spawning repeats for as long as this
 * component runs.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class PositionRandomArr : MonoBehaviour
{
	public float YieldSec = 1.0f;

	public GameObject[] RandamObj = new GameObject[3];

	public Vector3[] Type1 = new Vector3[1];

	public Vector3[] Type2 = new Vector3[1];

	private float randX;

	private float randY;

	private float randZ;

	public virtual void  Start ()
	{
		base.StartCoroutine(TimeCount());
	}
	
	
	public virtual IEnumerator TimeCount()
	{
		if (St.St_ScoreInt <= 10)
		{
			// Integer Random.Range excludes its upper bound, so each index falls in 0 to Length-1;
			// these arrays must not be empty.
			Instantiate(RandamObj[UnityEngine.Random.Range(0, RandamObj.Length)], Type1[UnityEngine.Random.Range(0, Type1.Length)], Quaternion.identity);
		}
		else
		{
			Instantiate(RandamObj[UnityEngine.Random.Range(0, RandamObj.Length)], Type2[UnityEngine.Random.Range(0, Type2.Length)], Quaternion.identity);
		}
		
		yield return new WaitForSeconds(YieldSec);
		
		TimeScript();
	}
	
	public virtual void  TimeScript ()
	{
		base.StartCoroutine(TimeCount());
	}

	public virtual void  Main (){}
}
