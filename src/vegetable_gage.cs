using UnityEngine;

public partial class vegetable_gage : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {

	}
}
