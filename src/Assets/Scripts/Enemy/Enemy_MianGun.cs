/*
 * Turret that fires fans of bullets at the player (Enemy_Key) or at an enemy from EnemyGroup.
 * Create_G picks a target and sets up a volley. Create then re-invokes itself, firing GoBack_Num
 * sweeps of BulletNum shots across BulletAngle degrees around the aim. Shots go one by one with
 * the direction alternating each sweep, or a whole sweep at once when S_Fire is set.
 */
using UnityEngine;

/// <summary>
/// 敌机固定AI炮台.
/// </summary>
public class Enemy_MianGun : MonoBehaviour {
	/// <summary>
	///开火开关.
	/// </summary>
	[Tooltip("开火开关")]
	public bool Fire_Key=true;
	/// <summary>
	///开火角度范围.
	/// </summary>
	[Tooltip("开火角度范围")]
	public float Fire_Angle_Offset=90;
	/// <summary>
	/// 子弹ID.
	/// </summary>
	[Tooltip("子弹ID")]
	public int BulletID=1;
	int G_Num,now_Num,nowFlage;
	/// <summary>
	/// 瞄准开关(开火前瞄准).
	/// </summary>
	[Tooltip("瞄准开关(开火前瞄准)")]
	public bool LookAt_Key=true;
	/// <summary>
	/// 每次发射子弹数量.
	/// </summary>
	[Tooltip("每次发射子弹数量")]
	public int BulletNum=10;
	/// <summary>
	/// 每次发射子夹角.
	/// </summary>
	[Tooltip("每次发射子夹角")]
	public float BulletAngle=30;
	float NowAngle,AddAngle,NextTime;
	/// <summary>
	/// 每次持续时间.
	/// </summary>
	[Tooltip("每次持续时间")]
	public float BulletAngleTime=1;
	/// <summary>
	/// 反复次数.
	/// </summary>
	[Tooltip("反复次数")]
	public int GoBack_Num=1;
	/// <summary>
	/// 组间隔时间.
	/// </summary>
	[Tooltip("组间隔时间")]
	public float G_IntervalTime=3;
	/// <summary>
	/// 发射处.
	/// </summary>
	public Transform[] FireModleObj,FireDotObj;
	/// <summary>
	/// 目标位置.
	/// </summary>
	public Transform Tga;
	/// <summary>
	/// 手动开火.
	/// </summary>
	[Tooltip("手动开火")]
	public bool Hand_Key;
	/// <summary>
	/// 敌机子弹.
	/// </summary>
	public bool Enemy_Key;

	[Tooltip("开火角度限制")]
	public bool Fire_Angle_Key;
	[Tooltip("开火方向")]
	public Vector3 Fire_F;
	[Tooltip("开火时间")]
	public float Fire_Time;
	[Tooltip("超级瞄准开关(每颗子弹都瞄准)")]
	public bool SuperLookAt_Key;
	[Tooltip("角度偏移")]
	public float BulletAngleOffset;
	[Tooltip("随机角度")]
	public bool BulletAngleRand_Key;
	[Tooltip("正转")]
	public bool Rota_Key;
	[Tooltip("同时发射")]
	public bool S_Fire;
	[Tooltip("旋转速度")]
	public float RotSpeed;

	Vector3 nowPos,nowRot;

