/*
 * Appends a stage name to the target label's existing text, chosen by stage number from a table
 * rebuilt on each call.
 */
using UnityEngine;

[System.Serializable] public
class StageNameReplaceMenu : MonoBehaviour {

	public UILabel TargetLabel;
	
	public virtual void  Stage_replace ( int No ){
		
	
		
		// Slots 1 to 25 are filled five per world, with each fifth slot the boss, so No 7 gives
		// "2-2". Other slots stay null and append nothing. Any No outside 0 to 49 throws.
		var myStageName = new string[50];
		
		myStageName[ 1] = "1-1";myStageName[ 2] = "1-2";myStageName[ 3] = "1-3";myStageName[ 4] =
				"1-4";myStageName[ 5] = "1-BOSS";myStageName[ 6] = "2-1";myStageName[ 7] =
				 "2-2";myStageName[ 8] = "2-3";myStageName[ 9] = "2-4";myStageName[10] =
				  "2-BOSS";myStageName[11] = "3-1";myStageName[12] = "3-2";myStageName[13] =
				   "3-3";myStageName[14] = "3-4";myStageName[15] = "3-BOSS";myStageName[16] =
				    "4-1";myStageName[17] = "4-2";myStageName[18] = "4-3";myStageName[19] =
				     "4-4";myStageName[20] = "4-BOSS";myStageName[21] = "5-1";myStageName[22] =
				      "5-2";myStageName[23] = "5-3";myStageName[24] = "5-4";myStageName[25] =
				       "5-BOSS";
		
		this.TargetLabel.text += myStageName[ No ];
	}
}
