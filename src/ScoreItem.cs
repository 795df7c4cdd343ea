/*
 * When a Player-tagged collider enters, spawns a floating "+5" text from TextAnime, adds 5 to
 * St.St_ScoreInt, sends the new score text to St.Stobj, and then destroys this item.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreItem : MonoBehaviour {
	public GameObject Eff;
	public GameObject TextAnime;
	private GameObject clone;

	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			clone = (GameObject)Instantiate(TextAnime, base.transform.position, base.transform.rotation);
			St.St_ScoreInt += 5;
			clone.SendMessage("TextChangeKan", "+5", SendMessageOptions.DontRequireReceiver);
			// St.Languag picks the unit suffix, so a score of 15 becomes "15点" when it is set and
			// "15pt" when it is not.
			if (St.Languag)
				St.Ltext = St.St_ScoreInt + "点";
			else
				St.Ltext = St.St_ScoreInt + "pt";
			St.Stobj.SendMessage("ScoreKan", St.Ltext, SendMessageOptions.DontRequireReceiver);
			St.Stobj.SendMessage("succesOnKan", SendMessageOptions.DontRequireReceiver);
			Destroy(base.gameObject);
		}
	}

	public virtual void Main() {}

}
