using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class EnemyGet : MonoBehaviour
{
		public float MoveX = 0.2f;
		public float jumpSpeed = 0.6f;
		public float jump_gravity;
		private float defaultZ;
		private Vector3 velocity;
		private Vector3 movement = Vector3.zero;
		private float time_update = 0.02f;

		public IEnumerator Start()
		{
				velocity.y = jumpSpeed;
				velocity.x = UnityEngine.Random.Range(-0.3f, 0.3f);
				yield return new WaitForSeconds(1.0f);
		}

		public void Update()
		{
				time_update += Time.deltaTime;
				if (time_update >= 0.02f)
				{
						// Subtracting rather than zeroing keeps the leftover time for the next
						// frame.
						time_update -= 0.02f;
						// A step covers 0.02 s, or the whole frame when frames are longer.
						float stepTime = Mathf.Max(Time.deltaTime, 0.02f);
						Vector3 position = gameObject.transform.position;
						// Nothing here sets defaultZ, so the pickup stays on z = 0.
						position.z = this.defaultZ;
						this.gameObject.transform.position = position;
						Vector3 step = Vector3.zero;
						// The step uses velocity from before this step's gravity change.
						step.x += velocity.x;
						step.y += velocity.y;
						// Gravity scales with jump_gravity. With gravity -9.81, a 0.02 s step and
						// jump_gravity 1, velocity.y drops about 0.196 per step, so 0.6 turns
						// downward after four steps.
						velocity.y += Physics.gravity.y * stepTime * jump_gravity;
						step *= stepTime;
						this.gameObject.transform.position = gameObject.transform.position + step;
				}
		}

		public void OnTriggerEnter(Collider other)
		{
				// Side walls only stop horizontal drift; the bottom edge removes the pickup.
				if (other.gameObject.name == "Left" || other.gameObject.name == "Right")
				{
						MoveXStopKan();
				}
				else if (other.gameObject.name == "Under")
				{
						UnityEngine.Object.Destroy(this.gameObject);
				}
		}

		public void MoveXKan(float x)
		{
				velocity.x = x;
		}

		public void MoveXStopKan()
		{
				velocity.x = 0;
		}

		public void Main()
		{
		}
}
