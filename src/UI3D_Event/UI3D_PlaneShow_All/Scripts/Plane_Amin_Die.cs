/*
 * Plays a plane's death sequence. Start picks a random animation variant from 0 to 2 and attaches
 * SomkeNum smoke effects to distinct bones. When NoDel is false, it also schedules its own
 * destruction after 2.8 seconds and picks a random target yaw; when NoDel is true, it only
 * schedules the ground explosion. Update turns and sinks the object until ShowTime, then culls it
 * once it falls far behind myAttackMinPos. OnDestroy fires the explosion only in the NoDel-false
 * case, so each mode produces one explosion.
 */
using System.Collections.Generic;
using UnityEngine;


public class Plane_Amin_Die : MonoBehaviour
{
    [HideInInspector]
    public bool NoDel;//是否删除
    [HideInInspector]
    public int ShowID;
    [HideInInspector]
    public Animator _animator;
    [HideInInspector]
    public GameObject BoneBody;//飞机躯干
    [HideInInspector]
    public GameObject[] FXBone;
    /// <summary>
    /// Bones that already carry smoke, so Create_Somke never puts two effects on the same bone.
    /// </summary>
    private List<GameObject> BoneList = new List<GameObject>();//用过的骨骼

    [HideInInspector]
    public Quaternion NowRot;
    [HideInInspector]
    public Quaternion RotTo;
    [HideInInspector]
    public float ShowTime = 2.33f;
    [HideInInspector]
    public int SomkeNum = 1;
    void Start()
    {
        _animator = GetComponent<Animator>();
        _animator.SetInteger("ShowID", Random.Range(0, 3));
        if (!NoDel)
        {
            Destroy(gameObject, 2.8f);
            RotTo = Quaternion.Euler(new Vector3(0, Random.Range(0, 360), 0));
        }
        else
        {
            Invoke("BooShow", 2.8f);
        }
        for (int i = 0; i < SomkeNum; i++)
        {
            Create_Somke();
        }
        // Turns ShowTime from a duration into an absolute end time, for example Start at 10
        // seconds gives 12.33.
        ShowTime += Time.time;
        Vector3 posDown = gameObject.transform.position;
        posDown.y -= (GameMainData.Instance.SceneHight - 0.15f);
    }


    /// <summary>
    /// Retries random picks until it finds an unused bone, where a null FXBone entry falls back to
    /// BoneBody. FXBone must be non-empty, and SomkeNum must not exceed the number of distinct
    /// bones available, or the loop never ends.
    /// </summary>
    void Create_Somke()//创建烟雾
    {
        Object load = Resources.Load("FX/Somke_Die");
        if (load != null)
        {
            GameObject newBone;
            do
            {
                int id = Random.Range(0, FXBone.Length);
                if (FXBone[id] != null)
                {
                    newBone = FXBone[id];
                }
                else
                {
                    newBone = BoneBody;
                }
                foreach (GameObject usedBone in BoneList)
                {
                    if (newBone == usedBone)
                    {
                        newBone = null;
                        break;
                    }
                }
            } while (newBone == null);
            GameObject obj = (GameObject)Instantiate(load, newBone.transform.position, newBone.transform.rotation);
            obj.transform.parent = newBone.transform;
            BoneList.Add(newBone);
        }
    }

    void Update()
    {
        if (ShowTime > Time.time)
        {
            NowRot = gameObject.transform.rotation;
            // Lerp by deltaTime covers a fraction of the remaining angle each frame, so the turn
            // eases out.
            gameObject.transform.rotation = Quaternion.Lerp(NowRot, RotTo, Time.deltaTime);
            Vector3 posDown = gameObject.transform.position;
            // Drops SceneHight/2.33 per second, so over the default 2.33 seconds the plane sinks
            // by one full SceneHight.
            posDown.y -= (GameMainData.Instance.SceneHight / 2.33f) * Time.deltaTime;
            gameObject.transform.position = posDown;
        }

        if (gameObject.transform.position.z < GameMainData.Instance.myAttackMinPos.z - 50)
        {
            Destroy(gameObject);
        }
    }

    void OnDestroy()
    {
        // The singleton may already be gone during scene teardown, so it is checked before use.
        if (GameMainData.Instance != null)
        {
            if (!GameMainData.Instance.GameOver_Key)
            {
                if (!NoDel)
                {
                    BooShow();
                }
            }
        }
    }

    void BooShow()
    {
        Object Boo = Resources.Load("FX/Boo_Down");
        if (Boo != null)
        {
            Vector3 Pos = BoneBody.transform.position;
            // The explosion is placed at the body's x and z on the plane y = -SceneHight, not at
            // the body's own height.
            Instantiate(Boo, new Vector3(Pos.x, -GameMainData.Instance.SceneHight, Pos.z), Quaternion.identity);
        }
        else
        {
            Debug.Log("无Boo_Die死亡爆炸特效");
        }
    }


}
