/*
 * Handles two kinds of trigger contact. When the player touches it, it adds one to St.St_ScoreInt
 * and sends the score × 100 as text to St.Stobj. It also spawns WoodNeo here and kiri at the
 * player, tells the player to attack and destroys the parent object. Touching objects named "Up"
 * or "Down" sends ReverseKan to the parent instead.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerHit : MonoBehaviour
{
    public GameObject WoodNeo;

    public GameObject kiri;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            St.St_ScoreInt += 1;
            if (St.Languag)
            {
                // For example, a score of 7 shows as "700点" when St.Languag is true and "700pt"
                // otherwise.
                St.Ltext = St.St_ScoreInt * 100 + "点";
            }
            else
            {
                St.Ltext = St.St_ScoreInt * 100 + "pt";
            }

            St.Stobj.SendMessage("ScoreKan", St.Ltext, SendMessageOptions.DontRequireReceiver);
            UnityEngine.Object.Instantiate(WoodNeo, transform.position, transform.rotation);
            UnityEngine.Object.Instantiate(kiri, St._player.transform.position, transform.rotation);
            St._player.SendMessage("PAttackKan", SendMessageOptions.DontRequireReceiver);
            // Destroy takes effect at the end of the frame, so the succesOnKan message after it
            // still goes out.
            UnityEngine.Object.Destroy(gameObject.transform.parent.gameObject);
            St.Stobj.SendMessage("succesOnKan", SendMessageOptions.DontRequireReceiver);
        }

        if (other.gameObject.name == "Up" || other.gameObject.name == "Down")
        {
            gameObject.transform.parent.gameObject.SendMessage("ReverseKan", SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void Main()
    {
    }
}
