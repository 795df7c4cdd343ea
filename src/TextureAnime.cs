/*
 * Plays a looping sprite-sheet animation by shifting the main texture's offset across a grid of
 * uvAnimationTileX by uvAnimationTileY frames at framesPerSecond. Start picks a frame from global
 * time. Update advances from the local TimeTotal while St.MoveStopBoo is false. Disabling or
 * re-enabling the component restarts it at frame zero.
 */
using System;
using UnityEngine;

[Serializable]
public class TextureAnime : MonoBehaviour
{
    public int uvAnimationTileX = 24;

    public int uvAnimationTileY = 1;

    public float framesPerSecond = 10f;

    private bool OnEnabTrue;

    private int index;

    private float TimeTotal;

    public virtual void Start()
    {
        index = (int)(Time.time * framesPerSecond);
        index %= uvAnimationTileX * uvAnimationTileY;
        Vector2 size = new Vector2(1f / uvAnimationTileX, 1f / uvAnimationTileY);
        int uIndex = index % uvAnimationTileX;
        int vIndex = index / uvAnimationTileX;
        // Rows count from the top, so row 0 sits at V offset 1 - size.y. Example: in a 24x1 sheet,
        // index 5 gives size (1/24, 1) and offset (5/24, 0).
        Vector2 offset = new Vector2(uIndex * size.x, 1f - size.y - vIndex * size.y);
        renderer.material.SetTextureOffset("_MainTex", offset);
        renderer.material.SetTextureScale("_MainTex", size);
    }

    public virtual void Update()
    {
        if (!St.MoveStopBoo)
        {
            TimeTotal += Time.deltaTime;
            index = (int)(TimeTotal * framesPerSecond);
            index %= uvAnimationTileX * uvAnimationTileY;
            Vector2 size = new Vector2(1f / uvAnimationTileX, 1f / uvAnimationTileY);
            int uIndex = index % uvAnimationTileX;
            int vIndex = index / uvAnimationTileX;
            Vector2 offset = new Vector2(uIndex * size.x, 1f - size.y - vIndex * size.y);
            renderer.material.SetTextureOffset("_MainTex", offset);
            renderer.material.SetTextureScale("_MainTex", size);
        }
    }

    public virtual void OnEnable()
    {
        // The first OnEnable only records that it ran. Later enables reset the clock so the
        // animation restarts.
        if (OnEnabTrue) { TimeTotal = 0; } else { OnEnabTrue = true; }
    }

    public virtual void OnDisable()
    {
        TimeTotal = 0;
    }

    public virtual void Main()
    {
    }
}
