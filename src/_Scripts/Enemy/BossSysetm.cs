/*
 * Runs a multi-part boss whose hit parts sit in three groups, each group opening to damage once
 * the previous one is destroyed. In Awake the boss registers itself and gives each part an equal
 * share of the blood and coin, scaled by level. Start leaves only myElement3 hittable and chooses
 * which groups fire by BossLevel. Each part calls Go_Next when it dies, and Flang moves on when a
 * whole group has Flang 2. After the last group the boss pays out coin, reports its death and
 * removes its root object. Update drives the animator from the boss's displacement, sampled by
 * PosUpdata.
 */
using UnityEngine;

public class Enemy_BossSysetm : MonoBehaviour {
	public int BossID;									// BOSSID
	public bool Enemy_Key= false;						// 敌人判断标志位
	public float AllBlood;								// 总名血量
	private int AllCoin;								// 大金币
	/// <summary>
	/// Boss phase: 0 waits on myElement3, 1 on myElement2, 2 on myElement1.
	/// </summary>
	private int Flang = 0;								// 标志位
	public int BossLevel;
	// 分组
	public Enemy_BossSysetm_Element[] myElement1;
	public Enemy_BossSysetm_Element[] myElement2;
	public Enemy_BossSysetm_Element[] myElement3;
	public int temp_Coin;

	public Animator _animator;									// 动画组件
	// 记录变量
  	private Vector3[] OldPos = new Vector3[30];				// 便宜位置	

	// ╠═════════╣
	private void Awake(){
		// Only when Enemy_Key is set do the parts get real blood and coin and does the boss join
		// the boss list.
		if (Enemy_Key== true) {
			GameMainData.Instance.BossListAdd (this);
			BossLevel=GameMainData.Instance.enemyMain.BossLevel;
			// Negative levels become 0 and others wrap into 0..2, for example level 4 becomes 4 %
			// 3 = 1.
			if (BossLevel < 0) {
				BossLevel = 0;
			}else  {
				BossLevel %= 3;
			}
			AllBlood*= ( GameMainData.Instance.enemyMain.BossLevel+1);
			// For example AllBlood 300 at enemyMain.BossLevel 1 becomes 600, giving AllCoin 300.
			AllCoin = Mathf.FloorToInt (AllBlood * 0.5f);
			int AllElementNum=myElement1.Length+ myElement2.Length+myElement3.Length;
			foreach (Enemy_BossSysetm_Element temp in myElement1) {
				temp.myMain = this;
				temp.Flang = 0;
				// Split evenly across every part: with 6 parts each gets 600 / 6 = 100 blood and
				// 300 / 6 = 50 coin.
				temp.NowBlood = AllBlood/ AllElementNum;
				temp.temp_Coin = AllCoin/ AllElementNum;
				SetBoss_EFire_Key (temp);
			}
			foreach (Enemy_BossSysetm_Element temp in myElement2) {
				temp.myMain = this;
				temp.Flang = 0;
				temp.NowBlood = AllBlood/ AllElementNum;
				temp.temp_Coin = Mathf.FloorToInt(AllCoin/ AllElementNum);
				SetBoss_EFire_Key (temp);
			}

			foreach (Enemy_BossSysetm_Element temp in myElement3) {
				temp.myMain = this;
				temp.Flang = 0;
				temp.NowBlood = AllBlood/ AllElementNum;
				temp.temp_Coin = Mathf.FloorToInt(AllCoin/ AllElementNum);
				SetBoss_EFire_Key (temp);
			}
		}else {
			// float.MaxValue blood cannot be brought below 1 by ordinary damage, so these parts
			// never die.
			foreach (Enemy_BossSysetm_Element temp in myElement1) {
				temp.NowBlood = float.MaxValue;
				SetBoss_EFire_Key (temp);
			}
			foreach (Enemy_BossSysetm_Element temp in myElement2) {
				temp.NowBlood = float.MaxValue;
				SetBoss_EFire_Key (temp);
			}
			foreach (Enemy_BossSysetm_Element temp in myElement3) {
				temp.NowBlood = float.MaxValue;
				SetBoss_EFire_Key (temp);
			}
		}
	}

	/// <summary>
	/// Passes the boss's Enemy_Key to every main gun and bomb mounted on the part.
	/// </summary>
	private void SetBoss_EFire_Key(Enemy_BossSysetm_Element aElement){
		foreach (GameObject t in aElement.FireOBJ) {
			Enemy_MianGun _FM = t.GetComponent<Enemy_MianGun> ();
			if (_FM != null) {
				_FM.Enemy_Key = Enemy_Key;
			}
			Boss_bomb _FB = t.GetComponent<Boss_bomb> ();
			if (_FB != null) {
				_FB.Enemy_Key = Enemy_Key;
			}
		}
	}

