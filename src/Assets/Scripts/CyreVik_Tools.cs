/*
 * Static helpers shared by the game: texture recoloring, time and number formatting with localized
 * units, a counting-up text effect, coin spawning, resource counting, and the calculation of the
 * current plane's combat stats. Most helpers read the global save (SystemSaveMain.mySave) and the
 * static tables (SystemGameData) directly, so both must be loaded before any call. myPlaneFireData
 * combines plane upgrade levels, Ren levels and table values into a _PlaneFireData snapshot. It
 * builds the display strings with ColorIDGet, FloatDot2, NumberSet and GetLanguageText.
 * Create_GoldStars splits an amount into coin denominations and hands each coin to InitMoney,
 * which sizes its scatter with weishu.
 */
using System.IO;
using JsonFx.Json;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every member shown is static; the MonoBehaviour base supplies Destroy and Instantiate rather
/// than per-object state.
/// </summary>
public class CyreVik_Tools : MonoBehaviour
{
    /// <summary>
    /// 将图片转化自定义颜色黑白
    /// </summary>
    public static Texture2D BlackWhitePicSetColor(Texture2D Input_Img, Color myColor_K, Color myColor_W)
    {
        // A new ARGB32 texture without mipmaps receives the result, so the input texture is left
        // unchanged; the input must be readable for GetPixel to work.
        Texture2D output = new Texture2D(Input_Img.width, Input_Img.height, TextureFormat.ARGB32, false);

        for (int i = 0; i < Input_Img.width; i ++)
        {
            for (int k = 0; k < Input_Img.height; k++)
            {
                Color temp;
                // Pixels brighter than mid-gray take the white substitute and the rest take the
                // black one; grayscale 0.6 maps to myColor_W, while exactly 0.5 maps to myColor_K.
                if (Input_Img.GetPixel(i, k).grayscale > 0.5f)
                {
                    temp = myColor_W;
                }
                else
                {
                    temp = myColor_K;
                }
                // Alpha comes from the source, so transparent areas stay transparent whatever
                // alpha the chosen colors carry.
                temp.a = Input_Img.GetPixel(i, k).a;
                output.SetPixel(i, k, temp);
            }
        }
        // Uploads the pixel changes to the GPU; without this the returned texture would render its
        // initial contents.
        output.Apply(false);
        return output;
    }
    /// <summary>
    /// 将图片转为黑白
    /// </summary>
    public static Sprite PicToBlackWhite(Sprite Input_Img)
    {
        // Works on the sprite's own texture, so the gray pixels are written into the texture that
        // every other user of it also sees. The returned sprite covers the whole texture with a
        // centered pivot, not only the original sprite rect.
        Texture2D texture = Input_Img.texture;
        for (int i = 0; i < texture.width; i++)
        {
            for (int k = 0; k < texture.height; k++)
            {
                Debug.Log("aaaaaaaa");
                Color32 grayColor;
                // Each color channel is set to the pixel's luminance, and the source alpha is
                // kept.
                float gray = texture.GetPixel(i, k).grayscale;
                grayColor = new Color(gray, gray, gray, texture.GetPixel(i, k).a);
                texture.SetPixel(i, k, grayColor);
            }
        }
        texture.Apply(false);
        return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
    }

    public static string ShowTime(float TimeSecond)
    {
        string text = string.Empty;
        // Fractions are dropped first: 3725.8 becomes 3725, which gives hour 1, minute 2 and 5
        // seconds, formatted as 1:02:05 followed by language text 16.
        float time = Mathf.Floor(TimeSecond);

        //写进每天的小时数
        float hour = Mathf.Floor(time / 3600);
        time %= 3600;

        //写进每小时的分钟数
        float minute = Mathf.Floor(time / 60);
        time %= 60;
        // From 48 hours up, a placeholder replaces the digits.
        if (hour < 48)
        {
            // Leading fields are left out when they are zero: 65 seconds gives 01:05 and 9 seconds
            // gives 09, each followed by text 16.
            if (hour > 0)
            {
                text += hour + ":";
            }
            if (minute > 0 || hour > 0)
            {
                if (minute < 10)
                {
                    text += "0" + minute;
                }
                else
                {
                    text += minute;
                }
                text += ":";
            }

            if (time < 10)
            {
                text += "0" + time + GetLanguageText(16);
            }
            else
            {
                text += time + GetLanguageText(16);
            }
        }
        else
        {
            text = "--:--:--" + GetLanguageText(16);
        }
        return text;
    }

