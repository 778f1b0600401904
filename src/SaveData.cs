using UnityEngine;
using System;
using JsonFx;
using JsonFx.Json;

public class PlanSaveData
{
	public DateTime myTime { get; set; }

	public int StartFlage{get;set;}

	public float AddBlood{get;set;}

	public int BulletID{ get; set; }
	public int BulletPower{ get; set; }

	public int MissileID{ get; set; }
	public int MissilePower{ get; set; }
	public string myID{ get; set; }
	public string myName{ get; set; }
	public int LanguageID{ get; set; }
	public int mySignID { get; set; }


	public SetColor K_Color { get; set; }

	public SetColor K_HSB { get; set; }
	public SetColor W_Color { get; set; }

	public SetColor W_HSB { get; set; }

	public int UseRenID{ get; set; }

	public int UseSeatID{ get; set; }

	public int MaxMoney{ get; set; }

	public int myMoney{ get; set; }
	public int myAddMoney{ get; set; }

	public bool Music_Key{ get; set; }
	public bool Sound_Key{ get; set; }
	public bool Advertisement_Key{ get; set; }
	public bool Shake_Key{ get; set; }

	public float Pot_Offset{ get; set; }

	public int myMSaveManNum{ get; set; }

	public int[] KillBossID{get;set;}

	public RenData[] myRen{ get; set; }

	public PlaneData[] myPlane{ get; set; }

}
public class RenData
{

	public bool Use_key { get; set; }
	public int Level { get; set; }
	public int NextKill { get; set; }
	public int KillNum { get; set; }
	public int BackNum{ get; set; }
    public int DieNum { get; set; }
    public float LevelAdd { get; set; }
}
public class PlaneData
{

	public bool Use_Key { get; set; }
	public int ModleID{ get; set; }

	public int Money{ get; set; }

	public int DressID { get; set; }

	public SetColor R_Color { get; set; }

	public SetColor R_HSB { get; set; }

	public SetColor G_Color { get; set; }

	public SetColor G_HSB { get; set; }

	public SetColor B_Color { get; set; }

	public SetColor B_HSB { get; set; }

	public float PlanSpeed{ get; set; }

	public float PlanBlood{ get; set; }

	public float PlanBloodMax{ get; set; }
    public int BulletNumLvel { get; set; }

	public int BulletRateLvel{ get; set; }

	public int BulletSpeedLvel{ get; set; }

	public int BulletAngleLvel{ get; set; }
    public int MissileNumLvel { get; set; }

	public int MissileSpeedLvel{ get; set; }

	public int MissilePowerLvel{ get; set; }

	public int MissileAngleLvel{ get; set; }

}
public class SetColor
{
	public float R{ get; set; }

	public float G{ get; set; }

	public float B{ get; set; }

	public float A{ get; set; }

}
