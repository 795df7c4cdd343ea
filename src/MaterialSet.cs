/*
 * At start, assigns each texture as the main texture of its paired material. Separate try blocks
 * mean one failing pair, such as an unassigned material, does not stop the rest.
 */
using UnityEngine;

[System.Serializable]
public class MaterialSet : MonoBehaviour {
	
	public Material backGround;
	public Texture backGroundT;
	public Material material1;
	public Material material2;
	public Material material3;
	public Texture texture1_1;
	public Texture texture2_2;
	public Texture texture3_3;
	public void Start (){
		try{
		material1.mainTexture = texture1_1; }
		catch{ }
		try{
		material2.mainTexture = texture2_2; }
		catch{ }
		try{
		material3.mainTexture = texture3_3; }
		catch{ }
		try{
		backGround.mainTexture = backGroundT; }
		catch{ }
	}	
}
