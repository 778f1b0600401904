/*
 * Moves the player plane toward its target in LateUpdate while
 * GameMainData.Instance.PlayerPlanMove_Key is set. It eases by PlanSpeed, limits how far forward
 * the plane may go, and feeds the movement to the model's animator. On arrival it snaps into place
 * and clears the flag. It needs PlayerPlanMain on the same object and reads its PlaneOffset in
 * Start.
 */
using UnityEngine;

public class PlayerPlanMove : MonoBehaviour {
    public Vector3 OffsetPos;
    public PlayerPlanMain PlanMain;
	// Use this for initialization
	void Start () {
        PlanMain = GetComponent<PlayerPlanMain>();
        OffsetPos = GetComponent<PlayerPlanMain>().PlaneOffset;
    }
	
	// Update is called once per frame
	void LateUpdate () {
	    if(GameMainData.Instance.PlayerPlanMove_Key)
        {
            // The target is the shared go position plus the save's z offset plus this plane's
            // offset.
            Vector3 myPos = GameMainData.Instance.PlanGoPos +new Vector3(0, 0, SystemSaveMain.mySave.Pot_Offset)+ OffsetPos;//加入偏移量
            Vector3 myPosLock = myPos;
            // Forward limit: z may not pass EnemyAttackMaxPos.z + OffsetPos.z.
            if (myPosLock.z > GameMainData.Instance.EnemyAttackMaxPos.z + OffsetPos.z )
            {
                myPosLock.z = GameMainData.Instance.EnemyAttackMaxPos.z + OffsetPos.z;
            }
            if (gameObject.transform.position != myPosLock && PlanMain != null)
            {
                // Lerp by PlanSpeed × deltaTime covers that fraction of the remaining gap each
                // frame; for example, 10 × 0.02 covers 20%. A product of 1 or more reaches the
                // target at once.
                gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, myPosLock, PlanMain.PlanSpeed * Time.deltaTime);

                // Animator values use the unclamped target, doubled; Plane_Amin is set in
                // PlayerPlanMain.Start.
                PlanMain.Plane_Amin.SetFloat("XMove", (myPos.x - transform.position.x) * 2);
                PlanMain.Plane_Amin.SetFloat("YMove", (myPos.z - transform.position.z) * 2);

                // Lerp only approaches the target, so the plane snaps within 0.001 and clears the
                // flag to stop moving.
                if (Vector3.Distance(gameObject.transform.position, myPosLock) < 0.001f)
                {
                    gameObject.transform.position = myPosLock;
                    GameMainData.Instance.PlayerPlanMove_Key = false;
                }
            }
        }

	}

    
}
