/*
 * Represents one damageable part of the boss. The boss sets its blood, coin, phase flag and owner,
 * and switches it through GO_ON and GO_OFF. Bullet, missile and Boo_Kill hits lower NowBlood and
 * update the flash. Below 1 blood the part marks itself destroyed, removes its guns, leaves smoke
 * and calls the owner's Go_Next.
 */
using UnityEngine;

/// 
/// BOSS_Element 机体单位
///

public class Enemy_BossSysetm_Element : MonoBehaviour {
	//Int =====================================================
	public int Flang;				// 标志位

	//Class ===================================================
	public Flash FalshShow;			// element的flash
	// 火炮
	public GameObject[] FireOBJ;	// 挂载火炮

	public GameObject FireDot;		// 起火点
	//Float ===================================================
	public float NowBlood;			// 血量
	public float MaxBlood;			// 最大值
	public int temp_Coin;
	public int BooNum=10;			// 使用特效的数量

	public Enemy_Register myReg;			// 血量统一调配
	// 调用
	public Enemy_BossSysetm myMain;				// 调用主程

	// ╠═════════╣
	void Awake () {
		if (FalshShow == null) {
			FalshShow = gameObject.GetComponent<Flash>();
		}
		if (myReg == null) {
			myReg = gameObject.GetComponent<Enemy_Register>();
		}

	}

	// ╠═════════╣
	void Start () {
		// Start runs after the Awake calls of the instantiated prefab, so MaxBlood records the
		// share the boss assigned.
		MaxBlood = NowBlood;
	}

	void Update () {
	}

	/// 
	/// OnTriggerEnter =BOSS元件被击中
	///
	void OnTriggerEnter (Collider Tag){

		// Hits from bullets with Enemy_Key set are ignored, so enemy fire does not damage the
		// part.
		Bullet _Bullet = Tag.gameObject.GetComponent<Bullet> ();
		if (_Bullet != null) {
			if (_Bullet.Enemy_Key == false) {//如果不是敌人的子弹的话,就执行,否则就不执行
				NowBlood -= _Bullet.Power;
				GameMainData.Instance.Create3DText_DownBlood (gameObject.transform.position, "-" + Mathf.RoundToInt(_Bullet.Power));
				_Bullet.Move ();
				if (FalshShow != null) {
					// BloodRatio runs from 0 to 10, for example 50 / 100 * 10 = 5.
					FalshShow.BloodRatio = NowBlood / MaxBlood * 10;
					FalshShow.FlashGo ();
				}
				GameMainData.Instance.CreateFX_Boo (gameObject,Tag.gameObject,_Bullet.myID);
			}
		}


		Missile _Miss = Tag.gameObject.GetComponent<Missile> ();
		if (_Miss != null) {
			NowBlood -= _Miss.Miss_Power;
			if(Mathf.RoundToInt(_Miss.Miss_Power)>0 ){
				GameMainData.Instance.Create3DText_MissBoo (gameObject.transform.position, "-" + Mathf.RoundToInt(_Miss.Miss_Power));
			}
			_Miss.Boo ();
            if (FalshShow != null) {
                FalshShow.BloodRatio = NowBlood / MaxBlood * 10;
                FalshShow.FlashGo ();
			}
		}

		Boo_Kill _BK = Tag.gameObject.GetComponent<Boo_Kill> ();
		if (_BK != null) {
			NowBlood -= _BK.Power;

			if(Mathf.RoundToInt(_BK.Power)>0 ){
				GameMainData.Instance.Create3DText_MissBoo (gameObject.transform.position, "-" + Mathf.RoundToInt(_BK.Power));
			}
			if (FalshShow != null) {
				FalshShow.BloodRatio = NowBlood / MaxBlood * 10;
				FalshShow.FlashGo ();
			}
		}

		// Death: Flang 2 is what Go_Next counts, and BooNum explosions are spread over random
		// delays of 0 to 3 seconds.
		if (NowBlood <1) {
			Flang = 2;
			for (int i = 0; i < BooNum; i++) {
				Invoke ("BooShow", Random.Range (0f, 3f));
			}
			if(GameMainData.Instance !=null){
				CyreVik_Tools.Create_GoldStars (temp_Coin, gameObject.transform.position , 100);
			}
			// Turning off the collider and unregistering stops more hits, and the guns are then
			// destroyed for good.
			GO_OFF ();
			for (int i = 0; i < FireOBJ.Length; i++) {
				Destroy (FireOBJ [i]);
			}
			var _Smoke = Resources.Load ("FX/Somke_Down") as GameObject;
			if (_Smoke != null) {
				var _SmokeOBJ = Instantiate (_Smoke,FireDot.transform);
				_SmokeOBJ.transform.parent = FireDot.transform;
			}
			// Must come after Flang = 2, or this part would not be counted as finished.
			myMain.Go_Next ();
		}
	}

	// ╠═════════╣
	/// OFF
	public void  GO_OFF(){
		// Stops firing, disables the hit box and removes the part from the register.
		Fire_ONOFF (false);
		GetComponent<BoxCollider> ().enabled = false;
		myReg.Remove ();
	}
	// ╠═════════╣
	/// ON
	public void GO_ON (){
		Fire_ONOFF (true);
		GetComponent<BoxCollider> ().enabled = true;
		myReg.Add ();
	}
	// ╠═════════╣
	public void Fire_ONOFF(bool Key){
		foreach (GameObject temp in FireOBJ) {
			if (temp != null) {
				Enemy_MianGun _FM = temp.GetComponent<Enemy_MianGun> ();
				if (_FM != null) {
					_FM.Fire_Key = Key;
				}
				Boss_bomb _FB = temp.GetComponent<Boss_bomb> ();
				if (_FB != null) {
					_FB.Fire_Key = Key;
				}
			}
		}
	}
	// ╠═════════╣
	private void BooShow(){
		var _FX = Resources.Load ("FX/Boo_Die")as GameObject;
		if (_FX != null) {
			var _SMR = FalshShow.gameObject.GetComponent<SkinnedMeshRenderer> ();
			// A random vertex of the flash mesh, taken in mesh space without rotation or scale,
			// becomes the offset of the explosion from the part.
			int _Index = Random.Range (0, _SMR.sharedMesh.vertexCount);
			float x = _SMR.sharedMesh.vertices [_Index].x;
			float y = _SMR.sharedMesh.vertices [_Index].y;
			float z = _SMR.sharedMesh.vertices [_Index].z;
			Instantiate (_FX, new Vector3(x,y,z)+transform.position, Quaternion.identity);
		} else {
			Debug.Log ("无Boo_Die死亡爆炸特效");
		}
	}
}
