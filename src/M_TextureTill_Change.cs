/*
 * Sets the renderer's material main texture to Texture01 and its tiling scale to Tiling once, when
 * the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class M_TextureTill_Change : MonoBehaviour
{
    public Texture Texture01;

    public Vector2 Tiling;

    public virtual void Start()
    {
        this.renderer.material.mainTexture = Texture01;
        this.renderer.material.mainTextureScale = Tiling;
    }

    public virtual void Main()
    {
    }
}
