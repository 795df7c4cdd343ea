/*
 * When something enters its trigger, the target emits a 30-particle burst in a random colour at
 * its position, then jumps to a random point inside the min/max box at z 0.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DemoSceneTarget : MonoBehaviour
{
		public float minX = -5;
		public float maxX = 8;
		public float minY = -4;
		public float maxY = 4;
		public ParticleSystem hitEffect;

		public IEnumerator OnTriggerEnter()
		{
				hitEffect.transform.position = gameObject.transform.position;
				hitEffect.startColor = new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f));
				hitEffect.Emit(30);
				// Waiting one frame lets the burst start at the hit spot before the target moves.
				yield return null;
				this.gameObject.transform.position = new Vector3(UnityEngine.Random.Range(minX, maxX), UnityEngine.Random.Range(minY, maxY), 0);
		}

		public void Main()
		{
		}
}
