/*
 * Turns on Obj and its children 0.1 seconds after this component starts, not in the same frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class TextureActTrue : MonoBehaviour
{
    public GameObject Obj;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.1f);
        Obj.SetActiveRecursively(true);
    }

    public virtual void Main()
    {
    }
}
