/*
 * When a collider tagged Player enters this trigger, sends SuccessKan to St.Stobj and then
 * destroys this object, so it can fire only once.
 */
using UnityEngine;

[System.Serializable]
public class EnemyHit : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            St.Stobj.SendMessage("SuccessKan", SendMessageOptions.DontRequireReceiver);
            Destroy(this.gameObject);
        }
    }
}
