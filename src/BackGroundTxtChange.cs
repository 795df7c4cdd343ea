/*
 * Swaps the renderer's main texture in two steps: BackGroundTxtChangeKan stores the index and
 * plays Anime, and AnimeOnKan later applies TextArr at that stored index.
 */
using System;
using UnityEngine;
[Serializable]
public class BackGroundTxtChange : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animation Anime;
	public Texture[] TextArr;
	private int TextNo;
	public BackGroundTxtChange()
	{
		this.TextArr = new Texture[5];
	}
	public virtual void Start()
	{
	}
	public virtual void BackGroundTxtChangeKan(int i)
	{
		this.TextNo = i;
		this.Anime.Play();
	}
	public virtual void AnimeOnKan()
	{
		this.renderer.material.mainTexture = this.TextArr[this.TextNo];
	}
}
