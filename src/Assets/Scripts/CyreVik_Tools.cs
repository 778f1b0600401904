using System.IO;
using JsonFx.Json;
using UnityEngine;
using UnityEngine.UI;

public class CyreVik_Tools : MonoBehaviour
{
    /// <summary>
    /// 将图片转化自定义颜色黑白
    /// </summary>
    public static Texture2D BlackWhitePicSetColor(Texture2D Input_Img, Color myColor_K, Color myColor_W)
    {
        Texture2D output = new Texture2D(Input_Img.width, Input_Img.height, TextureFormat.ARGB32, false);

        for (int i = 0; i < Input_Img.width; i ++)
        {
            for (int k = 0; k < Input_Img.height; k++)
            {
                Color temp;
                if (Input_Img.GetPixel(i, k).grayscale > 0.5f)
                {
                    temp = myColor_W;
                }
                else
                {
                    temp = myColor_K;
                }
                temp.a = Input_Img.GetPixel(i, k).a;
                output.SetPixel(i, k, temp);
            }
        }
        output.Apply(false);
        return output;
    }
    /// <summary>
    /// 将图片转为黑白
    /// </summary>
    public static Sprite PicToBlackWhite(Sprite Input_Img)
    {
        Texture2D texture = Input_Img.texture;
        for (int i = 0; i < texture.width; i++)
        {
            for (int k = 0; k < texture.height; k++)
            {
                Debug.Log("aaaaaaaa");
                Color32 ccc;
                float aa = texture.GetPixel(i, k).grayscale;
                ccc = new Color(aa, aa, aa, texture.GetPixel(i, k).a);
                texture.SetPixel(i, k, ccc);
            }
        }
        texture.Apply(false);
        Sprite mysp = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        return mysp;
    }


    public CyreVik_Tools()
    {
    }

    public static string ShowTime(float TimeSecond)
    {
        string a = string.Empty;
        float time = Mathf.Floor(TimeSecond);

        //写进每天的小时数
        float day = Mathf.Floor(time / 3600);
        time %= 3600;

        //写进每小时的分钟数
        float hour = Mathf.Floor(time / 60);
        time %= 60;
        if (day < 48)
        {
            if (day > 0)
            {
                a += day + ":";
            }
            if (hour > 0)
            {
                if (hour < 10)
                {
                    a += "0" + hour;
                }
                else
                {
                    a += hour;
                }
                a += ":";
            }

            if (time < 10)
            {
                a += "0" + time + GetLanguageText(16);
            }
            else
            {
                a += time + GetLanguageText(16);
            }
        }
        else
        {
            a = "--:--:--" + GetLanguageText(16);
        }
        return a;
    }

    public static int weishu(float fl)
    {
        fl += 1;
        int num = 0;
        for (int i = 0; i < 20; i++)
        {
            if ((int)fl / 10 != 0)
            {
                num++;
                fl /= 10;
            }
        }
        num += 1;
        return num;
    }

    public static string NumberSet(float Value)
    {
        string text;
        if (SystemSaveMain.mySave.LanguageID == 1 || SystemSaveMain.mySave.LanguageID == 2 || SystemSaveMain.mySave.LanguageID == 3)
        {
            if (Value / 1000000000 >= 1f)
            {
                text = Mathf.FloorToInt(Value / 100000000) + "亿";
            }
            else if (Value / 100000 >= 1f)
            {
                text = Mathf.FloorToInt(Value / 10000) + "万";
            }
            else
            {
                text = Mathf.FloorToInt(Value) + string.Empty;
            }
        }
        else if (Value / 10000000f >= 1f)
        {
            text = Mathf.FloorToInt(Value / 1000000) + "M";
        }
        else if (Value / 10000 >= 1f)
        {
            text = Mathf.FloorToInt(Value / 1000) + "K";
        }
        else
        {
            text = Mathf.FloorToInt(Value) + string.Empty;
        }
        return text;
    }

    public static float FloatDot2(float Value)
    {
        float result = Mathf.FloorToInt(Value * 100f) * 0.01f;
        return result;
    }

    public static string Float100Dot2(float Value)
    {
        string result = Mathf.FloorToInt(Value * 10000f) * 0.01f + "%";
        return result;
    }

