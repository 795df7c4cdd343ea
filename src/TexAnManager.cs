/*
 * Spawns one of five prefabs at this object's position and rotation, keeping only the latest copy.
 * Each TextAniNKan method destroys the copy held in clone and replaces it with a new instance of
 * its own AniObj prefab, so the methods can be called in any order.
 */
using System;
using UnityEngine;

[Serializable]
public class TexAnManager : MonoBehaviour
{
    /// <summary>
    /// Most recent spawned instance, kept so the next call can remove it; it is unset until the
    /// first call.
    /// </summary>
    private GameObject clone;

    public GameObject AniObj0;

    public GameObject AniObj1;

    public GameObject AniObj2;

    public GameObject AniObj3;

    public GameObject AniObj4;

    public virtual void TextAni0Kan()
    {
        // Unity delays destruction until after the current frame, so the old and new copies
        // briefly coexist.
        UnityEngine.Object.Destroy(clone);
        clone = (GameObject)UnityEngine.Object.Instantiate(
            AniObj0,
            transform.position,
            transform.rotation
        );
    }

    public virtual void TextAni1Kan()
    {
        UnityEngine.Object.Destroy(clone);
        clone = (GameObject)UnityEngine.Object.Instantiate(
            AniObj1,
            transform.position,
            transform.rotation
        );
    }

    public virtual void TextAni2Kan()
    {
        UnityEngine.Object.Destroy(clone);
        clone = (GameObject)UnityEngine.Object.Instantiate(
            AniObj2,
            transform.position,
            transform.rotation
        );
    }

    public virtual void TextAni3Kan()
    {
        UnityEngine.Object.Destroy(clone);
        clone = (GameObject)UnityEngine.Object.Instantiate(
            AniObj3,
            transform.position,
            transform.rotation
        );
    }

    public virtual void TextAni4Kan()
    {
        UnityEngine.Object.Destroy(clone);
        clone = (GameObject)UnityEngine.Object.Instantiate(
            AniObj4,
            transform.position,
            transform.rotation
        );
    }

    public virtual void Main()
    {
    }
}
