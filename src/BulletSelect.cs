/*
 * Picks the player's bullet prefab from the saved LevelUp0 level and hands it to the player once,
 * at start. Start copies the 27 inspector slots into BullArr at indices 1 to 27, reads LevelUp0
 * from PlayerPrefs, and clamps values above 27 to 27. It then sends the chosen prefab to player as
 * BulletSetKan and destroys its own game object, so the choice is made once each time this object
 * is loaded.
 */
using System;
using UnityEngine;
[Serializable]
public class BulletSelect : UnityEngine.MonoBehaviour
{
    public GameObject player;
    public GameObject BullEff1;
    public GameObject BullEff2;
    public GameObject BullEff3;
    public GameObject BullEff4;
    public GameObject BullEff5;
    public GameObject BullEff6;
    public GameObject BullEff7;
    public GameObject BullEff8;
    public GameObject BullEff9;
    public GameObject BullEff10;
    public GameObject BullEff11;
    public GameObject BullEff12;
    public GameObject BullEff13;
    public GameObject BullEff14;
    public GameObject BullEff15;
    public GameObject BullEff16;
    public GameObject BullEff17;
    public GameObject BullEff18;
    public GameObject BullEff19;
    public GameObject BullEff20;
    public GameObject BullEff21;
    public GameObject BullEff22;
    public GameObject BullEff23;
    public GameObject BullEff24;
    public GameObject BullEff25;
    public GameObject BullEff26;
    public GameObject BullEff27;
    private GameObject Bullet;
	private GameObject[] BullArr;
	public BulletSelect()
	{
		// Size 28 lets level numbers 1 to 27 index the array directly; slot 0 stays null, and
		// GetInt returns 0 when the LevelUp0 key is missing.
		this.BullArr = new GameObject[28];
	}
	public virtual void Start()
	{
		this.BullArr[1] = this.BullEff1;
		this.BullArr[2] = this.BullEff2;
		this.BullArr[3] = this.BullEff3;
		this.BullArr[4] = this.BullEff4;
		this.BullArr[5] = this.BullEff5;
		this.BullArr[6] = this.BullEff6;
		this.BullArr[7] = this.BullEff7;
		this.BullArr[8] = this.BullEff8;
		this.BullArr[9] = this.BullEff9;
		this.BullArr[10] = this.BullEff10;
		this.BullArr[11] = this.BullEff11;
		this.BullArr[12] = this.BullEff12;
		this.BullArr[13] = this.BullEff13;
		this.BullArr[14] = this.BullEff14;
		this.BullArr[15] = this.BullEff15;
		this.BullArr[16] = this.BullEff16;
		this.BullArr[17] = this.BullEff17;
		this.BullArr[18] = this.BullEff18;
		this.BullArr[19] = this.BullEff19;
		this.BullArr[20] = this.BullEff20;
		this.BullArr[21] = this.BullEff21;
		this.BullArr[22] = this.BullEff22;
		this.BullArr[23] = this.BullEff23;
		this.BullArr[24] = this.BullEff24;
		this.BullArr[25] = this.BullEff25;
		this.BullArr[26] = this.BullEff26;
		this.BullArr[27] = this.BullEff27;
		// Example: a saved level of 30 fails this test and gets BullArr[27], while a level of 12
		// gets BullEff12.
		if (PlayerPrefs.GetInt("LevelUp0") <= 27)
		{
			this.Bullet = this.BullArr[PlayerPrefs.GetInt("LevelUp0")];
		}
		else
		{
			this.Bullet = this.BullArr[27];
		}
		// With DontRequireReceiver, nothing happens and no error is raised if player has no
		// BulletSetKan handler.
		this.player.SendMessage("BulletSetKan", this.Bullet, options: UnityEngine.SendMessageOptions.DontRequireReceiver);
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
