/*
 * Drives the player's plane. Start copies combat stats from CyreVik_Tools.myPlaneFireData into the
 * fields, loads and tints the saved plane model, and registers this component in
 * GameMainData.Instance.AllPlan at AttackSeat. While GameMainData.Instance.MyPlanFire_Key is set,
 * Update fires a bullet volley and a missile volley on separate cooldown timers, and MissileID
 * decides where each missile is placed and how fast it flies. Enemy bullets entering the trigger
 * cut PlanBlood, start a flash and a short hit immunity, and at zero blood destroy the root.
 * Update also regenerates blood while Blood_Key is set, and OnDestroy frees the seat and may end
 * the game.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.SceneManagement;
using JsonFx.Json; //引用JsonFx.Json

public class PlayerPlanMain : MonoBehaviour
{
    /// <summary>
    /// Copied to every spawned missile's MissileDowShow; when set, each missile's BooDown is also
    /// armed with that missile's GoTime.
    /// </summary>
    public bool BooShowKey = false;
    public Flash ShowFlash;
    public Animator Plane_Amin;
    /// <summary>
    /// Index of this plane in GameMainData.Instance.AllPlan; only a seat-0 plane with no blood
    /// triggers GameOver in OnDestroy.
    /// </summary>
    public int AttackSeat;
    public GameObject PlaneOBJ;
    public Vector3 Amina_D;
    [Tooltip("飞机速度")]
    public float PlanSpeed;
    [Tooltip("飞机血量")]
    public float PlanBlood;
    [Tooltip("飞机血量上限")]
    public float PlanBloodMax;
    [Tooltip("加血开关")]
    public bool Blood_Key = false;
    [Tooltip("血槽整数")]
    public float PlanBloodInt;

    [Tooltip("子弹发射位置偏移")]
    public Vector3 BulletPosOffset;
    [Tooltip("子弹发射宽度")]
    public float BulletWhit;
    [Tooltip("子弹ID")]
    public int BulletID;
    [Tooltip("机枪数目")]
    public int BulletNum;
    [Tooltip("子弹发射频率")]
    public float BulletRate;
    [Tooltip("子弹速度")]
    float BulletSpeed;
    [Tooltip("机枪夹角")]
    public float BulletAngle;
    [Tooltip("子弹攻击力")]
    public float BulletPower;

    public float Bullet_1Shrapnel;
    public float Bullet_2Penetrate;
    public float Bullet_3Rebound;

    /// <summary>
    /// Time.time after which the next bullet volley may fire.
    /// </summary>
    private float BulletNewTime = 0;
    [Tooltip("导弹宽度偏移")]
    public float MissileWhit;
    [Tooltip("导弹位置偏移")]
    public Vector3 MissilePosOffset;
    [Tooltip("导弹ID")]
    public int MissileID;
    [Tooltip("导弹发射速率")]
    public float MissileRate;
    [Tooltip("导弹攻击力")]
    public float MissilePower;
    [Tooltip("导弹速度")]
    public float MissileSpeed;
    [Tooltip("导弹转弯速度")]
    float MissileAngle;
    [Tooltip("导弹跟踪开关")]
    public bool MissileHoming_Key;
    [Tooltip("一次发射导弹数量")]
    public int MissileNum;
    /// <summary>
    /// Recomputed for each missile in Update before the per-type changes, so one missile's change
    /// does not carry to the next.
    /// </summary>
    [Tooltip("导弹飞行时间")]
    public float Missile_Life_Time;
    /// <summary>
    /// Time.time after which the next missile volley may fire.
    /// </summary>
    float MissileNewTime = 0;

    /// <summary>
    /// Makes the death sequence in OnTriggerEnter run only once.
    /// </summary>
    bool Ovoer_Key = false;
    /// <summary>
    /// Kept after FireGet because Update reads MissileV3Level, MissileNum and MissileSpeed from it
    /// directly, so FireGet must run before the first Update.
    /// </summary>
    _PlaneFireData myFireData;

    /// <summary>
    /// Any nonzero value makes missiles take R_Color, G_Color and B_Color.
    /// </summary>
    public int DressID;
    public Color R_Color;
    public Color G_Color;
    public Color B_Color;

    /// <summary>
    /// Read by PlayerPlanMove in its Start and added to the follow target.
    /// </summary>
    public Vector3 PlaneOffset = new Vector3(0, 0, 1);

    /// <summary>
    /// Holds the first material of each renderer on the spawned model; the list is handed to
    /// CyreVik_Tools.SetPlaneColor.
    /// </summary>
    List<Material> OBJRender = new List<Material>();
    /// <summary>
    /// Hit acceptance flag: false during the immunity window after a hit, and set back by
    /// SetMyColl.
    /// </summary>
    bool Bullet_Key = true;//我的碰撞

    /// <summary>
    /// Copies stats from the fire data into this component's fields. Fields it does not touch, such
    /// as the position offsets, MissileWhit and Missile_Life_Time, keep their Inspector values.
    /// </summary>
    public void FireGet()
    {
        myFireData = CyreVik_Tools.myPlaneFireData();
        BulletWhit = myFireData.BulletWhit;

        PlanBlood = myFireData.Blood;
        PlanBloodMax = myFireData.BLoodMax;
        PlanSpeed = myFireData.Speed;

        BulletPower = myFireData.BulletPower;
        BulletRate = myFireData.BulletRate;
        BulletSpeed = myFireData.BulletSpeed;
        BulletAngle = myFireData.BulletAngle;
        BulletNum = myFireData.BulletNum;
        BulletID = myFireData.Bullet_ID;


        // The skill vector's x, y and z become the shrapnel, penetrate and rebound values copied
        // into each bullet.
        Bullet_1Shrapnel = myFireData.V3_Bullet_Skill.x;  // 子弹弹片
        Bullet_2Penetrate = myFireData.V3_Bullet_Skill.y;  //子弹穿透
        Bullet_3Rebound = myFireData.V3_Bullet_Skill.z;   //子弹回弹

        MissileID = myFireData.Missile_ID;
        MissileNum = myFireData.MissileNum;
        MissilePower = myFireData.MissilePower;
        MissileSpeed = myFireData.MissileSpeed;
        MissileAngle = myFireData.MissileAngle;
        MissileRate = myFireData.MissileRate;
        // Homing is on only when V3_Missile_ID.z is positive.
        MissileHoming_Key = myFireData.V3_Missile_ID.z > 0;
    }
    // Use this for initialization
    void Start()
    {
        // Must come first, because the blood checks below and all firing read the values it sets.
        FireGet();


        // For example, PlanBlood 4.7 gives 4.
        PlanBloodInt = Mathf.FloorToInt(PlanBlood);
        // A plane that starts damaged begins regenerating at once.
        if (PlanBlood >= PlanBloodMax)
        {
            Blood_Key = false;
        }
        else
        {
            Blood_Key = true;
        }



        ShowFlash = GetComponent<Flash>();

        // The model id comes from the saved plane at the current seat; for example, id 3 loads
        // "Plane/Plane_3".
        int PlaneID = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].ModleID;
        UnityEngine.Object PlanePrefab = Resources.Load("Plane/Plane_"+ PlaneID);
        if (PlanePrefab != null)
        {
            PlaneOBJ = (GameObject)Instantiate(PlanePrefab, transform.position, transform.rotation);

            // Parenting makes the model follow this object, which PlayerPlanMove moves.
            PlaneOBJ.transform.parent = this.gameObject.transform;
            if (PlaneOBJ != null)
            {
                Plane_Amin = PlaneOBJ.GetComponent<Animator>();
            }
            if (PlaneOBJ != null)
            {
                OBJRender.Clear();
                SkinnedMeshRenderer[] skinRenders = PlaneOBJ.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (var skinRender in skinRenders)
                {
                    // Only materials[0] is taken from each renderer. Renderer.materials returns
                    // this renderer's own instances, so tinting them leaves the shared assets
                    // unchanged.
                    OBJRender.Add(skinRender.materials[0]);
                }


                MeshRenderer[] meshRenders = PlaneOBJ.GetComponentsInChildren<MeshRenderer>();
                foreach (var meshRender in meshRenders)
                {
                    OBJRender.Add(meshRender.materials[0]);
                }
            }


            CyreVik_Tools.SetPlaneColor(OBJRender.ToArray());
        }
        else
        {
            Debug.Log("第"+ PlaneID + "号飞机不存在");
        }







        if (GameMainData.Instance != null)
        {
            // Registers this plane by seat; OnDestroy clears the slot again.
            GameMainData.Instance.AllPlan[AttackSeat] = this;//人物载入
        }

        // Invoke calls by method name after 0.1 s, so renaming SetDamage silently stops this call.
        Invoke("SetDamage", 0.1f);//受伤闪烁
    }
    /// <summary>
    /// Pushes the blood level into each flash material. _BloodID is the blood ratio scaled to 0..10
    /// (for example, 3 of 5 gives 6), and at 1 blood or less the flash turns full-strength red.
    /// </summary>
    void SetDamage()
    {
        if (ShowFlash != null)
        {
            foreach (var M in ShowFlash.OBJMater)
            {
                M.SetFloat("_BloodID", (PlanBlood / PlanBloodMax) * 10);
                if (PlanBlood <= 1)//流血颜色
                {
                    M.SetColor("_FlashColor", Color.red);
                    M.SetFloat("_FlashIntensity", 1f);
                }
            }
        }

    }
    void OnDestroy()
    {
        // Does nothing once the game is over. Otherwise it stops touch input, frees the seat and,
        // if the seat-0 plane died, calls GameOver.
        if (GameMainData.Instance != null && GameMainData.Instance.GameOver_Key == false)
        {
            GameMainData.Instance.Touch_Key = false;//触摸停止
            if (GameMainData.Instance != null)
            {
                GameMainData.Instance.AllPlan[AttackSeat] = null;
            }

            if (AttackSeat == 0 && PlanBlood <= 0)
            {
                GameMainData.Instance.GameOver();
            }
        }


    }
    /// <summary>
    /// Only enemy bullets do damage, and only while Bullet_Key is set, so hits during the immunity
    /// window are ignored. The death check after that block runs on any trigger contact.
    /// </summary>
    void OnTriggerEnter(Collider Tag)
    {
        Bullet OBJ = Tag.gameObject.GetComponent<Bullet>();//我碰撞子弹了

        if (OBJ != null && OBJ.Enemy_Key == true)
        {
            if (Bullet_Key)
            {
                // Blood can drop below zero here; the death check treats any value at or under 0
                // as death.
                PlanBlood = PlanBlood - OBJ.Power;

                GameMainData.Instance.Create3DText(gameObject.transform.position, "-" + Mathf.RoundToInt(OBJ.Power), Color.red, 0.15f, Show_3DText.Show3DTextMoveType.UpMove, 0.5f, 0.5f);
                Blood_Key = true;
                OBJ.Move();

                // The danger sound plays on each hit that leaves less than 2 blood.
                if (PlanBlood < 2)
                {
                    //危险提示
                    Muise_Sound.FX_Sound.Play_Must("Danger");
                }
                // Resynced so that regeneration counts whole points up from the new value.
                PlanBloodInt = Mathf.FloorToInt(PlanBlood);

                ShowFlash.FlashColor = Color.red;
                ShowFlash.FlashSpeed = 0.5f;
                ShowFlash.BloodRatio = (PlanBlood / PlanBloodMax) * 10;
                ShowFlash.NowBlood = PlanBlood;
                ShowFlash.FlashGo();

                if (SystemSaveMain.mySave.Shake_Key)
                {
                    Handheld.Vibrate();
                }

                // Immunity shrinks with the first crew member's level and skill: level 2 with
                // Skill 0.2 gives 3 - 1.2 = 1.8 s. At 0 or below, no window starts and the next
                // hit counts at once.
                float NoHitTime = 3;
                NoHitTime -= SystemSaveMain.mySave.myRen[0].Level * SystemGameData.myRenData.RenData[0].Skill * 3;
                if (NoHitTime > 0)
                {
                    Bullet_Key = false;
                    // SetMyColl is called by name and reopens hits after NoHitTime.
                    Invoke("SetMyColl", NoHitTime);
                    ShowFlash.KillFlashGO(NoHitTime);
                }


            }

        }
        // Ovoer_Key keeps this block to a single run even if more triggers arrive before the root
        // is destroyed.
        if (PlanBlood <= 0 && Ovoer_Key == false)
        {
            CyreVik_Tools.Create_GoldStars(GameMainData.Instance.Now_Money, this.gameObject.transform.position, 1000 * 100);
            CyreVik_Tools.NumberAdd(GameMainData.Instance.ScreenUI.UI_NowMeney, 0);
            GameMainData.Instance.ScreenUI.UI_Save_But.gameObject.SetActive(false);
            Ovoer_Key = true;
            UnityEngine.Object RenJumpPrefab = Resources.Load("Plane/RenJump");
            if (RenJumpPrefab != null)
            {
                Instantiate(RenJumpPrefab, transform.position, transform.rotation);
            }
            // Uses PlaneOBJ from Start, so the model prefab must have loaded there.
            PlaneOBJ.AddComponent<Plane_Amin_Die_Create>();
            // Destroying the root also destroys this object, which runs OnDestroy and, for a
            // seat-0 plane, GameOver.
            Destroy(this.gameObject.transform.root.gameObject);
        }
    }
    void SetMyColl()
    {
        Bullet_Key = true;
    }
    // Update is called once per frame
    void Update()
    {


        //我开火了
        if (GameMainData.Instance.MyPlanFire_Key)//我开火了
        {
            #region 我开火了子弹
            // Fires only with at least one gun and once the cooldown has passed; for example, a
            // rate of 4 schedules the next volley 0.25 s later.
            if (BulletNum > 0 && BulletNewTime < Time.time)
            {
                BulletNewTime = Time.time + 1 / BulletRate;
                UnityEngine.Object BulletPrefab = Resources.Load("Bullet/Bullet" + BulletID);
                if (BulletPrefab != null)
                {
                    Muise_Sound.FX_Sound.Play("Attack" + BulletID);
                    // Sideways step between guns; for example, width 3 over 3 guns is 1 unit.
                    float myXAdd = BulletWhit / BulletNum;
                    // mySide, myAngle and myX persist across iterations. Each pair shares one
                    // distance and angle, and the second member of the pair mirrors the first.
                    int mySide = 0;
                    float myAngle = 0;
                    float myX = 0;
                    for (int i = 0; i < BulletNum; i++)
                    {
                        Bullet OBJ;
                        // Odd count: gun 0 fires from the center with the plane's rotation. Each
                        // odd i then steps one myXAdd and one BulletAngle outward to the right,
                        // and the next even i mirrors it to the left. For example, 3 guns with
                        // width 3 and angle 30 give x of 0, +1, -1 and yaw of 0, +10, -10, since
                        // yaw is myAngle × side / BulletNum.
                        if (BulletNum % 2 == 1)//单数飞机
                        {
                            if (i == 0)//第一枪
                            {
                                GameObject myG = (GameObject)Instantiate(BulletPrefab, transform.position + BulletPosOffset, transform.rotation);
                                OBJ = myG.GetComponent<Bullet>();
                            }
                            else
                            {
                                if (i % 2 == 1)
                                {
                                    mySide = 1;
                                    myAngle += BulletAngle;
                                    myX += myXAdd;
                                }
                                else
                                {
                                    mySide = -1;
                                }
                                // Side bullets use a world yaw from Quaternion.Euler rather than
                                // the plane's rotation, unlike the center bullet.
                                GameObject myG = (GameObject)Instantiate(BulletPrefab, transform.position + BulletPosOffset + new Vector3(myX * mySide, 0, 0), Quaternion.Euler(new Vector3(0, myAngle * mySide / BulletNum, 0)));
                                OBJ = myG.GetComponent<Bullet>();
                            }
                        }
                        else
                        {
                            // Even count: there is no center gun, and the first pair starts at
                            // half an angle step. For example, 2 guns with width 2 and angle 30
                            // give x of +1 and -1 and yaw of +7.5 and -7.5.
                            if (i % 2 == 0)
                            {
                                mySide = 1;
                                if (i == 0)
                                {
                                    myAngle += BulletAngle / 2;
                                }
                                else
                                {
                                    myAngle += BulletAngle;
                                }
                                myX += myXAdd;
                            }
                            else
                            {
                                mySide = -1;
                            }
                            GameObject myG = (GameObject)Instantiate(BulletPrefab, transform.position + BulletPosOffset + new Vector3(myX * mySide, 0, 0), Quaternion.Euler(new Vector3(0, myAngle * mySide / BulletNum, 0)));
                            OBJ = myG.GetComponent<Bullet>();
                        }
                        OBJ.Power = BulletPower;
                        OBJ.Life_1Shrapnel = Bullet_1Shrapnel;
                        OBJ.Life_2Penetrate = Bullet_2Penetrate;
                        OBJ.Life_3Rebound = Bullet_3Rebound;
                        OBJ.Speed = BulletSpeed;
                        OBJ.Power = BulletPower;
                        OBJ.myID = BulletID;
                        // Marks the bullet as the player's, so OnTriggerEnter on player planes
                        // ignores it.
                        OBJ.Enemy_Key = false;
                    }

                    // With missile type 101, each bullet volley also fires a power-1 Bullet0 from
                    // every MissileGroup entry that has a target.
                    if (MissileID == 101)//免费我的攻击群
                    {
                        if (GameMainData.Instance.MissileGroup.Count > 0)
                        {
                            UnityEngine.Object BulletPrefab2 = Resources.Load("Bullet/Bullet" + 0);
                            for (int i = 0; i < GameMainData.Instance.MissileGroup.Count; i++)
                            {
                                if (GameMainData.Instance.MissileGroup[i].Target != null)
                                {
                                    GameObject myG = (GameObject)Instantiate(BulletPrefab2, GameMainData.Instance.MissileGroup[i].gameObject.transform.position, GameMainData.Instance.MissileGroup[i].gameObject.transform.rotation);
                                    Bullet OBJ = myG.GetComponent<Bullet>();
                                    OBJ.Life_1Shrapnel = 0;
                                    OBJ.Life_2Penetrate = 0;
                                    OBJ.Life_3Rebound = 0;
                                    OBJ.Speed = BulletSpeed;
                                    OBJ.Power = 1;
                                    OBJ.myID = BulletID;
                                    OBJ.Enemy_Key = false;
                                }
                            }
                        }

                    }

                }
                else
                {
                    Debug.Log("子弹缺失_ID:" + BulletID);
                }
            }
            #endregion
            //开火导弹
            if (MissileNum > 0 && MissileNewTime < Time.time)
            {
                // Missile volley cooldown; for example, rate 2 gives 0.5 s.
                MissileNewTime = Time.time + 1 / MissileRate;
                UnityEngine.Object MissilePrefab = Resources.Load("Missile/Missile" + MissileID);
                if (MissilePrefab != null)
                {
                    for (int i = 0; i < MissileNum; i++)
                    {
                        // Base flight time is 1 + 0.5 per y level; for example, level 2 gives 2 s.
                        // It is reset for each missile because several types change it.
                        Missile_Life_Time = 1 + (myFireData.MissileV3Level.y) * 0.5f;
                        Vector3 FireRot;
                        Vector3 FirePos;
                        float GoTime;
                        bool Carry_Key;
                        Vector3 Pos;
                        Vector3 Rot;
                        float DowSpeed;
                        // Each missile starts from the raw fire-data speed before the
                        // type-specific changes.
                        float MissileSpeeds = myFireData.MissileSpeed;
                        // Type 0 gives a small random sideways spread, a random launch delay and
                        // Carry_Key set. Speed is jittered by up to ±0.1 per missile in the count,
                        // then divided by 1 + 0.1 × the x level. For example, speed 10 with 5
                        // missiles and x level 2 gives 9.5 to 10.5, divided by 1.2.
                        if (MissileID == 0)
                        {
                            FirePos = new Vector3(Random.Range(-BulletWhit, BulletWhit) * 0.2f, 0, 0);

                            FireRot = Vector3.zero;

                            GoTime = Random.Range(0, myFireData.MissileNum * 0.1f + myFireData.MissileV3Level.z) * 0.5f;
                            Carry_Key = true;
                            Pos = Vector3.zero;
                            Rot = Vector3.zero;
                            DowSpeed = 3;


                            MissileSpeeds += Random.Range(-myFireData.MissileNum, myFireData.MissileNum) * 0.1f;
                            MissileSpeeds = MissileSpeeds / (myFireData.MissileV3Level.x * 0.1f + 1);
                        }
                        else if (MissileID == 1)
                        {
                            FirePos = Vector3.zero;
                            // The total fan angle is MissileAngle × 40; 360 or more switches to a
                            // full ring.
                            float myAngles = MissileAngle * 20 * 2;
                            if (myAngles >= 360)//这里是全角板
                            {
                                myAngles = 360;
                                // With 12 or more missiles, when N-1 is a multiple of 5, 4 or 3,
                                // the ring is split into N-1 steps, because the speed rules below
                                // can hold the last missile still. For example, 13 missiles give
                                // 360 / 12 = 30 degrees each.
                                if (MissileNum >= 12)
                                {
                                    if ((MissileNum - 1) % 5 == 0 || (MissileNum - 1) % 4 == 0 || (MissileNum - 1) % 3 == 0)
                                    {

                                        myAngles = myAngles / (MissileNum - 1);
                                    }
                                    else
                                        myAngles = myAngles / MissileNum;
                                }
                                else
                                    myAngles = myAngles / MissileNum;

                                // Missile i sits i steps around the ring; missile 0 spawns with no
                                // rotation, which matches step 0.
                                FireRot = new Vector3(0, myAngles * i, 0);
                            }
                            else//这里是半角版
                            {
                                // Half fan: missiles alternate sides at growing steps, because
                                // myPair runs 0, 1, 1, 2. For example, MissileAngle 3 with 4
                                // missiles gives a step of 120 / 4 = 30 and yaws of 0, -30, +30,
                                // -60.
                                myAngles = myAngles / MissileNum;
                                int myPair = Mathf.FloorToInt(i * 0.5f + 0.5f);
                                if (i % 2 == 0)
                                {
                                    FireRot = new Vector3(0, myAngles * myPair, 0);
                                }
                                else
                                {
                                    FireRot = new Vector3(0, -myAngles * myPair, 0);
                                }
                            }
                            // Life drops by 0.4 per z level but stays at least 0.5 s; for example,
                            // base 2 with z 3 gives 0.8.
                            Missile_Life_Time -= (myFireData.MissileV3Level.z) * 0.4f;
                            if (Missile_Life_Time < 0.5f)
                            {
                                Missile_Life_Time = 0.5f;
                            }
                            GoTime = 0;
                            Carry_Key = false;
                            Pos = Vector3.zero;
                            Rot = Vector3.zero;
                            DowSpeed = 3;

                            MissileSpeeds += (myFireData.MissileV3Level.z) * 0.2f;
                            MissileSpeeds = MissileSpeeds / (myFireData.MissileV3Level.x * 0.5f + 1);
                            // With 12 or more missiles the ring is layered: every k-th missile
                            // flies at half speed, and when N-1 is divisible by k the last missile
                            // stops. The first matching rule wins. For example, with 16 missiles,
                            // 15 % 5 == 0, so missiles 0, 5 and 10 fly at half speed and missile
                            // 15 has speed 0.
                            if (MissileNum >= 12)
                            {
                                if ((MissileNum - 1) % 5 == 0 && MissileNum >= 15)
                                {
                                    if (i == MissileNum - 1)
                                    {
                                        MissileSpeeds = 0;
                                    }
                                    else if (i % 5 == 0)
                                    {
                                        MissileSpeeds = MissileSpeeds / 2;
                                    }

                                }
                                else if ((MissileNum - 1) % 4 == 0 && MissileNum >= 15)
                                {
                                    if (i == MissileNum - 1)
                                    {
                                        MissileSpeeds = 0;
                                    }
                                    else if (i % 4 == 0)
                                    {
                                        MissileSpeeds = MissileSpeeds / 2;
                                    }

                                }
                                else if ((MissileNum - 1) % 3 == 0)
                                {
                                    if (i == MissileNum - 1)
                                    {
                                        MissileSpeeds = 0;
                                    }
                                    else if (i % 3 == 0)
                                    {
                                        MissileSpeeds = MissileSpeeds / 2;
                                    }
                                }
                                else if (MissileNum % 5 == 0 && MissileNum >= 15)
                                {
                                    if (i % 5 == 0)
                                    {
                                        MissileSpeeds = MissileSpeeds / 2;
                                    }
                                }
                                else if (MissileNum % 4 == 0 && MissileNum >= 15)
                                {
                                    if (i % 4 == 0)
                                    {
                                        MissileSpeeds = MissileSpeeds / 2;
                                    }
                                }
                                else if (MissileNum % 3 == 0)
                                {
                                    if (i % 3 == 0)
                                    {
                                        MissileSpeeds = MissileSpeeds / 2;
                                    }
                                }
                                else if (MissileNum % 2 == 0)
                                {
                                    if (i % 2 == 0)
                                    {
                                        MissileSpeeds = MissileSpeeds / 2;
                                    }
                                }
                            }
                        }
                        else if (MissileID == 10)
                        {
                            FirePos = Vector3.zero;
                            FireRot = Vector3.zero;
                            GoTime = 1;
                            Carry_Key = false;
                            // Type 10 spaces missiles sideways in pairs around the center, 0.5
                            // behind, with a 1 s delay. For example, 4 missiles with MissileAngle
                            // 2 give a step of (0.4 + 2) × 0.01 = 0.024 and x offsets of 0,
                            // -0.024, +0.024, -0.048.
                            float myAngles = (MissileNum * 0.1f + MissileAngle) * 0.01f;
                            int myPair = Mathf.FloorToInt((i + 1) * 0.5f);
                            if (i % 2 == 0)
                            {
                                Pos = new Vector3(myAngles * myPair, 0f, -0.5f);
                            }
                            else
                            {
                                Pos = new Vector3(-myAngles * myPair, 0f, -0.5f);
                            }
                            Rot = Vector3.zero;
                            DowSpeed = 5f;
                        }
                        else if (MissileID == 11)
                        {
                            FirePos = Vector3.zero;
                            FireRot = Vector3.zero;
                            GoTime = 1;
                            Carry_Key = false;
                            Pos = new Vector3(Random.Range(-BulletWhit, BulletWhit), 0, -0.3f);

                            // Type 11 gives each missile a random sideways offset within
                            // ±BulletWhit, with yaws alternating in pairs of MissileAngle × 10 /
                            // N. For example, angle 3 with 5 missiles gives a step of 6 and yaws
                            // of 0, -6, +6, -12, +12.
                            float myAngles = MissileAngle * 10f / MissileNum;
                            int myPair = Mathf.FloorToInt(i * 0.5f + 0.5f);
                            if (i % 2 == 0)
                            {
                                Rot = new Vector3(0, myAngles * myPair, 0);
                            }
                            else
                            {
                                Rot = new Vector3(0, -myAngles * myPair, 0);
                            }
                            DowSpeed = 1f;
                        }
                        else if (MissileID == 100)//炎神
                        {
                            FirePos = Vector3.zero;
                            FireRot = Vector3.zero;
                            GoTime = 0.5f;
                            Carry_Key = false;
                            Pos = Vector3.zero;
                            // Random tilt of up to ±10 × MissileAngle on each axis, with half the
                            // base speed plus 0.2 per z level.
                            Rot = new Vector3(Random.Range(-MissileAngle, MissileAngle) * 10, Random.Range(-MissileAngle, MissileAngle) * 10, Random.Range(-MissileAngle, MissileAngle) * 10);
                            DowSpeed = 3;
                            MissileSpeeds *= 0.5f;
                            MissileSpeeds += (myFireData.MissileV3Level.z) * 0.2f;
                        }
                        else if (MissileID == 110)
                        {
                            if (i != 0)
                            {
                                // Spreads missiles across 1.6 × BulletWhit, with missile 0 kept at
                                // the center. When N is 1, only missile 0 fires, so the N - 1
                                // divisor is never used. For example, width 2 with 5 missiles
                                // gives a step of 0.8 and x offsets of 0, -0.8, +0.8, -1.6, +1.6.
                                float myAngles = BulletWhit * 1.6f / (MissileNum * 1f - 1f);
                                int myPair = Mathf.FloorToInt((i + 1) * 0.5f);
                                if (i % 2 == 0)
                                {
                                    FirePos = new Vector3(myAngles * myPair, 0, 0);
                                }
                                else
                                {
                                    FirePos = new Vector3(-myAngles * myPair, 0, 0);
                                }
                            }
                            else
                            {
                                FirePos = Vector3.zero;
                            }

                            FireRot = Vector3.zero;

                            GoTime = Random.Range(0, myFireData.MissileV3Level.z) * 0.2f;
                            Carry_Key = true;
                            Pos = new Vector3(0, 0, Random.Range(-BulletWhit, 0));
                            Rot = Vector3.zero;
                            DowSpeed = 0.5f;
                        }
                        else if (MissileID == 101)
                        {
                            FirePos = Vector3.zero;
                            FireRot = new Vector3(0, Random.Range(-MissileAngle, MissileAngle) * 10, 0);
                            // This type doubles the base life, and its start offset is random
                            // within a ±BulletWhit square.
                            Missile_Life_Time *= 2;
                            GoTime = Random.Range(0, myFireData.MissileV3Level.z) * 0.2f;
                            Carry_Key = false;
                            Pos = new Vector3(Random.Range(-BulletWhit, BulletWhit), 0, Random.Range(-BulletWhit, BulletWhit));
                            Rot = Vector3.zero;
                            DowSpeed = 1f;
                            MissileSpeeds += (myFireData.MissileV3Level.z) * 0.2f;
                            MissileSpeeds = MissileSpeeds / (myFireData.MissileV3Level.x * 0.5f + 1);
                        }
                        else
                        {

                            FirePos = Vector3.zero;

                            FireRot = Vector3.zero;
                            // Default: life is cut and the launch delay is set, each by a random
                            // amount of up to 0.2 per z level.
                            Missile_Life_Time = Missile_Life_Time - Random.Range(0, myFireData.MissileV3Level.z) * 0.2f;
                            GoTime = Random.Range(0, myFireData.MissileV3Level.z) * 0.2f;
                            Carry_Key = true;
                            Pos = Vector3.zero;
                            Rot = Vector3.zero;
                            DowSpeed = 3f;
                            MissileSpeeds += (myFireData.MissileV3Level.z) * 0.2f;
                            MissileSpeeds = MissileSpeeds / (myFireData.MissileV3Level.x * 0.5f + 1);
                        }
                        GameObject myG;
                        // Missile 0 always spawns at the bare offset with no rotation, so its
                        // FirePos and FireRot are not used.
                        if (i == 0)
                        {
                            myG = (GameObject)Instantiate(MissilePrefab, transform.position + MissilePosOffset, Quaternion.identity);//产生的是静态导弹，后面才产生偏移
                        }
                        else
                        {
                            myG = (GameObject)Instantiate(MissilePrefab, transform.position + FirePos + MissilePosOffset, Quaternion.Euler(FireRot));//产生的是静态导弹，后面才产生偏移
                        }
                        Missile myOBJ = myG.GetComponent<Missile>();
                        myOBJ.Miss_Life = Missile_Life_Time;
                        myOBJ.Miss_Go_Time = GoTime;
                        myOBJ.Carry_Key = Carry_Key;

                        myOBJ.Miss_Go_Pos = Pos;
                        myOBJ.Miss_Go_Rot = Rot;
                        myOBJ.Speed_Add_Time = DowSpeed;

                        myOBJ.Miss_Angle = MissileAngle;
                        myOBJ.Miss_Power = MissilePower;
                        // The per-type speed computed above; a value of 0 gives the stopped ring
                        // missiles of type 1.
                        myOBJ.Miss_Speed_Max = MissileSpeeds;
                        myOBJ.Miss_Homing_Key = MissileHoming_Key;

                        myOBJ.MissileDowShow = BooShowKey;
                        myOBJ.myID = MissileID;
                        myOBJ.myPlanOBJ = this.gameObject.transform;
                        if (DressID != 0)
                        {
                            myOBJ.SetColor_Key = true;

                            myOBJ.color_R = R_Color;
                            myOBJ.color_G = G_Color;
                            myOBJ.color_B = B_Color;
                        }
                        else
                        {
                            myOBJ.SetColor_Key = false;
                        }
                        if (BooShowKey)
                        {
                            myOBJ.MissileDowShow = true;
                            if (myOBJ.BooDown != null)
                            {
                                myOBJ.BooDown.Down_Key = true;
                                myOBJ.BooDown.GoTime = GoTime;
                            }

                        }

                    }
                }
                else
                {
                    Debug.Log("导弹缺失_ID:" + MissileID);
                }
            }
        }




        //自动回血功能，血槽下降就回血，有人声，有血效果



        if (Blood_Key && SystemSaveMain.mySave.StartFlage != 0 && ShowFlash != null)
        {
            if (PlanBlood < PlanBloodMax)
            {
                // Gain per second is Skill × (1 + Level + LevelAdd) for the first crew entry; for
                // example, 0.1 × (1 + 2 + 1) = 0.4, about one point every 2.5 s.
                PlanBlood += SystemGameData.myRenData.RenData[0].Skill * (1 + SystemSaveMain.mySave.myRen[0].Level + SystemSaveMain.mySave.myRen[0].LevelAdd) * Time.deltaTime;
                // Feedback fires once for each whole point crossed, not every frame.
                if (PlanBloodInt < Mathf.FloorToInt(PlanBlood))
                {
                    PlanBloodInt = Mathf.FloorToInt(PlanBlood);
                    GameMainData.Instance.Create3DText_myAddBlood(gameObject.transform.position, "+1");
                    ShowFlash.FlashColor = Color.white;
                    ShowFlash.FlashSpeed = 0.95f;
                    Muise_Sound.FX_Sound.Play_Must("Full");
                    ShowFlash.BloodRatio = (PlanBlood / PlanBloodMax) * 10;
                    ShowFlash.NowBlood = PlanBlood;
                    ShowFlash.FlashGo();
                }



            }
            else
            {
                // Clamps blood to the max and turns regeneration off until the next hit.
                PlanBlood = PlanBloodMax;
                Blood_Key = false;


                ShowFlash.FlashColor = Color.white;
                ShowFlash.FlashSpeed = 0.95f;
                ShowFlash.BloodRatio = 10;
                ShowFlash.NowBlood = PlanBloodMax;
                ShowFlash.FlashGo();


                GameMainData.Instance.Create3DText_myAddBlood(gameObject.transform.position, CyreVik_Tools.GetLanguageText(22));
                Muise_Sound.FX_Sound.Play_Must("Full");
            }



        }
    }

}
