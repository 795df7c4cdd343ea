/*
 * Start disables the script, so Update moves the object only after a trigger tagged AddForce
 * re-enables it; from then on, each frame adds MoveX and MoveY to the position and RotationZ to
 * the rotation's z.
 */
using System;
using UnityEngine;
[Serializable]
public class AddForce_Hime : UnityEngine.MonoBehaviour
{
	public float MoveX;
	public float MoveY;
	public float RotationZ;

	public AddForce_Hime()
	{
		MoveX = 0.2f;
		MoveY = 0.2f;
		RotationZ = 0.2f;
	}
	public virtual void Start()
	{
		enabled = false;
	}
	public virtual void Update()
	{
		Vector3 position = transform.position;
		position.x += MoveX;
		transform.position = position;
		position = transform.position;
		position.y += MoveY;
		transform.position = position;
		Quaternion rotation = transform.rotation;
		rotation.z += RotationZ;
		transform.rotation = rotation;
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "AddForce")
		{
			this.enabled = true;
			this.collider.enabled = false;
			// When this object is at or left of the trigger's x, MoveX becomes -0.2 so the object
			// flies away from the trigger, and its spin reverses.
			if (transform.position.x - other.transform.position.x <= 0)
			{
				MoveX *= -1;
				RotationZ *= -1;
			}
			if (transform.transform.gameObject.tag == "Enemy")
			{
				SendMessage("OnDeadKan", options: UnityEngine.SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
