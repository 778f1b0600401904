/*
 * At start, moves this object 1000 world units right when the saved `StartFlage` is 0.
 */
using UnityEngine;

public class UI_GoBackMovePos : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        if (SystemSaveMain.mySave.StartFlage == 0)
        {
            this.gameObject.transform.position += Vector3.right * 1000;
        }
    }
}
