/*
 * At start the block gets a random scale and a push along x and y; once its rigidbody sleeps or
 * about five seconds pass, the rigidbody and this script are destroyed.
 */
using System;
using UnityEngine;
[Serializable]
public class BlockRigid : UnityEngine.MonoBehaviour
{
	private float time_update = 0.02f;
	public virtual void Start()
	{
		// Integer Range excludes its max, so scale is 8, 9 or 10.
		int scale = UnityEngine.Random.Range(8, 11);
		this.transform.localScale = new Vector3(scale, scale, 1f);
		this.gameObject.rigidbody.AddForce(UnityEngine.Random.Range(150, 500), UnityEngine.Random.Range(50, 301), 0f);
	}
	public virtual void Update()
	{
		if (this.gameObject.rigidbody.IsSleeping())
		{
			UnityEngine.Object.Destroy(this.rigidbody);
			UnityEngine.Object.Destroy(this);
		}
		this.time_update += Time.deltaTime;
		if (this.time_update >= 5f)
		{
			UnityEngine.Object.Destroy(this.rigidbody);
			UnityEngine.Object.Destroy(this);
		}
	}
}