    /// <summary>
    /// Counts the decimal digits of fl+1 by dividing by ten while the integer part is at least 10,
    /// for at most 20 passes. For example, 1000 becomes 1001 and is divided three times, giving 4;
    /// because of the +1, 9 gives 2 and 99 gives 3.
    /// </summary>
    public static int weishu(float fl)
    {
        fl += 1;
        int digits = 0;
        for (int i = 0; i < 20; i++)
        {
            if ((int)fl / 10 != 0)
            {
                digits++;
                fl /= 10;
            }
        }
        digits += 1;
        return digits;
    }

    public static string NumberSet(float Value)
    {
        string text;
        // Languages 1 to 3 use units based on ten thousands, and all other languages use
        // thousands; in both cases the leading number is floored.
        if (SystemSaveMain.mySave.LanguageID == 1 || SystemSaveMain.mySave.LanguageID == 2 || SystemSaveMain.mySave.LanguageID == 3)
        {
            // Values from 1e9 up are shown in units of 1e8, so 2,500,000,000 gives 25亿; values
            // from 1e5 up are shown in units of 1e4, so 150,000 gives 15万.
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
        // Floors to two decimals, so 3.147 gives 3.14 up to float rounding; negative values round
        // down, so -1.005 gives -1.01.
        return Mathf.FloorToInt(Value * 100f) * 0.01f;
    }

    public static string Float100Dot2(float Value)
    {
        // Treats Value as a fraction and shows it as a percentage truncated to two decimals;
        // 0.12345 gives 12.34%.
        return Mathf.FloorToInt(Value * 10000f) * 0.01f + "%";
    }

    public static string GetLanguageText(int ID)
    {
        // Looks up entry ID in the command text table and picks the variant for the saved
        // language; an ID or language index outside the tables throws.
        return SystemGameData.myLanguage.TxtCommand[ID].txtLanguage[SystemSaveMain.mySave.LanguageID].mytxt;
    }

    /// <summary>
    /// Starts a count toward GoTo on a Text that currently shows an integer, and spawns a floating
    /// copy that shows the difference. Returns false only when txtOBJ is null.
    /// </summary>
    public static bool NumberAdd(Text txtOBJ, float GoTo)
    {
        if (txtOBJ != null)
        {
            // Any counter already running on the same text is removed first, so the new counter
            // replaces the old one.
            SetNumberAdd oldNumberAdd = txtOBJ.gameObject.GetComponent<SetNumberAdd>();
            if (oldNumberAdd != null)
            {
                Destroy(oldNumberAdd);
            }
            // The current text must parse as an integer; an abbreviated value such as 12K, or a
            // value with decimals, makes int.Parse throw.
            float nowValue = int.Parse(txtOBJ.text);
            // addValue is the old value minus the target, so a rising value is negative: going
            // from 100 to 150 gives -50, shown as a green +50.
            float addValue = nowValue - GoTo;
            if (addValue != 0f)
            {
                // The clone is first placed as a child 10 units above the text and is set up while
                // attached there.
                GameObject addOBJ = Instantiate(txtOBJ.gameObject);
                addOBJ.transform.parent = txtOBJ.gameObject.transform;
                addOBJ.transform.localPosition = Vector3.zero + Vector3.up * 10f;
                addOBJ.transform.localScale = Vector3.one;
                Text addText = addOBJ.GetComponent<Text>();
                addOBJ.name = "AddMoeney";
                if (addValue < 0f)
                {
                    addText.text = "+" + Mathf.Abs(addValue);
                    addText.color = Color.green;
                }
                else
                {
                    addText.text = "-" + Mathf.Abs(addValue);
                    addText.color = Color.red;
                }
                addOBJ.AddComponent<UI_AddMoeneyShow>();
                SetNumberAdd setNumberAdd = txtOBJ.gameObject.AddComponent<SetNumberAdd>();
                setNumberAdd.Value = nowValue;
                setNumberAdd.GoTo = GoTo;
                // Reparenting to the text's parent keeps the clone's world position but detaches
                // it from the text, so later moves of the text do not carry it along.
                addOBJ.transform.parent = txtOBJ.gameObject.transform.parent;
            }
        }
        return txtOBJ != null;
    }

    /// <summary>
    /// Breaks myMemony into coins from 1,000,000 down to 1, largest first, and spawns one object
    /// per coin through InitMoney. MaxSatrs is the largest denomination allowed: 2,345 with
    /// MaxSatrs 1000 spawns 2 of 1000, 3 of 100, 4 of 10 and 5 of 1, while MaxSatrs 1 spawns 2,345
    /// single coins. The 1-unit step runs whatever MaxSatrs is.
    /// </summary>
    public static void Create_GoldStars(int myMemony, Vector3 Pos, int MaxSatrs)
    {
        if (myMemony / 1000000 >= 1 && MaxSatrs >= 1000000)
        {
            for (int i = 0; i < Mathf.FloorToInt(myMemony / 1000000); i++)
            {
                InitMoney(1000000, Pos);
            }
            // Only the remainder is kept, so the smaller denominations cover what is left.
            myMemony %= 1000000;
        }
        if (myMemony / 100000 >= 1 && MaxSatrs >= 100000)
        {
            for (int i = 0; i < Mathf.FloorToInt(myMemony / 100000); i++)
            {
                InitMoney(100000, Pos);
            }
            myMemony %= 100000;
        }
        if (myMemony / 10000 >= 1 && MaxSatrs >= 10000)
        {
            for (int i = 0; i < Mathf.FloorToInt(myMemony / 10000); i++)
            {
                InitMoney(10000, Pos);
            }
            myMemony %= 10000;
        }
        if (myMemony / 1000 >= 1 && MaxSatrs >= 1000)
        {
            for (int i = 0; i < Mathf.FloorToInt(myMemony / 1000); i++)
            {
                InitMoney(1000, Pos);
            }
            myMemony %= 1000;
        }
        if (myMemony / 100 >= 1 && MaxSatrs >= 100)
        {
            for (int i = 0; i < Mathf.FloorToInt(myMemony / 100); i++)
            {
                InitMoney(100, Pos);
            }
            myMemony %= 100;
        }
        if (myMemony / 10 >= 1 && MaxSatrs >= 10)
        {
            for (int i = 0; i < Mathf.FloorToInt(myMemony / 10); i++)
            {
                InitMoney(10, Pos);
            }
            myMemony %= 10;
        }
        if (myMemony >= 1)
        {
            for (int i = 0; i < myMemony; i++)
            {
                InitMoney(1, Pos);
            }
            myMemony = 0;
        }
    }

    public static void InitMoney(int Coin, Vector3 Pos)
    {
        // Loads the prefab for the denomination by name, such as GoldCoin/GoldCoin_100; a
        // denomination without a matching prefab spawns nothing.
        UnityEngine.Object coinOBJ = Resources.Load("GoldCoin/GoldCoin_" + Coin);
        if (coinOBJ != null)
        {
            GameObject coin = (GameObject)Instantiate(coinOBJ, Pos, Quaternion.identity);
            // Larger coins scatter further because the radius grows with the digit count: 1000
            // gives 0.5 + 4 × 0.2 = 1.3. The target is flattened to height 0 before the 0.5 s
            // eased move.
            Vector3 goPos = Pos + Random.insideUnitSphere * (0.5f + weishu(Coin) * 0.2f);
            goPos.y = 0f;
            MiniItween.MoveTo(coin, goPos, 0.5f, MiniItween.EasingType.EaseOutQuad, true);
        }
    }

    /// <summary>
    /// Counts consecutively numbered resources Res_OBJName0, Res_OBJName1 and so on, stopping at
    /// the first gap or at MaxLong, so a gap hides every later index.
    /// </summary>
    public static int ResourcesNUM(string Res_OBJName, int MaxLong)
    {
        int count = 0;
        for (int i = 0; i < MaxLong; i++)
        {
            UnityEngine.Object res = Resources.Load(Res_OBJName + i);
            if (res != null)
            {
                count++;
            }
            else
            {
                break;
            }
        }
        return count;
    }

    /// <summary>
    /// Builds a fresh stat snapshot for the plane in the current seat and the active Ren, and
    /// returns null while a game is over. It also writes the computed maximum blood back into the
    /// saved plane data.
    /// </summary>
    public static _PlaneFireData myPlaneFireData()
    {
        if (GameMainData.Instance != null && GameMainData.Instance.GameOver_Key)
        {
            return null;
        }
        _PlaneFireData fireData = new _PlaneFireData();
        // There is one bonus slot per Ren entry, but only the active entry gets a value (BackNum
        // hundredths); the others stay zero.
        fireData.RenAddSkill = new float[SystemSaveMain.mySave.myRen.Length];
        fireData.RenAddSkill[SystemSaveMain.mySave.UseRenID] = SystemSaveMain.mySave.myRen[SystemSaveMain.mySave.UseRenID].BackNum * 0.01f;
        PlaneData planeData = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID];
        int languageID = SystemSaveMain.mySave.LanguageID;
        fireData.Blood = planeData.PlanBlood;
        // ModleID is used one-based against the zero-based plane table, hence the -1.
        float blood = SystemGameData.myPlaneData.PlaneData[planeData.ModleID - 1].Blood;
        // Fixed RenData indexes pick each bonus: 1 for max blood, 2 for speed, 3 for power, 4 for
        // money and 0 for regeneration. Each bonus is Skill × (level + that slot's RenAddSkill).
        fireData.BLoodMaxAdd = SystemGameData.myRenData.RenData[1].Skill * (SystemSaveMain.mySave.myRen[1].Level + fireData.RenAddSkill[1]);
        fireData.BLoodMax = planeData.PlanBloodMax = blood + fireData.BLoodMaxAdd;
        fireData.SpeedAdd = SystemGameData.myRenData.RenData[2].Skill * (SystemSaveMain.mySave.myRen[2].Level + fireData.RenAddSkill[2]);
        float speed = SystemGameData.myPlaneData.PlaneData[planeData.ModleID - 1].Speed;
        fireData.Speed = speed + fireData.SpeedAdd;
        Vector3Int bulletLevel = fireData.BlulletV3Level = new Vector3Int(planeData.BulletRateLvel, planeData.BulletSpeedLvel, planeData.BulletAngleLvel);
        // Bullet specialization is chosen in order. First, one stat leading both others by 3 or
        // more. Next, a pair leading the third by 3 or more while within 3 of each other. Then an
        // average of at least 10 across all three, and otherwise none. Order matters because
        // (9,6,3) matches both the rate branch and the rate-speed pair, and it takes the rate
        // branch. Levels (8,4,3) give ID (1,0,0) and skill (5,0,0).
        if (bulletLevel.x - bulletLevel.y >= 3f && bulletLevel.x - bulletLevel.z >= 3f)
        {
            fireData.V3_Bullet_ID = new Vector3Int(1, 0, 0);
            fireData.V3_Bullet_Skill = new Vector3Int(bulletLevel.x - 3, 0, 0);
            fireData.Txt_Power_B += "-散-";
        }
        else if (bulletLevel.y - bulletLevel.x >= 3f && bulletLevel.y - bulletLevel.z >= 3f)
        {
            fireData.V3_Bullet_ID = new Vector3Int(0, 1, 0);
            fireData.V3_Bullet_Skill = new Vector3Int(0, bulletLevel.y - 3, 0);
            fireData.Txt_Power_B += "-穿-";
        }
        else if (bulletLevel.z - bulletLevel.y >= 3f && bulletLevel.z - bulletLevel.x >= 3f)
        {
            fireData.V3_Bullet_ID = new Vector3Int(0, 0, 1);
            fireData.V3_Bullet_Skill = new Vector3Int(0, 0, bulletLevel.z - 3);
            fireData.Txt_Power_B += "-彈-";
        }
        else if (bulletLevel.x - bulletLevel.z >= 3f && bulletLevel.y - bulletLevel.z >= 3f && Mathf.Abs(bulletLevel.x - bulletLevel.y) <= 3f)
        {
            fireData.V3_Bullet_ID = new Vector3Int(1, 1, 0);
            fireData.V3_Bullet_Skill = new Vector3Int(bulletLevel.x - 3, bulletLevel.y - 3, 0);
            fireData.Txt_Power_B += "散-穿";
        }
        else if (bulletLevel.x - bulletLevel.y >= 3f && bulletLevel.z - bulletLevel.y >= 3f && Mathf.Abs(bulletLevel.x - bulletLevel.z) <= 3f)
        {
            fireData.V3_Bullet_ID = new Vector3Int(1, 0, 1);
            fireData.V3_Bullet_Skill = new Vector3Int(bulletLevel.x - 3, 0, bulletLevel.z - 3);
            fireData.Txt_Power_B += "散-彈";
        }
        else if (bulletLevel.z - bulletLevel.x >= 3f && bulletLevel.y - bulletLevel.x >= 3f && Mathf.Abs(bulletLevel.z - bulletLevel.y) <= 3f)
        {
            fireData.V3_Bullet_ID = new Vector3Int(0, 1, 1);
            fireData.V3_Bullet_Skill = new Vector3Int(0, bulletLevel.y - 3, bulletLevel.z - 3);
            fireData.Txt_Power_B += "穿-彈";
        }
        else if ((bulletLevel.x + bulletLevel.y + bulletLevel.z) / 3 >= 10)
        {
            fireData.V3_Bullet_ID = new Vector3Int(1, 1, 1);
            fireData.V3_Bullet_Skill = new Vector3Int(bulletLevel.x - 3, bulletLevel.y - 3, bulletLevel.z - 3);
            fireData.Txt_Power_B += "-滅-";
        }
        else
        {
            fireData.V3_Bullet_ID = new Vector3Int(0, 0, 0);
            fireData.V3_Bullet_Skill = new Vector3Int(0, 0, 0);
        }

        // The flags are packed as decimal digits, with x as ones, y as tens and z as hundreds:
        // (1,0,1) gives 101 and all three give 111, the values tested further down.
        fireData.Bullet_ID = fireData.V3_Bullet_ID.x + fireData.V3_Bullet_ID.y * 10 + fireData.V3_Bullet_ID.z * 100;
        // Color index is the levels minus their minimum, offset by 3 for each active flag: (8,4,3)
        // with ID (1,0,0) gives (5,1,0) + (3,0,0) = (8,1,0).
        fireData.V3_Bullet_ColorID = ColorIDGet(bulletLevel) + fireData.V3_Bullet_ID * 3;

        Vector3Int missileLevel = fireData.MissileV3Level = new Vector3Int(planeData.MissilePowerLvel, planeData.MissileSpeedLvel, planeData.MissileAngleLvel);
        if (missileLevel.x - missileLevel.y >= 3f && missileLevel.x - missileLevel.z >= 3f)
        {
            fireData.V3_Missile_ID = new Vector3Int(1, 0, 0);
            fireData.Txt_Power_M += "-爆-";
        }
        else if (missileLevel.y - missileLevel.x >= 3f && missileLevel.y - missileLevel.z >= 3f)
        {
            fireData.V3_Missile_ID = new Vector3Int(0, 1, 0);
            fireData.Txt_Power_M += "-速-";
        }
        else if (missileLevel.z - missileLevel.x >= 3f && missileLevel.z - missileLevel.y >= 3f)
        {
            fireData.V3_Missile_ID = new Vector3Int(0, 0, 1);
            fireData.Txt_Power_M += "-跟-";
        }
        else if (missileLevel.x - missileLevel.z >= 3f && missileLevel.y - missileLevel.z >= 3f && Mathf.Abs(missileLevel.x - missileLevel.y) <= 3f)
        {
            fireData.V3_Missile_ID = new Vector3Int(1, 1, 0);
            fireData.Txt_Power_M += "爆-速";
        }
        else if (missileLevel.x - missileLevel.y >= 3f && missileLevel.z - missileLevel.y >= 3f && Mathf.Abs(missileLevel.x - missileLevel.z) <= 3f)
        {
            fireData.V3_Missile_ID = new Vector3Int(1, 0, 1);
            fireData.Txt_Power_M += "爆-跟";
        }
        else if (missileLevel.y - missileLevel.x >= 3f && missileLevel.z - missileLevel.x >= 3f && Mathf.Abs(missileLevel.y - missileLevel.z) <= 3f)
        {
            fireData.V3_Missile_ID = new Vector3Int(0, 1, 1);
            fireData.Txt_Power_M += "速-跟";
        }
        else if ((missileLevel.x + missileLevel.y + missileLevel.z) / 3f >= 10f)
        {
            fireData.V3_Missile_ID = new Vector3Int(1, 1, 1);
            fireData.Txt_Power_M += "-滅-";
        }
        else
        {
            fireData.V3_Missile_ID = new Vector3Int(0, 0, 0);
        }

        fireData.Missile_ID = fireData.V3_Missile_ID.x + fireData.V3_Missile_ID.y * 10 + fireData.V3_Missile_ID.z * 100;
        fireData.V3_Missile_ColorID = ColorIDGet(missileLevel) + fireData.V3_Missile_ID * 3;

        fireData.PowerAdd = SystemGameData.myRenData.RenData[3].Skill * (SystemSaveMain.mySave.myRen[3].Level + fireData.RenAddSkill[3]);
        fireData.Txt_PowerAdd = "+" + FloatDot2(fireData.PowerAdd);
        // These are base values before the combo modifiers below; bullet and missile stats grow
        // linearly with their upgrade levels through fixed rows 0 to 2 of BulletData and
        // MissileData.
        fireData.BulletWhit = 0.3f;
        fireData.BulletPower = 1f + fireData.PowerAdd;
        fireData.BulletRate = 1f + SystemGameData.myBulletData.BulletData[0].Skill * planeData.BulletRateLvel;
        fireData.BulletSpeed = 2f + SystemGameData.myBulletData.BulletData[1].Skill * planeData.BulletSpeedLvel;
        fireData.BulletAngle = SystemGameData.myBulletData.BulletData[2].Skill * planeData.BulletAngleLvel;
        fireData.BulletNum = 1 + planeData.BulletNumLvel;
        fireData.MissilePower = (planeData.MissilePowerLvel + 1) * SystemGameData.myMissileData.MissileData[0].Skill + fireData.PowerAdd;
        fireData.MissileSpeed = planeData.MissileSpeedLvel * SystemGameData.myMissileData.MissileData[1].Skill + 1f;
        fireData.MissileAngle = planeData.MissileAngleLvel * SystemGameData.myMissileData.MissileData[2].Skill;
        fireData.MissileRate = 0.2f;
        fireData.MissileNum = planeData.MissileNumLvel;

        // The all-three bullet combo folds the z skill into power and clears it, then trades rate
        // for power: rate is multiplied by 0.1 and power by 3.
        if (fireData.Bullet_ID == 111)
        {
            fireData.BulletPower += fireData.V3_Bullet_Skill.z;
            fireData.V3_Bullet_Skill.z = 0;
            fireData.BulletRate *= 0.1f;
            fireData.BulletPower *= 3f;
        }

        // The all-three missile combo fires a single missile whose rate grows with the missile
        // count, so 4 missiles give rate 0.2, and power is multiplied by 10. Combo 101 instead
        // fixes the rate at 0.1 and halves the power.
        if (fireData.Missile_ID == 111)
        {
            fireData.MissileRate = 0.05f * fireData.MissileNum;
            fireData.MissileNum = 1;
            fireData.MissilePower *= 10f;
        }
        else if (fireData.Missile_ID == 101)
        {
            fireData.MissileRate = 0.1f;
            fireData.MissilePower *= 0.5f;
        }

        // Regeneration uses level + 1, so level 0 still heals. The shown interval is whole seconds
        // per point: AddBlood 0.01 gives 100 s, displayed as 1, text 17, :40, text 16.
        fireData.AddBlood = SystemGameData.myRenData.RenData[0].Skill * (SystemSaveMain.mySave.myRen[0].Level + 1 + fireData.RenAddSkill[0]);
        float second = Mathf.Floor(1f / fireData.AddBlood);
        float minute = Mathf.Floor(second / 60f);
        second %= 60f;
        string text;
        if (second < 10f)
        {
            text = minute + SystemGameData.myLanguage.TxtCommand[17].txtLanguage[languageID].mytxt + ":0" + second + SystemGameData.myLanguage.TxtCommand[16].txtLanguage[languageID].mytxt;
        }
        else
        {
            text = minute + SystemGameData.myLanguage.TxtCommand[17].txtLanguage[languageID].mytxt + ":" + second + SystemGameData.myLanguage.TxtCommand[16].txtLanguage[languageID].mytxt;
        }
        // These strings embed rich-text color tags, so the Text showing them needs rich text
        // enabled.
        fireData.Txt_BooldAdd = text + "( <color=#00FF00FF>+1</color> )";
        fireData.Txt_BooldMaxAdd = "+" + FloatDot2(fireData.BLoodMaxAdd);
        if (fireData.BLoodMaxAdd != 0f)
        {
            fireData.Txt_BooldMax = NumberSet(Mathf.FloorToInt(fireData.BLoodMax)) + "( <color=#00FFFFFF>+" + Mathf.FloorToInt(fireData.BLoodMaxAdd) + "</color> )";
        }
        else
        {
            fireData.Txt_BooldMax = NumberSet(Mathf.FloorToInt(fireData.BLoodMax)) + string.Empty;
        }
        fireData.Txt_Speed = FloatDot2(fireData.Speed) + string.Empty;
        fireData.Txt_SpeedAdd = "+" + FloatDot2(fireData.SpeedAdd);
        // A bonus appears in colored parentheses only when it is non-zero.
        if (fireData.SpeedAdd != 0f)
        {
            fireData.Txt_Speed = FloatDot2(fireData.Speed) + "( <color=#0909FFFF>+" + FloatDot2(fireData.SpeedAdd) + "</color> )";
        }
        else
        {
            fireData.Txt_Speed = FloatDot2(fireData.Speed) + string.Empty;
        }
        // Bullet power is estimated as power × rate × shot count × (x skill + 1), then floored;
        // for example, 2 × 1.5 × 3 × 1 gives 9.
        int bulletPower = fireData.All_B_Power = Mathf.FloorToInt(fireData.BulletPower * fireData.BulletRate * (planeData.BulletNumLvel + 1) * (fireData.V3_Bullet_Skill.x + 1));
        int missilePower = Mathf.FloorToInt(fireData.MissilePower * planeData.MissileNumLvel * fireData.MissileRate);
        // All_Power is stored before the combo 101 bonus is added, so it can be lower than the
        // total shown in Txt_Power.
        fireData.All_Power = bulletPower + missilePower;
        if (fireData.Missile_ID == 101)
        {
            // With combo 101, each missile also adds bullet-rate-based power.
            missilePower += Mathf.FloorToInt(1f * fireData.BulletRate * planeData.MissileNumLvel);
        }
        int allPower = bulletPower + missilePower;
        if (fireData.PowerAdd != 0f)
        {
            // The bracketed bonus repeats the bullet and missile formulas with PowerAdd in place
            // of the power, showing the part of the total contributed by the power bonus.
            fireData.Txt_Power = NumberSet(allPower) + "\n ( <color=#FF0000FF>+" + Mathf.FloorToInt(fireData.PowerAdd * fireData.BulletRate * (planeData.BulletNumLvel + 1) * (fireData.V3_Bullet_Skill.x + 1) + fireData.PowerAdd * planeData.MissileNumLvel * fireData.MissileRate) + "</color> )";
        }
        else
        {
            fireData.Txt_Power = NumberSet(allPower);
        }
        fireData.Txt_Power_B += NumberSet(bulletPower);
        fireData.Txt_Power_M += NumberSet(missilePower);
        fireData.Txt_Possess = NumberSet(planeData.Money);
        fireData.MoneyAdd = SystemGameData.myRenData.RenData[4].Skill * (SystemSaveMain.mySave.myRen[4].Level + fireData.RenAddSkill[4]);
        if (fireData.MoneyAdd != 0f)
        {
            // MoneyAdd is a fraction and is shown as a percentage; an empty string hides it when
            // it is zero.
            fireData.Txt_MoneyAdd = "+" + Float100Dot2(fireData.MoneyAdd);
        }
        else
        {
            fireData.Txt_MoneyAdd = string.Empty;
        }
        return fireData;
    }

