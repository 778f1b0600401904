/*
 * Drives the in-game HUD. Start reads the saved character index and money totals, registers itself
 * as GameMainData's ScreenUI, and fills the event-driven labels through SetText. Each frame,
 * Update takes one of two branches. When a touch is held while firing is allowed, or the run has
 * ended, the pause overlay hides and a red overlay fades in as health drops to 2 or below.
 * Otherwise it refreshes the health, kill and regeneration labels, and a held touch with firing
 * off slows time to 0.01. But_Save ends the run, banks money and the best score into the save, and
 * detaches the player plane; GoHome reaches the Index scene after two chained Invoke delays of 3
 * and 1 seconds.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI_PlayScreen : MonoBehaviour
{
    public UnityEngine.UI.Image UI_BackImage;
    public UnityEngine.UI.Image UI_BackImageRed;
    public UnityEngine.UI.Slider myBloodLine;
    public UnityEngine.UI.Slider myBloodLine2;
    public UnityEngine.UI.Button UI_Save_But;
    public UnityEngine.UI.Text UI_MaxMeney;
    public UnityEngine.UI.Text UI_NowMeney;
    public UnityEngine.UI.Text UI_AllMeney;
    /// <summary>
    /// Armed when Update slows time, so the next pass through the first branch restores
    /// Time.timeScale exactly once.
    /// </summary>
    public bool One_Key;
    /// <summary>
    /// Set by But_Save; it keeps Update in its first branch, so the pause overlay stays hidden
    /// after the run ends.
    /// </summary>
    public bool End_Key;
    public Image FaceOBJ;
    public Image FaceOBJ2;
    public Sprite[] Face;
    public Image IcoOBJ;
    public Sprite[] Ico;
    public UnityEngine.UI.Text Txt_Attack;
    public UnityEngine.UI.Text Txt_Speed;
    public UnityEngine.UI.Text Txt_Blood;
    public UnityEngine.UI.Text Txt_AddBlood;
    public UnityEngine.UI.Text Txt_AddMoney;
    public UnityEngine.UI.Text Txt_AddMoney2;
    public UnityEngine.UI.Text Txt_Kill;
    public UnityEngine.UI.Text Txt_Level;
    public UnityEngine.UI.Text Txt_Level2;
    public UnityEngine.UI.Text Txt_Intimate;
    public UnityEngine.UI.Text Txt_Intimate2;
    public UnityEngine.UI.Text txt_NewMaxShow;

    /// <summary>
    /// Cached plane-fire stats; SetText refreshes them, and Update's regeneration countdown divides
    /// by their AddBlood.
    /// </summary>
    private _PlaneFireData myData;
    private int LanguageID;
    public GameObject Boss_Back;
    public UnityEngine.UI.Image Boss_Pic;
    public UnityEngine.UI.Text Boss_ShowTile;
    public UnityEngine.UI.Text Boss_Name;
    public UnityEngine.UI.Text Boss_Level;
    public UnityEngine.UI.Text Boss_Time;
    /// <summary>
    /// Index of the chosen character, read once in Start; it picks the Face and Ico sprites and the
    /// myRen entry that the labels read.
    /// </summary>
    private int RenID;
    private int PlaneID;

	void Start ()
    {
        LanguageID = SystemSaveMain.mySave.LanguageID;
        myData = CyreVik_Tools.myPlaneFireData();

        if (GameMainData.Instance != null)
        {
            GameMainData.Instance.ScreenUI = this;
        }

        RenID = SystemSaveMain.mySave.UseRenID;
        End_Key = false;
        UI_MaxMeney.text = SystemSaveMain.mySave.MaxMoney + string.Empty;
        UI_AllMeney.text = SystemSaveMain.mySave.myMoney + string.Empty;
        FaceOBJ.sprite = FaceOBJ2.sprite = Face[RenID];
        IcoOBJ.sprite = Ico[RenID];

        SetText();
    }

    /// <summary>
    /// Refreshes the labels that change only on events (Start, But_Save), not every frame, and does
    /// nothing once GameOver_Key is set. With StartFlage 0 the level, friendship and money-bonus
    /// labels are blanked; otherwise they get language texts 19 and 21 as prefixes, with
    /// Txt_Intimate putting the count on a new line and Txt_Intimate2 keeping it inline.
    /// </summary>
    public void SetText()
    {
        if (GameMainData.Instance.GameOver_Key) { return; }
        myData = CyreVik_Tools.myPlaneFireData();
        Txt_Attack.text = myData.Txt_Power;
        Txt_Speed.text = myData.Txt_Speed;

        if (SystemSaveMain.mySave.StartFlage == 0) 
        {
            Txt_Level.text = Txt_Level2.text = string.Empty;
            Txt_Intimate.text = Txt_Intimate2.text = string.Empty;
            Txt_AddMoney.text = Txt_AddMoney2.text = string.Empty;
        }
        else
        {
            Txt_Level.text = Txt_Level2.text = CyreVik_Tools.GetLanguageText(19) + SystemSaveMain.mySave.myRen[RenID].Level;
            Txt_Intimate.text = CyreVik_Tools.GetLanguageText(21) + "\n" + SystemSaveMain.mySave.myRen[RenID].BackNum;
            Txt_AddMoney.text = Txt_AddMoney2.text = myData.Txt_MoneyAdd;
            Txt_Intimate2.text = CyreVik_Tools.GetLanguageText(21) + SystemSaveMain.mySave.myRen[RenID].BackNum;
        }
        // The second bar shows the bonus max health as a fraction of max health.
        myBloodLine2.value = myData.BLoodMaxAdd / myData.BLoodMax;
    }

	void Update () 
    {
        // && binds tighter than ||, so this branch runs when the touch is held with firing
        // allowed, or whenever End_Key is set.
        if (GameMainData.Instance.OneTouchDown && GameMainData.Instance.MyPlanFire_Key || End_Key)
        {
            UI_BackImage.gameObject.SetActive(false);

            if (One_Key)
            {
                // Restores the time scale kept in GameNowTime after the slow-down in the other
                // branch.
                Time.timeScale = GameMainData.Instance.GameNowTime;
                One_Key = false;
            }

            if (End_Key == false)
            {
                //紅色顯示Show
                if (UI_BackImageRed != null)
                {
                    if (GameMainData.Instance.AllPlan[0] != null)
                    {
                        UI_ButtonFlash_E myFlash = UI_Save_But.gameObject.GetComponent<UI_ButtonFlash_E>();

                        //显示红色
                        float myInfoLevel = GameMainData.Instance.AllPlan[0].PlanBlood;
                        // Above 2 health there is no warning: the red overlay and save button
                        // hide, and any flash component is removed.
                        if (myInfoLevel > 2)
                        {
                            UI_BackImageRed.gameObject.SetActive(false);
                            UI_Save_But.gameObject.SetActive(false);

                            //关闭功能
                            if (myFlash != null)
                            {
                                Destroy(myFlash);
                            }
                        }
                        else
                        {
                            // Alpha is 2 minus health, capped at 1. Health 1.5 gives alpha 0.5,
                            // and health 1 or less gives solid red.
                            float myInfoLevelShow = 2 - myInfoLevel;
                            if (myInfoLevelShow > 1)
                            {
                                myInfoLevelShow = 1;
                            }

                            UI_Save_But.gameObject.SetActive(true);
                            UI_BackImageRed.gameObject.SetActive(true);
                            UI_BackImageRed.color = new Color(1, 0, 0, myInfoLevelShow);

                            // The flash is added only once; later frames find it and leave it
                            // running.
                            if (myFlash == null)
                            {
                                UI_Save_But.gameObject.AddComponent<UI_ButtonFlash_E>();
                                myFlash = UI_Save_But.gameObject.GetComponent<UI_ButtonFlash_E>();
                                myFlash.AddSpeedAlpha = 0.06f;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            if (GameMainData.Instance.OneTouchDown)
            {
                // Only a held touch with firing off pauses: touch input is cleared, the overlay
                // shows, time almost stops, and One_Key is armed.
                GameMainData.Instance.Touch_Key = false;
                UI_BackImage.gameObject.SetActive(true);
                Time.timeScale = 0.01f;
                One_Key = true;
            }
            //血量
            var MyPlane = GameMainData.Instance.AllPlan[0];
            RenData TmpRen = SystemSaveMain.mySave.myRen[RenID];
            myBloodLine.value = MyPlane.PlanBlood / MyPlane.PlanBloodMax;

            Txt_Blood.text = Mathf.FloorToInt(MyPlane.PlanBlood) + "/" + Mathf.FloorToInt(MyPlane.PlanBloodMax);
            // Shows the kills left to the next level, NextKill minus KillNum floored, on a new
            // line; blank before StartFlage is set.
            Txt_Kill.text = SystemSaveMain.mySave.StartFlage == 0 ? string.Empty : CyreVik_Tools.GetLanguageText(20) + "\n" + (Mathf.FloorToInt(TmpRen.NextKill - TmpRen.KillNum));

            if (SystemSaveMain.mySave.StartFlage != 0)
            {
                if (MyPlane.PlanBlood != MyPlane.PlanBloodMax)
                {
                    // The part of one health point still missing, divided by the AddBlood rate,
                    // gives the time to the next whole point. Health 3.4 gives 1 - 0.4 = 0.6, and
                    // 0.6 / AddBlood is shown next to a green +1.
                    float myNextBlood = 1 - (MyPlane.PlanBlood - Mathf.Floor(MyPlane.PlanBlood));
                    float myNextTime = myNextBlood / myData.AddBlood;
                    string myTimeTxt = CyreVik_Tools.ShowTime(myNextTime);
                    Txt_AddBlood.text = myTimeTxt + "(<color=#00FF00FF> +" + 1 + " </color>)";
                }
                else
                {
                    Txt_AddBlood.text = myData.Txt_BooldAdd;
                }
            }
            else 
            {
                Txt_AddBlood.text = string.Empty;
            }

            UI_Save_But.gameObject.SetActive(true);
        }
        // The best-money label follows the live total once it passes the saved best; the save
        // itself changes only in But_Save.
        if (GameMainData.Instance.GameOver_Key == false)
        {
            UI_NowMeney.text = GameMainData.Instance.Now_Money + string.Empty;
            if (GameMainData.Instance.Now_Money > SystemSaveMain.mySave.MaxMoney)
            {
                UI_MaxMeney.text = GameMainData.Instance.Now_Money + string.Empty;
            }
        }
    }

    /// <summary>
    /// Resets time to normal, stamps the UTC time, adds one to the current character's BackNum,
    /// stores the regeneration rate and refreshes the labels before ending the run.
    /// </summary>
    public void But_Save()
    {
        Time.timeScale = 1;

        //System Set
        SystemSaveMain.mySave.myTime = System.DateTime.UtcNow;
        SystemSaveMain.mySave.myRen[SystemSaveMain.mySave.UseRenID].BackNum++;
        SystemSaveMain.mySave.AddBlood = CyreVik_Tools.myPlaneFireData().AddBlood;
        SetText();

        GameMainData.Instance.Try_Key = true;
        if (GameMainData.Instance.AllPlan[0] != null)
        {
            // Disabling the collider and movement, and setting End_Key, stops the plane taking
            // part while Update keeps the overlay hidden.
            GameMainData.Instance.AllPlan[0].gameObject.GetComponent<BoxCollider>().enabled = false;
            GameMainData.Instance.PlayerPlanMove_Key = false;

            GameMainData.Instance.Touch_Key = false;
            One_Key = true;
            End_Key = true;

            GameMainData.Instance.AllPlan[0].BulletNum = 0;
            GameMainData.Instance.AllPlan[0].MissileNum = 0;

            // Earnings are scaled by the money bonus and floored. Now_Money 200 with MoneyAdd 0.25
            // adds 250 to myAddMoney.
            SystemSaveMain.mySave.myAddMoney += Mathf.FloorToInt(GameMainData.Instance.Now_Money * (1 + CyreVik_Tools.myPlaneFireData().MoneyAdd));

            // The plane's remaining health is stored in the save slot of the current seat.
            SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBlood = GameMainData.Instance.AllPlan[0].PlanBlood;

            //新紀錄顯示
            if (SystemSaveMain.mySave.MaxMoney < GameMainData.Instance.Now_Money)
            {
                SystemSaveMain.mySave.MaxMoney = GameMainData.Instance.Now_Money;
                txt_NewMaxShow.gameObject.SetActive(true);
            }
            else
            {
                txt_NewMaxShow.gameObject.SetActive(false);
            }

            SystemSaveMain.SaveGameDate();
            // Flies the plane to (0, 5, -10) over 1, then DownPlan clears its slot, so the
            // AllPlan[0] null checks skip the plane from then on.
            MiniItween.MoveTo(GameMainData.Instance.AllPlan[0].gameObject, new Vector3(0, 5, -10), 1);
            DownPlan();
        }
    }

    void DownPlan()
    {
        GameMainData.Instance.AllPlan[0] = null;
    }

    public void GoHome()
    {
        // BackMainMenu waits 1 more second, so the Index scene loads about 4 seconds after this
        // call.
        Invoke("BackMainMenu", 3);
    }

    public void BackMainMenu()
    {
        Invoke("Load_Index", 1);
    }

    void Load_Index()
    {
        SceneManager.LoadScene("Index");
    }
}
