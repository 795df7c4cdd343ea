/*
 * Counts a label down once every loopint seconds from TimeLimit; when count reaches it, GameEndKan
 * is sent once and StopBoo ends the loop.
 */
using UnityEngine;
using System.Collections;
public class timeSlot : MonoBehaviour {
	private bool TimeStopBoo;
	private float TimeLimit =70;
	public UILabel TimeGui;
	private bool StopBoo;
	public int loopint =1;
	public int count;

	public IEnumerator LoopwatchKan(){
		// The flag is checked before waiting, so a stop ends the chain without another tick.
		if(!StopBoo){
		yield return new WaitForSeconds (loopint);
		yieldKan ();
		}
		
	}
	public void yieldKan () {
		count++;
		TimeGui.text =("Time : "+(TimeLimit-count));
		if (count == TimeLimit && !TimeStopBoo) {
			TimeStopBoo=true;
			St.Stobj.SendMessage ("GameEndKan",SendMessageOptions.DontRequireReceiver);//ゲームストップ
		StopwatchKan ();
		}
		//いつものやつ
		StartCoroutine (LoopwatchKan());
	}

	public void StopwatchKan () {
		StopBoo = true;
	}
	public void PluswatchKan () {
		TimeLimit+=5;
	}
}