    public static string GetLanguageText(int ID)
    {
        string mytxt = SystemGameData.myLanguage.TxtCommand[ID].txtLanguage[SystemSaveMain.mySave.LanguageID].mytxt;
        return mytxt;
    }

    public static bool NumberAdd(Text txtOBJ, float GoTo)
    {
        if (txtOBJ != null)
        {
            SetNumberAdd component = txtOBJ.gameObject.GetComponent<SetNumberAdd>();
            if (component != null)
            {
                Destroy(component);
            }
            float num = int.Parse(txtOBJ.text) * 1f;
            float num2 = num - GoTo;
            if (num2 != 0f)
            {
                GameObject gameObject = Instantiate(txtOBJ.gameObject);
                gameObject.transform.parent = txtOBJ.gameObject.transform;
                gameObject.transform.localPosition = Vector3.zero + Vector3.up * 10f;
                gameObject.transform.localScale = Vector3.one;
                Text component2 = gameObject.GetComponent<Text>();
                gameObject.name = "AddMoeney";
                if (num2 < 0f)
                {
                    component2.text = "+" + Mathf.Abs(num2);
                    component2.color = Color.green;
                }
                else
                {
                    component2.text = "-" + Mathf.Abs(num2);
                    component2.color = Color.red;
                }
                gameObject.AddComponent<UI_AddMoeneyShow>();
                SetNumberAdd setNumberAdd = txtOBJ.gameObject.AddComponent<SetNumberAdd>();
                setNumberAdd.Value = num;
                setNumberAdd.GoTo = GoTo;
                gameObject.transform.parent = txtOBJ.gameObject.transform.parent;
            }
        }
        return txtOBJ != null;
    }

    public static void Create_GoldStars(int myMemony, Vector3 Pos, int MaxSatrs)
    {
        if (myMemony / 1000000 >= 1 && MaxSatrs >= 1000000)
        {
            for (int i = 0; i < Mathf.FloorToInt(myMemony / 1000000); i++)
            {
                InitMoney(1000000, Pos);
            }
            myMemony %= 1000000;
        }
        if (myMemony / 100000 >= 1 && MaxSatrs >= 100000)
        {
            for (int j = 0; j < Mathf.FloorToInt(myMemony / 100000); j++)
            {
                InitMoney(100000, Pos);
            }
            myMemony %= 100000;
        }
        if (myMemony / 10000 >= 1 && MaxSatrs >= 10000)
        {
            for (int k = 0; k < Mathf.FloorToInt(myMemony / 10000); k++)
            {
                InitMoney(10000, Pos);
            }
            myMemony %= 10000;
        }
        if (myMemony / 1000 >= 1 && MaxSatrs >= 1000)
        {
            for (int l = 0; l < Mathf.FloorToInt(myMemony / 1000); l++)
            {
                InitMoney(1000, Pos);
            }
            myMemony %= 1000;
        }
        if (myMemony / 100 >= 1 && MaxSatrs >= 100)
        {
            for (int m = 0; m < Mathf.FloorToInt(myMemony / 100); m++)
            {
                InitMoney(100, Pos);
            }
            myMemony %= 100;
        }
        if (myMemony / 10 >= 1 && MaxSatrs >= 10)
        {
            for (int n = 0; n < Mathf.FloorToInt(myMemony / 10); n++)
            {
                InitMoney(10, Pos);
            }
            myMemony %= 10;
        }
        if (myMemony >= 1)
        {
            for (int num = 0; num < myMemony; num++)
            {
                InitMoney(1, Pos);
            }
            myMemony = 0;
        }
    }

    public static void InitMoney(int i, Vector3 Pos)
    {
        UnityEngine.Object original = Resources.Load("GoldCoin/GoldCoin_" + i);
        if (original != null)
        {
            GameObject gameObject = (GameObject)Instantiate(original, Pos, Quaternion.identity);
            Vector3 vector = Pos + Random.insideUnitSphere * (0.5f + weishu(i) * 0.2f);
            vector.y = 0f;
            MiniItween.MoveTo(gameObject, vector, 0.5f, MiniItween.EasingType.EaseOutQuad, true);
        }
    }

