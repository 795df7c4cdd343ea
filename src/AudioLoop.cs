/*
 * Plays the attached audio source while this component is enabled and stops it when disabled.
 */
using System;
using UnityEngine;
[Serializable]
public class AudioLoop : UnityEngine.MonoBehaviour
{
	public virtual void OnEnable()
	{
		audio.Play();
	}
	public virtual void OnDisable()
	{
		audio.Stop();
	}
}
