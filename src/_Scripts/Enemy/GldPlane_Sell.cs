/*
 * When OnStage_Key is set, MoneyUp spawns a gold plane each time CyreVik_Tools.weishu of Now_Money
 * rises above the highest value seen, which starts at 2.
 */
using UnityEngine;

public class Enemy_GlodPlane_Sell : MonoBehaviour {


	public bool OnStage_Key = false;
	public GameObject GoldPlaneOBJ;
	int weishu=2;
	public void MoneyUp(){
		if (OnStage_Key == false) {
			return;
		}
		int NowWeishu = CyreVik_Tools.weishu (GameMainData.Instance.Now_Money);
		// Only an increase spawns a plane; equal or lower values do nothing.
		if (NowWeishu >weishu) {
			weishu = NowWeishu;
			Create ();
		}}


	private void Create(){
			Instantiate(GoldPlaneOBJ,Vector3.zero+Vector3.left*Random.Range(-1.5f,1.5f),Quaternion.identity);
	}
}
