using UnityEngine;

public class Rot_Goto : MonoBehaviour
{
    public Vector3 Pos;
    public Vector3 Rot;
    public float RunTime = 0;
    Vector3 Add_Pos;
    Vector3 Add_Rot;
    // Use this for initialization
    void Start()
    {
        // Per-second step, so Pos and Rot are covered over RunTime seconds. For example, Pos 10
        // with RunTime 2 gives 5 per second.
        Add_Pos = Pos / RunTime;
        Add_Rot = Rot / RunTime;
        // Removes only this component after RunTime, which stops the motion and leaves the object.
        Destroy(this, RunTime);
    }

    // Update is called once per frame
    void Update()
    {
        gameObject.transform.Translate(Add_Pos * Time.deltaTime);
        gameObject.transform.Rotate(Add_Rot * Time.deltaTime);
    }
}
