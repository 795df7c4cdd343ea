/*
 * Sends SuccessKan to St.Stobj whenever a Player-tagged collider enters this trigger, without
 * destroying itself.
 */
using UnityEngine;

[System.Serializable]
public class GoalFlag : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
            St.Stobj.SendMessage("SuccessKan", SendMessageOptions.DontRequireReceiver);//成功シーンメソッド送信
             
    }
}
