/*
 * Fades a UIWidget in. It starts at alpha flom, which is never assigned here and so stays 0. After
 * delay seconds, it raises alpha by speed every 0.02 seconds until alpha reaches the alpha field,
 * then stops. With the defaults, it goes from 0 to 1 in 100 steps, about 2 seconds after the
 * delay.
 */
using System;
using UnityEngine;

[Serializable]
public class Neo_NguiAlpha1 : MonoBehaviour
{
    private float flom;

    public float speed;

    public float delay;

    public float alpha;

    private float alp;

    private float time_update2;

    private bool scriptBoo;

    private UIWidget w;

    private Color c;

    private float time_update;

    public Neo_NguiAlpha1()
    {
        speed = 0.01f;
        delay = 2f;
        alpha = 1f;
        time_update = 0.02f;
    }

    public virtual void OnEnable()
    {
        scriptBoo = false;
        time_update2 = 0;
        time_update = 0;
        // Unlike Start, this only resets alp; the widget keeps its current color until the next
        // fade step writes it.
        alp = flom;
    }

    public virtual void Start()
    {
        w = (UIWidget)GetComponent(typeof(UIWidget));
        c = w.color;
        alp = flom;
        c.a = alp;
        w.color = c;
    }

    public virtual void Update()
    {
        if (!scriptBoo)
        {
            time_update2 += Time.deltaTime;
            if (time_update2 >= delay)
            {
                time_update += Time.deltaTime;
                if (time_update >= 0.02f)
                {
                    time_update -= 0.02f;
                }
                else
                {
                    return;
                }

                alp += speed;
                c.a = alp;
                w.color = c;
                // alp can pass the target alpha by less than one step before the fade stops.
                if (alp >= alpha)
                {
                    scriptBoo = true;
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
