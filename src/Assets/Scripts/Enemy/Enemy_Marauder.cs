/*
 * Drives a marauder that flies to coins in GameMainData.GoldCoinGroup and collects them, which
 * moves their value from the scene's money to its own and raises its health. PlaneFlang is a
 * three-step state. In state 0 it hunts coins. State 1 begins once no coins are left: it adds
 * Enemy_Register and holds near Attack_Pos. State 2 begins 15 seconds later through FlangPlaneAdd:
 * it flies back to the spawn point and destroys itself. On death it pays its money back
 * multiplied. OnDestroy then frees slot ID_Move in the spawning Enemy_Marauder_Shell.
 */
using UnityEngine;

public class Enemy_Marauder : MonoBehaviour
{
	public GameObject PlayerOBJ;
	public GameObject myPlaneOBJ;
	public SU_GoldCoin GoldCoinMemony;
	public float myBlood;
	public float myBloodMax;
	public int myBloodInt;
	public float MoveSpeed=1;
	public float RotSpeed=5;
	public float GetGoldCoin_AddBlood;
	public float myMemony;
	public Vector3 Attack_Pos;
	Vector3 Pos_Offset;
	public Vector3 StratPos;
	public Enemy_Marauder_Shell myMain;
	public Flash FalshShow;

	float NowAngle;
	float TagAngle;
	float _Angle;
	float Use_Angle;
	public int ID_Move;

	public int PlaneFlang;//0为正常飞机 1为锁定玩家飞机 2回撤状态

	public Vector3 OldPos;
	public Vector3 NowPos;
	public float Use_Move_Angle;
	public GameObject SelfPlane;
	public bool Over_Key;
	// Use this for initialization
	void Start()
	{
		StratPos=transform.position;	
		if (GameMainData.Instance.AllPlan [0] != null) {
			PlayerOBJ = GameMainData.Instance.AllPlan [0].gameObject;
		}
		// Starting health scales with the player's fire power, so All_B_Power 20 gives 60.
		// myBloodInt keeps the floored value so popups show only whole-point changes.
		myBlood = myBloodMax=CyreVik_Tools.myPlaneFireData().All_B_Power * 3;
		myBloodInt=Mathf.FloorToInt(myBlood);
		FalshShow=GetComponent<Flash>();

		switch(ID_Move)
		{
		case 0:
			// The state-1 hold target is Attack_Pos plus this offset. That is the camera's x moved
			// half a unit left or right (IDs 0, 1), or the camera's x with half a unit along z
			// (IDs 2, 3). Any other ID leaves the offset at zero.
			Pos_Offset=new Vector3(Camera.main.transform.position.x-0.5f,0,0);
			break;
		case 1:
			Pos_Offset=new Vector3(Camera.main.transform.position.x+0.5f,0,0);
			break;
		case 2:
			Pos_Offset=new Vector3(Camera.main.transform.position.x,0,-0.5f);
			break;
		case 3:
			Pos_Offset=new Vector3(Camera.main.transform.position.x,0,0.5f);
			break;
		}

		PlaneFlang = 0;
		// The first target is the highest-valued coin, or the lowest-z coin when that top value is
		// 1. With no coins the target stays null and Update handles it.
		if (GameMainData.Instance.GoldCoinGroup.Count > 0) {
			GoldCoinMemony = GameMainData.Instance.GoldCoinGroup [0];
			for (int i = 1; i < GameMainData.Instance.GoldCoinGroup.Count; i++) {
				if(GameMainData.Instance.GoldCoinGroup[i].Coin>GoldCoinMemony.Coin)
				{
					GoldCoinMemony=GameMainData.Instance.GoldCoinGroup[i];
				}
			}
			if(GoldCoinMemony.Coin==1)
			{
				for (int i = 1; i < GameMainData.Instance.GoldCoinGroup.Count; i++) {
					if(GameMainData.Instance.GoldCoinGroup[i].gameObject.transform.position.z<GoldCoinMemony.gameObject.transform.position.z)
					{
						GoldCoinMemony=GameMainData.Instance.GoldCoinGroup[i];
					}
				}
			}
		} 
	}
	
