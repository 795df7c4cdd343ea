/*
 * Plays this object's default animation when something tagged enemy_damage or damage enters, first
 * disabling its collider so no further trigger events fire.
 */
using UnityEngine;

public partial class stage3_3 : MonoBehaviour {
	public void  OnTriggerEnter(Collider other){
		switch (other.tag) {
		//エンミと接触した場合（タグ指定はやり方が違う）（ダメージと接触したときの処理
		case ("enemy_damage" ):
		case("damage"):
			collider.enabled = false;
			//play:：アニメ１番目を再生
			animation.Play();
			break;
		}
	}	
}
