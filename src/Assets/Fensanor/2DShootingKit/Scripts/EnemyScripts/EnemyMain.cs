/*
 * Switches the stage between regular waves and a boss fight. BossUp acts only while no boss is
 * registered, and it is called directly or by MoneyUp. It stops the three regular spawners, fills
 * the boss banner with level, picture and name, and calls GoBoss five seconds later. GoBoss hides
 * the banner, moves the save button off screen and spawns the boss. BossDie and GoGoGo restart the
 * spawners once the boss list is empty again.
 */
using UnityEngine;

public class EnemyMain : MonoBehaviour {

    public SU_Level EnemyPlane;
    public Enemy_Marauder_Shell Marauber;
    public Enemy_GlodPlane_Sell GlodPlane;
    public Enemy_Boss_Sell BossPlane;
    public int BossID;
    public int BossNum;
    public int BossLevel;

    /// <summary>
    /// MoneyUp fires only when CyreVik_Tools.weishu of the money exceeds this value. Each trigger
    /// raises the value to the new result, so a given result triggers at most once.
    /// </summary>
    private int weishu = 3;

	// Use this for initialization
	void Start () {
        // BossNum is the exclusive upper bound for the random BossID in BossUp.
        BossNum = CyreVik_Tools.ResourcesNUM("Enemy/Boss_", 50);
	}

    public void MoneyUp()  //某些游戏无法达到击杀目的，使用金币来触发
    {



        int NowWeishu = CyreVik_Tools.weishu(GameMainData.Instance.Now_Money);

        if(NowWeishu > weishu)
        {
            weishu = NowWeishu;

            BossUp();

        }

    }

    public void BossUp()
    {
        if (GameMainData.Instance.BossGroup.Count == 0)
        {
            EnemyPlane.OnStage_Key = false;
            Marauber.OnStage_Key = false;   
            GlodPlane.OnStage_Key = false;  
            GameMainData.Instance.ScreenUI.Boss_Back.SetActive(true);     
            // Sums two weishu results and subtracts 5. A negative sum is clamped to 0 on the next
            // line.
            BossLevel = CyreVik_Tools.weishu(CyreVik_Tools.myPlaneFireData().All_Power) - 1 + CyreVik_Tools.weishu(GameMainData.Instance.Now_Money) - 4;

            if (BossLevel < 0) { BossLevel = 0; }
            GameMainData.Instance.ScreenUI.Boss_Level.text = CyreVik_Tools.GetLanguageText(19) + BossLevel;
            // The int overload excludes the upper bound, so BossID runs from 0 to BossNum - 1.
            BossID = UnityEngine.Random.Range(0, BossNum);
            GameMainData.Instance.ScreenUI.Boss_Pic.sprite = Resources.Load<Sprite>("UI_BossPlane/Boss_" + BossID);
            GameMainData.Instance.ScreenUI.Boss_Name.text = SystemGameData.myBossData.PlaneData[BossID].Name;
            BossPlane.BossID = BossID;
            // Each boss trigger adds another UI_TextTimeGoZero component to the timer object.
            UI_TextTimeGoZero myBossTime = GameMainData.Instance.ScreenUI.Boss_Time.gameObject.AddComponent<UI_TextTimeGoZero>();
            myBossTime.B_Txt = CyreVik_Tools.GetLanguageText(39);
            GameMainData.Instance.ScreenUI.Boss_ShowTile.text = CyreVik_Tools.GetLanguageText(40);


            // The 5 s delay gives the banner time to show before GoBoss spawns the boss.
            Invoke("GoBoss", 5);
        }



    }
    void GoBoss()
    {
        GameMainData.Instance.ScreenUI.Boss_Back.SetActive(false);
        //移动返回按钮到屏幕外去
        GameMainData.Instance.ScreenUI.UI_Save_But.gameObject.transform.position += Vector3.right*1000;

        BossPlane.CreateBoss();
    }
    public void BossDie()
    {
        // The kill is counted before the list check, so every call records one kill for the
        // current BossID.
        SystemSaveMain.mySave.KillBossID[BossID]++;
        if (GameMainData.Instance.BossGroup.Count == 0)
        {
            // Undoes the 1000-unit shift that GoBoss applied.
            GameMainData.Instance.ScreenUI.UI_Save_But.gameObject.transform.position -= Vector3.right * 1000;

            EnemyPlane.OnStage_Key = true;
            Marauber.OnStage_Key = true;
            GlodPlane.OnStage_Key = true;

        }
    
    }

    public void GoGoGo()
    {
        if (GameMainData.Instance.BossGroup.Count == 0)
        {
            EnemyPlane.OnStage_Key = true;
            Marauber.OnStage_Key = true;
            GlodPlane.OnStage_Key = true;

        }
    }
}
