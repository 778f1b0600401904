/*
 * Tracks an enemy's health, takes damage on trigger contact from player bullets, missiles and
 * Boo_Kill objects, and handles death once. Start reads blood and coin values from
 * SU_Level.Setting. On death the enemy spawns an explosion, updates kill counts in the save and in
 * GameMainData, scatters coins through CyreVik_Tools.Create_GoldStars and destroys its whole root
 * hierarchy.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    public float myBloodMax;

    public float myBlood;

    /// <summary>
    /// Set on death, so several hits arriving after blood drops below 1 do not reward the kill
    /// twice.
    /// </summary>
    private bool Over_Key;

    public Flash FalshShow;

    private int DropCoins = 1;

    public int temp_Coin;

    public GameObject myPlaneOBJ;

    private void Start()
    {
        myBlood = myBloodMax = SU_Level.Setting.Blood;
        DropCoins = Mathf.FloorToInt(SU_Level.Setting.Coin);
        if (DropCoins > 1)
        {
            // The coins dropped are random: with Coin 5, floor(Random.value × 6) usually gives 0
            // to 5, and gives 6 only when Random.value returns exactly 1.
            temp_Coin = Mathf.FloorToInt(Random.value * (DropCoins + 1));
        }
        else
        {
            temp_Coin = 1;
        }
        FalshShow = GetComponent<Flash>();
    }

    private void OnTriggerEnter(Collider Tag)
    {
        Bullet _Bullet = Tag.gameObject.GetComponent<Bullet>();
        // Bullets flagged with Enemy_Key are skipped, so only the other side's bullets hurt.
        if (_Bullet != null && !_Bullet.Enemy_Key)
        {
            if (FalshShow != null)
            {
                // The flash receives the health ratio × 10 as it stood before this hit was
                // subtracted.
                FalshShow.BloodRatio = myBlood / myBloodMax * 10f;
                FalshShow.FlashGo();
            }
            myBlood -= _Bullet.Power;
            if (_Bullet.Power >= 1f)
            {
                GameMainData.Instance.Create3DText_DownBlood(gameObject.transform.position, "-" + Mathf.RoundToInt(_Bullet.Power));
            }
            _Bullet.Move();
            GameMainData.Instance.CreateFX_Boo(gameObject, Tag.gameObject, _Bullet.myID);
        }
        Missile _Miss = Tag.gameObject.GetComponent<Missile>();
        if (_Miss != null)
        {
            if (_Miss.Miss_Power > 0f)
            {
                if (FalshShow != null)
                {
                    FalshShow.BloodRatio = myBlood / myBloodMax * 10f;
                    FalshShow.FlashGo();
                }
                myBlood -= _Miss.Miss_Power;
                if (Mathf.RoundToInt(_Miss.Miss_Power) > 0)
                {
                    GameMainData.Instance.Create3DText_MissBoo(gameObject.transform.position, "-" + Mathf.RoundToInt(_Miss.Miss_Power));
                }
            }
            // Any missile contact makes the missile explode, including one with no power left.
            _Miss.Boo_Key = true;
            _Miss.Boo();
        }
        Boo_Kill _BK = Tag.gameObject.GetComponent<Boo_Kill>();
        if (_BK != null)
        {
            myBlood -= _BK.Power;
            if (Mathf.RoundToInt(_BK.Power) > 0)
            {
                GameMainData.Instance.Create3DText_MissBoo(gameObject.transform.position, "-" + Mathf.RoundToInt(_BK.Power));
            }
            if (FalshShow != null)
            {
                FalshShow.BloodRatio = myBlood / myBloodMax * 10f;
                FalshShow.FlashGo();
            }
        }
        // Anything below 1 blood counts as dead, so 0.5 left still kills.
        if (myBlood < 1f && !Over_Key)
        {
            Over_Key = true;
            if (Random.Range(0, 10) == 0)
            {
                myPlaneOBJ.AddComponent<Plane_Amin_Die_Create>();
            }
            UnityEngine.Object Boo = Resources.Load("FX/Boo_Die");
            if (Boo != null)
            {
                Instantiate(Boo, transform.position, transform.rotation);
            }
            else
            {
                Debug.Log("无Boo_Die死亡爆炸特效");
            }
            SystemSaveMain.mySave.myRen[SystemSaveMain.mySave.UseRenID].KillNum++;
            GameMainData.Instance.Now_Kill++;
            GameMainData.Instance.RenLevelUp();
            if (GameMainData.Instance != null)
            {
                // MaxSatrs 1 makes every dropped coin a 1-unit coin.
                CyreVik_Tools.Create_GoldStars(temp_Coin, gameObject.transform.position, 1);
                GameMainData.Instance.Sceen_Money += temp_Coin;
            }
            GetComponent<BoxCollider>().enabled = false;
            // Destroying the root removes the whole enemy hierarchy, not just this object.
            Destroy(gameObject.transform.root.gameObject);
        }
    }
}
