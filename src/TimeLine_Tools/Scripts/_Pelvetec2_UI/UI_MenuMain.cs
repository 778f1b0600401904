/*
 * Runs the main menu hangar: it shows the selected plane model from the save, pages through owned
 * planes, sells the selected one, buys health with money, and opens other scenes. All state lives
 * in `SystemSaveMain.mySave`, which those scenes share. Health regenerates by real time elapsed
 * since `mySave.myTime`. The live values are kept in `PlaneBloodData` and written back to the save
 * by `SaveGo` or `But_Start`, and each of those then restamps `myTime`. Scene buttons play a
 * click, save, and load their scene one second later through `Invoke`.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI_MenuMain : MonoBehaviour
{
    public GameObject PlaneOBJ;
    public GameObject OldPlaneOBJ;
    public GameObject LR_But;
    public Transform Pos_O;
    public Transform Pos_L;
    public Transform Pos_R;
    /// <summary>
    /// Counts owned planes in slots 1 and up, recounted by `GetAllPlaneNUM`. It also divides the
    /// regeneration rate among owned planes and is the upper bound when paging seats.
    /// </summary>
    public int AllPlaneNUM;
    public GameObject UI_Plan;
    /// <summary>
    /// These buttons are shown together only when some owned plane has a `MissileNumLvel` above 0
    /// (see Start).
    /// </summary>
    public GameObject[] ShowButton;

    public GameObject NoSalePlane;
    public GameObject ADButton;

    public Text Money_Show;
    public Text Kill_Show;
    public Text Leve_Show;
    public Text PlaneName;
    public Text PlaneTxt;

    public Text PlaneTime;

    public Button Ren_But;
    public Sprite[] Ren_Ico;


    public GameObject UpButton;
    public GameObject RenButton;

    public Button AddBloodButton;

    public Sprite[] AddBloodImg;

    public Slider BloodLine;

    /// <summary>
    /// Live health per save slot, indexed like `mySave.myPlane`: the stored `PlanBlood` plus
    /// regeneration since `myTime`, recomputed in `Update`. It has 99 entries.
    /// </summary>
    private float[] PlaneBloodData = new float[99];


    /// <summary>
    /// True while paging is allowed. It is cleared when a slide animation starts and set again by
    /// `Move_End`.
    /// </summary>
    bool But_LR_Key;

    public Plane_Amin_Show PlaneAmin;

    /// <summary>
    /// Slide duration in seconds; `Move_End` fires 0.5 s after it.
    /// </summary>
    public float PlaneMoveTime = 1f;

    /// <summary>
    /// Holds the first material of every renderer in the current model. `Update` writes the health
    /// ratio into these materials.
    /// </summary>
    public List<Material> OBJRender = new List<Material>();

    public void But_Start()
    {
        for (int i = 0; i < SystemSaveMain.mySave.myPlane.Length; i++)
        {
            if (SystemSaveMain.mySave.myPlane[i].Use_Key)
            {
                // Full planes are skipped, since their stored health is already at max.
                if (SystemSaveMain.mySave.myPlane[i].PlanBloodMax != SystemSaveMain.mySave.myPlane[i].PlanBlood)
                {
                    TimeSpan tsTimeSpan = DateTime.UtcNow - SystemSaveMain.mySave.myTime;
                    // Elapsed whole seconds since the last save stamp, times the per-second rate
                    // `AddBlood`, shared across owned planes. For example, 150 s at `AddBlood` 2
                    // with 3 planes gives 150 * 2 / 3 = 100 health each. Fractions of a second are
                    // dropped.
                    float AddBlood_NUM = (tsTimeSpan.Days * 24 * 60 * 60 + tsTimeSpan.Hours * 60 * 60 + tsTimeSpan.Minutes * 60 + tsTimeSpan.Seconds) * SystemSaveMain.mySave.AddBlood/AllPlaneNUM;
                    PlaneBloodData[i] = SystemSaveMain.mySave.myPlane[i].PlanBlood + AddBlood_NUM;
                    // The gain is capped so stored health never exceeds `PlanBloodMax`.
                    if (PlaneBloodData[i] >= SystemSaveMain.mySave.myPlane[i].PlanBloodMax)
                    {
                        SystemSaveMain.mySave.myPlane[i].PlanBlood = SystemSaveMain.mySave.myPlane[i].PlanBloodMax;
                    }
                    else
                    {
                        SystemSaveMain.mySave.myPlane[i].PlanBlood = PlaneBloodData[i];
                    }
                }
            }
        }
        // The stamp is reset only after the gain has been written into the save, so the same
        // elapsed time is not counted again by the next scene.
        SystemSaveMain.mySave.myTime = System.DateTime.UtcNow;
        SystemSaveMain.SaveGameDate();
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        Invoke("Load_PlayScreen", 1f);
    }
    void Load_PlayScreen()
    {
        SceneManager.LoadScene("PlayScreen");
    }
    //设置界面
    public void But_Seting()
    {
        SystemSaveMain.SaveGameDate();
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        Invoke("Load_Seting", 1f);
    }
    void Load_Seting()
    {
        SceneManager.LoadScene("Seting");
    }
    //进行强化界面
    public void But_Up()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        // `SaveGo` commits live health and restamps `myTime` before the scene change, since
        // `PlaneBloodData` belongs to this object and is gone after the load.
        SaveGo();
        Invoke("Load_UpPlan", 1f);
    }
    void Load_UpPlan()
    {
        SceneManager.LoadScene("UpPlan");
    }
    //人物选择界面
    public void But_Select()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        SaveGo();
        SystemSaveMain.mySave.myRen[0].Use_key = true;
        Invoke("Load_UpRen", 1f);
    }
    void Load_UpRen()
    {
        SceneManager.LoadScene("UpRen");
    }
    //调节飞机颜色
    public void But_Color()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        SaveGo();
        Invoke("Load_SetColor", 1f);
    }
    void Load_SetColor()
    {
        SceneManager.LoadScene("SetColor");
    }

    //购买飞机界面
    public void But_Buy()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        SaveGo();
        Invoke("Load_Buy", 1f);
    }
    void Load_Buy()
    {
        SceneManager.LoadScene("Buy");
    }
    //购买Boss飞机
    public void But_BuyBoss()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        SaveGo();
        Invoke("Load_BuyBoss", 1f);
    }
    void Load_BuyBoss()
    {
        SceneManager.LoadScene("BuyBoss");
    }
    //退出应用
    public void But_Exit()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        SaveGo();
        // Quits immediately after saving, without the one-second `Invoke` delay that the scene
        // buttons use.
        Application.Quit();
    }
    //出售飞机
    public void But_SalePlan()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.CLICK_NO);
        // The refund is 80% of the plane's `Money`, rounded down, so 250 gives 200. It goes into
        // `myAddMoney`, which `ShowMoney` (reached through `SetAllData` below) moves into
        // `myMoney`.
        SystemSaveMain.mySave.myAddMoney += Mathf.FloorToInt(SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].Money * 0.8f);
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].Money = 0;
        SystemSaveMain.mySave.myPlane[0] = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID];

        // Closes the gap: every later slot moves down one, together with its live health. This
        // keeps owned planes packed from slot 1, so paging over 1..`AllPlaneNUM` still reaches
        // them and `SaveGo` writes each live value to its new slot. With 5 slots and seat 2 sold,
        // slots 2 and 3 take the old 3 and 4.
        for (int i = SystemSaveMain.mySave.UseSeatID; i < SystemSaveMain.mySave.myPlane.Length - 1; i++)
        {
            SystemSaveMain.mySave.myPlane[i] = SystemSaveMain.mySave.myPlane[i + 1];
            PlaneBloodData[i] = PlaneBloodData[i + 1];
        }
        // The freed last slot becomes an unowned default entry with `Use_Key` false, so
        // `GetAllPlaneNUM` does not count it.
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.myPlane.Length-1] = new PlaneData()
        {
            Use_Key = false,//开启使用
            ModleID = 0,//飞机ID
            Money = 0,//飞机金钱
            DressID = 0,//机身装饰ID
            //RGB颜色
            R_Color = new SetColor() { R = 1.00f, G = 0.00f, B = 0.00f },
            G_Color = new SetColor() { R = 0.00f, G = 1.00f, B = 0.00f },
            B_Color = new SetColor() { R = 0.00f, G = 0.00f, B = 1.00f },
            //HSB色调/饱和度/明亮度
            R_HSB = new SetColor() { R = 0.0000f, G = 1, B = 0.5f },
            G_HSB = new SetColor() { R = 0.3333f, G = 1, B = 0.5f },
            B_HSB = new SetColor() { R = 0.6666f, G = 1, B = 0.5f },

            PlanSpeed = 0,
            PlanBlood = 0,
            PlanBloodMax = 1,

            BulletNumLvel = 0,
            BulletRateLvel = 0,
            BulletSpeedLvel = 0,
            BulletAngleLvel = 0,

            MissileNumLvel = 1,
            MissileSpeedLvel = 0,
            MissilePowerLvel = 0,
            MissileAngleLvel = 0,
        };
        // Saves, then rebuilds the model and UI for the seat now selected. `CreatePlane` falls
        // back to seat 1, or to model 0, when the selected seat is no longer owned.
        SaveGo();
        Destroy(this.PlaneOBJ);
        CreatePlane(Vector3.zero);
        SetAllData();

    }
    //刷新经验
    public void ShowMoney()
    {
        // A non-negative pending amount is merged: the label first shows the old total, then
        // `myMoney` is raised and the pending amount cleared. A negative pending amount stays in
        // `myAddMoney` untouched. `NumberAdd` then receives the label and the current total.
        if (SystemSaveMain.mySave.myAddMoney >= 0)
        {
            Money_Show.text = SystemSaveMain.mySave.myMoney.ToString();
            SystemSaveMain.mySave.myMoney += SystemSaveMain.mySave.myAddMoney;
            SystemSaveMain.mySave.myAddMoney = 0;
        }
        CyreVik_Tools.NumberAdd(Money_Show, SystemSaveMain.mySave.myMoney);
    }

    void CreatePlane(Vector3 myPos)
    {

        // Model id 0 means no plane. `ModleID` values are 1-based into `SystemGameData`'s
        // `PlaneData` list, hence the `- 1` below.
        int NowPlanePos = 0;
        // Keeps the current seat when it is non-zero and owned, otherwise falls back to seat 1 if
        // that is owned. With neither, the id stays 0 and the seat is reset to 0.
        if (SystemSaveMain.mySave.UseSeatID != 0 && SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].Use_Key)
        {
            NowPlanePos = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].ModleID;
        }
        else if (SystemSaveMain.mySave.myPlane[1].Use_Key)
        {
            SystemSaveMain.mySave.UseSeatID = 1;
            NowPlanePos = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].ModleID;
        }
        if (NowPlanePos == 0)
        {
            // With no plane, the name and synopsis panel is hidden.
            UI_Plan.SetActive(false);
            SystemSaveMain.mySave.UseSeatID = 0;
        }
        else
        {
            UI_Plan.SetActive(true);
            PlaneName.text = SystemGameData.myPlaneData.PlaneData[NowPlanePos - 1].Name;
            PlaneTxt.text = SystemGameData.myPlaneData.PlaneData[NowPlanePos - 1].Synopsis;
        }

        // The id selects the resource `ShowPlane/ShowPlane_<id>`, so id 0 loads `ShowPlane_0`. A
        // missing resource only logs a message and clears the name.
        UnityEngine.Object myPlane = UnityEngine.Resources.Load("ShowPlane/ShowPlane_" + NowPlanePos);

        if (myPlane != null)
        {
            PlaneOBJ = GameObject.Instantiate(myPlane, myPos, Quaternion.identity) as GameObject;
            // The prefab must carry `Plane_Amin_Show`. `PlaneAmin` is what `UI_Mouse_RotLook`
            // calls `SetFly` on after a tap.
            PlaneOBJ.GetComponent<Plane_Amin_Show>().ShowMissKey = true;
            if (PlaneOBJ != null)
            {
                PlaneAmin = PlaneOBJ.GetComponent<Plane_Amin_Show>();
            }
            if (PlaneOBJ != null)
            {
                // The list is cleared first so that only the new model's materials get coloured
                // and receive `_BloodID` in `Update`. Only each renderer's first material is
                // collected.
                OBJRender.Clear();
                SkinnedMeshRenderer[] allRender = PlaneOBJ.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (var item in allRender)
                {
                    OBJRender.Add(item.materials[0]);
                }
                MeshRenderer[] allRender2 = PlaneOBJ.GetComponentsInChildren<MeshRenderer>();
                foreach (var item in allRender2)
                {
                    OBJRender.Add(item.materials[0]);
                }
            }

            CyreVik_Tools.SetPlaneColor(OBJRender.ToArray());
        }
        else
        {
            Debug.Log("第" + NowPlanePos + "号飞机不存在");
            PlaneName.text = string.Empty;
        }

    }
    void SetAllData()
    {
        // Recounts first, because `LR_But` and the health math depend on `AllPlaneNUM`.
        GetAllPlaneNUM();
        LR_But.SetActive(AllPlaneNUM > 1);

        ShowMoney();

        // `UseRenID` indexes both `myRen` and `Ren_Ico`, so `Ren_Ico` needs one sprite per pilot
        // id.
        Kill_Show.text = SystemSaveMain.mySave.myRen[SystemSaveMain.mySave.UseRenID].KillNum + "/" + SystemSaveMain.mySave.myRen[SystemSaveMain.mySave.UseRenID].NextKill;
        Ren_But.image.sprite = Ren_Ico[SystemSaveMain.mySave.UseRenID];
        Leve_Show.text = CyreVik_Tools.GetLanguageText(19) + SystemSaveMain.mySave.myRen[SystemSaveMain.mySave.UseRenID].Level;


        // The upgrade button is hidden only when money is exactly 0.
        if (SystemSaveMain.mySave.myMoney == 0)
        {
            UpButton.SetActive(false);
        }
        else
        {
            UpButton.SetActive(true);
        }

        if (SystemSaveMain.mySave.myRen[0].Level == 0)
        {
            RenButton.SetActive(false);
        }
        else
        {
            RenButton.SetActive(true);
        }

        // `NoSalePlane` shows when the selected plane is owned and its `Money` is above 0. `But_L`
        // and `But_R` repeat this test after paging.
        if (SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].Money > 0 && SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].Use_Key)
        {
            NoSalePlane.SetActive(true);
        }
        else
        {
            NoSalePlane.SetActive(false);
        }
    }

    void setAD()
    {
        // The ad button shows when either the selected plane's `Money` or the player's money is
        // above 0.
        if (SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].Money > 0 || SystemSaveMain.mySave.myMoney > 0)
        {
            ADButton.SetActive(true);
        }
        else
        {
            ADButton.SetActive(false);
        }
    }

    void SetAddBloodButton()
    {
        // The sprite index follows the state: 2 when full, 1 when money is under 100, and 0 when a
        // purchase is possible. The 100 matches the cost deducted in `AddBlood`. "Full" is exact
        // equality on stored `PlanBlood`, which `Update` sets to max once the live value reaches
        // it.
        if (SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBlood == SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBloodMax)
        {
            AddBloodButton.image.sprite = AddBloodImg[2];
            AddBloodButton.interactable = false;
        }
        else if(SystemSaveMain.mySave.myMoney<100)
        {
            AddBloodButton.image.sprite = AddBloodImg[1];
            AddBloodButton.interactable = false;
        }
        else
        {
            AddBloodButton.image.sprite = AddBloodImg[0];
            AddBloodButton.interactable = true;
        }
    }

    //获取当前持有数量
    void GetAllPlaneNUM()
    {
        AllPlaneNUM = 0;
        // Starts at 1, so slot 0 is never counted as an owned plane.
        for (int i = 1; i < SystemSaveMain.mySave.myPlane.Length; i++)
        {
            if (SystemSaveMain.mySave.myPlane[i].Use_Key)
            {
                AllPlaneNUM++;
            }
        }
    }

    void Start()
    {
        Time.timeScale = 1;
        // `SetAllData` runs before `CreatePlane`, so its seat-based checks use `UseSeatID` as
        // loaded, before `CreatePlane` may change it.
        SetAllData();
        CreatePlane(Vector3.zero);

        But_LR_Key = true;

        

        // Only when pilot 0 is in use, its `LevelAdd` becomes `BackNum` hundredths; for example,
        // `BackNum` 25 gives 0.25.
        if (SystemSaveMain.mySave.UseRenID == 0)
        {
            SystemSaveMain.mySave.myRen[0].LevelAdd = SystemSaveMain.mySave.myRen[0].BackNum * 0.01f;
        }

        setAD();
        SetAddBloodButton();
        //显示导弹装饰按钮
        int MissileKey = 0;
        // Counts every slot including 0. Any owned plane with `MissileNumLvel` above 0 turns on
        // every `ShowButton`.
        for (int i = 0; i < SystemSaveMain.mySave.myPlane.Length; i++)
        {
            if (SystemSaveMain.mySave.myPlane[i].Use_Key)
            {
                if (SystemSaveMain.mySave.myPlane[i].MissileNumLvel > 0)
                {
                    MissileKey++;
                }
            }
        }
        if (MissileKey > 0)
        {
            for (int i = 0; i < ShowButton.Length; i++)
            {
                ShowButton[i].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < ShowButton.Length; i++)
            {
                ShowButton[i].SetActive(false);
            }
        }
        
        if(b_AdInited)
        {
            return;
        }

        b_AdInited = true;
    }
    /// <summary>
    /// Static, so it survives scene reloads: the first Start in an app run sets it, and later
    /// Starts return at the check above.
    /// </summary>
    private static bool b_AdInited = false;
    void Update()
    {
        // Skipped entirely with no owned planes, so the slider, shader value and timer are not
        // refreshed then.
        if (AllPlaneNUM > 0)
        {
            
            for (int i = 0; i < SystemSaveMain.mySave.myPlane.Length; i++)
            {
                if (SystemSaveMain.mySave.myPlane[i].Use_Key)
                {
                    if (SystemSaveMain.mySave.myPlane[i].PlanBloodMax != SystemSaveMain.mySave.myPlane[i].PlanBlood)
                    {
                        TimeSpan tsTimeSpan = DateTime.UtcNow - SystemSaveMain.mySave.myTime;
                        // Same formula as `But_Start`, but the result stays in `PlaneBloodData`.
                        // The save is written only to cap at max, because `myTime` is not
                        // restamped here and writing the gain every frame would count it again.
                        float AddBlood_NUM = (tsTimeSpan.Days * 24 * 60 * 60 + tsTimeSpan.Hours * 60 * 60 + tsTimeSpan.Minutes * 60 + tsTimeSpan.Seconds) * SystemSaveMain.mySave.AddBlood / AllPlaneNUM;
                        PlaneBloodData[i] = SystemSaveMain.mySave.myPlane[i].PlanBlood + AddBlood_NUM;

                        if (PlaneBloodData[i] >= SystemSaveMain.mySave.myPlane[i].PlanBloodMax)
                        {
                            SystemSaveMain.mySave.myPlane[i].PlanBlood = SystemSaveMain.mySave.myPlane[i].PlanBloodMax;
                        }
                        
                    }
                }
            }
            float BloodLineValue;
            // For the selected plane, live 30 of max 40 gives 0.75 on the slider and 7.5 for the
            // materials' `_BloodID`. A full plane gives 1 and 10.
            if (SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBloodMax != SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBlood)
            {
                BloodLineValue = PlaneBloodData[SystemSaveMain.mySave.UseSeatID] / SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBloodMax;
            }
            else
            {
                BloodLineValue = 1f;
            }
            BloodLine.value = BloodLineValue;
            foreach (var item in OBJRender)
            {
                item.SetFloat("_BloodID", BloodLineValue * 10);
            }
            // These are refreshed every frame because live health and money change without any
            // event.
            SetAddBloodButton();
            ShowAddBloodTime();
        }
    }

    public void AddBlood()
    {
        // Adds one point to stored health, which `Update`'s live value builds on in the next
        // frame, capped at max. It costs 100 money, and the button is interactable only with at
        // least 100 (see `SetAddBloodButton`).
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBlood++;
        if (SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBloodMax < SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBlood)
        {
            SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBlood = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBloodMax;
        }
        SystemSaveMain.mySave.myMoney -= 100;
        ShowMoney();
        SetAddBloodButton();
    }

    public void ShowAddBloodTime()
    {
        float BloodNum;
        if (SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBloodMax != SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBlood)
        {
            // Missing health divided by the per-plane rate `AddBlood / AllPlaneNUM` gives seconds
            // until full. For example, 10 missing at `AddBlood` 2 with 3 planes gives 10 / 2 * 3 =
            // 15.
            BloodNum = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].PlanBloodMax - PlaneBloodData[SystemSaveMain.mySave.UseSeatID];
        }
        else
        {
            BloodNum = 0;
        }
        if (BloodNum > 0)
        {
            PlaneTime.text = CyreVik_Tools.ShowTime(BloodNum / SystemSaveMain.mySave.AddBlood * AllPlaneNUM);
        }
        else
        {
            PlaneTime.text = string.Empty;
        }
    }

    public void But_L()
    {
        // Ignored while a slide is running. The seat wraps within 1..`AllPlaneNUM`, so going left
        // from seat 1 with 3 planes selects seat 3.
        if (But_LR_Key)
        {
            // `Pos_O` is reset to the origin so both planes, parented under it, slide from a known
            // start.
            Pos_O.transform.position = Vector3.zero;
            SystemSaveMain.mySave.UseSeatID--;
            if (SystemSaveMain.mySave.UseSeatID < 1)
            {
                SystemSaveMain.mySave.UseSeatID = AllPlaneNUM;
            }
            // The old model stays under `Pos_O` until `Move_End` destroys it. The new one spawns
            // at `Pos_L`, and both are tweened together toward `Pos_R`'s local offset.
            OldPlaneOBJ = PlaneOBJ;
            OldPlaneOBJ.transform.parent = Pos_O.transform;
            CreatePlane(Pos_L.position);

            PlaneOBJ.transform.parent = Pos_O.transform;
            MiniItween.MoveTo(Pos_O.gameObject, Pos_R.localPosition, PlaneMoveTime, MiniItween.EasingType.EaseInOutCubic, false);
            But_LR_Key = false;
            // Paging is re-enabled after the tween plus a 0.5 s margin.
            Invoke("Move_End", PlaneMoveTime + 0.5f);
            SetAddBloodButton();
            NoSalePlane.SetActive(SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].Money > 0 && SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].Use_Key);
            setAD();
        }
    }
    public void But_R()
    {
        if (But_LR_Key)
        {
            Pos_O.transform.position = Vector3.zero;
            SystemSaveMain.mySave.UseSeatID++;
            // Wraps past `AllPlaneNUM` back to 1, so going right from seat 3 with 3 planes selects
            // seat 1. Otherwise this mirrors `But_L` with the sides swapped.
            if (SystemSaveMain.mySave.UseSeatID > AllPlaneNUM)
            {
                SystemSaveMain.mySave.UseSeatID = 1;
            }
            OldPlaneOBJ = PlaneOBJ;
            OldPlaneOBJ.transform.parent = Pos_O.transform;
            CreatePlane(Pos_R.position);
            PlaneOBJ.transform.parent = Pos_O.transform;
            MiniItween.MoveTo(Pos_O.gameObject, Pos_L.localPosition, PlaneMoveTime, MiniItween.EasingType.EaseInOutCubic, false);
            But_LR_Key = false;
            Invoke("Move_End", PlaneMoveTime + 0.5f);
            SetAddBloodButton();
            NoSalePlane.SetActive(SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].Money > 0 && SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].Use_Key);
            setAD();
        }
    }
    void Move_End()
    {
        But_LR_Key = true;
        // Destroys the outgoing model and detaches the incoming one at the origin, where
        // `CreatePlane` also places models outside paging.
        Destroy(this.OldPlaneOBJ);
        PlaneOBJ.transform.parent = null;
        PlaneOBJ.transform.position = Vector3.zero;
    }

    void SaveGo()
    {
        if (AllPlaneNUM > 0)
        {
            // Commits live health for owned seats 1 and up that were not full. This must come
            // before `myTime` is restamped, otherwise the gain since the last stamp would be
            // dropped from both the save and the next computation.
            for (int i = 1; i < SystemSaveMain.mySave.myPlane.Length; i++)
            {
                if (SystemSaveMain.mySave.myPlane[i].Use_Key)
                {
                    if (SystemSaveMain.mySave.myPlane[i].PlanBlood != SystemSaveMain.mySave.myPlane[i].PlanBloodMax)
                    {
                        SystemSaveMain.mySave.myPlane[i].PlanBlood = PlaneBloodData[i];
                    }
                }
            }
        }
        SystemSaveMain.mySave.myTime = System.DateTime.UtcNow;
        
        SystemSaveMain.SaveGameDate();
    }
}