	// Update is called once per frame
	void Update()
	{
		switch (PlaneFlang) {
		case 0:
			// Null covers both a start with no coins and a coin already collected, because
			// destroyed Unity objects compare equal to null.
			if (GoldCoinMemony == null) {
				if (GameMainData.Instance.GoldCoinGroup.Count > 0) {
					// Each slot re-targets differently: 0 picks the lowest z, 1 the nearest coin,
					// 2 the farthest, and 3 the highest Coin, or a random coin when the best is
					// worth 1.
					switch(ID_Move)
					{
					case 0:
						GoldCoinMemony = GameMainData.Instance.GoldCoinGroup [0];
						for (int i = 1; i < GameMainData.Instance.GoldCoinGroup.Count; i++) {
							if(GameMainData.Instance.GoldCoinGroup[i].gameObject.transform.position.z<GoldCoinMemony.gameObject.transform.position.z)
							{
								GoldCoinMemony=GameMainData.Instance.GoldCoinGroup[i];
							}
						}
						break;
					case 1:
						GoldCoinMemony = GameMainData.Instance.GoldCoinGroup [0];
						for (int i = 1; i < GameMainData.Instance.GoldCoinGroup.Count; i++) {
							if(Vector3.Distance(transform.position,GameMainData.Instance.GoldCoinGroup[i].gameObject.transform.position)<Vector3.Distance(transform.position,GoldCoinMemony.gameObject.transform.position))
							{
								GoldCoinMemony=GameMainData.Instance.GoldCoinGroup[i];
							}
						}
						break;
					case 2:
						GoldCoinMemony = GameMainData.Instance.GoldCoinGroup [0];
						for (int i = 1; i < GameMainData.Instance.GoldCoinGroup.Count; i++) {
							if(Vector3.Distance(transform.position,GameMainData.Instance.GoldCoinGroup[i].gameObject.transform.position)>Vector3.Distance(transform.position,GoldCoinMemony.gameObject.transform.position))
							{
								GoldCoinMemony=GameMainData.Instance.GoldCoinGroup[i];
							}
						}
						break;
					case 3:
						GoldCoinMemony = GameMainData.Instance.GoldCoinGroup [0];
						for (int i = 1; i < GameMainData.Instance.GoldCoinGroup.Count; i++) {
							if(GameMainData.Instance.GoldCoinGroup[i].Coin>GoldCoinMemony.Coin)
							{
								GoldCoinMemony=GameMainData.Instance.GoldCoinGroup[i];
							}
						}
						if(GoldCoinMemony.Coin==1)
						{
							int RandID=Random.Range(0,GameMainData.Instance.GoldCoinGroup.Count);
							GoldCoinMemony=GameMainData.Instance.GoldCoinGroup[RandID];
						}
						break;
					}
				}
				else{
						// With no coins left the plane becomes a registered target and moves to
						// the hold state, and FlangPlaneAdd sends it home 15 seconds later.
						GoldCoinMemony=null;
						gameObject.AddComponent<Enemy_Register>();
						PlaneFlang+=1;
						Invoke("FlangPlaneAdd",15);
				}
			}

			if (GoldCoinMemony != null) {
				NowAngle = SetAngle (transform.rotation.eulerAngles.y);
				TagAngle = SetAngle (Quaternion.LookRotation (GoldCoinMemony.gameObject.transform.position - gameObject.transform.position).eulerAngles.y);
				
				// The new yaw is set a fraction RotSpeed*deltaTime of the way from the smaller
				// angle to the larger one. With RotSpeed 5 at 50 fps that fraction is 0.1.
				gameObject.transform.rotation = Quaternion.Euler (new Vector3 (0, Mathf.Lerp (Mathf.Min (TagAngle, NowAngle), Mathf.Max (TagAngle, NowAngle), RotSpeed * Time.deltaTime), 0));

				// The plane moves only when facing within 45 degrees of the coin. A 9 degree gap
				// with MoveSpeed 1 and deltaTime 0.02 covers 0.8*0.02 = 1.6% of the remaining
				// distance.
				if (Mathf.Abs (TagAngle - NowAngle) < 45) {
					gameObject.transform.position = Vector3.Lerp (gameObject.transform.position, GoldCoinMemony.gameObject.transform.position, (45 - Mathf.Abs (TagAngle - NowAngle)) / 45 * Time.deltaTime * MoveSpeed);
				}
			}

			break;
		case 1:
			if (PlayerOBJ != null) {
				NowAngle = SetAngle (transform.rotation.eulerAngles.y);
				TagAngle = SetAngle (Quaternion.LookRotation (PlayerOBJ.gameObject.transform.position - gameObject.transform.position).eulerAngles.y);
				
				gameObject.transform.rotation = Quaternion.Euler (new Vector3 (0, Mathf.Lerp (Mathf.Min (TagAngle, NowAngle), Mathf.Max (TagAngle, NowAngle), RotSpeed * Time.deltaTime), 0));
				gameObject.transform.position = Vector3.Lerp (gameObject.transform.position, Attack_Pos+Pos_Offset, Time.deltaTime * MoveSpeed);
			}
			break;
		case 2:
			NowAngle = SetAngle (transform.rotation.eulerAngles.y);
			TagAngle = SetAngle (Quaternion.LookRotation (StratPos - gameObject.transform.position).eulerAngles.y);
			
			gameObject.transform.rotation = Quaternion.Euler (new Vector3 (0, Mathf.Lerp (Mathf.Min (TagAngle, NowAngle), Mathf.Max (TagAngle, NowAngle), RotSpeed * Time.deltaTime), 0));
			
			if (Mathf.Abs (TagAngle - NowAngle) < 45) {
				// The return uses a tenth of the hunting speed. Coming within 0.1 units of
				// StratPos destroys the plane, which fires OnDestroy.
				gameObject.transform.position = Vector3.Lerp (gameObject.transform.position, StratPos, (45 - Mathf.Abs (TagAngle - NowAngle)) / 45 * Time.deltaTime * MoveSpeed*0.1f);
			}

			if(Vector3.Distance(gameObject.transform.position,StratPos)<0.1f)
			{
				Destroy(gameObject);
			}
			break;
		}

				// The distance moved since LateUpdate stored OldPos, times 300, becomes the
				// model's x tilt, so 0.05 units in a frame gives 15 degrees.
				NowPos=gameObject.transform.position;
				float Use_MAX=Vector3.Distance(NowPos,OldPos);
				Use_Move_Angle=Mathf.Lerp(Use_Move_Angle,Use_MAX,0.5f);
				SelfPlane.transform.localRotation=Quaternion.Euler(new Vector3(Use_MAX*300, 0, 0));
	}

