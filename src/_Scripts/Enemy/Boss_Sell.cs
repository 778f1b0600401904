/*
 * Spawns boss prefabs by ID: always one, plus one more for every 3 levels of enemyMain.BossLevel,
 * so level 7 gives 1 + 2 = 3 bosses.
 */
using UnityEngine;

public class Enemy_Boss_Sell : MonoBehaviour {
	public Vector3 CratePos;
	public int BossID;

	// Boss产出
	public void CreateBoss(){
		GoCreate (BossID);
		for (int i=0;i< (GameMainData.Instance.enemyMain.BossLevel/3);i++) {
			GoCreate (BossID);
		}
	}

	private void GoCreate(int ID){
		//就是BossID
		var _boss = Resources.Load("Enemy/Boss_"+ID) as GameObject;

		if (_boss!=null) {
			// Integer Random.Range(-5,5) gives -5..4, so the spawn x is -4..5 at z = 6.
			Instantiate (_boss,Vector3.forward*6+Vector3.left*Random.Range(-5,5),transform.rotation);
		}
	}
}