    public static int ResourcesNUM(string Res_OBJName, int MaxLong)
    {
        int num = 0;
        for (int i = 0; i < MaxLong; i++)
        {
            UnityEngine.Object original = Resources.Load(Res_OBJName + i);
            if (original != null)
            {
                num++;
            }
            else
            {
                break;
            }
        }
        return num;
    }

    public static _PlaneFireData myPlaneFireData()
    {
        if (GameMainData.Instance != null && GameMainData.Instance.GameOver_Key)
        {
            return null;
        }
        _PlaneFireData _PlaneFireData = new _PlaneFireData();
        _PlaneFireData.RenAddSkill = new float[5];
        _PlaneFireData.RenAddSkill[SystemSaveMain.mySave.UseRenID] = SystemSaveMain.mySave.myRen[SystemSaveMain.mySave.UseRenID].BackNum * 0.01f;
        PlaneData planeData = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID];
        int languageID = SystemSaveMain.mySave.LanguageID;
        _PlaneFireData.Blood = planeData.PlanBlood;
        float blood = SystemGameData.myPlaneData.PlaneData[planeData.ModleID - 1].Blood;
        _PlaneFireData.BLoodMaxAdd = SystemGameData.myRenData.RenData[1].Skill * (SystemSaveMain.mySave.myRen[1].Level + _PlaneFireData.RenAddSkill[1]);
        _PlaneFireData.BLoodMax = (planeData.PlanBloodMax = blood + _PlaneFireData.BLoodMaxAdd);
        _PlaneFireData.SpeedAdd = SystemGameData.myRenData.RenData[2].Skill * (SystemSaveMain.mySave.myRen[2].Level + _PlaneFireData.RenAddSkill[2]);
        float speed = SystemGameData.myPlaneData.PlaneData[planeData.ModleID - 1].Speed;
        _PlaneFireData.Speed = speed + _PlaneFireData.SpeedAdd;
        Vector3Int vector3Int = (_PlaneFireData.BlulletV3Level = new Vector3Int(planeData.BulletRateLvel, planeData.BulletSpeedLvel, planeData.BulletAngleLvel));
        Vector3Int vector3Int3 = vector3Int;
        if (vector3Int3.x - vector3Int3.y >= 3f && vector3Int3.x - vector3Int3.z >= 3f)
        {
            _PlaneFireData.V3_Bullet_ID = new Vector3Int(1, 0, 0);
            _PlaneFireData.V3_Bullet_Skill = new Vector3Int(vector3Int3.x - 3, 0, 0);
            _PlaneFireData.Txt_Power_B += "-散-";
        }
        else if (vector3Int3.y - vector3Int3.x >= 3f && vector3Int3.y - vector3Int3.z >= 3f)
        {
            _PlaneFireData.V3_Bullet_ID = new Vector3Int(0, 1, 0);
            _PlaneFireData.V3_Bullet_Skill = new Vector3Int(0, vector3Int3.y - 3, 0);
            _PlaneFireData.Txt_Power_B += "-穿-";
        }
        else if (vector3Int3.z - vector3Int3.y >= 3f && vector3Int3.z - vector3Int3.x >= 3f)
        {
            _PlaneFireData.V3_Bullet_ID = new Vector3Int(0, 0, 1);
            _PlaneFireData.V3_Bullet_Skill = new Vector3Int(0, 0, vector3Int3.z - 3);
            _PlaneFireData.Txt_Power_B += "-彈-";
        }
        else if (vector3Int3.x - vector3Int3.z >= 3f && vector3Int3.y - vector3Int3.z >= 3f && Mathf.Abs(vector3Int3.x - vector3Int3.y) <= 3f)
        {
            _PlaneFireData.V3_Bullet_ID = new Vector3Int(1, 1, 0);
            _PlaneFireData.V3_Bullet_Skill = new Vector3Int(vector3Int3.x - 3, vector3Int3.y - 3, 0);
            _PlaneFireData.Txt_Power_B += "散-穿";
        }
        else if (vector3Int3.x - vector3Int3.y >= 3f && vector3Int3.z - vector3Int3.y >= 3f && Mathf.Abs(vector3Int3.x - vector3Int3.z) <= 3f)
        {
            _PlaneFireData.V3_Bullet_ID = new Vector3Int(1, 0, 1);
            _PlaneFireData.V3_Bullet_Skill = new Vector3Int(vector3Int3.x - 3, 0, vector3Int3.z - 3);
            _PlaneFireData.Txt_Power_B += "散-彈";
        }
        else if (vector3Int3.z - vector3Int3.x >= 3f && vector3Int3.y - vector3Int3.x >= 3f && Mathf.Abs(vector3Int3.z - vector3Int3.y) <= 3f)
        {
            _PlaneFireData.V3_Bullet_ID = new Vector3Int(0, 1, 1);
            _PlaneFireData.V3_Bullet_Skill = new Vector3Int(0, vector3Int3.y - 3, vector3Int3.z - 3);
            _PlaneFireData.Txt_Power_B += "穿-彈";
        }
        else if ((vector3Int3.x + vector3Int3.y + vector3Int3.z) / 3 >= 10)
        {
            _PlaneFireData.V3_Bullet_ID = new Vector3Int(1, 1, 1);
            _PlaneFireData.V3_Bullet_Skill = new Vector3Int(vector3Int3.x - 3, vector3Int3.y - 3, vector3Int3.z - 3);
            _PlaneFireData.Txt_Power_B += "-滅-";
        }
        else
        {
            _PlaneFireData.V3_Bullet_ID = new Vector3Int(0, 0, 0);
            _PlaneFireData.V3_Bullet_Skill = new Vector3Int(0, 0, 0);
        }