    /// <summary>
    /// Subtracts the smallest component from all three, so at least one becomes 0: (5,7,3) gives
    /// (2,4,0). When values tie, either choice gives the same result.
    /// </summary>
    public static Vector3Int ColorIDGet(Vector3Int v3Input)
    {
        int min;
        if (v3Input.x <= v3Input.y)
        {
            min = v3Input.x;
        }
        else
        {
            min = v3Input.y;
        }
        if (min >= v3Input.z)
        {
            min = v3Input.z;
        }
        return v3Input - Vector3Int.one * min;
    }

    /// <summary>
    /// Applies the current plane's saved dress, sign and channel colors to every given material;
    /// nothing changes when DressID is 0.
    /// </summary>
    public static void SetPlaneColor(Material[] OBJRender)
    {
        int dressID = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].DressID;
        if (dressID != 0)
        {
            Texture2D dressTex = (Texture2D)Resources.Load("Color_Dress/Dress" + dressID);
            foreach (Material material in OBJRender)
            {
                material.SetTexture("_RGBColorTex", dressTex);
            }
            // Sign0 is used when the sign ID is zero or less.
            Texture2D txt_Plane_Skin = (Texture2D)Resources.Load("Color_Sign/Sign0");
            int mySignID = SystemSaveMain.mySave.mySignID;
            if (mySignID > 0)
            {
                txt_Plane_Skin = (Texture2D)Resources.Load("Color_Sign/Sign" + mySignID);
                // Signs below 2000 are recolored into a new texture with the saved black and white
                // colors, while signs from 2000 up keep their own colors.
                if (mySignID < 2000)
                {
                    Color myColor_K = new Color(SystemSaveMain.mySave.K_Color.R, SystemSaveMain.mySave.K_Color.G, SystemSaveMain.mySave.K_Color.B);
                    Color myColor_W = new Color(SystemSaveMain.mySave.W_Color.R, SystemSaveMain.mySave.W_Color.G, SystemSaveMain.mySave.W_Color.B);
                    txt_Plane_Skin = BlackWhitePicSetColor(txt_Plane_Skin, myColor_K, myColor_W);
                }
            }
            foreach (Material material in OBJRender)
            {
                material.SetTexture("_MainTex", txt_Plane_Skin);
            }
            PlaneData planeData = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID];
            // The plane's three stored colors go to the shader's _RColor, _GColor and _BColor,
            // alongside the _RGBColorTex set above.
            Color rColor = new Color(planeData.R_Color.R, planeData.R_Color.G, planeData.R_Color.B, planeData.R_Color.A);
            Color gColor = new Color(planeData.G_Color.R, planeData.G_Color.G, planeData.G_Color.B, planeData.G_Color.A);
            Color bColor = new Color(planeData.B_Color.R, planeData.B_Color.G, planeData.B_Color.B, planeData.B_Color.A);
            foreach (Material material in OBJRender)
            {
                material.SetColor("_RColor", rColor);
                material.SetColor("_GColor", gColor);
                material.SetColor("_BColor", bColor);
            }
        }
    }
}

/// <summary>
/// A plain data snapshot returned by myPlaneFireData, holding numeric stats for gameplay plus
/// preformatted display strings. Field defaults remain only where myPlaneFireData sets nothing.
/// </summary>
public class _PlaneFireData
{
    /// <summary>
    /// Bullet rate, speed and angle levels, stored as x, y and z.
    /// </summary>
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

    /// <summary>
    /// Per-stat flags of the bullet specialization; Bullet_ID holds the same flags packed as
    /// digits.
    /// </summary>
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

    /// <summary>
    /// Bonus per Ren index; only the active Ren's slot is non-zero.
    /// </summary>
    public float[] RenAddSkill;
}

/// <summary>
/// Destroys its GameObject DelTime seconds after Start; a change to DelTime after Start has run has
/// no effect.
/// </summary>
public class DeleteOBJ : MonoBehaviour
{
    public float DelTime = 5f;

    private void Start()
    {
        Destroy(gameObject, DelTime);
    }
}

/// <summary>
/// Holds Transforms set from outside; it has no behavior of its own.
/// </summary>
public class Dot_G : MonoBehaviour
{
    public Transform[] Dot;
}
