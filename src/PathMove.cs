/*
 * Moves an object along a waypoint path with iTween, then destroys its root object when the move
 * time ends. A second leg along path1 runs only when StayTime is positive, once Time.time passes
 * it. Gizmos draw both paths in the editor.
 */
using UnityEngine;

public class PathMove : MonoBehaviour
{
    public Transform[] path;
    public Transform[] path1;
    public bool BossKey;
    public float MoveTime = 15f;
    public float MoveTime1;
    bool OneKey = true;
    float StayTime;

    void Start()
    {
        if (GameMainData.Instance != null)
        {
            // Higher enemy levels give shorter moves. Level 0 gives 15 + 20 = 35 s, and level 1
            // gives 15 + 10 = 25 s.
            MoveTime = 15f + 20f / (GameMainData.Instance.EnemyLevel + 1f);
			}
        tween(path, MoveTime);
        if (StayTime > 0)
        {
            OneKey = false;
        }
        if (OneKey)
        {
            Destroy(transform.root.gameObject, MoveTime);
        }
    }



    void Update()
    {
        if (OneKey == false && StayTime < Time.time)
        {
            tween(path1, MoveTime1);
            OneKey = true;
            Destroy(transform.root.gameObject, MoveTime1);
        }
    }

    void OnDrawGizmos()
    {
        iTween.DrawPath(path);
        iTween.DrawPath(path1);
    }
    void tween(Transform[] path, float MoveTime)
    {
        // Bosses keep their own facing instead of turning along the path. The ease is in-out sine
        // over MoveTime.
        iTween.MoveTo(gameObject, iTween.Hash("path", path, "time", MoveTime, "orienttopath", !BossKey, "looktime", 0.6, "easetype", "easeInOutSine", "oncomplete", "complete"));

    }
}
