/*
 * Coin pickup that registers itself with GameMainData on Start and scrolls toward negative z at
 * the scene speed. When the player's plane touches it, it adds Coin to Now_Money, refreshes two
 * money displays, spawns floating text sized by the coin value, destroys itself and plays a sound.
 * It also destroys itself once it drifts past the lower edge of the attack area. OnDestroy
 * unregisters it from the coin list, unless the game is already over.
 */
using UnityEngine;

public class SU_GoldCoin : MonoBehaviour {
    public int Coin;
	// Use this for initialization
	void Start () 
    {
        if (GameMainData.Instance != null)
        {
            GameMainData.Instance.GoldCoinListAdd(this);
        }
	}

    void OnDestroy()
    {
        // Once GameOver_Key is set, the coin is left in the list on destruction.
        if (GameMainData.Instance != null && !GameMainData.Instance.GameOver_Key)
        {
            GameMainData.Instance.GoldCoinListRemove(this);
        }
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (GameMainData.Instance != null)
        {
            Vector3 Move = gameObject.transform.position;
            Move.z -= GameMainData.Instance.SceneMoveSpeed * Time.deltaTime;
            gameObject.transform.position = Move;


            // Removal waits until the coin is one full unit beyond myAttackMinPos.z.
            if (Move.z < (GameMainData.Instance.myAttackMinPos.z - 1f))
            {
                Destroy(gameObject);
            }
        }
	}

    void OnTriggerEnter(Collider Tag)
    {
        PlayerPlanMain _obj = Tag.gameObject.GetComponent<PlayerPlanMain>();
        if (_obj != null)
        {
            GameMainData.Instance.Now_Money += Coin;
            GameMainData.Instance.enemyMain.MoneyUp();
            GameMainData.Instance.enemyMain.GlodPlane.MoneyUp(); 
            // Character size grows by 0.01 for each power of ten, from 0.09 at 10 up to 0.14 at
            // 1000000; any other value, such as 50 or 5, gets 0.08.
            float newFont = 0.0f;
            if(Coin == 1000000)
            {
                newFont = 0.14f;
            }
            else if(Coin == 100000)
            {
                newFont = 0.13f;
            }
            else if(Coin == 10000)
            {
                newFont = 0.12f;
            }
            else if(Coin == 1000)
            {
                newFont = 0.11f;
            }
            else if(Coin == 100)
            {
                newFont = 0.1f;
            }
            else if(Coin == 10)
            {
                newFont = 0.09f;
            }
            else
            {
                newFont = 0.08f;
            }
            GameMainData.Instance.Create3DText_AddGold(gameObject.transform.position, Coin + "", newFont);
            Destroy(gameObject);
            Muise_Sound.FX_Sound.Play_Alone("GoldCoin");
        }
    }
}
