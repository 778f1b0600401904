/*
 * Scales enemy difficulty with the player's saved money and spawns a random enemy on a fixed
 * timer. DefficultySetting holds shared static values: InitSetting resets them, and each
 * AddDefficult raises GameMainData's EnemyLevel and makes them harder. SU_Level loads the save in
 * Awake. Start then resets the setting, applies a number of steps picked from the digit count of
 * the selected plane's money, and schedules Go every NextTime seconds. Go spawns only while
 * OnStage_Key is set, and once scene money reaches TargetCoin it raises the difficulty by one step
 * at the next call.
 */
using UnityEngine;

public class DefficultySetting
{
    public float Blood;     //敌机血量
    public float Coin;      //敌机爆炸三维显示分数
    public int EnemyNum;    //出场敌机数量
    public int BulletID;    //子弹ID
    public float BulletRate;    //射击频率
    public float TargetCoin;    //升级金额
    public void InitSetting()
    {
        BulletID = 0;
        Blood = 2.0f;
        Coin = 1.0f;
        EnemyNum = 2;
        BulletRate = 0.4f;
        TargetCoin = 8.0f ;
    }
    /// <summary>
    /// Each step multiplies Blood by 1.3, adds 1 to Coin and 0.2 to BulletRate, and doubles
    /// TargetCoin. EnemyNum grows only when the new EnemyLevel is even and EnemyNum is below 10.
    /// Starting from InitSetting with EnemyLevel at 0, two steps give Blood 3.38, Coin 3,
    /// TargetCoin 32 and EnemyNum 3.
    /// </summary>
    public void AddDefficult()
    {
        GameMainData.Instance.EnemyLevel ++;
        Blood *= 1.3f;
        Coin ++;
        if(GameMainData.Instance.EnemyLevel % 2 == 0  && GameMainData.Instance.EnemyLevel != 0 && EnemyNum < 10)
        {
            EnemyNum ++;
        }
        BulletRate += 0.2f;
        TargetCoin *= 2;
    }
}

public class SU_Level : MonoBehaviour {
    public static DefficultySetting Setting = new DefficultySetting();
    public float NextTime = 5;
    public bool OnStage_Key;
    private float StartTime;
    private int Group;
    private bool UpLevel_Key = false;


    void Awake()
    {
        // Loading happens in Awake so that the save is ready before Start reads mySave.
        SystemSaveMain.LoadGameDate();
    }
    void Start()
    {
        Setting.InitSetting();
        // The plane index is the absolute value of UseSeatID. Digit count maps to steps: 3 gives
        // 1, 4 gives 2, 5 gives 3, 6 gives 4, 7 gives 6, 8 gives 7, 9 gives 8 and 10 gives 9; 1 or
        // 2 digits add none.
        switch (weishu(SystemSaveMain.mySave.myPlane[Mathf.Abs(SystemSaveMain.mySave.UseSeatID)].Money))
        {
            case 10:
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                break;
            case 9:
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                break;
            case 8:
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                break;
            case 7:
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                break;
            case 6:
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                break;
            case 5:
                Setting.AddDefficult();
                Setting.AddDefficult();
                Setting.AddDefficult();
                break;
            case 4:
                Setting.AddDefficult();
                Setting.AddDefficult();
                break;
            case 3:
                Setting.AddDefficult();
                break;
            case 2:
                break;
            case 1:
                break;
        }
        
        Group = 0;
        UpLevel_Key = false;
        // StartTime is still its default 0 here, so the first Go runs at once and then repeats
        // every NextTime seconds (5 unless set in the Inspector).
        InvokeRepeating("Go", StartTime, NextTime);
    }


    /// <summary>
    /// Counts decimal digits by dividing by 10 while the quotient is nonzero, then adds one for the
    /// leading digit; 20 passes cover an int's at most 10 digits. For 4567, three divisions give
    /// 456, 45 and 4, so the result is 4. Zero gives 1, and division truncates toward zero, so -123
    /// gives 3.
    /// </summary>
    int weishu(int fl)
    {
        int digits = 0;
        for (int x = 0; x < 20; x++)
        {
            if (fl / 10 != 0)
            {
                digits += 1;
                fl /= 10;
            }
        }
        digits += 1;
        return digits;
    }

    void Go()
    {
        if (OnStage_Key)
        {
            // The difficulty raise is deferred to the call after TargetCoin is reached, so it
            // lands one interval later. Because TargetCoin doubles at each step, the next raise
            // needs twice the scene money.
            if (UpLevel_Key)
            {
                Setting.AddDefficult();
                UpLevel_Key = false;
            }
            int num = Random.Range(1, 12);
            Object myOBJ = Resources.Load("Enemy/Enemy" + num + "Shell");
            if (myOBJ != null)
            {
                Instantiate(myOBJ, new Vector3(0, 0, 0), Quaternion.identity);
            }
            Group++;

            if (GameMainData.Instance.Sceen_Money >= Setting.TargetCoin)
            {

                UpLevel_Key = true;
                StartTime += 15f;
            }
        }

    }






}
