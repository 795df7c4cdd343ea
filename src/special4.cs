/*
 * When an object tagged Player enters the trigger, turns on both enemy objects and all their
 * children.
 */
using UnityEngine;

public partial class special4 : MonoBehaviour {
	//発動させるデフォルト
	public GameObject enemy1;
	public GameObject enemy2;
	public void OnTriggerEnter(Collider other){
		switch(other.tag){
			case("Player"):
				//物体をアクティブ状態にする
				enemy1.SetActiveRecursively(true);
				enemy2.SetActiveRecursively(true);
			break;
		}
	}
}
