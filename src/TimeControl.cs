/*
 * Sets Unity's global Time.timeScale to TimeC every frame, overriding other writes.
 */
using System;
using UnityEngine;

[Serializable]
public class TimeControl : MonoBehaviour
{
    public float TimeC = 1f;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Time.timeScale = TimeC;
    }

    public virtual void Main()
    {
    }
}