        _PlaneFireData.Bullet_ID = _PlaneFireData.V3_Bullet_ID.x + _PlaneFireData.V3_Bullet_ID.y * 10 + _PlaneFireData.V3_Bullet_ID.z * 100;
        _PlaneFireData.V3_Bullet_ColorID = ColorIDGet(vector3Int3) + _PlaneFireData.V3_Bullet_ID * 3;

        vector3Int = (_PlaneFireData.MissileV3Level = new Vector3Int(planeData.MissilePowerLvel, planeData.MissileSpeedLvel, planeData.MissileAngleLvel));
        Vector3Int vector3Int5 = (vector3Int3 = vector3Int);
        if (vector3Int5.x - vector3Int5.y >= 3f && vector3Int5.x - vector3Int5.z >= 3f)
        {
            _PlaneFireData.V3_Missile_ID = new Vector3Int(1, 0, 0);
            _PlaneFireData.Txt_Power_M += "-爆-";
        }
        else if (vector3Int5.y - vector3Int5.x >= 3f && vector3Int5.y - vector3Int5.z >= 3f)
        {
            _PlaneFireData.V3_Missile_ID = new Vector3Int(0, 1, 0);
            _PlaneFireData.Txt_Power_M += "-速-";
        }
        else if (vector3Int5.z - vector3Int5.x >= 3f && vector3Int5.z - vector3Int5.y >= 3f)
        {
            _PlaneFireData.V3_Missile_ID = new Vector3Int(0, 0, 1);
            _PlaneFireData.Txt_Power_M += "-跟-";
        }
        else if (vector3Int5.x - vector3Int5.z >= 3f && vector3Int5.y - vector3Int5.z >= 3f && Mathf.Abs(vector3Int5.x - vector3Int5.y) <= 3f)
        {
            _PlaneFireData.V3_Missile_ID = new Vector3Int(1, 1, 0);
            _PlaneFireData.Txt_Power_M += "爆-速";
        }
        else if (vector3Int5.x - vector3Int5.y >= 3f && vector3Int5.z - vector3Int5.y >= 3f && Mathf.Abs(vector3Int5.x - vector3Int5.z) <= 3f)
        {
            _PlaneFireData.V3_Missile_ID = new Vector3Int(1, 0, 1);
            _PlaneFireData.Txt_Power_M += "爆-跟";
        }
        else if (vector3Int5.y - vector3Int5.x >= 3f && vector3Int5.z - vector3Int5.x >= 3f && Mathf.Abs(vector3Int5.y - vector3Int5.z) <= 3f)
        {
            _PlaneFireData.V3_Missile_ID = new Vector3Int(0, 1, 1);
            _PlaneFireData.Txt_Power_M += "速-跟";
        }
        else if ((vector3Int5.x + vector3Int5.y + vector3Int5.z) / 3f >= 10f)
        {
            _PlaneFireData.V3_Missile_ID = new Vector3Int(1, 1, 1);
            _PlaneFireData.Txt_Power_M += "-滅-";
        }
        else
        {
            _PlaneFireData.V3_Missile_ID = new Vector3Int(0, 0, 0);
        }

