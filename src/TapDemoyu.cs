/*
 * Swaps which animation prefab stands in for the player: each state method destroys the current
 * P_clone and instantiates another prefab at the world origin, turned to the yaw chosen in Start.
 * Start must run first, since it finds the _janken object and sets the RoteY that TapStartKan,
 * TapOnKan and TapVictoryKan reuse. TapStartKan and TapOnKan also toggle objects, push St._player
 * and send messages to St.Stobj, and OnDisable removes the last clone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class TapDemoyu : MonoBehaviour
{
    private GameObject _janken;

    public Transform PlayerLook;

    private GameObject P_clone;

    public GameObject P_Idol;

    public GameObject P_Attack;

    public GameObject P_Attack2;

    public GameObject P_Victory;

    /// <summary>
    /// Yaw in degrees: 180 when PlayerLook's right vector points toward negative x, otherwise 0.
    /// </summary>
    private float RoteY;

    public virtual void Start()
    {
        _janken = GameObject.FindWithTag("_janken");
        UnityEngine.Object.Destroy(P_clone);
        if (PlayerLook.transform.right.x < 0)
        {
            RoteY = 180f;
            P_clone = (GameObject)UnityEngine.Object.Instantiate(P_Idol, Vector3.zero, transform.rotation);
            P_clone.transform.eulerAngles = new Vector3(0f, RoteY, 0f);
        }
        else
        {
            RoteY = 0f;
            P_clone = (GameObject)UnityEngine.Object.Instantiate(P_Idol, Vector3.zero, transform.rotation);
        }
    }

    public virtual void TapStartKan()
    {
        St._player.SetActiveRecursively(true);
        _janken.SetActiveRecursively(false);
        UnityEngine.Object.Destroy(P_clone);
        P_clone = (GameObject)UnityEngine.Object.Instantiate(P_Attack, Vector3.zero, transform.rotation);
        P_clone.transform.eulerAngles = new Vector3(0f, RoteY, 0f);
        St.Stobj.SendMessage("TimeStartKan", SendMessageOptions.DontRequireReceiver);
    }

    public virtual IEnumerator TapOnKan(Vector3 vec)
    {
        UnityEngine.Object.Destroy(P_clone);
        P_clone = (GameObject)UnityEngine.Object.Instantiate(P_Attack2, Vector3.zero, transform.rotation);
        P_clone.transform.eulerAngles = new Vector3(0f, RoteY, 0f);
        St.Stobj.SendMessage("paperKan", SendMessageOptions.DontRequireReceiver);
        St._player.rigidbody.useGravity = true;
        // The force scales the direction by 700, so a vec of (0.5, 1) pushes with (350, 700, 0).
        St._player.rigidbody.AddForce(vec.x * 700f, vec.y * 700f, 0f);
        // PlayerStopBoo is cleared and TimeStopKan sent only 0.3 seconds after the push.
        yield return new WaitForSeconds(0.3f);
        St.PlayerStopBoo = false;
        St.Stobj.SendMessage("TimeStopKan", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void TapVictoryKan()
    {
        UnityEngine.Object.Destroy(P_clone);
        P_clone = (GameObject)UnityEngine.Object.Instantiate(P_Victory, Vector3.zero, transform.rotation);
        P_clone.transform.eulerAngles = new Vector3(0f, RoteY, 0f);
    }

    public virtual void OnDisable()
    {
        UnityEngine.Object.Destroy(P_clone);
    }

    public virtual void Main()
    {
    }
}
