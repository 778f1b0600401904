/*
 * A projectile that flies along its own forward axis at Speed units per second of game time, and
 * is destroyed once any coordinate leaves the box from -WorldSize to +WorldSize. On Start it joins
 * GameMainData's enemy or player bullet list, chosen by Enemy_Key, and when destroyed it leaves
 * both lists. Each call to Move spends one penetration charge, or else one rebound charge that
 * turns it around. Only when both are below 1 does it end, first spawning Life_1Shrapnel
 * fragments.
 */
using UnityEngine;

/// <summary>
/// 子弹: 向前飞行, 目标被击中时调用Move()
/// </summary>
public class Bullet : MonoBehaviour
{
    [Tooltip("子弹攻击力")]
    public float Power = 1;
    [Tooltip("子弹速度")]
    public float Speed = 2;
    [Tooltip("子弹ID")]
    public int myID;
    [Tooltip("敌机子弹")]
    public bool Enemy_Key;
    [Tooltip("弹片")]
    public float Life_1Shrapnel;
    [Tooltip("穿透")]
    public float Life_2Penetrate;
    [Tooltip("回弹")]
    public float Life_3Rebound;
    const float ShrapnelAngle = 30;   //弹片扇形夹角

    bool Over_Key = false;

    void Start()
    {
        if (GameMainData.Instance != null)
        {
            if (Enemy_Key)
            {
                GameMainData.Instance.EnemyBulletListAdd(this);
            }
            else
            {
                GameMainData.Instance.BulletListAdd(this);
            }
        }
    }

    void Update()
    {
        gameObject.transform.Translate(Vector3.forward * Speed * Time.deltaTime);
        if (GameMainData.Instance != null)
        {
            Vector3 pos = gameObject.transform.position;
            if (Mathf.Abs(pos.x) > GameMainData.Instance.WorldSize.x ||
                Mathf.Abs(pos.y) > GameMainData.Instance.WorldSize.y ||
                Mathf.Abs(pos.z) > GameMainData.Instance.WorldSize.z)
            {
                Destroy(gameObject);
            }
        }
    }

    /// <summary>
    /// 击中目标: 先穿透, 再回弹, 最后结束(有弹片时散开)
    /// </summary>
    public void Move()
    {
        if (Over_Key) { return; }
        if (Life_2Penetrate >= 1)
        {
            Life_2Penetrate--;
        }
        else if (Life_3Rebound >= 1)
        {
            Life_3Rebound--;
            gameObject.transform.Rotate(Vector3.up * 180);
        }
        else
        {
            Over_Key = true;
            int num = Mathf.FloorToInt(Life_1Shrapnel);
            for (int i = 0; i < num; i++)
            {
                // Fragments fan out evenly around the current heading: with 3 the offsets are -30,
                // 0 and 30 degrees, and with 2 they are -15 and 15.
                float angle = (i - (num - 1) * 0.5f) * ShrapnelAngle;
                GameObject myG = Instantiate(gameObject, transform.position, transform.rotation * Quaternion.Euler(new Vector3(0, angle, 0)));
                Bullet OBJ = myG.GetComponent<Bullet>();
                // Zeroing the clone's counters keeps fragments from piercing, bouncing or
                // splitting again.
                OBJ.Life_1Shrapnel = 0;
                OBJ.Life_2Penetrate = 0;
                OBJ.Life_3Rebound = 0;
            }
            Destroy(gameObject);
        }
    }

    void OnDestroy()
    {
        if (GameMainData.Instance != null)
        {
            GameMainData.Instance.BulletListRemove(this);
            GameMainData.Instance.EnemyBulletListRemove(this);
        }
    }
}
