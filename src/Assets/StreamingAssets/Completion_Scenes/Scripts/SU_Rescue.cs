/*
 * Rescue zone with two trigger volumes. When the plane enters the big one (BigOrSmall true), a
 * 3-second countdown starts; leaving the small one before the countdown ends cancels it. Once the
 * deadline passes, the object is destroyed. Connect and ConnectTime are static, so every instance
 * shares one state, and each instance's Start resets it.
 */
using UnityEngine;

public class SU_Rescue : MonoBehaviour {
    public bool BigOrSmall;

    public static float ConnectTime;
    private static bool Connect;
	// Use this for initialization
	void Start () 
    {
        Connect = false;
        // ConnectTime holds a duration until connecting, then becomes an absolute deadline.
        ConnectTime = 3.0f;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (Connect)
        {
            if (Time.time >= ConnectTime)
            {
                Debug.Log("援救成功");
                Destroy(gameObject);
            }
        }
	}

    void OnTriggerEnter(Collider Tag)
    {
        if (BigOrSmall == true)
        {
            PlayerPlanMain _obj = Tag.gameObject.GetComponent<PlayerPlanMain>();
            if (_obj != null)
            {
                if (Connect == false)
                {
                    Connect = true;
                    Debug.Log("连接成功");
                    // Entering at Time.time 10 sets the deadline to 13.
                    ConnectTime += Time.time;
                }
            }
        }
    }

    void OnTriggerExit(Collider Tag)
    {
        if (BigOrSmall == false)
        {
            PlayerPlanMain _obj = Tag.gameObject.GetComponent<PlayerPlanMain>();
            if (_obj != null)
            {
                if (Connect == true)
                {
                    Connect = false;
                    Debug.Log("救援失败");
                    // Restored to the plain duration so that the next entry adds the current time
                    // again.
                    ConnectTime = 3.0f;
                }
            }
        }
    }
}
