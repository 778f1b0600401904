/*
 * Flies a missile in three phases kept in Flag and stepped by Update. Phase 0 is an ignition
 * drift. Phase 1 speeds the missile up. Phase 2 is a cruise that can home on an enemy picked in
 * turn from GameMainData.Instance.EnemyGroup. Start schedules Over after ignition plus flight
 * time. Over clears Boo_Key and calls Boo, so a timed-out missile spawns BooNoOBJ, while Boo with
 * Boo_Key still true spawns BooYesOBJ. Boo also unregisters the missile from GameMainData and
 * destroys it.
 */
using ForMiniItween;
using UnityEngine;

public class Missile : MonoBehaviour
{
	public int myID;
	
	[Tooltip("导弹攻击力")]
	public float Miss_Power;
	[Tooltip("爆炸攻击力")]
	public float Boo_Power;
	
	
	
	float Speed_Now;
	
	[Tooltip("导弹速度")]
	public float Miss_Speed_Max;
	public float Speed_Add_Time;
	
	[Tooltip("导弹跟踪转角")]
	public float Miss_Angle;
	[Tooltip("跟踪开关")]
	public bool Miss_Homing_Key;
	
	[Tooltip("导弹飞行时间")]
	public float Miss_Life;
	
	
	[Tooltip("敌人目标")]
	public GameObject Target;
	
	[Tooltip("点火时间")]
	public float Miss_Go_Time;
	[Tooltip("导弹点火点")]
	public Vector3 Miss_Go_Pos;
	[Tooltip("导弹点火角度")]
	public Vector3 Miss_Go_Rot;
	
	public bool Show_Key; //展示
	public bool Boo_Key; //爆炸用开关
	public bool Carry_Key;
	public Transform myPlanOBJ;
	
	public GameObject BooYesOBJ;
	public GameObject BooNoOBJ;
	public Missile_Down BooDown;
	public Vector3 BooPos;
	public bool MissileDowShow;
	
	
	public bool SetColor_Key;
	public Texture2D Tex_rgbColor;
	public MeshRenderer M_Render;
	public Color color_R = new Color(1,0,0,0);
	public Color color_G = new Color(0,1,0,0);
	public Color color_B = new Color(0,0,1,0);
	
	
	public GameObject TrailObj;
	public float StartTime;
	public float GoTime;
	
	public int Flag;
	
	bool Main_Key;
	
	public GameObject[] FX;
	
	TrailRenderer Trail;
	FX_Sound myFX_Sound;
	
	void Start()
	{
		if (Carry_Key)
		{
			gameObject.transform.parent = myPlanOBJ;
		}
		
		
		if (SetColor_Key)
		{
			M_Render.material.SetTexture("_RGBColorTex", Tex_rgbColor);
			
			M_Render.material.SetColor("_RColor", color_R);
			M_Render.material.SetColor("_GColor", color_G);
			M_Render.material.SetColor("_BColor", color_B);
		}
		
		// A display-only missile removes its effect objects, its box collider and this script.
		if (Show_Key)
		{
			if (FX.Length > 0)
			{
				for (int i = 0; i < FX.Length; i++)
				{
					if (FX[i] != null)
					{
						Destroy(FX[i]);
					}
						
				}
			}
			Destroy(gameObject.GetComponent<BoxCollider>());
			Destroy(this);
		}
		// If the hit effect deals damage itself, the impact power moves into the blast. For
		// example, Miss_Power 50 becomes Boo_Power 50 and Miss_Power 0.
		if (BooYesOBJ!=null && BooYesOBJ.GetComponent<Boo_Kill>()!=null)
		{
			Boo_Power = Miss_Power;
			Miss_Power = 0f;
		}
		
		StartTime = Time.time;
		
		// Over fires after ignition plus life, for example 0.5 + 4 = 4.5 s, unless Boo has already
		// destroyed the object.
		Invoke("Over", Miss_Go_Time + Miss_Life);
		Main_Key = true;
		Boo_Key = true;
		myFX_Sound = gameObject.GetComponent<FX_Sound>();
		if (myFX_Sound != null)
		{
			myFX_Sound.StartPlayTime = Miss_Go_Time;
		}
		if (GameMainData.Instance != null)
		{
			GameMainData.Instance.MissileListAdd(this);
		}
		Trail = GetComponentInChildren<TrailRenderer>();
		if (Trail != null)
		{
			// A trail time of 0 hides the trail during ignition. Phase 1 sets it to 1.
			Trail.time = 0;
		}
		Flag = 0;
	}
	
