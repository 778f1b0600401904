/*
 * Adds this object to GameMainData's enemy list once its x and z fall strictly inside
 * myAttackMinPos..myAttackMaxPos. It polls every second unless UseReg_Key is set, in which case
 * Add must be called elsewhere. It is removed again on destroy.
 */
using UnityEngine;

public class Enemy_Register : MonoBehaviour {
	private bool Register_Key;
	public GameObject PlaneOBJ;
	public bool UseReg_Key;// 使用注册器
	void Start () {
		Register_Key = false;
		if (!UseReg_Key) {
			InvokeRepeating("UpAdd",0.1f,1);
		}
	}

	public void Remove()
	{
		if (GameMainData.Instance != null) {
			GameMainData.Instance.EnemyListRemove(this);
		}
	}

	public void Add()
	{
		if (GameMainData.Instance != null) {
			GameMainData.Instance.EnemyListAdd(this);
			Register_Key=true;
		}
	}

	void OnDestroy()
	{
		Remove ();
	}

	void UpAdd() {
		if (!Register_Key && GameMainData.Instance != null) {
			Vector3 pos=gameObject.transform.position;
			if(pos.x>GameMainData.Instance.myAttackMinPos.x&&pos.x<GameMainData.Instance.myAttackMaxPos.x&&pos.z>GameMainData.Instance.myAttackMinPos.z&&pos.z<GameMainData.Instance.myAttackMaxPos.z){
				Add();
			}
		}
	}
}
