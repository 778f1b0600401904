/*
 * Pushes a blast forward at 2 units/s for MoveTime seconds, scales its power once, then destroys
 * Col.
 */
using UnityEngine;

public class Missile_BooMove : MonoBehaviour
{
	float MoveSpeed = 2f;
	public Boo_Kill myBooKill;
	public float PowerScale = 1f;
	public float MoveTime;
	
	public Collider Col;
	void Start()
	{
		Destroy(this, MoveTime);
		myBooKill.Power *= PowerScale;
	}
	
	void Update()
	{
		gameObject.transform.Translate(Vector3.forward * MoveSpeed * Time.deltaTime);
	}
	
	void OnDestroy()
	{
		Destroy(Col);
	}
}
