/*
 * Spins an effect object by setting its local rotation to RotSpeed times game time. The per-axis
 * speeds can be randomized once. The component removes itself when its parent's or grandparent's
 * Missile has Show_Key set.
 */
using UnityEngine;

public class RotAdd : MonoBehaviour
{
    public Vector3 RotSpeed;
    public bool Rand_Key = false;

    public Missile MissOBJ;
    // Use this for initialization
    void Start()
    {
        // Reads transform.parent without a null check, so the object must have a parent.
        MissOBJ = transform.parent.GetComponent<Missile>();
        if (MissOBJ != null && MissOBJ.Show_Key)
        {
            // Destroy takes effect after this frame, so the Rand_Key step below still runs.
            Destroy(this);
        }
        else
        {
            if (transform.parent.transform.parent != null)
            {
                MissOBJ = transform.parent.transform.parent.GetComponent<Missile>();
                if (MissOBJ != null && MissOBJ.Show_Key)
                {
                    Destroy(this);
                }
            }
        }
        if (Rand_Key)
        {
            RotSpeed = new Vector3(Random.Range(-RotSpeed.x, RotSpeed.x), Random.Range(-RotSpeed.y, RotSpeed.y), Random.Range(-RotSpeed.z, RotSpeed.z));
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The angle is absolute, not accumulated: RotSpeed (0, 90, 0) at Time.time 2 gives a Y
        // angle of 180 degrees.
        gameObject.transform.localRotation = Quaternion.Euler(RotSpeed * Time.time);//这个会让旋转有特效诡异
    }
}
