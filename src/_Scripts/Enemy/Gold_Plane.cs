/*
 * Runs a gold plane that is never destroyed. It takes bullet, missile and Boo_Kill damage against
 * 100 blood. Each time the blood reaches 0 it plays the death explosion, drops 100 coin and goes
 * back to full blood.
 */
using UnityEngine;

public class Enemy_GoldPlane : MonoBehaviour {

	public float myBloodMax;
	public float myBlood ;
	public Flash FalshShow;
	bool Over_Key=false;
	// ╠═════════╣
	public GameObject myPlaneOBJ;

	// ╠═════════╣
	void Start () {
		myBlood = myBloodMax = 100;
		FalshShow = GetComponent<Flash>();
	}

	// ╠═════════╣
	void OnTriggerEnter (Collider Tag){
		Bullet _Bullet = Tag.gameObject.GetComponent<Bullet> ();
		if (_Bullet != null) {
			if (_Bullet.Enemy_Key == false) {
				if (FalshShow != null) {
					// The flash ratio is set before damage is subtracted, so it shows the blood
					// from before the hit.
					FalshShow.BloodRatio = myBlood / myBloodMax * 10.0f;
					FalshShow.FlashGo ();
				}
				myBlood -= _Bullet.Power;
				// Damage numbers appear only for bullets of power 1 or more, though smaller hits
				// still count.
				if(_Bullet.Power>=1){
					GameMainData.Instance.Create3DText_DownBlood(gameObject.transform.position, "-" + Mathf.RoundToInt(_Bullet.Power));
				}
				_Bullet.Move ();
				GameMainData.Instance.CreateFX_Boo (gameObject,Tag.gameObject,_Bullet.myID);
			}

		}
		Missile _Miss = Tag.gameObject.GetComponent<Missile> ();
		if (_Miss != null) {
			if (_Miss.Miss_Power > 0) {
				if (FalshShow != null) {
					FalshShow.BloodRatio = myBlood / myBloodMax * 10.0f;
					FalshShow.FlashGo ();
				}
				myBlood -= _Miss.Miss_Power;
				if(Mathf.RoundToInt(_Miss.Miss_Power)>0 ){
					GameMainData.Instance.Create3DText_MissBoo (gameObject.transform.position, "-" + Mathf.RoundToInt(_Miss.Miss_Power));
				}
			}
			// The missile is detonated even when its power is 0.
			_Miss.Boo_Key = true;
			_Miss.Boo ();
		}
		Boo_Kill _BK = Tag.gameObject.GetComponent<Boo_Kill> ();
		if (_BK != null) {
			if (FalshShow != null) {
				FalshShow.BloodRatio = myBlood / myBloodMax * 10.0f;
				FalshShow.FlashGo ();
			}
			myBlood -= _BK.Power;
			if(Mathf.RoundToInt(_BK.Power)>0 ){
				GameMainData.Instance.Create3DText_MissBoo (gameObject.transform.position,"-"+ Mathf.RoundToInt(_BK.Power));
			}
			if (FalshShow != null) {
				FalshShow.BloodRatio = myBlood / myBloodMax * 10.0f;
				FalshShow.FlashGo ();
			}
		}
		// Over_Key is false here, so every time the blood reaches 0 the plane pays out and
		// refills.
		if (myBlood <= 0&&Over_Key==false) {
			var Boo = Resources.Load ("FX/Boo_Die") as GameObject;
			if (Boo != null) {
				Instantiate(Boo, transform.position,transform.rotation);
			} else {
				Debug.Log ("无Boo_Die死亡爆炸特效");
			}
			if(GameMainData.Instance!=null){
				CyreVik_Tools.Create_GoldStars (100, gameObject.transform.position,100);
			}
			// Resetting instead of destroying keeps the plane alive for later payouts.
			myBlood = 100;
		}
	}

}
