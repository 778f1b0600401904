/*
 * Scrolls the object toward negative z at the scene speed each frame and destroys it half a unit
 * past myAttackMinPos.z. It does nothing while GameMainData has no instance.
 */
using UnityEngine;

public class ScreenOBJMove : MonoBehaviour
{
	
	void Update ()
    {
        if (GameMainData.Instance != null)
        {
            Vector3 Move = gameObject.transform.position;
            Move.z -= GameMainData.Instance.SceneMoveSpeed * Time.deltaTime;
            gameObject.transform.position = Move;


            if (Move.z < (GameMainData.Instance.myAttackMinPos.z - 0.5f))
            {
                Destroy(gameObject);
            }
        }
	}
}
