/*
 * Spawns the enemy plane model for the current EnemyLevel, falling back to Plane_0, and hands its
 * registered model to the Enemy component. Each frame it rolls the model according to how fast the
 * parent is turning.
 */
using UnityEngine;

public class Enemy_CreatePlane : MonoBehaviour {
	public GameObject PlaneOBJ;

	public float OldAngle;
	public float NowAngle;
	public float GoAngle;
	public float Use_Angle;		/// 转向角的实时变化
	// ╠═════════╣
	void Start () {
		var _Plane = Resources.Load ("EnemyPlane/Plane_" + GameMainData.Instance.EnemyLevel)as GameObject;
		if (_Plane != null) {
			PlaneOBJ = Instantiate (_Plane, transform.position, transform.rotation);
			PlaneOBJ.transform.parent = this.gameObject.transform;
		} else {
			PlaneOBJ = Instantiate (Resources.Load ("EnemyPlane/Plane_" + 0), transform.position, transform.rotation) as GameObject;
			PlaneOBJ.transform.parent = this.gameObject.transform;
		}
		this.gameObject.GetComponent<Enemy> ().myPlaneOBJ = PlaneOBJ.GetComponent<Enemy_Register> ().PlaneOBJ;
	}

	void Update(){
		NowAngle = this.gameObject.transform.rotation.eulerAngles.y;
		// OldAngle comes from the previous LateUpdate, so this is the yaw change over one frame,
		// for example now 92 and old 90 give -2.
		GoAngle = Mathf.DeltaAngle(NowAngle, OldAngle);
		Use_Angle = Mathf.Lerp (Use_Angle, GoAngle, 0.5f * Time.deltaTime);
		// The smoothed turn is multiplied by 50 to get the roll, so a steady -2 per frame moves
		// toward -100 degrees.
		PlaneOBJ.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, Use_Angle * 50));
	}

	void LateUpdate () {
		OldAngle = this.gameObject.transform.rotation.eulerAngles.y;
	}
}
