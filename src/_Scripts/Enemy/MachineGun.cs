/*
 * Fires enemy bullets at a fixed rate while the gun lies inside the attack area. Start reads the
 * player plane and fire rate, then picks the bullet ID, speed and tracking from EnemyLevel. In
 * Update, a set fire_key allows firing, Fire_Key is worked out from position, the gun may turn
 * toward the player, and Time.time spaces the shots.
 */
using UnityEngine;

// 2017年1月26日开始编写敌机机炮
// 2017年6月17日 放弃复杂的选择，使用level方式控制
// 2017年6月20日 完事了
public class Enemy_MachineGun : MonoBehaviour {
	private Transform PlayerPlane;
	[Tooltip("子弹ID")]
	public int BulletID;
	[Tooltip("频率计时器")]
	float BulletNewTime;         // 时间计数器
	[Tooltip("子弹发射频率")]
	float BulletRate;            // 子弹频率
	[Tooltip("子弹速度")]
	float BulletSpeed;

	bool Fire_Key=false;
	public bool TrackKey=false;


	void Start () {

		// The player is always taken from index 0 of AllPlan.
		PlayerPlane = GameMainData.Instance.AllPlan [0].gameObject.transform;//总是那个按游戏里本机的数组下标为0

		BulletRate = SU_Level.Setting.BulletRate;
		TrackKey = false;//默认为false
		// Level 5 and up uses bullet 2 and tracking; levels 1 to 4 use bullet 1 and track only
		// from level 3. The result is written back into the shared SU_Level.Setting.
		if(GameMainData.Instance.EnemyLevel>= 5)
		{
			if(GameMainData.Instance.EnemyLevel >=3){
				TrackKey = true;
			}
			SU_Level.Setting.BulletID = 2;
		}
		else if(GameMainData.Instance.EnemyLevel >= 1){
			if(GameMainData.Instance.EnemyLevel >=3){
				TrackKey = true;
			}
			SU_Level.Setting.BulletID = 1;
		}
		BulletID = SU_Level.Setting.BulletID;
		// Bullet IDs other than 1 and 2 keep a speed of 0.
		switch (BulletID) {
		case 1:
			BulletSpeed = 2;
			break;
		case 2:
			BulletSpeed = 3;
			break;
		default:
			break;

		}
	}

	// Update is called once per frame
	public bool fire_key = true;
	void Update () {
		if (PlayerPlane != null&&fire_key) {
			{
				// The gun may fire only when its x and z lie strictly between EnemyAttackMinPos
				// and EnemyAttackMaxPos.
				if (transform.position.x > GameMainData.Instance.EnemyAttackMinPos.x) {
					if (transform.position.z > GameMainData.Instance.EnemyAttackMinPos.z) {
						if (transform.position.x < GameMainData.Instance.EnemyAttackMaxPos.x) {
							if (transform.position.z < GameMainData.Instance.EnemyAttackMaxPos.z) {
								Fire_Key = true;
							} else {
								Fire_Key = false;
							}
						} else {
							Fire_Key = false;
						}
					} else {
						Fire_Key = false;
					}
				} else {
					Fire_Key = false;
				}
			}

			if (Fire_Key == true) {

				if (TrackKey==true ) {
					var angle = Quaternion.LookRotation (PlayerPlane.position - transform.position).eulerAngles;


					// Only the yaw toward the player is kept, so the gun stays level.
					transform.rotation = Quaternion.Euler (new Vector3 (0, angle.y, 0));

				}
				/// 根据时间队列方式-发射子弹
				if (BulletNewTime < Time.time) {
					var _Bo = Resources.Load ("EnemyBullet/BulletX" + BulletID);
					if (_Bo != null) {
						GameObject _Bullet = (GameObject)Instantiate (_Bo, transform.position, transform.rotation);
						Bullet _Bl= _Bullet.GetComponent<Bullet> ();
						_Bl.Speed = BulletSpeed;
					}
					// Next shot time: a rate of 4 gives 0.25 s, and a rate of 0 gives infinity, so
					// nothing fires after the first shot.
					BulletNewTime = Time.time + 1 / BulletRate;
				}
			}
		}
	}
}