        _PlaneFireData.Missile_ID = _PlaneFireData.V3_Missile_ID.x + _PlaneFireData.V3_Missile_ID.y * 10 + _PlaneFireData.V3_Missile_ID.z * 100;
        _PlaneFireData.V3_Missile_ColorID = ColorIDGet(vector3Int5) + _PlaneFireData.V3_Missile_ID * 3;

        _PlaneFireData.PowerAdd = SystemGameData.myRenData.RenData[3].Skill * (SystemSaveMain.mySave.myRen[3].Level + _PlaneFireData.RenAddSkill[3]);
        _PlaneFireData.Txt_PowerAdd = "+" + FloatDot2(_PlaneFireData.PowerAdd);
        _PlaneFireData.BulletWhit = 0.3f;
        _PlaneFireData.BulletPower = 1f + _PlaneFireData.PowerAdd;
        _PlaneFireData.BulletRate = 1f + SystemGameData.myBulletData.BulletData[0].Skill * planeData.BulletRateLvel;
        _PlaneFireData.BulletSpeed = 2f + SystemGameData.myBulletData.BulletData[1].Skill * planeData.BulletSpeedLvel;
        _PlaneFireData.BulletAngle = SystemGameData.myBulletData.BulletData[2].Skill * planeData.BulletAngleLvel;
        _PlaneFireData.BulletNum = 1 + planeData.BulletNumLvel;
        _PlaneFireData.MissilePower = (planeData.MissilePowerLvel + 1) * SystemGameData.myMissileData.MissileData[0].Skill + _PlaneFireData.PowerAdd;
        _PlaneFireData.MissileSpeed = planeData.MissileSpeedLvel * SystemGameData.myMissileData.MissileData[1].Skill + 1f;
        _PlaneFireData.MissileAngle = planeData.MissileAngleLvel * SystemGameData.myMissileData.MissileData[2].Skill;
        _PlaneFireData.MissileRate = 0.2f;
        _PlaneFireData.MissileNum = planeData.MissileNumLvel;

        if (_PlaneFireData.Bullet_ID == 111)
        {
            _PlaneFireData.BulletPower += _PlaneFireData.V3_Bullet_Skill.z;
            _PlaneFireData.V3_Bullet_Skill.z = 0;
            _PlaneFireData.BulletRate *= 0.1f;
            _PlaneFireData.BulletPower *= 3f;
        }

        if (_PlaneFireData.Missile_ID == 111)
        {
            _PlaneFireData.MissileRate = 0.05f * _PlaneFireData.MissileNum;
            _PlaneFireData.MissileNum = 1;
            _PlaneFireData.MissilePower *= 10f;
        }
        else if (_PlaneFireData.Missile_ID == 101)
        {
            _PlaneFireData.MissileRate = 0.1f;
            _PlaneFireData.MissilePower *= 0.5f;
        }

