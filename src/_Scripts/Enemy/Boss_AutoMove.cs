/*
 * Every 10 seconds, starting after 0.1 s, tweens the object over 9 seconds to a random point with
 * x in -2..2 and z in -2..1, plus PosOffset.
 */
using UnityEngine;

public class Enemy_Boss_AutoMove : MonoBehaviour {
	public Vector3 PosOffset=new Vector3(0,0,0);
	// Use this for initialization
	void Start () {
		InvokeRepeating ("Move", 0.1f, 10);
	}
	
	void Move(){
		iTween.MoveTo (gameObject, new Vector3 (Random.Range (-2f, 2f), 0, Random.Range (-2f, 1f))+PosOffset, 9);
	}
}
