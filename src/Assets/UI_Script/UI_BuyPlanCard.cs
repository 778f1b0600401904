/*
 * Shop card for a plane bought with myMoney. Start loads the sprite, registers the card with
 * UI_SystemBuyMain.Ins_Buy and fills the text from the plane table at PlaneID - 1. SetMoney colors
 * the card by affordability and caches whether a used slot from index 1 up already holds PlaneID.
 * If the plane is not owned and is affordable, But_buy fills the first free slot, deducts the
 * price, saves, and refreshes the main money display and the cards.
 */
using UnityEngine;
using UnityEngine.UI ;

public class UI_BuyPlanCard : MonoBehaviour {
	public int PlaneID ;
	public Image  Pic_Plane ;
	public Text Txt_Name ;
	public Text Txt_Money ;
	public Text Txt_Blood ;
	public Text Txt_Speed ;
	private bool Get_Key ;
	void Start () {
		Pic_Plane.sprite = (Sprite)Resources.Load("UI_Plane/Plane_" + PlaneID, typeof(Sprite));
		UI_SystemBuyMain.Ins_Buy.Card_G.Add(this);
		Txt_Name.text = SystemGameData.myPlaneData.PlaneData[PlaneID - 1].Name + string.Empty ;
		// A price of 0 shows localized text 1 instead of a formatted number.
		int	Price = SystemGameData.myPlaneData.PlaneData[PlaneID-1].Price ;
		if(Price != 0)
		{
				Txt_Money.text = CyreVik_Tools.NumberSet(Price) ;
		}
		else
		{
				Txt_Money.text = CyreVik_Tools.GetLanguageText(1) ;
		}
		Txt_Blood.text = SystemGameData.myPlaneData.PlaneData[PlaneID-1].Blood+ string.Empty ;
		Txt_Speed.text = SystemGameData.myPlaneData.PlaneData[PlaneID-1].Speed+ string.Empty  ;
		SetMoney();
	}
	public void SetMoney()
	{
				// When money is below the price, the text turns red and the picture dims to 30%
				// gray; ownership, checked below, overrides both.
				if(SystemSaveMain.mySave.myMoney < SystemGameData.myPlaneData.PlaneData[PlaneID-1].Price)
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
				// Checks every slot from index 1 and sets Get_Key if any used slot has this
				// PlaneID.
				for(int i = 1 ; i < SystemSaveMain.mySave.myPlane.Length ; i ++)
				{
						if(SystemSaveMain.mySave.myPlane[i].Use_Key)
						{
								if(SystemSaveMain.mySave.myPlane[i].ModleID == PlaneID)
								{
										Get_Key = true ;
								}
						}
				}
				if(Get_Key)
				{
						Txt_Money.text = CyreVik_Tools.GetLanguageText(15) ;
						Pic_Plane.color = Color.black;
				}
	}
	public void But_buy()
	{
				// Relies on Get_Key from the last SetMoney call, which Start makes.
				if(! Get_Key)
				{
						if(SystemSaveMain.mySave.myMoney >= SystemGameData.myPlaneData.PlaneData[PlaneID-1].Price)
						{
								// The first unused slot from 1 to 99 is taken and becomes the
								// selected seat.
								for(int i = 1 ; i < 100 ; i ++)
								{
										if( ! SystemSaveMain.mySave.myPlane[i].Use_Key)
										{//미구입 표시
												if(i == 1)
												{//비행기 상태 변환
														// Slot 1 first takes slot 0's entry; the fields
														// below then overwrite it, and fields not set keep
														// slot 0's values.
														SystemSaveMain.mySave.myPlane[1] = SystemSaveMain.mySave.myPlane[0];
												}
												SystemSaveMain.mySave.myPlane[i].Use_Key = true ;
												SystemSaveMain.mySave.UseSeatID = i ;
												SystemSaveMain.mySave.myPlane[i].ModleID = PlaneID ;
												SystemSaveMain.mySave.myMoney -= SystemGameData.myPlaneData.PlaneData[PlaneID-1].Price;
												// The price paid is recorded in the slot, which the
												// boss card does not do.
												SystemSaveMain.mySave.myPlane[i].Money = SystemGameData.myPlaneData.PlaneData[PlaneID-1].Price;
												SystemSaveMain.mySave.myPlane[i].PlanBlood = SystemGameData.myPlaneData.PlaneData[PlaneID-1].Blood ;
												SystemSaveMain.mySave.myPlane[i].PlanBloodMax = SystemGameData.myPlaneData.PlaneData[PlaneID-1].Blood ;
												SystemSaveMain.mySave.myPlane[i].PlanSpeed = SystemGameData.myPlaneData.PlaneData[PlaneID-1].Speed ;

												// A new plane starts with all four bullet levels and
												// all four missile levels at 0.
												SystemSaveMain.mySave.myPlane[i].BulletNumLvel = 0 ;
												SystemSaveMain.mySave.myPlane[i].BulletRateLvel = 0 ;
												SystemSaveMain.mySave.myPlane[i].BulletSpeedLvel = 0 ;
												SystemSaveMain.mySave.myPlane[i].BulletAngleLvel = 0 ;
												
												SystemSaveMain.mySave.myPlane[i].MissileNumLvel = 0 ;
												SystemSaveMain.mySave.myPlane[i].MissileSpeedLvel = 0 ;
												SystemSaveMain.mySave.myPlane[i].MissilePowerLvel = 0 ;
												SystemSaveMain.mySave.myPlane[i].MissileAngleLvel = 0 ;
												
												SystemSaveMain.SaveGameDate() ;//저장 후 디스플레이 하여
												UI_SystemBuyMain.Ins_Buy.ShowMainMenoy();
												UI_SystemBuyMain.Ins_Buy.Reload();
												break ;
										}
								}								
						}
						else
						{//보유금액 미달
								
						}
				}
	}
}
