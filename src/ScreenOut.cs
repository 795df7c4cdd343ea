/*
 * Destroys this object once it leaves the visible screen rectangle, tested every 0.04 seconds of
 * frame time. Start clones two NullObj markers at the world positions of the screen's bottom-left
 * and top-right corners. Update compares this object's x and y against those markers, and
 * OnDestroy removes both markers.
 */
using System;
using UnityEngine;

[Serializable]
public class ScreenOut : MonoBehaviour {
	public float TimeTotal;
	public GameObject NullObj;
	private GameObject ScreenStart;
	private GameObject ScreenEnd;
	private float time_update;

	public ScreenOut() {
		// Starting the accumulator at the full interval makes the first Update run the edge test
		// at once.
		time_update = 0.04f;
	}

	public virtual void Start() {
		// Edge markers share this object's parent, so they move with it rather than with this
		// object; OnDestroy removes them with this object.
		ScreenStart = (GameObject)Instantiate(NullObj, base.transform.position, base.transform.rotation);
		ScreenStart.transform.parent = base.transform.parent;
		ScreenEnd = (GameObject)Instantiate(NullObj, base.transform.position, base.transform.rotation);
		ScreenEnd.transform.parent = base.transform.parent;
		ScreenStart.transform.position = Camera.main.ScreenToWorldPoint(Vector3.zero);
		ScreenEnd.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
	}

	public virtual void Update() {
		time_update += Time.deltaTime;
		TimeTotal += Time.deltaTime;
		if (time_update >= 0.04f) {
			time_update -= 0.04f;
			// Each test uses >= or <=, so an object lying exactly on an edge's x or y counts as
			// outside and is destroyed.
			if (ScreenStart.transform.position.x >= base.transform.position.x)
				Destroy(base.gameObject);
			else if (ScreenEnd.transform.position.x <= base.transform.position.x)
				Destroy(base.gameObject);
			else if (ScreenStart.transform.position.y >= base.transform.position.y)
				Destroy(base.gameObject);
			else if (ScreenEnd.transform.position.y <= base.transform.position.y)
				Destroy(base.gameObject);
		}
	}

	public virtual void OnDestroy() {
		Destroy(ScreenStart);
		Destroy(ScreenEnd);
	}

	public virtual void Main() {}

}
