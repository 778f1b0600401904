/*
 * Character selection screen. Start lists each saved character's level, shows the money and
 * selects the character stored in the save. Key_0 to Key_4 make a character current and redraw;
 * Buy_0 to Buy_4 pay SystemGameData's price, unlock that character at level 1, save and select it.
 * SetButton enables only unlocked characters, shows price tags for locked ones (red when
 * unaffordable) and enlarges the selected button. Back stores the regeneration rate and saves
 * before returning to MenuMain.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI_SelectRen : MonoBehaviour 
{
    public UnityEngine.UI.Text myMoney;
    public Image ShowPIC;
    public Sprite[] Bick_Pic;
    public UnityEngine.UI.Text[] Skill_Level;
    public UnityEngine.UI.Button[] Button_OBJ;
    public GameObject[] Buy_OBJ;
    public UnityEngine.UI.Text[] Ren_Money;

    public UnityEngine.UI.Text MainLevel;
    public UnityEngine.UI.Text MainSkill_Up;
    public UnityEngine.UI.Text MainRen_Skill;
    public UnityEngine.UI.Text MainFriendship;
    int LanguageID;

    /// <summary>
    /// Scale for unselected buttons; the selected one uses Button_Max, 20 percent larger.
    /// </summary>
    private float Button_Min = 1;
    private float Button_Max = 1.2f;


	// Use this for initialization
	void Start ()
    {
        LanguageID = SystemSaveMain.mySave.LanguageID;
        // Skill_Level needs at least as many entries as myRen; Level 0 means not yet bought and
        // shows blank.
        for (int i = 0; i < SystemSaveMain.mySave.myRen.Length; i++)
        {
            if (SystemSaveMain.mySave.myRen[i].Level == 0)
            {
                Skill_Level[i].text = "";
            }
            else
            {
                Skill_Level[i].text = SystemSaveMain.mySave.myRen[i].Level + string.Empty;
            }
        }
        myMoney.text = SystemSaveMain.mySave.myMoney + "";
        SetNowData(SystemSaveMain.mySave.UseRenID);
        SetButton(SystemSaveMain.mySave.UseRenID);
    }

    public void Back()
    {
        SystemSaveMain.mySave.AddBlood = CyreVik_Tools.myPlaneFireData().AddBlood;
        SystemSaveMain.SaveGameDate();
        Muise_Sound.FX_Sound.Play(SoundSource.CLICK_OUT);
        SceneManager.LoadScene("MenuMain");
    }

    /// <summary>
    /// Plays a click, animates the money label and fills the detail panel for MainID. The picture
    /// is chosen by UseRenID rather than MainID; every caller sets the two equal first.
    /// </summary>
    void SetNowData(int MainID)
    {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        CyreVik_Tools.NumberAdd(myMoney, SystemSaveMain.mySave.myMoney);
        ShowPIC.sprite = Bick_Pic[SystemSaveMain.mySave.UseRenID];
        var TmpData = CyreVik_Tools.myPlaneFireData();

        MainFriendship.text = CyreVik_Tools.GetLanguageText(21) + SystemSaveMain.mySave.myRen[MainID].BackNum;
        MainLevel.text = CyreVik_Tools.GetLanguageText(19) + SystemSaveMain.mySave.myRen[MainID].Level;
        // Kill progress toward the next level, shown as KillNum/NextKill under language text 28.
        MainSkill_Up.text = CyreVik_Tools.GetLanguageText(28) + "\n" + SystemSaveMain.mySave.myRen[MainID].KillNum + "/" + SystemSaveMain.mySave.myRen[MainID].NextKill;

        // Each id has its own heading, language texts 23 to 27, and its own bonus text; any other
        // id leaves MainRen_Skill unchanged.
        switch (MainID)
        {
            case 0://小蜜蜂 - 氧气 
                MainRen_Skill.text = CyreVik_Tools.GetLanguageText(23) + "\n" + TmpData.Txt_BooldAdd;
                break;
            case 1://紅豆多 - 血量
                MainRen_Skill.text = CyreVik_Tools.GetLanguageText(24) + "\n" + TmpData.Txt_BooldMaxAdd;
                break;
            case 2://安魯 - 加速
                MainRen_Skill.text = CyreVik_Tools.GetLanguageText(25) + "\n" + TmpData.Txt_SpeedAdd;
                break;
            case 3://丸子 - 攻擊
                MainRen_Skill.text = CyreVik_Tools.GetLanguageText(26) + "\n" + TmpData.Txt_PowerAdd;
                break;
            case 4://貝克 - 錢錢
                MainRen_Skill.text = CyreVik_Tools.GetLanguageText(27) + "\n" + TmpData.Txt_MoneyAdd;
                break;
        }
    }

    /// <summary>
    /// Key_0 to Key_4 differ only in the id. Each stores it as UseRenID, then redraws the details
    /// and buttons.
    /// </summary>
    public void Key_0()
    {
        int MainID = 0;
		SystemSaveMain.mySave.UseRenID = MainID;
        SetNowData(MainID);
        SetButton(MainID);
       
    }

    public void Key_1()
    {
        int MainID = 1;
		SystemSaveMain.mySave.UseRenID = MainID;
        SetNowData(MainID);
        SetButton(MainID);
    }

    public void Key_2()
    {
        int MainID = 2;
		SystemSaveMain.mySave.UseRenID = MainID;
        SetNowData(MainID);
        SetButton(MainID);
    }


    public void Key_3()
    {
        int MainID = 3;
		SystemSaveMain.mySave.UseRenID = MainID;
        SetNowData(MainID);
        SetButton(MainID);
    }

    public void Key_4()
    {
        int MainID = 4;
		SystemSaveMain.mySave.UseRenID = MainID;
        SetNowData(MainID);
        SetButton(MainID);
    }

    /// <summary>
    /// Buy_0 to Buy_4 differ only in the id. With too little money nothing changes. Otherwise the
    /// price is deducted, the character is unlocked at level 1, the level label gets a fixed prefix
    /// rather than a language text, and the save is written before the character is selected.
    /// </summary>
    public void Buy_0()
    {
        int MainID = 0;
        if (SystemSaveMain.mySave.myMoney >= SystemGameData.myRenData.RenData[MainID].Money)
        {
            SystemSaveMain.mySave.myMoney -= SystemGameData.myRenData.RenData[MainID].Money;
            SystemSaveMain.mySave.myRen[MainID].Use_key = true;
            SystemSaveMain.mySave.myRen[MainID].Level = 1;
            Skill_Level[MainID].text = "等级："+SystemSaveMain.mySave.myRen[MainID].Level;

            SystemSaveMain.SaveGameDate();
            Key_0();
        }
    }

    public void Buy_1()
    {
        int MainID = 1;
        if (SystemSaveMain.mySave.myMoney >= SystemGameData.myRenData.RenData[MainID].Money)
        {
            SystemSaveMain.mySave.myMoney -= SystemGameData.myRenData.RenData[MainID].Money;
            SystemSaveMain.mySave.myRen[MainID].Use_key = true;
            SystemSaveMain.mySave.myRen[MainID].Level = 1;
            Skill_Level[MainID].text = "等级：" + SystemSaveMain.mySave.myRen[MainID].Level;

            SystemSaveMain.SaveGameDate();
            Key_1();
        }
    }

    public void Buy_2()
    {
        int MainID = 2;
        if (SystemSaveMain.mySave.myMoney >= SystemGameData.myRenData.RenData[MainID].Money)
        {
            SystemSaveMain.mySave.myMoney -= SystemGameData.myRenData.RenData[MainID].Money;
            SystemSaveMain.mySave.myRen[MainID].Use_key = true;
            SystemSaveMain.mySave.myRen[MainID].Level = 1;
            Skill_Level[MainID].text = "等级：" + SystemSaveMain.mySave.myRen[MainID].Level;

            SystemSaveMain.SaveGameDate();
            Key_2();
        }
    }

    public void Buy_3()
    {
        int MainID = 3;
        if (SystemSaveMain.mySave.myMoney >= SystemGameData.myRenData.RenData[MainID].Money)
        {
            SystemSaveMain.mySave.myMoney -= SystemGameData.myRenData.RenData[MainID].Money;
            SystemSaveMain.mySave.myRen[MainID].Use_key = true;
            SystemSaveMain.mySave.myRen[MainID].Level = 1;
            Skill_Level[MainID].text = "等级：" + SystemSaveMain.mySave.myRen[MainID].Level;

            SystemSaveMain.SaveGameDate();
            Key_3();
        }
    }

    public void Buy_4()
    {
        int MainID = 4;
        if (SystemSaveMain.mySave.myMoney >= SystemGameData.myRenData.RenData[MainID].Money)
        {
            SystemSaveMain.mySave.myMoney -= SystemGameData.myRenData.RenData[MainID].Money;
            SystemSaveMain.mySave.myRen[MainID].Use_key = true;
            SystemSaveMain.mySave.myRen[MainID].Level = 1;
            Skill_Level[MainID].text = "等级：" + SystemSaveMain.mySave.myRen[MainID].Level;

            SystemSaveMain.SaveGameDate();
            Key_4();
        }
    }

    /// <summary>
    /// Resets every button to the small scale and enables only unlocked characters; locked ones
    /// show their buy panel and price.
    /// </summary>
    void SetButton(int ID)
    {
        for (int i = 0; i < SystemSaveMain.mySave.myRen.Length; i++)
        {
            Button_OBJ[i].gameObject.transform.localScale = Vector3.one * Button_Min;
            Button_OBJ[i].interactable = SystemSaveMain.mySave.myRen[i].Use_key;

            if (SystemSaveMain.mySave.myRen[i].Use_key)
            {
                Button_OBJ[i].interactable = true;
                Buy_OBJ[i].SetActive(false);
            }
            else
            {
                Button_OBJ[i].interactable = false;
                Buy_OBJ[i].SetActive(true);
                Ren_Money[i].text = SystemGameData.myRenData.RenData[i].Money + string.Empty;
                //不足
                if (SystemGameData.myRenData.RenData[i].Money > SystemSaveMain.mySave.myMoney)
                {
                    Ren_Money[i].color = Color.red;
                }
                else
                {
                    Ren_Money[i].color = Color.white;
                }
            }
        }
        // Applied after the loop so the reset to Button_Min does not undo it; ID must be a valid
        // index into Button_OBJ.
        Button_OBJ[ID].gameObject.transform.localScale = Vector3.one * Button_Max;
    }
}