	void LateUpdate()
		{
				OldPos=gameObject.transform.position;
		}

	
	float SetAngle(float A)
	{
		// Maps a 0..360 yaw to -180..180, so 270 becomes -90, letting angle gaps be compared with
		// 45.
		if (A > 180) {
			A -= 360;
		}
		return A;
	}

	void FlangPlaneAdd()
	{
		PlaneFlang++;
	}

	void OnDestroy()
		{
				// This relies on myMain having been set by Enemy_Marauder_Shell.Create, so the
				// shell can cool down this slot.
				if (GameMainData.Instance!=null&&!GameMainData.Instance.GameOver_Key) {
						myMain.Set_Did(ID_Move);
				}
	
		}

	void OnTriggerEnter(Collider Tag)
	{
		if (GameMainData.Instance.GameOver_Key) {
			return;
		}
		if (PlaneFlang == 0) {
			SU_GoldCoin Gold = Tag.gameObject.GetComponent<SU_GoldCoin> ();
			if (Gold != null) {
				myMemony+=Gold.Coin;
				GameMainData.Instance.Sceen_Money-=Gold.Coin;
			// All_B_Power 100 and GetGoldCoin_AddBlood 1 heal (1 + 1) * 0.2 = 0.4. myBloodMax
			// rises along with myBlood so the flash ratio stays within 10.
			float H_Add = (CyreVik_Tools.myPlaneFireData().All_B_Power * 0.01f + GetGoldCoin_AddBlood)*0.2f;
			myBlood += H_Add;
			myBloodMax=Mathf.Max(myBloodMax,myBlood);

				// "+N" appears only when the whole part grows: 10.8 plus 0.4 gives 11.2, which
				// shows "+1".
				if(myBloodInt<Mathf.FloorToInt(myBlood))
				{
				 GameMainData.Instance.Create3DText_AddBlood(gameObject.transform.position,"+"+(Mathf.FloorToInt(myBlood)-myBloodInt));
					myBloodInt=Mathf.FloorToInt(myBlood);
					}

				
				Destroy (Tag.gameObject);
			
				Muise_Sound.FX_Sound.Play_Alone("GoldCoin_Enemy");
				}
		} else {
			// Missiles hurt only after the coin hunt. Zero-power missiles still explode and are
			// destroyed, but they show no number or flash.
			Missile _Miss=Tag.gameObject.GetComponent<Missile>();

			if(_Miss!=null)
			{
				if(_Miss.Miss_Power>0){
				myBlood-=_Miss.Miss_Power;
					myBloodInt=Mathf.FloorToInt(myBlood);
					if(Mathf.RoundToInt(_Miss.Miss_Power)>0)
					{
						GameMainData.Instance.Create3DText_MissBoo(gameObject.transform.position,"-"+Mathf.RoundToInt(_Miss.Miss_Power));
					}
				}
				_Miss.Boo_Key=true;
				Destroy(Tag.gameObject);
				_Miss.Boo();
				if(FalshShow!=null&&_Miss.Miss_Power>0)
				{
			FalshShow.BloodRatio=myBlood/myBloodMax*10;
					FalshShow.FlashGo();
				}
				}
		}

		Bullet _Bullet = Tag.gameObject.GetComponent<Bullet> ();
		if (_Bullet != null) {
			// Bullets marked Enemy_Key are ignored. Other bullets hurt in every state, are told to
			// Move rather than destroyed, and spawn a hit effect chosen by myID.
			if(!_Bullet.Enemy_Key)
			{
			myBlood -= _Bullet.Power;
				myBloodInt=Mathf.FloorToInt(myBlood);
				if(_Bullet.Power>=1)
				{
				GameMainData.Instance.Create3DText_DownBlood(gameObject.transform.position,"-"+Mathf.RoundToInt(_Bullet.Power));
				}
			_Bullet.Move ();

				if(FalshShow!=null)
				{
				FalshShow.BloodRatio=myBlood/myBloodMax*10;
					FalshShow.FlashGo();
				}

				GameMainData.Instance.CreateFX_Boo(gameObject,Tag.gameObject,_Bullet.myID);
		 	}
		}

		Boo_Kill _BK= Tag.gameObject.GetComponent<Boo_Kill>();
		if (_BK != null) {
			myBlood-=_BK.Power;
			myBloodInt=Mathf.FloorToInt(myBlood);
			if(Mathf.RoundToInt(_BK.Power)>0)
			{
				GameMainData.Instance.Create3DText_MissBoo(gameObject.transform.position,"-"+Mathf.RoundToInt(_BK.Power));
			}
			if(FalshShow!=null)
			{
				FalshShow.BloodRatio=myBlood/myBloodMax*10;
				FalshShow.FlashGo();
			}
		}

		// Over_Key makes this branch run once, and the disabled collider stops further triggers.
		if (myBlood <= 0&&!Over_Key) {
				Over_Key=true;
						GetComponent<BoxCollider>().enabled=false;
						myPlaneOBJ.AddComponent<Plane_Amin_Die_Create>();

				Object BooDie_OBJ=Resources.Load("FX/Boo_Die");

				if(BooDie_OBJ!=null)
				{
						Object.Instantiate(BooDie_OBJ, transform.position, transform.rotation);
				}
				else{
						Debug.Log("无Boo_Die死亡爆炸特效");
				}

				SystemSaveMain.mySave.myRen[SystemSaveMain.mySave.UseRenID].KillNum++;
				GameMainData.Instance.Now_Kill++;
				GameMainData.Instance.RenLevelUp();

			// Money comes back multiplied: GetGoldCoin_AddBlood 1 gives ×1.3, so 10 collected
			// returns 13 to Sceen_Money.
			float Multiple=1+GetGoldCoin_AddBlood*0.3f;
			myMemony*=Multiple;
			GameMainData.Instance.Create3DText(gameObject.transform.position,"×"+Multiple,new Color(0.7f,0,1,1),0.1f,Show_3DText.Show3DTextMoveType.UpMove,0.1f,4);
			CyreVik_Tools.Create_GoldStars(Mathf.FloorToInt(myMemony),gameObject.transform.position,1000000);
			GameMainData.Instance.Sceen_Money+=Mathf.FloorToInt(myMemony);
				Destroy(gameObject);
	
		}
		
	}
}
