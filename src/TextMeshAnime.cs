/*
 * Waits delay seconds, then fades TextMesh w and the second TextMesh w2 together in fixed
 * 0.02-second ticks, and destroys the object once alpha reaches zero. The object also moves up by
 * YPosi every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class TextMeshAnime : MonoBehaviour
{
    private float flom = 1f;

    public float speed = 0.01f;

    public float delay = 2f;

    public float YPosi;

    private float alp;

    private float time_update2;

    public TextMesh w;

    public TextMesh w2;

    private Color c;

    /// <summary>
    /// Starting at the tick length makes the first fade step happen on the first frame after the
    /// delay.
    /// </summary>
    private float time_update = 0.02f;

    public virtual void Start()
    {
        c = w.color;
        alp = flom;
    }

    public virtual void Update()
    {
        time_update2 += Time.deltaTime;
        if (time_update2 >= delay)
        {
            time_update += Time.deltaTime;
            // Example: speed 0.01 from alpha 1 takes 100 ticks, about two seconds of fading.
            if (time_update >= 0.02f)
            {
                time_update -= 0.02f;
                alp -= speed;
                c.a = alp;
                w.color = c;
                Color shadowColor = w2.color;
                shadowColor.a = c.a;
                w2.color = shadowColor;
                if (alp <= 0) { UnityEngine.Object.Destroy(gameObject); }
            }
        }

        // YPosi is not scaled by deltaTime, so the rise per second depends on frame rate.
        Vector3 position = transform.position;
        position.y = transform.position.y + YPosi;
        transform.position = position;
    }

    public virtual void Main()
    {
    }
}