	void Start()
	{
		if (!Hand_Key) {
			// BulletAngleTime 1, GoBack_Num 1 and G_IntervalTime 3 start a volley every 4 seconds,
			// from Fire_Time onward.
			InvokeRepeating("Create_G",Fire_Time,BulletAngleTime*GoBack_Num+G_IntervalTime);
		}
	}
	void Update()
	{
		if (RotSpeed != 0) {
			gameObject.transform.Rotate(Vector3.up*RotSpeed*Time.deltaTime);
		}
	}
	/// <summary>
	/// 开火.
	/// </summary>
	public void Create_G()
	{
		Tga=null;
		if (Fire_Angle_Key) {
			if (Enemy_Key) {
				if (GameMainData.Instance != null && GameMainData.Instance.AllPlan [0] != null) {
					Transform Tgaf=GameMainData.Instance.AllPlan [0].gameObject.transform;
					// With the angle limit on, the target counts only when the world-space
					// direction to it lies within Fire_Angle_Offset degrees of Fire_F. For
					// enemies, the first one that qualifies is taken.
					float V_offset = Vector3.Angle (Tgaf.position-transform.position,Fire_F);
					if (Mathf.Abs (V_offset) < Fire_Angle_Offset) {
						Tga=Tgaf;
					}
				}
			} else {
				if (GameMainData.Instance.EnemyGroup.Count > 0) {
					for (int i = 0; i < GameMainData.Instance.EnemyGroup.Count; i++) {
						Transform Tgaf = GameMainData.Instance.EnemyGroup [i].gameObject.transform;
						float V_offset = Vector3.Angle (Tgaf.position-transform.position,Fire_F);
						if (Mathf.Abs (V_offset) < Fire_Angle_Offset) {
							Tga=Tgaf;
							break;
						}
					}
				}
			}
		}
		else if (Enemy_Key) {
			
			if (GameMainData.Instance != null && GameMainData.Instance.AllPlan [0] != null) {
				Tga=GameMainData.Instance.AllPlan [0].gameObject.transform;
			}
		} else if (GameMainData.Instance.EnemyGroup.Count > 0) {
			Tga=GameMainData.Instance.EnemyGroup[Random.Range(0,GameMainData.Instance.EnemyGroup.Count)].gameObject.transform;
		}
		if (Tga != null) {
			if(Rota_Key)
			{
				nowFlage=1;
			}
			else{
				nowFlage=-1;
			}
			G_Num = GoBack_Num;
			now_Num=BulletNum;
			// Aim 90, BulletAngle 30, BulletNum 10 and nowFlage -1 start at 105 and step by -3,
			// firing 105 down to 78. Shots come NextTime = 0.1 s apart.
			NowAngle=Get_Y()-BulletAngle*0.5f*nowFlage;
			AddAngle=BulletAngle/BulletNum;
			NextTime=BulletAngleTime/BulletNum;
			Create();
		}
	}
	void Create()
	{
		if (G_Num > 0&&now_Num>0) {

			if(S_Fire)
			{
				for(int i=0;i<BulletNum;i++)
				{
					// Fires the whole sweep at once, then re-aims at the target's current position
					// before the next sweep BulletAngleTime later.
					CreateBullet(NowAngle+BulletAngleOffset);
					NowAngle+=AddAngle*nowFlage;
				}
				G_Num--;
				Invoke("Create",BulletAngleTime);

				Quaternion fireRot=Quaternion.Euler (0, Get_Y()+BulletAngleOffset, 0);
				for(int i=0;i<FireModleObj.Length;i++)
				{
					FireModleObj[i].localRotation=fireRot;
				}
				NowAngle=Get_Y()-BulletAngle*0.5f*nowFlage;
			}
			else
			{
				float fireAngle;
				if(BulletAngleRand_Key)
				{
					fireAngle=Get_Y()+Random.Range(-1f,1f)*BulletAngle*0.5f;
				}
				else{
					fireAngle=NowAngle;
					NowAngle+=AddAngle*nowFlage;
				}
				
				now_Num--;
				if(now_Num<=0)
				{
					G_Num--;
				    now_Num=BulletNum;
					// NowAngle keeps its end value, so after flipping, the next sweep runs back
					// the other way, such as 75 up to 102.
					nowFlage=-nowFlage;
				}

				fireAngle+=BulletAngleOffset;
				
				if(SuperLookAt_Key)
				{
					// Fires straight at the target, which discards both the sweep and
					// BulletAngleOffset.
					fireAngle=Get_Y();
				}
				Quaternion fireRot=Quaternion.Euler (0, fireAngle, 0);
				for(int i=0;i<FireModleObj.Length;i++)
				{
					FireModleObj[i].localRotation=fireRot;
				}
				CreateBullet(fireAngle);
				
				Invoke("Create",NextTime);
			}
		}
	}

	float Get_Y()
	{
		float nowAngle = gameObject.transform.rotation.eulerAngles.y;
		// Without a target or with LookAt_Key off, the turret's own yaw is used. A destroyed
		// target compares equal to null here and in CreateBullet, so the rest of the volley fires
		// nothing.
		if (Tga != null && LookAt_Key) {
			Vector3 vector = Quaternion.LookRotation (Tga.position - transform.position, Vector3.up).eulerAngles;
			nowAngle = vector.y;
		}

		return nowAngle;
	}
			
	void CreateBullet(float Rot)
	{
		// Each shot loads the prefab from EnemyBullet/ or Bullet/ by Enemy_Key and spawns one copy
		// at every FireDotObj.
		if(Fire_Key&&Tga!=null){
			Object BulletA;
			if (Enemy_Key) {
			    BulletA=Resources.Load("EnemyBullet/Bullet"+BulletID);
			}
			else{
				BulletA=Resources.Load("Bullet/Bullet"+BulletID);
			}
			if(BulletA!=null){
				
				for(int i=0;i<FireDotObj.Length;i++)
				{
					Instantiate(BulletA,FireDotObj[i].position, Quaternion.Euler (0, Rot, 0));
				}
			}
		}
	}
}
