/*
 * Gives the object a random rotation once, in Start. Each enabled axis gets a whole-degree angle
 * from 0 to 359, and the result is set as the local rotation. With no axis enabled, all three axes
 * get random angles, set as the world rotation.
 */
using UnityEngine;

public class RotRandom : MonoBehaviour
{
    public bool X_Key = false;
    public bool Y_Key = false;
    public bool Z_Key = false;

    Vector3 Rot=Vector3.zero;

    // Use this for initialization
    void Start()
    {
        if (X_Key)
        {
            // Vector3.left is (-1, 0, 0), so the X angle goes in negated; for example, 90 becomes
            // -90.
            Rot += Vector3.left * Random.Range(0, 360);
        }

        if (Y_Key)
        {
            Rot += Vector3.up * Random.Range(0, 360);
        }

        if (Z_Key)
        {
            Rot += Vector3.forward * Random.Range(0, 360);
        }

        Debug.Log(Rot);


        if (X_Key || Y_Key || Z_Key)
        {
            gameObject.transform.localRotation = Quaternion.Euler(Rot);//这个会让旋转有特效诡异
        }
        else
        {
            gameObject.transform.rotation = Quaternion.Euler(new Vector3(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360)));
        }



    }
}
