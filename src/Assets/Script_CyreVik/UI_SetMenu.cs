/*
 * Settings screen that edits the shared save: nickname, sound, music and vibration toggles, a
 * position-offset slider and the language index. Each toggle flips its flag and refreshes its
 * button sprite. Start loads these into the widgets, filling the nickname and ID only once
 * StartFlage is nonzero. But_GoStart stores the nickname, fixes seat 1, builds a plane with partly
 * random stats that is kept only if that seat has no plane in use, then saves and loads
 * PlayScreen. But_Delete wipes and reloads the save, keeping only the language, then returns to
 * Index after one second.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI_SetMenu : MonoBehaviour 
{
    //聲音
    public Button Sound_ButOBJ;
    public Sprite SoundOFF;
    public Sprite SoundON;
    //音樂
    public Button Music_ButOBJ;
    public Sprite MusicOFF;
    public Sprite MusicON;
    //震動
    public Button Shake_ButOBJ;
    public Sprite ShakeOFF;
    public Sprite ShakeON;
    //位移
    public Slider OffsetLime;
    //語言
    public Button But_Language;
    public Button But_Language_L;
    public Button But_Language_R;
    public Sprite[] LanguagePIC;
    //控制
    public Text ShowText;
    public InputField NickNameText;//input item
    public Text userID;

    /// <summary>
    /// ShowText may be left unassigned; when present it shows language text 0.
    /// </summary>
    void SetText()
    {
        if (ShowText != null)
        {
            ShowText.text = CyreVik_Tools.GetLanguageText(0) + string.Empty;
        }
    }

    /// <summary>
    /// 进入游戏
    /// </summary>
    public void But_GoStart()
    {
        SystemSaveMain.mySave.myName = NickNameText.text;
        // Seat 1 is always used, whatever seat was selected before.
        SystemSaveMain.mySave.UseSeatID = 1;

        #region Reset 按鈕 測試用..
        //Reset 按鈕 測試用..
        PlaneData myPlane = new PlaneData();
        myPlane.Use_Key = true;
        // Random.Range with int arguments excludes the upper bound, so the model is 1 to 5, and
        // the random levels below are 1 to 9.
        myPlane.ModleID = UnityEngine.Random.Range(1, 6);

        myPlane.Money = 0;
        myPlane.DressID = 0;
        //改色用資料
        myPlane.R_Color = new SetColor() 
        {
            R = 1, 
            G = 0, 
            B =0, 
            A= 0
        };
        myPlane.R_HSB = new SetColor()
        {
            R = 0f, 
            G = 1,
            B = 0.5f,
            A = 0f
        };
        myPlane.G_Color = new SetColor()
        { 
            R = 0, 
            G =1, 
            B =0,
            A = 0 
        };
        myPlane.G_HSB = new SetColor()
        { 
            R = 0.3333f, 
            G =1, 
            B = 0.5f,
            A = 0 
        };
        myPlane.B_Color = new SetColor()
        { 
            R =0, 
            G = 0, 
            B = 1, 
            A = 0
        };
        myPlane.B_HSB = new SetColor()
        {
            R = 0.6666f,
            G = 1,
            B = 0.5f,
            A = 0f
        };

        //移動速度
        myPlane.PlanSpeed = 7f;

        //體力
        myPlane.PlanBlood = 3f;
        //體力最大值
        myPlane.PlanBloodMax = 5f;

        //子彈
        myPlane.BulletNumLvel = 4;
        myPlane.BulletRateLvel = UnityEngine.Random.Range(1, 10);    //攻速
        myPlane.BulletSpeedLvel = UnityEngine.Random.Range(1, 10);   //攻速2
        myPlane.BulletAngleLvel = UnityEngine.Random.Range(1, 10);   //角度

        //追蹤彈
        myPlane.MissileNumLvel = 13;     //數量
        myPlane.MissileSpeedLvel =  UnityEngine.Random.Range(1, 10);    //速度
        myPlane.MissilePowerLvel =  UnityEngine.Random.Range(1, 10);    //威力
        myPlane.MissileAngleLvel =  UnityEngine.Random.Range(1, 10);    //角度
        // A plane already in use in seat 1 is kept, and the generated one is discarded.
        if (!SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].Use_Key)
        {
            SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID] = myPlane;
        }
        #endregion
        SystemSaveMain.SaveGameDate();
        SceneManager.LoadScene("PlayScreen");
    }

    /// <summary>
    /// Saves the typed nickname before returning to MenuMain.
    /// </summary>
    public void But_Back()
    {
        SystemSaveMain.mySave.myName = NickNameText.text;
        SystemSaveMain.SaveGameDate();
        //輒聲
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        SceneManager.LoadScene("MenuMain");
    }

    void LanguageIMG_Set()
    {
        But_Language.image.sprite = LanguagePIC[SystemSaveMain.mySave.LanguageID];
    }

    /// <summary>
    /// Steps the language down, wrapping from 0 to the last index of LanguagePIC, whose length is
    /// taken as the language count. With 3 pictures, 0 goes to 2.
    /// </summary>
    public void But_Lang_L()
    {
        SystemSaveMain.mySave.LanguageID--;
        if (SystemSaveMain.mySave.LanguageID < 0)
        {
            SystemSaveMain.mySave.LanguageID = LanguagePIC.Length - 1;
        }
        LanguageIMG_Set();
        SetText();
    }

    /// <summary>
    /// Steps the language up, wrapping past the last index back to 0. With 3 pictures, 2 goes to 0.
    /// </summary>
    public void But_Lang_R()
    {
        SystemSaveMain.mySave.LanguageID++;
        if (SystemSaveMain.mySave.LanguageID >= LanguagePIC.Length)
        {
            SystemSaveMain.mySave.LanguageID = 0;
        }
        LanguageIMG_Set();
        SetText();
    }

    /// <summary>
    /// The language is read before the delete and written back after the reload; money and
    /// StartFlage are zeroed before the save is written again.
    /// </summary>
    public void But_Delete()
    {
        int MainLang = SystemSaveMain.mySave.LanguageID;
        Muise_Sound.FX_Sound.Play(SoundSource.CLICK_NO);
        SystemSaveMain.DeleteGameDate();
        SystemSaveMain.LoadGameDate();
        SystemSaveMain.mySave.myMoney = 0;
        SystemSaveMain.mySave.LanguageID = MainLang;
        SystemSaveMain.mySave.StartFlage = 0;
        SystemSaveMain.SaveGameDate();
        Invoke("Load_Index", 1);
    }

    void Load_Index()
    {
        SceneManager.LoadScene("Index");
    }

    public void But_Sound()
    {
        SystemSaveMain.mySave.Sound_Key = !SystemSaveMain.mySave.Sound_Key;
        
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        SoundIMG_Set();
    }

    public void But_Music()
    {
        // Besides flipping the flag, this starts or stops the music right away.
        SystemSaveMain.mySave.Music_Key = !SystemSaveMain.mySave.Music_Key;

        Muise_Sound.FX_Sound.Play(SoundSource.Click);

        if (SystemSaveMain.mySave.Music_Key)
        {
            Muise_Sound.FX_Sound.MuiseFile.Play();
        }
        else
        {
            Muise_Sound.FX_Sound.MuiseFile.Stop();
        }
        MusicIMG_Set();
    }

    public void But_Shake()
    {
        SystemSaveMain.mySave.Shake_Key = !SystemSaveMain.mySave.Shake_Key;

        // Vibrates once when turned on, as feedback.
        if (SystemSaveMain.mySave.Shake_Key)
        {
            Handheld.Vibrate();
        }

        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        ShakeIMG_Set();
    }

    void SoundIMG_Set()
    {
        if (Sound_ButOBJ != null)
        {
            if (SystemSaveMain.mySave.Sound_Key)
            {
                Sound_ButOBJ.image.sprite = SoundON;
            }
            else
            {
                Sound_ButOBJ.image.sprite = SoundOFF;
            }
        }
    }

    void MusicIMG_Set()
    {
        if (SystemSaveMain.mySave.Music_Key)
        {
            Music_ButOBJ.image.sprite = MusicON;
        }
        else
        {
            Music_ButOBJ.image.sprite = MusicOFF;
        }
    }

    void ShakeIMG_Set()
    {
        if (SystemSaveMain.mySave.Shake_Key)
        {
            Shake_ButOBJ.image.sprite = ShakeON;
        }
        else
        {
            Shake_ButOBJ.image.sprite = ShakeOFF;
        }
    }

    /// <summary>
    /// Steps of 0.1; the Slider clamps to its own range, and the value reaches the save only
    /// through But_Offset.
    /// </summary>
    public void But_Offset_S()
    {
        OffsetLime.value -= 0.1f;
    }
    
    public void But_Offset_L()
    {
        OffsetLime.value += 0.1f;
    }
    
    public void But_Offset()
    {
        SystemSaveMain.mySave.Pot_Offset = OffsetLime.value;
    }

    void Start()
    {
        SetText();
        LanguageIMG_Set();
        if (SystemSaveMain.mySave.StartFlage != 0)
        {
            NickNameText.text = SystemSaveMain.mySave.myName;
            userID.text = "ID:" + SystemSaveMain.mySave.myID;

        }
        SoundIMG_Set();
        MusicIMG_Set();
        ShakeIMG_Set();
        // The slider starts at the saved offset.
        OffsetLime.value = SystemSaveMain.mySave.Pot_Offset;
    }
}
