/*
 * Holds the shared state of a play scene as a singleton assigned in Awake. Bullets, missiles,
 * enemies, bosses and coins add and remove themselves from its lists, and it keeps money, kills
 * and the game-over flag. Each frame Update lowers Time.timeScale by enemy bullet count while the
 * screen is held and firing. When movement is on, Update also recomputes the play-area bounds and
 * slides the camera after the touch. GameOver rewrites the saved plane roster, clears the
 * registered objects after 7 s, and loads the Index scene at about 11 s. RenLevelUp compares kill
 * counts with the NextKill targets that NextLevelSet derives from each Ren's level.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameMainData : MonoBehaviour
{
    void Awake()
    {
        // Assigning in Awake lets other components reach Instance in their own Start; a later
        // GameMainData overwrites it.
        _Instance = this;

        Resources.UnloadUnusedAssets(); //清理加载的内存垃圾

    }
    public bool Try_Key;
    public int SceneID; //背景图片代码 
    public int MaxSceneID = 2;  //背景图片总量
    public float SceneMoveSpeed = 1;  //背景移动速度
    public List<GameObject> SceneGroup = new List<GameObject>();  //背景图片组
    public float SceneHight = 0; //背景图片高度
    /// <summary>
    /// Update always writes this together with Time.timeScale, so it holds the current scale, from
    /// 0.3 to 1.
    /// </summary>
    public float GameNowTime = 1; //当前系统时间
    private int LowTimeNumMin = 5; //手动触发子弹减速功能时候最低子弹阀值
    private int LowTimeNumMax = 35; //手动触发子弹减速功能时候最高子弹阀值
    public float CamearLR = 2; //摄像机左右移动幅度
    /// <summary>
    /// RenLevelUp only ever uses slot 0.
    /// </summary>
    public PlayerPlanMain[] AllPlan = new PlayerPlanMain[5];//我机飞机
    public List<SU_GoldCoin> GoldCoinGroup = new List<SU_GoldCoin>();

    public List<Enemy_BossSysetm> BossGroup = new List<Enemy_BossSysetm>();
    public List<Bullet> BulletGroup = new List<Bullet>();//我机子弹
    public List<Missile> MissileGroup = new List<Missile>();//我机导弹
    public Color FlashColor = new Color(1, 0, 0, 0.5f);//闪烁颜色
    public List<Enemy_Register> EnemyGroup = new List<Enemy_Register>();//敌机机队
    public List<Bullet> EnemyBulletGroup = new List<Bullet>();//敌机子弹



    public int Now_Money = 0;  //游戏中现在钱数
    public int Sceen_Money = 0;  //游戏场次收取的金币总数
    public bool GameOver_Key = false; //游戏结束开关
    public int Now_Kill = 0; //游戏中现在杀死敌人数量

    public UI_PlayScreen ScreenUI;



    /// <summary>
    /// These counters only grow during play, and Create3DText and CreateFX_Boo use them to thin out
    /// spawns. Start resets only All3DTextNum.
    /// </summary>
    public int All3DTextNum = 0;
    public int AllFXNum = 0;
    public int EnemyLevel = 0;

    public float satrTime = 0f;

    public EnemyMain enemyMain;

    public bool OneTouchDown = false; //按下屏幕的功能键



    private static GameMainData _Instance;

    public static GameMainData Instance
    {
        get
        {
            // Returns null until some GameMainData has run Awake.
            if (_Instance != null)
            {
                return _Instance;
            }
            return null;

        }


    }

    void Start()
    {
        All3DTextNum = 0;
        Sceen_Money = 0;
        OneTouchDown = false;
        // This runs before any kill check, so NextKill targets exist for RenLevelUp.
        NextLevelSet();

        // Bounds are computed here once and again every frame in Update while PlayerPlanMove_Key
        // is on. Both arrays need at least one element, because OutV3MaxMin reads index 0.
        myAttackMinPos = OutV3MaxMin(myAttackOBJ, false);
        myAttackMaxPos = OutV3MaxMin(myAttackOBJ, true);
        EnemyAttackMinPos = OutV3MaxMin(EnemyAttackOBJ, false);
        EnemyAttackMaxPos = OutV3MaxMin(EnemyAttackOBJ, true);


        // Loads one background prefab and creates MaxSceneID copies, each told its index and the
        // total. SceneHight ends as the last copy's Hight.
        Object mybg = Resources.Load("Scene/Scene_" + SceneID);
        if (mybg != null)
        {
            for (int i = 0; i < MaxSceneID; i++)   //创建背景图片
            {
                GameObject myGo = (GameObject)Instantiate(mybg, Vector3.zero, Quaternion.identity);
                SceneMove mysc = myGo.GetComponent<SceneMove>();
                mysc.ID = i;
                mysc.ModleID = SceneID;
                mysc.Speed = SceneMoveSpeed;
                mysc.IDNUM = MaxSceneID;
                SceneHight = mysc.Hight;
                SceneGroup.Add(myGo);
            }
        }
        else { Debug.Log("第" + SceneID + "号背景不存在"); }




        // Clears the per-match money and kill counts at the end of Start.
        Now_Kill = 0;
        Now_Money = 0;
    


    }

    /// <summary>
    /// These registries let DelAll destroy whatever is still alive at game over. Remove on an
    /// absent entry does nothing.
    /// </summary>
    public void GoldCoinListAdd(SU_GoldCoin aCoin) {
        GoldCoinGroup.Add(aCoin);
    }
    public void GoldCoinListRemove(SU_GoldCoin aCoin)
    {
        GoldCoinGroup.Remove(aCoin);
    }

    
    public void BossListAdd(Enemy_BossSysetm aBoss){
        BossGroup.Add(aBoss);
    }
    public void BossListRemove(Enemy_BossSysetm aBoss){
        BossGroup.Remove(aBoss);
    }


    public void BulletListAdd(Bullet aBullet) {
        BulletGroup.Add(aBullet);
    }
    public void BulletListRemove(Bullet aBullet)
    {
        BulletGroup.Remove(aBullet);
    }

    public void MissileListAdd(Missile aMissile)
    {
        MissileGroup.Add(aMissile);
    }
    public void MissileListRemove(Missile aMissile)
    {
        MissileGroup.Remove(aMissile);
    }
    public void EnemyListAdd(Enemy_Register aEnemy)
    {
        EnemyGroup.Add(aEnemy);
    }
    public void EnemyListRemove(Enemy_Register aEnemy)
    {
        EnemyGroup.Remove(aEnemy);
    }

        /// <summary>
    /// 游戏中敌机革动创建的注册函数
    /// </summary>
    /// <param name="aEnemy"></param>
    public void EnemyBulletListAdd(Bullet aBullet)
    {
        EnemyBulletGroup.Add(aBullet);
    }
    public void EnemyBulletListRemove(Bullet aBullet)
    {
        EnemyBulletGroup.Remove(aBullet);
    }

        #region 向量极值
    public Vector3 WorldSize;
    public Vector3 PlanGoPos;
    /// <summary>
    /// 触屏后的位置
    /// </summary>
    public Vector2 TouchPos;
    public Transform[] myAttackOBJ; //判断游戏视野内最大最下点的位置
    public Transform[] EnemyAttackOBJ; //判断游戏视野内最大最下点的位置

    public Vector3 myAttackMinPos;
    public Vector3 myAttackMaxPos;
    public Vector3 EnemyAttackMinPos;
    public Vector3 EnemyAttackMaxPos;

    /// <summary>
    /// 极值设定
    /// </summary>
    /// <param name="In_V"></param>
    /// <param name="Key_Max"></param>
    /// <returns></returns>
    private Vector3 OutV3MaxMin(Transform[] In_V, bool Key_Max)
    {
        // Takes the per-axis min or max over all transforms, so the result can be a corner that no
        // single transform occupies. For example, (0,5,0) and (3,1,0) give a max of (3,5,0).
        Vector3 OutV = In_V[0].position;

        for (int i = 1; i < In_V.Length; i++)
        {
            if (Key_Max)
            {
                OutV.x = Mathf.Max(OutV.x, In_V[i].position.x);
                OutV.y = Mathf.Max(OutV.y, In_V[i].position.y);
                OutV.z = Mathf.Max(OutV.z, In_V[i].position.z);
            }
            else
            {
                OutV.x = Mathf.Min(OutV.x, In_V[i].position.x);
                OutV.y = Mathf.Min(OutV.y, In_V[i].position.y);
                OutV.z = Mathf.Min(OutV.z, In_V[i].position.z);
            }

        }

        return OutV;





    }
    #endregion


    public bool PlayerPlanMove_Key = false;  //主角战机的移动开关
    public bool MyPlanFire_Key = false;
    public bool Touch_Key = false;
    [System.NonSerialized]
    public int MissileAttackEnemyIDAdd;

    void Update()
    {
        // Slow motion is active only while the screen is held, firing is on and the game is not
        // over.
        if (OneTouchDown && MyPlanFire_Key && !GameOver_Key)
        { //只有按下屏幕的时候才会启动减速功能。
            if (EnemyBulletGroup.Count >= LowTimeNumMin)
            { //只有敌机的子弹总量达到最低子弹阀值的情况下才会开启功能
                if (EnemyBulletGroup.Count >= LowTimeNumMax)
                {
                    // At 35 or more enemy bullets, the scale bottoms out at 1 - 35 * 0.02 = 0.3.
                    Time.timeScale = GameNowTime = 1 - LowTimeNumMax * 0.02f;
                }
                else
                {
                    // From 5 to 34 bullets, each bullet takes 0.02 off; for example, 10 bullets
                    // give 0.8.
                    Time.timeScale = GameNowTime = 1 - EnemyBulletGroup.Count * 0.02f;//当前游戏时间，每个功能的角色的时间回象都要被限制
                }
            }
            else
            {
                // Fewer than 5 bullets keep normal speed.
                Time.timeScale = GameNowTime = 1;
            }
        }
        else
        {

            Time.timeScale = GameNowTime = 1; //在减速功能关闭的状态下正常时间
        }


        
                //自机跟随手指进行移动操作，同时移动摄像机保证我机在游戏中视野最大化
        if (PlayerPlanMove_Key)
        {
            //设定飞机移动界线和镜头的移动限度
            myAttackMinPos = OutV3MaxMin(myAttackOBJ, false);
            myAttackMaxPos = OutV3MaxMin(myAttackOBJ, true);
            EnemyAttackMinPos = OutV3MaxMin(EnemyAttackOBJ, false);
            EnemyAttackMaxPos = OutV3MaxMin(EnemyAttackOBJ, true);
            // Maps touch x from 0..Screen.width to -1..1, with the screen middle giving 0.
            float T_Pos = (TouchPos.x / Screen.width - 0.5f) * 2;
            Vector3 T_OldPos = Camera.main.transform.position;
            // Moves 0.5 * deltaTime of the gap toward T_Pos * CamearLR each frame; at 60 fps that
            // is about 0.8 % per frame. Because deltaTime is scaled, slow motion also slows the
            // camera.
            Camera.main.transform.position = new Vector3(Mathf.Lerp(T_OldPos.x, T_Pos * CamearLR, 0.5f * Time.deltaTime), T_OldPos.y, T_OldPos.z);


        }
        
    }

    public void GameOver()
    {
        GameOver_Key = true; //设置游戏结束状态
        SystemSaveMain.mySave.myTime = System.DateTime.UtcNow; //记录死亡时间，为下一次比赛获得资金做好铺垫。
        SystemSaveMain.mySave.myAddMoney = 0; //死亡状态获得金币情况设定为空
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].Money = 0;//清零

        // With UseSeatID 2 and five slots, [0] = [2], [2] = [3], [3] = [4], and [4] gets a fresh
        // plane, while slot 1 is untouched.
        SystemSaveMain.mySave.myPlane[0] = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID];//把上个机甲顶到第一个
        for (int i = SystemSaveMain.mySave.UseSeatID; i < SystemSaveMain.mySave.myPlane.Length - 1; i++) //把后面的机甲依次前移
        {
            SystemSaveMain.mySave.myPlane[i] = SystemSaveMain.mySave.myPlane[i + 1];
        }

        // The replacement plane uses fixed starting stats and colours, with every upgrade level at
        // 0.
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.myPlane.Length - 1] = new PlaneData()  //在队列最后产生一个新的机甲
        {
            Use_Key = false,
            ModleID = 0,
            Money = 0,
            DressID = 0,
            R_Color = new SetColor() { R = 1, G = 0, B = 0, A = 0 },
            R_HSB = new SetColor() { R = 0, G = 1, B = 0.5f, A = 0 },
            G_Color = new SetColor() { R = 0, G = 1, B = 0, A = 0 },
            G_HSB = new SetColor() { R = 0.3333f, G = 1, B = 0.5f, A = 0 },
            B_Color = new SetColor() { R = 0, G = 0, B = 1, A = 0 },
            B_HSB = new SetColor() { R = 0.6666f, G = 1, B = 0.5f, A = 0 },
            PlanSpeed = 7,
            PlanBlood = 5,
            PlanBloodMax = 5,
            BulletNumLvel = 0,
            BulletRateLvel = 0,
            BulletSpeedLvel = 0,
            BulletAngleLvel = 0,
            MissileNumLvel = 0,
            MissileSpeedLvel = 0,
            MissilePowerLvel = 0,
            MissileAngleLvel = 0
        };

        // Saving happens before the delays, so the roster change persists even if the scene is
        // left early.
        SystemSaveMain.SaveGameDate();

        // DelAll runs at 7 s and again from BackMainMenu at 10 s, before the scene load a second
        // later.
        Invoke("DelAll", 7);
        Invoke("BackMainMenu", 10);

    }
    void DelAll()
    {
        foreach (var T_Bullet in BulletGroup)
        {
            // Destroys the root of each entry's hierarchy. The null checks skip objects that are
            // already destroyed.
            if (T_Bullet != null) { Destroy(T_Bullet.gameObject.transform.root.gameObject); }
        }
        foreach (var T_Coin in GoldCoinGroup)
        {
            if (T_Coin != null) { Destroy(T_Coin.gameObject.transform.root.gameObject); }
        }
        foreach (var T_Enemy in EnemyGroup)
        {
            if (T_Enemy != null) { Destroy(T_Enemy.gameObject.transform.root.gameObject); }
        }
        foreach (var T_Boss in BossGroup)
        {
            if (T_Boss != null) { Destroy(T_Boss.gameObject.transform.root.gameObject); }
        }
        foreach (var T_Missile in MissileGroup)
        {
            if (T_Missile != null) { Destroy(T_Missile.gameObject.transform.root.gameObject); }
        }
    }

    void BackMainMenu()
    {


        // StartFlage turns from 0 to 1 after the first finished game and is saved. RenLevelUp does
        // nothing while it is 0.
        if (SystemSaveMain.mySave.StartFlage == 0)
        {
            SystemSaveMain.mySave.StartFlage = 1;
            SystemSaveMain.SaveGameDate();

        }
        DelAll();
        // The Index scene loads one second after the final cleanup.
        Invoke("Load_Index",1);


    }
    void Load_Index() {
        SceneManager.LoadScene("Index");
    }
    /// <summary>
    /// 升级操作
    /// </summary>
    public void RenLevelUp()
    {


        if (SystemSaveMain.mySave.StartFlage == 0) { return; }

        int RenID = SystemSaveMain.mySave.UseRenID; //读取升级人的编号已确定恢复那些参数
        // Allows one level per call: the spent kills are subtracted, so any surplus waits for the
        // next call against the new target.
        if (SystemSaveMain.mySave.myRen[RenID].KillNum >= SystemSaveMain.mySave.myRen[RenID].NextKill)
        {
            SystemSaveMain.mySave.myRen[RenID].KillNum -= SystemSaveMain.mySave.myRen[RenID].NextKill;
            SystemSaveMain.mySave.myRen[RenID].Level += 1;
            if (AllPlan[0] != null)
            {
                AllPlan[0].FireGet();
            }
            // NextKill depends on Level, so it is recomputed right after the level changes.
            NextLevelSet(); //重新设置升级数值
            Object myLevelUp = Resources.Load("FX/LevelUp");
            if (myLevelUp != null)
            {
                Instantiate(myLevelUp, AllPlan[0].gameObject.transform.position, Quaternion.identity);
            }

            Muise_Sound.FX_Sound.Play_Must("LevelUp");
            AllPlan[0].PlanBlood = AllPlan[0].PlanBloodMax;


            AllPlan[0].Blood_Key = false;
            // Reuses the plane's Flash component in yellow.
            AllPlan[0].ShowFlash.BloodRatio = 10;
            AllPlan[0].ShowFlash.NowBlood = AllPlan[0].PlanBloodMax;
            AllPlan[0].ShowFlash.FlashColor = Color.yellow; //设置闪烁颜色
            // At 0.95, each frame keeps 95 % of the remaining intensity, so this glow fades far
            // slower than the 0.3 default.
            AllPlan[0].ShowFlash.FlashSpeed = 0.95f;  //设置闪烁速度
            AllPlan[0].ShowFlash.FlashGo();



        }
        // The UI is refreshed on every call, even when no level was gained.
        ScreenUI.SetText();
    }

    void NextLevelSet()
    {
        for (int i = 0; i < SystemSaveMain.mySave.myRen.Length; i++)
        {
            // NextKill = floor(base * (1 + Level ^ offset)). For example, base 10, Level 2 and
            // offset 2 give floor(10 * 5) = 50. RenData is read at the same index, so it needs at
            // least as many entries as myRen.
            SystemSaveMain.mySave.myRen[i].NextKill = Mathf.FloorToInt(SystemGameData.myRenData.RenData[i].NextLevel_BV * (1 + Mathf.Pow(SystemSaveMain.mySave.myRen[i].Level, SystemGameData.myRenData.RenData[i].NextLevelOffset)));
        }

    }

    #region 创建3D文本
    /// <summary>
    /// These presets differ only in colour, size, motion, speed and lifetime. All of them pass
    /// through Create3DText and its throttle.
    /// </summary>
    public void Create3DText_DownBlood(Vector3 Pos, string ShowText)
    {

        Create3DText(Pos, ShowText, Color.red, 0.08f, Show_3DText.Show3DTextMoveType.Blast, 0.1f, 0.5f);
    }

    public void Create3DText_AddBlood(Vector3 Pos, string ShowText)
    {

        Create3DText(Pos, ShowText, Color.green, 0.08f, Show_3DText.Show3DTextMoveType.UpMove, 0.1f, 0.5f);
    }
    public void Create3DText_AddGold(Vector3 Pos, string ShowText, float TxtSize)
    {

        Create3DText(Pos, ShowText, new Color(1, 0.7f, 0, 1), TxtSize, Show_3DText.Show3DTextMoveType.SceneMove, 0.1f, 0.5f);
    }

    public void Create3DText_MissBoo(Vector3 Pos, string ShowText)
    {

        Create3DText(Pos, ShowText, Color.red, 0.1f, Show_3DText.Show3DTextMoveType.Blast, 0.01f, 2.5f);
    }
    public void Create3DText_myAddBlood(Vector3 Pos, string ShowText)
    {
        Create3DText(Pos, ShowText, Color.green, 0.12f, Show_3DText.Show3DTextMoveType.UpMove, 0.1f, 0.5f);
    }

    public void Create3DText(Vector3 Pos, string ShowText, Color ShowColor, float TxtSize, Show_3DText.Show3DTextMoveType MoveType, float MoveSpeed, float ShowTime)
    {
        // The int Range(0, n) returns 0 when n is 0 or 1, so the first 20 texts always appear.
        // After that a text appears with chance 1/n, where n = All3DTextNum / 10, so spawns thin
        // out as the match goes on.
        if (Mathf.FloorToInt(Random.Range(0, All3DTextNum / 10)) == 0)
        {
            All3DTextNum++;
            Object myText_3D = Resources.Load("Show3DText/Text_3D");
            if (myText_3D != null)
            {
                GameObject myGo = (GameObject)Instantiate(myText_3D, Pos, Quaternion.identity);
                Show_3DText mysc = myGo.GetComponent<Show_3DText>();
                mysc.ShowTime = ShowTime;
                mysc.ShowTxt = ShowText;
                mysc.myColor = ShowColor;
                mysc.txtSize = TxtSize;
                mysc.MoveType = MoveType;
                mysc.MoveSpeed = MoveSpeed;
            }

        }


    }
    #endregion
    #region //创建子弹被打时候的特效
    public void CreateFX_Boo(GameObject myOBJ, GameObject tagOBJ, int BulID)
    {
        // Uses the same thinning as Create3DText, driven by AllFXNum.
        if (Mathf.FloorToInt(Random.Range(0, AllFXNum / 10)) == 0)
        {
            AllFXNum++;

            // Bullet IDs 110, 101 and 100 get one of three sound variants and a spark at the hit
            // object. Every other ID spawns its spark at tagOBJ instead.
            if (BulID == 110 || BulID == 101 || BulID == 100)
            {
                Muise_Sound.FX_Sound.Play_Alone("Attack_T" + BulID + "_" + Mathf.FloorToInt(Random.Range(0, 3)));
                Object FXBoo_LightSpark = Resources.Load("FX/Light_Amin");
                if (FXBoo_LightSpark != null)
                {
                    Instantiate(FXBoo_LightSpark, myOBJ.transform.position, tagOBJ.transform.rotation);
                }
                else { Debug.Log("无Light_Amin电火花特效"); }
            }
            else
            {
                Object FXBoo_FireArrowspark = Resources.Load("FX/Boo_FireArrowspark");
                if (FXBoo_FireArrowspark != null)
                {
                    Instantiate(FXBoo_FireArrowspark, tagOBJ.transform.position, tagOBJ.transform.rotation);
                }
                else { Debug.Log("无Boo_FireArrowspark子弹挨打特效"); }
            }






        }
    }








    #endregion
}
