using UnityEngine;

public class Enemy : MonoBehaviour
{
    public float myBloodMax;

    public float myBlood;

    private bool Over_Key;

    public Flash FalshShow;

    private int DropCoins = 1;

    public int temp_Coin;

    public GameObject myPlaneOBJ;

    private void Start()
    {
        myBlood = (myBloodMax = SU_Level.Setting.Blood);
        DropCoins = Mathf.FloorToInt(SU_Level.Setting.Coin);
        if (DropCoins > 1)
        {
            temp_Coin = Mathf.FloorToInt(Random.value * (float)(DropCoins + 1));
        }
        else
        {
            temp_Coin = 1;
        }
        FalshShow = GetComponent<Flash>();
    }

    private void OnTriggerEnter(Collider Tag)
    {
        Bullet component = Tag.gameObject.GetComponent<Bullet>();
        if (component != null && !component.Enemy_Key)
        {
            if (FalshShow != null)
            {
                FalshShow.BloodRatio = myBlood / myBloodMax * 10f;
                FalshShow.FlashGo();
            }
            myBlood -= component.Power;
            if (component.Power >= 1f)
            {
                GameMainData.Instance.Create3DText_DownBlood(base.gameObject.transform.position, "-" + Mathf.RoundToInt(component.Power));
            }
            component.Move();
            GameMainData.Instance.CreateFX_Boo(base.gameObject, Tag.gameObject, component.myID);
        }
        Missile component2 = Tag.gameObject.GetComponent<Missile>();
        if (component2 != null)
        {
            if (component2.Miss_Power > 0f)
            {
                if (FalshShow != null)
                {
                    FalshShow.BloodRatio = myBlood / myBloodMax * 10f;
                    FalshShow.FlashGo();
                }
                myBlood -= component2.Miss_Power;
                if (Mathf.RoundToInt(component2.Miss_Power) > 0)
                {
                    GameMainData.Instance.Create3DText_MissBoo(base.gameObject.transform.position, "-" + Mathf.RoundToInt(component2.Miss_Power));
                }
            }
            component2.Boo_Key = true;
            component2.Boo();
        }
        Boo_Kill component3 = Tag.gameObject.GetComponent<Boo_Kill>();
        if (component3 != null)
        {
            myBlood -= component3.Power;
            if (Mathf.RoundToInt(component3.Power) > 0)
            {
                GameMainData.Instance.Create3DText_MissBoo(base.gameObject.transform.position, "-" + Mathf.RoundToInt(component3.Power));
            }
            if (FalshShow != null)
            {
                FalshShow.BloodRatio = myBlood / myBloodMax * 10f;
                FalshShow.FlashGo();
            }
        }
        if (myBlood < 1f && !Over_Key)
        {
            Over_Key = true;
            if (Random.Range(0, 10) == 0)
            {
                myPlaneOBJ.AddComponent<Plane_Amin_Die_Create>();
            }
            UnityEngine.Object original = Resources.Load("FX/Boo_Die");
            if (original != null)
            {
                Object.Instantiate(original, base.transform.position, base.transform.rotation);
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
                CyreVik_Tools.Create_GoldStars(temp_Coin, base.gameObject.transform.position, 1);
                GameMainData.Instance.Sceen_Money += temp_Coin;
            }
            base.GetComponent<BoxCollider>().enabled = false;
            Object.Destroy(base.gameObject.transform.root.gameObject);
        }
    }
}
