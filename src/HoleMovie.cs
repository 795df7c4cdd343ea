/*
 * Shifts this object 1.5 units along X or Y, either for a numbered SwipOnKan request or for the
 * named collider entering its trigger. SwipOnKan also saves the position from before the shift,
 * and an unrecognized collider later moves its own parent back to that spot. Every trigger ends by
 * messaging Swip after 0.2 s.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class HoleMovie : MonoBehaviour
{
		public GameObject Swip;
		private Vector3 movePosi;
		private Vector3 vec;
		private GameObject TargetVec;
		private bool UpOnBoo;

		public void SwipOnKan(int i)
		{
				// Saved before any shift, even when i matches no case; until the first call it is
				// Vector3.zero.
				movePosi = gameObject.transform.position;
				if (i == 1)
				{
						Vector3 position = gameObject.transform.position;
						position.y -= 1.5f;
						this.gameObject.transform.position = position;
				}
				else if (i == 2)
				{
						Vector3 position = gameObject.transform.position;
						position.y += 1.5f;
						this.gameObject.transform.position = position;
				}
				else if (i == 3)
				{
						Vector3 position = gameObject.transform.position;
						position.x -= 1.5f;
						this.gameObject.transform.position = position;
				}
				else if (i == 4)
				{
						Vector3 position = gameObject.transform.position;
						position.x += 1.5f;
						this.gameObject.transform.position = position;
				}
		}

		public IEnumerator OnTriggerEnter(Collider other)
		{
				string colliderName = other.name;
				// Colliders 1 and 2 move down and up like SwipOnKan 1 and 2, but 3 moves right and
				// 4 left, the reverse of SwipOnKan.
				switch (colliderName)
				{
						case "_Collider1":
								Vector3 downPosition = gameObject.transform.position;
								downPosition.y -= 1.5f;
								this.gameObject.transform.position = downPosition;
								break;

						case "_Collider2":
								Vector3 upPosition = gameObject.transform.position;
								upPosition.y += 1.5f;
								this.gameObject.transform.position = upPosition;
								break;

						case "_Collider3":
								Vector3 rightPosition = gameObject.transform.position;
								rightPosition.x += 1.5f;
								this.gameObject.transform.position = rightPosition;
								break;

						case "_Collider4":
								Vector3 leftPosition = gameObject.transform.position;
								leftPosition.x -= 1.5f;
								this.gameObject.transform.position = leftPosition;
								break;

						case "_Collider5":
								break;
						default:
								// Moves the entering object's parent to the position SwipOnKan
								// saved last.
								other.gameObject.transform.parent.position = movePosi;
								St.Stobj.SendMessage("PuzzleBgmKan", SendMessageOptions.DontRequireReceiver);
								break;
				}
				// Reached for every name, including _Collider5, which moves nothing.
				yield return new WaitForSeconds(0.2f);
				Swip.SendMessage("OnUpdateKan", SendMessageOptions.DontRequireReceiver);
		}

		public void Main()
		{
		}
}