	void Update()
	{
		if (Main_Key)
		{
			if (Flag == 0)
			{
				// When Miss_Go_Time is 0 the launch is immediate, so the drift branch below never
				// divides by zero.
				if (StartTime + Miss_Go_Time < Time.time || Miss_Go_Time==0)
				{
					// A missile with ID 100 stays in ignition while there are no enemies.
					if (myID == 100 && GameMainData.Instance.EnemyGroup.Count==0)
					{
						return;
					}
					
					Speed_Now = 0;
					GoTime = Time.time;
					
					Flag ++;
					
					if (Carry_Key)
					{
						gameObject.transform.parent = null;
					}
				}else{
					if (Miss_Go_Pos!=Vector3.zero)
					{
						// Dividing by Miss_Go_Time spreads the whole offset and spin over the
						// ignition time, so the totals equal Miss_Go_Pos and Miss_Go_Rot.
						gameObject.transform.Translate(Miss_Go_Pos * Time.deltaTime / Miss_Go_Time);
					}
					if (Miss_Go_Rot!=Vector3.zero)
					{
						gameObject.transform.Rotate(Miss_Go_Rot * Time.deltaTime / Miss_Go_Time);
					}
				}
			}else if (Flag == 1)
			{
				if (Trail!=null)
				{
					Trail.time = 1;
				}
				// The lerp factor grows with the time since launch and reaches 1 after
				// Speed_Add_Time. With Speed_Add_Time 2, after 1 s a speed of 0 moves halfway to a
				// max of 40, giving 20. Cruise starts once the speed is within 0.1 of the max.
				Speed_Now = Mathf.Lerp(Speed_Now, Miss_Speed_Max, (Time.time-GoTime)/Speed_Add_Time);
				if (Miss_Speed_Max - Speed_Now < 0.1f)
				{
					Flag ++;
				}
				gameObject.transform.Translate(Vector3.forward * Speed_Now * Time.deltaTime);
				
				Vector3 OPos = gameObject.transform.position;
				// Pulls the height 0.1% toward 0 each frame, for example y 10 becomes 9.99.
				OPos.y = Mathf.Lerp(0, OPos.y, 0.999f);
				gameObject.transform.position = OPos;
			}else if (Flag == 2)
			{
				if (GameMainData.Instance.EnemyGroup.Count>0 && GameMainData.Instance != null && Miss_Homing_Key)
				{
					// Targets are handed out in turn. The shared counter wraps modulo the enemy
					// count, so successive missiles spread over the enemies.
					if (Target == null)
					{
						GameMainData.Instance.MissileAttackEnemyIDAdd ++;
						GameMainData.Instance.MissileAttackEnemyIDAdd = GameMainData.Instance.MissileAttackEnemyIDAdd % GameMainData.Instance.EnemyGroup.Count;
						Target = GameMainData.Instance.EnemyGroup[GameMainData.Instance.MissileAttackEnemyIDAdd].gameObject;
					}
					// Turns a fraction Miss_Angle * deltaTime of the way toward the target each
					// frame. A larger Miss_Angle gives tighter homing.
					transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(Target.transform.position-gameObject.transform.position), Miss_Angle*Time.deltaTime);
					
				}
				if (Miss_Speed_Max!=0)
				{
					gameObject.transform.Translate(Vector3.forward * Miss_Speed_Max * Time.deltaTime);
				}
				Vector3 pos = gameObject.transform.position;
				// Leaving the WorldSize box on any axis destroys the missile directly, without
				// going through Boo.
				if (Mathf.Abs(pos.x) > GameMainData.Instance.WorldSize.x ||
				    Mathf.Abs(pos.y) > GameMainData.Instance.WorldSize.y ||
				    Mathf.Abs(pos.z) > GameMainData.Instance.WorldSize.z)
				{
					Destroy(gameObject);
				}
			}
		}
	}
	
	private void Over()
	{
		Boo_Key = false;
		Boo ();
	}
	
	/// <summary>
	/// Clearing Main_Key stops Update. The trail is unparented so it survives the destroy, and it
	/// gets a DeleteOBJ timed to its trail time.
	/// </summary>
	public void Boo()
	{
		Main_Key = false;
		if (TrailObj!=null)
		{
			TrailObj.transform.parent = null;
			DeleteOBJ MyDelete = TrailObj.AddComponent<DeleteOBJ>();
			MyDelete.DelTime = TrailObj.GetComponent<TrailRenderer>().time;
		}
		if (Boo_Key)
		{
			if (BooYesOBJ != null)
			{
				Vector3 pos = gameObject.transform.position;
				Vector3 eulerAngles = gameObject.transform.rotation.eulerAngles;
				// The blast is placed on the ground plane, keeping only the missile's yaw.
				pos.y = 0;
				eulerAngles = Vector3.up * eulerAngles.y;
				GameObject BooOBJ = Instantiate(BooYesOBJ, pos, Quaternion.Euler(eulerAngles));
				Boo_Kill _BK = BooOBJ.GetComponent<Boo_Kill>();
				if (_BK != null)
				{
					_BK.Power = Boo_Power;
				}
			}
			else
			{
				Debug.Log("爆炸效果不存在");
			}
			
			
		}
		else
		{
			if (BooNoOBJ!=null)
			{
				GameObject BooOBJ;
				// With MissileDowShow the dud effect appears where the mesh renderer is, with the
				// missile's full rotation.
				if (MissileDowShow)
				{
					BooOBJ = Instantiate(BooNoOBJ, M_Render.gameObject.transform.position, gameObject.transform.rotation);
				}else{
					Vector3 pos = gameObject.transform.position;
					Vector3 eulerAngles = gameObject.transform.rotation.eulerAngles;
					pos.y = 0;
					eulerAngles = Vector3.up * eulerAngles.y;
					BooOBJ = Instantiate(BooNoOBJ, pos, Quaternion.Euler(eulerAngles));
				}
				
				Boo_Kill _BK = BooOBJ.GetComponent<Boo_Kill>();
				if (_BK != null)
				{
					_BK.Power = Boo_Power;
				}
			}
			else
			{
				Debug.Log("哑弹效果不存在");
			}
		}       
		// Removes the missile from the shared list before the object is destroyed.
		if (GameMainData.Instance != null)
		{
			GameMainData.Instance.MissileListRemove(this);
		}
		
		Destroy(gameObject);
	}
	
}
