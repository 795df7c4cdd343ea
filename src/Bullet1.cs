/*
 * Moves the bullet up 0.2 units per 0.02 seconds of elapsed time and destroys it when it hits an
 * Enemy or TopCollider trigger.
 */
using System;
using UnityEngine;
[Serializable]
public class Bullet1 : UnityEngine.MonoBehaviour
{
	private float time_update = 0.02f;
	public virtual void Update()
	{
		this.time_update += Time.deltaTime;
		// At most one 0.2 step happens per frame; subtracting 0.02 keeps the leftover time, which
		// carries into later frames.
		if (this.time_update >= 0.02f)
		{
			this.time_update -= 0.02f;
			Vector3 position = transform.position;
			position.y += 0.2f;
			transform.position = position;
		}
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		string otherTag = other.tag;
		if (otherTag != "TopCollider")
		{
			if (otherTag == "Enemy")
			{
				UnityEngine.Object.Destroy(transform.gameObject);
			}
		}
		else
		{
			UnityEngine.Object.Destroy(transform.gameObject);
		}
	}
}
