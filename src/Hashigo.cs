/*
 * Switches the colliders of SuckCllider, PlayerHitCollider and this object on or off in response
 * to messages sent to this GameObject. DefultMoveKan arrives from GroundDefultMove, and the
 * Start/End and Off/On pairs switch the same colliders back and forth.
 */
using UnityEngine;

[System.Serializable]
public class Hashigo : MonoBehaviour
{    
    public GameObject SuckCllider;
    public GameObject PlayerHitCollider;


	// Use this for initialization
	void Start () {
	}

    void OnStartKan()
    {
        SuckCllider.collider.enabled = false;
        PlayerHitCollider.collider.enabled = false;
    }

    void OnEndKan()
    {
        SuckCllider.collider.enabled = true;
        PlayerHitCollider.collider.enabled = true;
    }
    /// <summary>
    /// Unlike OnStartKan, this also turns off this object's own collider.
    /// </summary>
    void OffColliderKan()
    {
        SuckCllider.collider.enabled = false;
        PlayerHitCollider.collider.enabled = false;
        gameObject.collider.enabled = false;
    }
    /// <summary>
    /// SuckCllider stays disabled here; only OnEndKan turns it back on.
    /// </summary>
    void OnColliderKan()
    {
         
        PlayerHitCollider.collider.enabled = true;
        gameObject.collider.enabled = true;
    }

    void DefultMoveKan()
    {
        SuckCllider.collider.enabled = false;
        PlayerHitCollider.collider.enabled = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            
        }
    }
}
