/*
 * Spawns the Resources prefab "Enemy/Enemy"+EnemyID at this transform on a timer. It stops and
 * destroys itself when the level's EnemyNum runs out, AllPlan slot 0 is null or GameOver_Key is
 * set.
 */
using UnityEngine;

public class EnemyGo : MonoBehaviour
{
		public int EnemyID;
		public float InstTime;
		int EnemyNum;
		float NextTime;

		void Start ()
		{
				NextTime = 0;
				EnemyNum = SU_Level.Setting.EnemyNum;
		}

		void Update ()
		{
				if (EnemyNum != 0 && GameMainData.Instance.AllPlan [0] != null && !GameMainData.Instance.GameOver_Key) {
						if (NextTime < Time.time) {
								Object EnemyOBJ = Resources.Load ("Enemy/Enemy" + EnemyID);
								if (EnemyOBJ != null) {
										Object.Instantiate (EnemyOBJ, transform.position, transform.rotation);
								} else {
										Debug.Log ("读取" + EnemyID + "失败");
								}
								// With InstTime 1 and EnemyLevel 1 the gap is 1 + 2/2 = 2 seconds.
								// The count drops even when the prefab failed to load.
								NextTime = Time.time + InstTime + 2f / (GameMainData.Instance.EnemyLevel + 1f);
								EnemyNum--;
						}
				}
				else {
						Destroy (gameObject);
				}
		}
}
