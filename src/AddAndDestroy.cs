/*
 * Logs Obj and spawns one copy of it at this object's position and rotation on start, while Update
 * adds each frame's elapsed time to time_update.
 */
using System;
using UnityEngine;
[Serializable]
public class AddAndDestroy : UnityEngine.MonoBehaviour
{
    public float DestroyTime = 1f;
    public GameObject Obj;

    private float time_update;

    public virtual void Start()
    {
        print(Obj);
        Instantiate(Obj, transform.position, transform.rotation);
    }
    public virtual void Update()
    {
        time_update += Time.deltaTime;
    }
}
