/*
 * Scrolls its object vertically by sokudo local units every 0.04 seconds. Once its local y reaches
 * goal_pozi or below, it snaps back to the start height, which gives an endless loop.
 */
using System;
using UnityEngine;

[Serializable]
public class Mugen_scroll_Top : MonoBehaviour
{
    public float goal_pozi;

    public float sokudo;

    private Vector3 StartPosi;

    private float time_update;

    public Mugen_scroll_Top()
    {
        goal_pozi = -1f;
        sokudo = -0.1f;
        // Starting at the interval makes the first Update move the object at once.
        time_update = 0.04f;
    }

    public virtual void Start()
    {
        StartPosi = transform.position;
    }

    public virtual void Update()
    {
        time_update += Time.deltaTime;
        if (time_update >= 0.04f)
        {
            time_update -= 0.04f;
        }
        else
        {
            return;
        }

        Vector3 localPosition = transform.localPosition;
        localPosition.y = transform.localPosition.y + sokudo;
        transform.localPosition = localPosition;
        // The test assumes downward motion: with a positive sokudo and a start above goal_pozi,
        // the reset never happens.
        if (transform.localPosition.y <= goal_pozi)
        {
            localPosition = transform.localPosition;
            localPosition.y = StartPosi.y;
            transform.localPosition = localPosition;
        }
    }

    public virtual void Main()
    {
    }
}
