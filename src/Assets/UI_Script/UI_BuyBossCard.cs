/*
 * Shop card for a plane paid for with the kill count of one boss instead of money. Start fills the
 * card from the plane table at CardID - 1 and registers it with UI_SystemBuyBossMain.Ins_Buy.
 * SetMoney colors the card by affordability and caches whether a used slot already holds CardID.
 * But_buy relies on that cached flag; it fills the first free save slot, deducts the count, saves
 * and asks the main screen to reload.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_BuyBossCard : MonoBehaviour {
	public int BossID ;
	/// <summary>
	/// 1-based index into the plane table, also stored as the slot's ModleID.
	/// </summary>
	public int CardID  ;//생成 列表ID
	public Image  Pic_Plane ;
	public Text Txt_Name ;
	public Text Txt_Money ;
	public Text Txt_Blood ;
	public Text Txt_Speed ;
	private bool Get_Key ;
	void Start () {
		Pic_Plane.sprite = (Sprite)Resources.Load("UI_BossPlane/Boss_" + BossID, typeof(Sprite));
		UI_SystemBuyBossMain.Ins_Buy.Card_G.Add(this);
		Txt_Name.text = SystemGameData.myPlaneData.PlaneData[CardID - 1].Name + string.Empty ;
		// Shows the kill count held against the price, for example 3/5.
		Txt_Money.text = SystemSaveMain.mySave.KillBossID[BossID] + "/" + SystemGameData.myPlaneData.PlaneData[CardID-1].Price ;
		Txt_Blood.text = SystemGameData.myPlaneData.PlaneData[CardID-1].Blood+ string.Empty ;
		Txt_Speed.text = SystemGameData.myPlaneData.PlaneData[CardID-1].Speed+ string.Empty  ;
		SetMoney();
	}
	public void SetMoney()
	{
				if(SystemSaveMain.mySave.KillBossID[BossID] < SystemGameData.myPlaneData.PlaneData[CardID-1].Price)
				{
						Txt_Money.color = Color.red ;
						Pic_Plane.color = new Color(0.3f,0.3f,0.3f,1);
				}
				else
				{
						Txt_Money.color = Color.white;
						Pic_Plane.color = Color.white;
				}
				Get_Key = false ;
				// Slot 0 is skipped; only used slots from index 1 count as owned.
				for(int i = 1 ; i < SystemSaveMain.mySave.myPlane.Length ; i ++)
				{
						if(SystemSaveMain.mySave.myPlane[i].Use_Key)
						{
								if(SystemSaveMain.mySave.myPlane[i].ModleID == CardID)
								{
										Get_Key = true ;
								}
						}
				}
				if(Get_Key)
				{
						// Ownership overrides the affordability color and price text set above.
						Txt_Money.text = CyreVik_Tools.GetLanguageText(15) ;
						Pic_Plane.color = Color.black;
				}
	}
	public void But_buy()
	{
				// Get_Key is refreshed only by SetMoney, so this check reflects the last SetMoney
				// call.
				if(! Get_Key)
				{
						if(SystemSaveMain.mySave.KillBossID[BossID] >= SystemGameData.myPlaneData.PlaneData[CardID-1].Price)
						{
								// Slots 1 to 99 are searched, and the first unused one is taken
								// and made the selected seat.
								for(int i = 1 ; i < 100 ; i ++)
								{
										if( ! SystemSaveMain.mySave.myPlane[i].Use_Key)
										{//구매완료가 되지 않았다
												if(i == 1)
												{//비행기 상태를 바꿈
														// Slot 1 first takes slot 0's entry, so any field
														// not set below keeps slot 0's value.
														SystemSaveMain.mySave.myPlane[1] = SystemSaveMain.mySave.myPlane[0];
												}
												SystemSaveMain.mySave.myPlane[i].Use_Key = true ;
												SystemSaveMain.mySave.UseSeatID = i ;
												SystemSaveMain.mySave.myPlane[i].ModleID = CardID ;
												// Kills work as currency here: 5 kills against a
												// price of 4 leave 1.
												SystemSaveMain.mySave.KillBossID[BossID] -= SystemGameData.myPlaneData.PlaneData[CardID-1].Price;
												SystemSaveMain.mySave.myPlane[i].PlanBlood = SystemGameData.myPlaneData.PlaneData[CardID-1].Blood ;
												SystemSaveMain.mySave.myPlane[i].PlanBloodMax = SystemGameData.myPlaneData.PlaneData[CardID-1].Blood ;
												SystemSaveMain.mySave.myPlane[i].PlanSpeed = SystemGameData.myPlaneData.PlaneData[CardID-1].Speed ;

												SystemSaveMain.mySave.myPlane[i].BulletNumLvel = 0 ;
												SystemSaveMain.mySave.myPlane[i].BulletRateLvel = 0 ;
												SystemSaveMain.mySave.myPlane[i].BulletSpeedLvel = 0 ;
												SystemSaveMain.mySave.myPlane[i].BulletAngleLvel = 0 ;

												SystemSaveMain.mySave.myPlane[i].MissileNumLvel = 0 ;
												SystemSaveMain.mySave.myPlane[i].MissileSpeedLvel = 0 ;
												SystemSaveMain.mySave.myPlane[i].MissilePowerLvel = 0 ;
												SystemSaveMain.mySave.myPlane[i].MissileAngleLvel = 0 ;

												SystemSaveMain.SaveGameDate() ;//수정하고 바로 꺼내기
												UI_SystemBuyBossMain.Ins_Buy.Reload();
												break ;
										}
								}								
						}
						else
						{
								//余额不足
						}
				}
	}
}
