/*
 * Plays a sprite-sheet animation like a looping one, but it freezes on the frame named by
 * EndPoint. Start picks a frame from global time, and Update advances from TimeTotal until that
 * frame is reached. Re-enabling clears the freeze and restarts from frame zero.
 */
using System;
using UnityEngine;

[Serializable]
public class TextureAnime_OneStop : MonoBehaviour
{
    public int uvAnimationTileX = 24;

    public int uvAnimationTileY = 1;

    public float framesPerSecond = 10f;

    public Vector2 EndPoint;

    /// <summary>
    /// Set once the EndPoint frame has been shown. Only a later OnEnable clears it.
    /// </summary>
    private bool UpStopBoo;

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
        Vector2 offset = new Vector2(uIndex * size.x, 1f - size.y - vIndex * size.y);
        renderer.material.SetTextureOffset("_MainTex", offset);
        renderer.material.SetTextureScale("_MainTex", size);
    }

    public virtual void Update()
    {
        if (!UpStopBoo)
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
            // EndPoint is 1-based in both column and row. Example: EndPoint (5,1) in a 24x1 sheet
            // stops on index 4. The check matches only that exact frame, so the loop continues
            // until a frame lands on it.
            if (uIndex == EndPoint.x - 1 && vIndex == EndPoint.y - 1) { UpStopBoo = true; }
        }
    }

    public virtual void OnEnable()
    {
        // Skipped on the first enable, which happens before Start. Later enables replay the
        // animation from the beginning.
        if (OnEnabTrue)
        {
            UpStopBoo = false;
            TimeTotal = 0;
        }
        else
        {
            OnEnabTrue = true;
        }
    }

    public virtual void OnDisable()
    {
        TimeTotal = 0;
    }

    public virtual void Main()
    {
    }
}
