/*
 * Keeps one shared static PlanSaveData record in memory and stores it as JSON in a single file
 * under Application.persistentDataPath. On Awake the record is loaded, or filled with defaults and
 * written out when no file exists yet, and a gold total is then computed from it. Other code reads
 * and edits SystemSaveMain.mySave directly, then calls SaveGameDate to write it back.
 * DeleteGameDate removes the file, so the next LoadGameDate builds defaults again and sets OnePlay
 * to true. PlanSaveData holds the player's settings and progress, with arrays of RenData and
 * PlaneData inside the same record.
 */
using System;
using System.IO;
using UnityEngine;
using JsonFx.Json;

/// <summary>
/// Every field here must be assigned in the new-save branch of LoadGameDate, because that branch
/// declares the struct without an initializer and C# rejects using it until each field has been
/// set.
/// </summary>
[Serializable]
public struct PlanSaveData
{
	public DateTime myTime;
	public int StartFlage;			//開始flag
	public float BattleTime;    //戰鬥秒數
	public float AddBlood;			//飛機血量加成(保衛都市用)
	public int BulletID;				//當前子彈編號
	public int BulletPower;			//額外攻擊力(渦輪增壓用)
	public int MissileID;			//當前飛彈編號
	public int MissilePower;		//額外飛彈攻擊力

	public string myID;					//玩家的E.MAIL
	public string myName;				//玩家的名子
	public int LanguageID;      //語言模式 0:Eng 1:Chs 2:Cht
	public int mySignID;				//玩家的表徵

	public SetColor K_Color;      //粉紅色系(預覽用)
	public SetColor K_HSB;        //粉紅色系(預覽用)
	public SetColor W_Color;      //雪花色系(預覽用)
	public SetColor W_HSB;        //雪花色系(預覽用)
	public int UseRenID;				//裡座艙flage
	public int UseSeatID;       //座艙flage

	public int MaxMoney;			//飛機上限(大於要扣飛機)
	public int myMoney;       //玩家持有金錢
	public int myAddMoney;		//加成收益

	public bool Music_Key;		//背景音樂開關
	public bool Sound_Key;		//音效開關
	public bool Advertisement_Key;		//廣告flage
	public bool Shake_Key;		//震動開關
	public float Pot_Offset;  //搖桿位移放大
	public int myMSaveManNum;		//玩家儲存人物
	public int[] KillBossID;		//擊殺boss紀錄

	public RenData[] myRen;
	public PlaneData[] myPlane;
}

/// <summary>
/// Holds one entry per slot of myPlane; the Money of entries whose Use_Key is true is added into
/// AllGoldCoin in Awake.
/// </summary>
public struct PlaneData
{
	public bool Use_Key;		//是否使用
	public int ModleID;			//飛機模型
	public int Money;				//金幣
	//以下顏色
	public int DressID;         //飛機換裝編號
	public SetColor R_Color;		//紅色
	public SetColor R_HSB;			//紅色
	public SetColor G_Color;    //綠色
	public SetColor G_HSB;			//綠色
	public SetColor B_Color;		//藍色
	public SetColor B_HSB;			//藍色
	//基本數據
	public float PlanSpeed;     //飛機速度
	public float PlanBlood;     //飛機血量
	public float PlanBloodMax;  //血量上限	

	public int BulletNumLvel;   //子彈數量等級
	public int BulletRateLvel;  //子彈的速度等級
	public int BulletSpeedLvel; //子彈威力等級
	public int BulletAngleLvel; //子彈的衝擊角度等級

	public int MissileNumLvel;   //飛彈數量等級
	public int MissileSpeedLvel; //飛彈的速度等級

	public int MissilePowerLvel; //飛彈威力等級
	public int MissileAngleLvel; //飛彈的衝擊角度等級
}

/// <summary>
/// Holds one entry per slot of myRen; a new save creates five of them, each with NextKill set to
/// int.MaxValue.
/// </summary>
public struct RenData
{
	public bool Use_key;    //是否使用
	public int Level;				//等級
	public int NextKill;		//擊殺升級
	public int KillNum;			//擊殺隻數
	public int BackNum;			//擊落數量
	public int DieNum;			//全滅數量

	public float LevelAdd;	//機會翻倍(SP升級)
}

public class SystemSaveMain : MonoBehaviour
{
	
	//儲存檔案名子
	static string Save_Name = "/BFP_Save.dat";
	//目前擁有總金額
	public static float AllGoldCoin;

	/// <summary>
	/// The record is replaced as a whole by LoadGameDate and written as it stands by SaveGameDate,
	/// so changes made to it are lost unless SaveGameDate runs afterwards.
	/// </summary>
	public static PlanSaveData mySave;

	/// <summary>
	/// True only when the last LoadGameDate found no save file and created a new one.
	/// </summary>
	public static bool OnePlay;
	//起始點
	///////////////////////////////////////////////////////////////////////////////////////
	void Awake()
	{
		LoadGameDate();
		// The total is the loose money plus the Money of every plane marked in use; e.g. myMoney
		// 100 with in-use planes holding 20 and 30 gives 150. It is computed once here, and later
		// saves do not update it.
		AllGoldCoin = mySave.myMoney;
		for (int i = 0; i < mySave.myPlane.LongLength; i++) {
			if (mySave.myPlane[i].Use_Key) {
				AllGoldCoin += mySave.myPlane[i].Money;
			}
		}
	}