	// ╠═════════╣
	void Start () {
		InvokeRepeating ("PosUpdata", 0.01f, 0.01f);
		if (Enemy_Key == true) {
			// Coin paid out when the whole boss dies, for example floor(300 * 0.6) = 180.
			temp_Coin= Mathf.FloorToInt(AllCoin*0.6f);
			if (_animator == null) {
				_animator = GetComponent<Animator> ();
			}
			// Filling the history with the start position makes the first movement values zero.
			for (int i = 0; i < OldPos.Length; i++) {
				OldPos [i] = gameObject.transform.position;
			}

			foreach (Enemy_BossSysetm_Element temp in myElement3) {
				temp.Flang = 1;
				temp.GO_ON ();
			}
			foreach (Enemy_BossSysetm_Element temp in myElement2) {
				temp.Flang = 0;
				temp.GO_OFF ();
			}
			foreach (Enemy_BossSysetm_Element temp in myElement1) {
				temp.Flang = 0;
				temp.GO_OFF ();
			}
			// Higher levels make the later groups fire from the start, although only myElement3
			// can be hit yet.
			switch (BossLevel) {
			case 0:
				foreach (Enemy_BossSysetm_Element temp in myElement3) {
					temp.Fire_ONOFF (true);
				}
				break;
			case 1:
				foreach (Enemy_BossSysetm_Element temp in myElement3) {
					temp.Fire_ONOFF (true);
				}
				foreach (Enemy_BossSysetm_Element temp in myElement2) {
					temp.Fire_ONOFF (true);
				}
				break;
			case 2:
				foreach (Enemy_BossSysetm_Element temp in myElement3) {
					temp.Fire_ONOFF (true);
				}
				foreach (Enemy_BossSysetm_Element temp in myElement2) {
					temp.Fire_ONOFF (true);
				}
				foreach (Enemy_BossSysetm_Element temp in myElement1) {
					temp.Fire_ONOFF (true);
				} 
				break;
			}

		} else {
			foreach (Enemy_BossSysetm_Element temp in myElement3) {
				temp.Fire_ONOFF (true);
			}
			foreach (Enemy_BossSysetm_Element temp in myElement2) {
				temp.Fire_ONOFF (true);
			}
			foreach (Enemy_BossSysetm_Element temp in myElement1) {
				temp.Fire_ONOFF (true);
			}
		}
	}

	/// <summary>
	/// Called by each part on death; the phase changes only when every part of the current group
	/// has Flang 2.
	/// </summary>
	public void Go_Next(){
		int num = 0;
		switch (Flang) {
		case 0:
			foreach (Enemy_BossSysetm_Element temp in myElement3) {
				if (temp.Flang == 2) {
					num++;
				}
			}
			if (num == myElement3.Length) {
				Flang = 1;
				foreach (Enemy_BossSysetm_Element temp in myElement2) {
					temp.Flang = 1;
					temp.GO_ON ();
				}
				// From level 1 up, the finished group's fire is switched back on.
				if (BossLevel> 0) {
					foreach (Enemy_BossSysetm_Element temp in myElement3) {
						temp.Flang = 1;
						temp.Fire_ONOFF (true);
					}
				}
			}
			break;
		case 1:
			foreach (Enemy_BossSysetm_Element temp in myElement2) {
				if (temp.Flang == 2) {
					num++;
				}
			}
			if (num == myElement2.Length) {
				Flang = 2;
				foreach (Enemy_BossSysetm_Element temp in myElement1) {
					temp.Flang = 1;
					temp.GO_ON ();
				}
			}
			break;
		case 2:
			foreach (Enemy_BossSysetm_Element temp in myElement1) {
				if (temp.Flang == 2) {
					num++;
				}
			}
			// The final group is gone: give out coin, report the death, and remove the whole
			// object tree 3 seconds later.
			if (num == myElement1.Length) {
				GameMainData.Instance.BossListRemove (this);
				if (GameMainData.Instance != null) {
					CyreVik_Tools.Create_GoldStars (temp_Coin, gameObject.transform.position, 100);
				}
				GameMainData.Instance.enemyMain.BossDie ();
				Invoke ("DieShow", 3);
			}
			break;
		}
	}

	void Update () {
		if (Enemy_Key == true) {
			// World z feeds the animator's YMove, and the difference is taken against the oldest
			// of the 30 samples.
			float x = gameObject.transform.position.x - OldPos [0].x;
			float y = gameObject.transform.position.z - OldPos [0].z;
			_animator.SetFloat ("XMove", x);
			_animator.SetFloat ("YMove", y);
		}
	}
	// 刷新现在的血量
	private void GetBlood(){
		AllBlood = 0;
		foreach (Enemy_BossSysetm_Element temp in myElement1) {
			AllBlood += temp.NowBlood;
		}
		foreach (Enemy_BossSysetm_Element temp in myElement2) {
			AllBlood += temp.NowBlood;
		}
		foreach (Enemy_BossSysetm_Element temp in myElement3) {
			AllBlood += temp.NowBlood;
		}
	}

	private void DieShow(){
		this.gameObject.AddComponent<Plane_Amin_Die_Create> ();
		Destroy (gameObject.transform.root.gameObject);
	}

	/// 更新记录过去的位置
	private void PosUpdata(){
		if (Enemy_Key == true) {		
			// Moves every sample one slot toward index 0 and writes the current position into the
			// last slot.
			for (int i = 0; i < OldPos.Length - 1; i++) {
				OldPos [i] = OldPos [i + 1];
			}
			OldPos [OldPos.Length - 1] =this.gameObject.transform.position;
		}
	}
}
