/*
 * Plays a stage's background music on the AudioSource cached in main, and fires sound effects
 * through the component's audio source with PlayOneShot so they overlap the music instead of
 * replacing it. main is assigned only in Main(), so Main must run before Start or the stop, pause
 * and play methods use it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;

[System.Serializable]

public class BGM : MonoBehaviour {
	private AudioSource main;

        public AudioClip main_stage01_intro;
        public AudioClip main_stage01_loop;
    public AudioClip EnterBgm;
	public AudioClip paper;
	public AudioClip paper2;
        public AudioClip missOn;
        public AudioClip succesOn;
        public AudioClip ItemOn;
        public AudioClip player_Attack;
        public AudioClip player_jump;
        public AudioClip player_dead;
        public AudioClip EnemyAttack;

public void paperKan(){
		audio.PlayOneShot(paper);
}
public void paperKan2(){
		audio.PlayOneShot(paper2);
}

	/// <summary>
	/// With no intro clip, the loop clip plays on repeat at once; otherwise the intro plays once
	/// without looping.
	/// </summary>
	public void Start () {
		if(main_stage01_intro==null){
			main.clip = main_stage01_loop;
			main.loop = true;
			main.Play();
			enabled = false;
		}else{
				// play intro version once.
				main.clip = main_stage01_intro;
				main.Play();
		}
	}
public void BGM_enabled1(bool boo){
	enabled = boo;
}
public void OneShotBgm(AudioClip bgm){
	audio.PlayOneShot(bgm);
}
/// <summary>
/// Runs only when started as a coroutine, and delays the sound by 0.1 seconds.
/// </summary>
public IEnumerator EnterBgmKan () {
	yield return new WaitForSeconds(0.1f);
	audio.PlayOneShot(EnterBgm);
}
public void missOnKan(){
                audio.PlayOneShot(missOn);
}
public void succesOnKan(){
                audio.PlayOneShot(succesOn);
}
public void ItemOnKan(){
                audio.PlayOneShot(ItemOn);
}
public void BgmStopKan(){
                main.Stop();
}
/// <summary>
/// Pauses main, so bgm_off1 resumes from the same point rather than restarting.
/// </summary>
public void bgm_on1(){
	main.Pause();
}
public void bgm_off1(){
	main.Play();
}
public void player_AttackBGM(){
                audio.PlayOneShot(player_Attack);
}
public void player_jumpBGM(){
                audio.PlayOneShot(player_jump);
}
public void Pdead_bgm(){
                audio.PlayOneShot(player_dead);
}
public void EnemyAttackKan(){
                audio.PlayOneShot(EnemyAttack);
}

public void Main(){
        main = GetComponent("AudioSource") as AudioSource;
}
}