	//儲存讀取區
	///////////////////////////////////////////////////////////////////////////////////////
	//檢查是否由檔案裡面得到存檔資料，如果沒有紀錄檔，就會重新創立一個新的存檔
	public static void LoadGameDate()
	{
		string data = string.Empty;
		//檢查檔案是否存在
		if (File.Exists(Application.persistentDataPath + Save_Name))
		{
			OnePlay = false;
			//是的，代表檔案已存在
			using (StreamReader r = new StreamReader(File.Open(Application.persistentDataPath + Save_Name, FileMode.Open)))
			{
				data = r.ReadToEnd();
				// The whole file text is deserialized, so every field of mySave, including the
				// array lengths, comes from the file rather than from the defaults below.
				mySave = JsonReader.Deserialize<PlanSaveData>(data);
				r.Close();
			}
		}
		else
		{
			OnePlay = true;
			//不存在代表需要創立一個新的紀錄檔案
			PlanSaveData newSave;

			newSave.myID = string.Empty;
			newSave.myName = "XXXXX";
            newSave.mySignID = 1000;
			newSave.myTime = DateTime.UtcNow;

			newSave.StartFlage = 0;
			newSave.BattleTime = 0;
			newSave.AddBlood = 0.0f;
			newSave.BulletID = 0;
			newSave.BulletPower = 0;
			newSave.MissileID = 0;
			newSave.MissilePower = 0;

            newSave.LanguageID = 0;

			newSave.K_Color = new SetColor { R = 1f, G = 0.4784f, B = 0.6549f, A = 0f };
			newSave.K_HSB = new SetColor { R = 0.9361f, G = 1f, B = 0.75f, A = 0f };
			newSave.W_Color = new SetColor { R = 1, G = 1, B = 1, A = 0 };
			newSave.W_HSB = new SetColor { R = 0, G = 0, B = 1, A = 0 };

			newSave.UseRenID = 0;
			newSave.UseSeatID = 0;

			newSave.MaxMoney = 0;
			newSave.myMoney = 0;
			newSave.myAddMoney = 0;

			newSave.Music_Key = true;
			newSave.Sound_Key = true;
			newSave.Advertisement_Key = true;
            newSave.Shake_Key = true;
			newSave.Pot_Offset = 0.5f;

			newSave.myMSaveManNum = 0;
			// Fifty zeroed slots; int array elements default to 0.
			newSave.KillBossID = new int[50];

			//創立角色儲存值(後續編號未來可以增加)
			RenData[] Ren = new RenData[5];
			for (int i = 0; i < Ren.Length; i++)
			{
				Ren[i].Use_key = false;
				Ren[i].Level = 0;
                Ren[i].NextKill = int.MaxValue;
				Ren[i].KillNum = 0;
				Ren[i].BackNum = 0;
				Ren[i].DieNum = 0;

				Ren[i].LevelAdd = 0;
			}
			newSave.myRen = Ren;
			//創立飛機紀錄值(後續編號未來可以增加)
			PlaneData[] Plane = new PlaneData[37];
			for (int i = 0; i < Plane.Length; i++)
			{
				Plane[i].Use_Key = false;
				Plane[i].ModleID = 0;
				Plane[i].Money = 0;
				Plane[i].DressID = 0;
				Plane[i].R_Color = new SetColor { R = 1f, G = 0, B = 0, A = 0 };
				Plane[i].G_Color = new SetColor { R = 0f, G = 1, B = 0, A = 0 };
				Plane[i].B_Color = new SetColor { R = 0f, G = 0, B = 1, A = 0 };

				Plane[i].R_HSB = new SetColor { R = 0f, G = 1, B = 0.5f, A = 0 };
				Plane[i].G_HSB = new SetColor { R = 0.3333f, G = 1, B = 0.5f, A = 0 };
				Plane[i].B_HSB = new SetColor { R = 0.6666f, G = 1f, B = 0.5f, A = 0 };

				Plane[i].PlanSpeed = 7;
				Plane[i].PlanBlood = 5;
				Plane[i].PlanBloodMax = 5;

				Plane[i].BulletNumLvel = 0;
				Plane[i].BulletRateLvel = 0;
				Plane[i].BulletSpeedLvel = 0;
				Plane[i].BulletAngleLvel = 0;

				Plane[i].MissileNumLvel = 0;
				Plane[i].MissileSpeedLvel = 0;
				Plane[i].MissilePowerLvel = 0;
				Plane[i].MissileAngleLvel = 0;
			}
			newSave.myPlane = Plane;
			//序列化JSON
			mySave = newSave;
			string tempData = JsonWriter.Serialize(newSave);
			// OpenOrCreate only ever creates the file here, because this branch runs only when the
			// file was missing.
			using (StreamWriter w = new StreamWriter(File.Open(Application.persistentDataPath + Save_Name, FileMode.OpenOrCreate)))
			{
				w.Write(tempData);
				w.Close();
			}	
		}
	}

	//儲存檔案
	public static void SaveGameDate()
	{
		string tempData = JsonWriter.Serialize(mySave);
		// FileMode.Create truncates an existing file, so a shorter JSON text leaves no bytes of
		// the previous save behind.
		using (StreamWriter w = new StreamWriter(File.Open(Application.persistentDataPath + Save_Name, FileMode.Create)))
		{
			w.Write(tempData);
			w.Close();
		}
	}
	//刪除
	public static void DeleteGameDate()
	{
		//刪除檔案
		File.Delete(Application.persistentDataPath + Save_Name);
	}
}
