/*
 * Lowers and spins a child of a Missile over the parent's flight time. The parent must carry a
 * Missile. Start takes the run time from Miss_Life. After GoTime, Update moves the child down by
 * 90% of SceneHight in total, if Down_Key is set, and rotates it by Rot in total.
 */
using UnityEngine;

public class Missile_Down : MonoBehaviour
{
	Vector3 Pos;
	public Vector3 Rot;
	public float RunTime;
	public float GoTime;
	
	Vector3 Add_Pos;
	Vector3 Add_Rot;
	
	Missile myMissile;
	public bool Down_Key;
	
	bool Go_key;
	
	// Use this for initialization
	void Start ()
	{
		if (GameMainData.Instance == null)
		{
			Destroy(this);
			return;
		}
		myMissile =gameObject.transform.parent.gameObject.GetComponent<Missile>();
		if (myMissile.Show_Key)
		{
			Destroy(this);
		}
		else
		{
			RunTime = myMissile.Miss_Life;
			Pos.y = GameMainData.Instance.SceneHight * 0.9f;
			// Only y is set, so the descent is vertical. For example, SceneHight 10 and a life of
			// 4 s give 9 units at 2.25 units/s.
			Add_Pos = Pos / RunTime;
			Add_Rot = Rot / myMissile.Miss_Life;
		}
		
		Invoke("Gogogo", GoTime);
		
	}
	
	void Gogogo()
	{
		Go_key = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Go_key)
		{
			if (Down_Key)
			{
				gameObject.transform.position -= Add_Pos * Time.deltaTime;
			}
			gameObject.transform.Rotate(Add_Rot * Time.deltaTime);
		}
	}
}