        _PlaneFireData.AddBlood = SystemGameData.myRenData.RenData[0].Skill * (SystemSaveMain.mySave.myRen[0].Level + 1 + _PlaneFireData.RenAddSkill[0]);
        float num = Mathf.Floor(1f / _PlaneFireData.AddBlood);
        float num2 = Mathf.Floor(num / 60f);
        num %= 60f;
        string text;
        if (num < 10f)
        {
            text = num2 + SystemGameData.myLanguage.TxtCommand[17].txtLanguage[languageID].mytxt + ":0" + num + SystemGameData.myLanguage.TxtCommand[16].txtLanguage[languageID].mytxt;
        }
        else
        {
            text = num2 + SystemGameData.myLanguage.TxtCommand[17].txtLanguage[languageID].mytxt + ":" + num + SystemGameData.myLanguage.TxtCommand[16].txtLanguage[languageID].mytxt;
        }
        _PlaneFireData.Txt_BooldAdd = text + "( <color=#00FF00FF>+1</color> )";
        _PlaneFireData.Txt_BooldMaxAdd = "+" + FloatDot2(_PlaneFireData.BLoodMaxAdd);
        if (_PlaneFireData.BLoodMaxAdd != 0f)
        {
            _PlaneFireData.Txt_BooldMax = NumberSet(Mathf.FloorToInt(_PlaneFireData.BLoodMax)) + "( <color=#00FFFFFF>+" + Mathf.FloorToInt(_PlaneFireData.BLoodMaxAdd) + "</color> )";
        }
        else
        {
            _PlaneFireData.Txt_BooldMax = NumberSet(Mathf.FloorToInt(_PlaneFireData.BLoodMax)) + string.Empty;
        }
        _PlaneFireData.Txt_Speed = FloatDot2(_PlaneFireData.Speed) + string.Empty;
        _PlaneFireData.Txt_SpeedAdd = "+" + FloatDot2(_PlaneFireData.SpeedAdd);
        if (_PlaneFireData.SpeedAdd != 0f)
        {
            _PlaneFireData.Txt_Speed = FloatDot2(_PlaneFireData.Speed) + "( <color=#0909FFFF>+" + FloatDot2(_PlaneFireData.SpeedAdd) + "</color> )";
        }
        else
        {
            _PlaneFireData.Txt_Speed = FloatDot2(_PlaneFireData.Speed) + string.Empty;
        }
        int num3 = (_PlaneFireData.All_B_Power = Mathf.FloorToInt(_PlaneFireData.BulletPower * _PlaneFireData.BulletRate * (planeData.BulletNumLvel + 1) * (_PlaneFireData.V3_Bullet_Skill.x + 1)));
        int num4 = Mathf.FloorToInt(_PlaneFireData.MissilePower * planeData.MissileNumLvel * _PlaneFireData.MissileRate);
        _PlaneFireData.All_Power = num3 + num4;
        if (_PlaneFireData.Missile_ID == 101)
        {
            num4 += Mathf.FloorToInt(1f * _PlaneFireData.BulletRate * planeData.MissileNumLvel);
        }
        int num5 = num3 + num4;
        if (_PlaneFireData.PowerAdd != 0f)
        {
            _PlaneFireData.Txt_Power = NumberSet(num5) + "\n ( <color=#FF0000FF>+" + Mathf.FloorToInt(_PlaneFireData.PowerAdd * _PlaneFireData.BulletRate * (planeData.BulletNumLvel + 1) * (_PlaneFireData.V3_Bullet_Skill.x + 1) + _PlaneFireData.PowerAdd * planeData.MissileNumLvel * _PlaneFireData.MissileRate) + "</color> )";
        }
        else
        {
            _PlaneFireData.Txt_Power = NumberSet(num5);
        }
        _PlaneFireData.Txt_Power_B = NumberSet(num3);
        _PlaneFireData.Txt_Power_M = NumberSet(num4);
        _PlaneFireData.Txt_Possess = NumberSet(planeData.Money * 1f);
        _PlaneFireData.MoneyAdd = SystemGameData.myRenData.RenData[4].Skill * (SystemSaveMain.mySave.myRen[4].Level + _PlaneFireData.RenAddSkill[4]);
        if (_PlaneFireData.MoneyAdd != 0f)
        {
            _PlaneFireData.Txt_MoneyAdd = "+" + Float100Dot2(_PlaneFireData.MoneyAdd);
        }
        else
        {
            _PlaneFireData.Txt_MoneyAdd = string.Empty;
        }
        return _PlaneFireData;
    }

    public static Vector3Int ColorIDGet(Vector3Int v3Input)
    {
        int num;
        if (v3Input.x <= v3Input.y)
        {
            num = v3Input.x;
        }
        else
        {
            num = v3Input.y;
        }
        if (num >= v3Input.z)
        {
            num = v3Input.z;
        }
        Vector3Int result = v3Input - Vector3Int.one * num;
        return result;
    }

    public static void SetPlaneColor(Material[] OBJRender)
    {
        int dressID = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].DressID;
        if (dressID != 0)
        {
            Texture2D value = (Texture2D)Resources.Load("Color_Dress/Dress" + dressID);
            foreach (Material material in OBJRender)
            {
                material.SetTexture("_RGBColorTex", value);
            }
            Texture2D txt_Plane_Skin = (Texture2D)Resources.Load("Color_Sign/Sign0");
            int mySignID = SystemSaveMain.mySave.mySignID;
            if (mySignID > 0)
            {
                txt_Plane_Skin = (Texture2D)Resources.Load("Color_Sign/Sign" + mySignID);
                if (mySignID < 2000)
                {
                    Color myColor_K = new Color(SystemSaveMain.mySave.K_Color.R, SystemSaveMain.mySave.K_Color.G, SystemSaveMain.mySave.K_Color.B);
                    Color myColor_W = new Color(SystemSaveMain.mySave.W_Color.R, SystemSaveMain.mySave.W_Color.G, SystemSaveMain.mySave.W_Color.B);
                    txt_Plane_Skin = BlackWhitePicSetColor(txt_Plane_Skin, myColor_K, myColor_W);
                }
            }
            foreach (Material material2 in OBJRender)
            {
                material2.SetTexture("_MainTex", txt_Plane_Skin);
            }
            PlaneData planeData = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID];
            Color value2 = new Color(planeData.R_Color.R, planeData.R_Color.G, planeData.R_Color.B, planeData.R_Color.A);
            Color value3 = new Color(planeData.G_Color.R, planeData.G_Color.G, planeData.G_Color.B, planeData.G_Color.A);
            Color value4 = new Color(planeData.B_Color.R, planeData.B_Color.G, planeData.B_Color.B, planeData.B_Color.A);
            foreach (Material material3 in OBJRender)
            {
                material3.SetColor("_RColor", value2);
                material3.SetColor("_GColor", value3);
                material3.SetColor("_BColor", value4);
            }
        }
    }
}

