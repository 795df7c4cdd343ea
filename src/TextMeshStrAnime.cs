/*
 * Reveals the objects in TxtObjArr one at a time, then destroys its own GameObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class TextMeshStrAnime : MonoBehaviour
{
    public float sec = 0.2f;

    public float Endsec = 2f;

    public GameObject[] TxtObjArr = new GameObject[3];

    public virtual IEnumerator Start()
    {
        // Every entry is hidden first so each appears only in its turn; with three entries and the
        // defaults the object lives 3 × 0.2 + 2 = 2.6 seconds.
        for (int ii = 0; ii <= TxtObjArr.Length - 1; ii++)
            TxtObjArr[ii].SetActiveRecursively(false);
        for (int i = 0; i <= TxtObjArr.Length - 1; i++)
        {
            TxtObjArr[i].SetActiveRecursively(true);
            yield return new WaitForSeconds(sec);
        }
        yield return new WaitForSeconds(Endsec);
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
