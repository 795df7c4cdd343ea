/*
 * Swaps the renderer's material main texture for Texture01 once, when the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class M_TextureChange : MonoBehaviour
{
    public Texture Texture01;

    public virtual void Start()
    {
        this.renderer.material.mainTexture = Texture01;
    }

    public virtual void Main()
    {
    }
}