public class _PlaneFireData
{
    public Vector3Int BlulletV3Level = Vector3Int.zero;

    public int All_B_Power;

    public int All_Power;

    public float Blood;

    public float BLoodMax;

    public float AddBlood;

    public float BLoodMaxAdd;

    public float Speed;

    public float SpeedAdd;

    public float BulletWhit = 1f;

    public float BulletPower = 1f;

    public float BulletRate = 1f;

    public float BulletSpeed = 1f;

    public float BulletAngle = 1f;

    public int BulletNum = 1;

    public int Bullet_ID;

    public Vector3Int V3_Bullet_ID = Vector3Int.zero;

    public Vector3Int V3_Bullet_ColorID = Vector3Int.zero;

    public Vector3Int V3_Bullet_Skill = Vector3Int.zero;

    public float MissileAngle;

    public int MissileNum;

    public Vector3Int MissileV3Level = Vector3Int.zero;

    public int Missile_ID;

    public float MissilePower = 5f;

    public float MissileRate = 0.2f;

    public float MissileSpeed = 1f;

    public Vector3Int V3_Missile_ID = Vector3Int.zero;

    public Vector3Int V3_Missile_ColorID = Vector3Int.zero;

    public float PowerAdd;

    public float MoneyAdd;

    public string Txt_Possess;

    public string Txt_Power;

    public string Txt_Power_B;

    public string Txt_Power_M;

    public string Txt_BooldMax;

    public string Txt_Speed;

    public string Txt_BooldAdd;

    public string Txt_BooldMaxAdd;

    public string Txt_PowerAdd;

    public string Txt_SpeedAdd;

    public string Txt_MoneyAdd;

    public float[] RenAddSkill;
}

public class DeleteOBJ : MonoBehaviour
{
    public float DelTime = 5f;

    private void Start()
    {
        Destroy(gameObject, DelTime);
    }
}

public class Dot_G : MonoBehaviour
{
    public Transform[] Dot;
}
