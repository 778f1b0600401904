/*
 * Lets the player turn the menu plane by dragging from the centre of the screen: `RotXObj` pitches
 * and `RotYObj` yaws by the offset from the press point. Pitch is held within `Down..Up` unless
 * `Back_Zero` is set, and a short tap tells `UI_MenuMain`'s `PlaneAmin` to fly. On release, an
 * out-of-range pitch is tweened back into range, and with `Back_Zero` both objects return to their
 * start rotations `BackTime` seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Mouse_RotLook : MonoBehaviour
{
    public GameObject RotXObj;
    public GameObject RotYObj;
    
    public float Cleck_Rond = 5;//点击区域大小
    /// <summary>
    /// Pitch limits in degrees, compared after `eulerAngles` is mapped into -180..180.
    /// </summary>
    public float Up;
    public float Down;
    public Vector2 DowPos;

    public float SpeedScale = 0.1f;

    public bool Rot_Key;
    public float BackTime;
    public float DownTime;
    public float GoTime;

    public UI_MenuMain MainSystem;
    public bool Back_Zero = false;

    private bool RunOne = false;
    private bool PC_Key = false;

    /// <summary>
    /// Start-time local Euler rotations that `SetZero` tweens back to.
    /// </summary>
    private Vector3 v3_D_X, v3_D_Y;

    // Use this for initialization
    void Start()
    {
        PC_Key = false;
        Rot_Key = false;
        Back_Go();

        v3_D_X = RotXObj.transform.localRotation.eulerAngles;
        v3_D_Y = RotYObj.transform.localRotation.eulerAngles;
    }

    // Update is called once per frame
    void Update()
    {
        // Requires exactly one touch, or `PC_Key`. Touches reach the mouse calls below through
        // Unity's touch-to-mouse simulation.
        if (Input.touchCount == 1 || PC_Key)
        {
            
            if (Input.GetMouseButtonDown(0))
            {
                DowPos = Input.mousePosition;
                Back_Delete();
                // A drag starts only inside a centred box whose half-size is the screen size
                // divided by `Cleck_Rond`. At width 1000 and `Cleck_Rond` 5, x must lie between
                // 300 and 700.
                if (DowPos.x > Screen.width / 2 - (Screen.width) / Cleck_Rond && DowPos.x < Screen.width / 2 + (Screen.width) / Cleck_Rond && DowPos.y > Screen.height / 2 - (Screen.height) / Cleck_Rond && DowPos.y < Screen.height / 2 + (Screen.height) / Cleck_Rond)
                {
                    Rot_Key = true;
                    DownTime = Time.time;
                }
                else
                {
                    Rot_Key = false;
                }
            }
            else if (Input.GetMouseButton(0) && Rot_Key)
            {
                if (Rot_Key)
                {
                    // Offsets are measured from the press point, not from the last frame, so
                    // turning speed grows with how far the finger has moved and stays constant
                    // while it is held still.
                    float XRot = Input.mousePosition.x - DowPos.x;
                    float YRot = Input.mousePosition.y - DowPos.y;
                    if (!Back_Zero)
                    {
                        float NowRot = RotXObj.transform.localRotation.eulerAngles.x;
                        // `eulerAngles` runs 0..360, so 350 becomes -10 here to compare against
                        // `Down` and `Up`.
                        if (NowRot > 180) { NowRot -= 360; }
                        // At a limit, only drag that pushes further out is zeroed. Drag back
                        // toward the range still turns, and yaw is never limited.
                        if ((NowRot < Down && YRot > 0) || (NowRot > Up && YRot < 0))
                        {
                            YRot = 0;
                        }
                    }

                    RotXObj.transform.Rotate(Vector3.left * YRot * Time.deltaTime * SpeedScale);
                    RotYObj.transform.Rotate(Vector3.up * XRot * Time.deltaTime * SpeedScale);
                }
            }
            else if (Input.GetMouseButtonUp(0))
            {
                // A release less than 0.2 s after the press counts as a tap. `DownTime` is set
                // only for presses inside the box.
                if (Time.time - DownTime < 0.2f && MainSystem!=null)
                {
                    MainSystem.PlaneAmin.SetFly();
                }
                Back_Go();
                // Arms the return to the start rotations `BackTime` seconds from now.
                GoTime = Time.time + BackTime;
                RunOne = true;
            }
            
        }
        // Checked outside the input branch so the delayed return fires once even with no touch;
        // `RunOne` then prevents repeats.
        if (GoTime < Time.time && RunOne && Back_Zero)
        {
            SetZero();
            RunOne = false;
        }
    }


    void Back_Go()
    {
        float NowRot = RotXObj.transform.localRotation.eulerAngles.x;

        if (NowRot > 180)
        {
            NowRot -=  360;
        }

        // Only an out-of-range pitch is tweened, to the nearer limit over 1 s. The target also
        // sets the object's Y and Z angles to 0.
        if (NowRot < Down)
        {
            MiniItween.RotateTo(RotXObj, new Vector3(Down, 0, 0), 1, false); 
        }
        else if(NowRot>Up)
        {
            MiniItween.RotateTo(RotXObj, new Vector3(Up, 0, 0), 1, false);
        }
    }

    void SetZero()
    {
        // A five-second return to the rotations captured in Start.
        MiniItween.RotateTo(RotXObj, v3_D_X, 5, false);
        MiniItween.RotateTo(RotYObj, v3_D_Y, 5, false);
    }
    void Back_Delete()
    {
        // Cancels running rotate tweens so a return tween does not fight the new drag.
        MiniItween.DeleteType(RotXObj, MiniItween.Type.Rotate);
        MiniItween.DeleteType(RotYObj, MiniItween.Type.Rotate);
    }
}
