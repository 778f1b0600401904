/*
 * Scrolls a looping strip of 16-unit tiles toward negative z. Each tile starts at z = 16 × ID and,
 * once it passes -16, jumps ahead by 16 × IDNUM; for example, with IDNUM 4, z of -16.2 becomes
 * 47.8.
 */
using UnityEngine;

public class SceneMove : MonoBehaviour
{
    public int ID;
    public int ModleID;
    public int IDNUM;
    public float Speed;
    public float Hight;
    private float Long = 16;

    // Use this for initialization
    void Start()
    {
        gameObject.transform.position = Vector3.forward * Long*ID;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 NewP = gameObject.transform.position;
        NewP.z -= Speed * Time.deltaTime;
        if (NewP.z < -Long)
        {
            NewP.z += Long * IDNUM;
        }
        gameObject.transform.position = NewP;
    }


}
