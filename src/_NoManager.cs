/*
 * Draws a score as child copies of digit prefabs. Each decimal digit picks its prefab from NoArr,
 * and the copies are spaced along local x with zero rotation and unit scale.
 */
using UnityEngine;

public class _NoManager : MonoBehaviour {
	public GameObject BackGround;
	/// <summary>
	/// Each digit's value is its index, so slot n must hold the prefab for digit n.
	/// </summary>
	public GameObject [] NoArr = new GameObject[10];

	private GameObject  clone;

	
	/// <summary>
	/// Scores must be 0 to 999: four or more digits draw nothing, and a minus sign is not a digit.
	/// </summary>
	public void NoFontKan (int score) {
		string scor = score.ToString();
		if (scor.Length==1){
			clone =(GameObject)Instantiate(NoArr[int.Parse(scor.Substring(0, 1))]);
			clone.transform.parent=transform;
			clone.transform.localPosition =Vector3.zero;
			clone.transform.localEulerAngles=Vector3.zero;
			clone.transform.localScale =Vector3.one;

		}else if (scor.Length==2){
			//2ケタ目
			clone =(GameObject)Instantiate(NoArr[int.Parse(scor.Substring(0, 1))]);
			clone.transform.parent=transform;
			// Two digits sit 0.75 either side of centre; for 47, the 4 goes at -0.75 and the 7 at
			// 0.75.
			clone.transform.localPosition =new Vector3(-0.75f,0f,0f);
			clone.transform.localEulerAngles=Vector3.zero;
			clone.transform.localScale =Vector3.one;

			//1ケタ目
			clone =(GameObject)Instantiate(NoArr[int.Parse(scor.Substring(1, 1))]);
			clone.transform.parent=transform;
			clone.transform.localPosition =new Vector3(0.75f,0f,0f);
			clone.transform.localEulerAngles=Vector3.zero;
			clone.transform.localScale =Vector3.one;
		}else if (scor.Length==3){
			//3ケタ目
			clone =(GameObject)Instantiate(NoArr[int.Parse(scor.Substring(0, 1))]);
			clone.transform.parent=transform;
			// For 305, the 3 goes at -1.5, the 0 at 0 and the 5 at 1.5.
			clone.transform.localPosition =new Vector3(-1.5f,0f,0f);
			clone.transform.localEulerAngles=Vector3.zero;
			clone.transform.localScale =Vector3.one;

			//2ケタ目
			clone =(GameObject)Instantiate(NoArr[int.Parse(scor.Substring(1, 1))]);
			clone.transform.parent=transform;
			clone.transform.localPosition =Vector3.zero;
			clone.transform.localEulerAngles=Vector3.zero;
			clone.transform.localScale =Vector3.one;

			//1ケタ目
			clone =(GameObject)Instantiate(NoArr[int.Parse(scor.Substring(2, 1))]);
			clone.transform.parent=transform;
			clone.transform.localPosition =new Vector3(1.5f,0f,0f);
			clone.transform.localEulerAngles=Vector3.zero;
			clone.transform.localScale =Vector3.one;
		}


	}
}
