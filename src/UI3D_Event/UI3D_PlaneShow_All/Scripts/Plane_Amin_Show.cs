/*
 * Drives a plane on the showcase stage. Start optionally fills MissileDot with missiles laid out
 * by a per-missile dot prefab, tinted with the saved plane's colors, and stops every particle
 * effect. SetFly toggles between idle and flying and switches the animator, sound and particles
 * together. While flying, the missile group tweens outward; on landing, it tweens back to OldPos
 * after 5 seconds. A 7-second cooldown limits toggles unless NoWait is set.
 */
using UnityEngine;

public class Plane_Amin_Show : MonoBehaviour
{
    [HideInInspector]
    public bool Fly_Key;
    [HideInInspector]
    public Animator _animator;
    [HideInInspector]
    public FX_SoundPlay myFX_Sound;
    public ParticleSystem[] Par_FX;
    //导弹显示
    public GameObject MissileDot;
    [HideInInspector]
    public Vector3 OldPos;
    [HideInInspector]
    public float PlayTime;
    [HideInInspector]
    public bool MissNOMove;//不会移动
    [HideInInspector]
    public bool ShowMissKey;//显示导弹
    [HideInInspector]
    public bool NoWait;//没有等待时间

    void Start()
    {
        // Starting at float.MinValue makes the first SetFly pass the cooldown check.
        PlayTime = float.MinValue;
        if (MissileDot != null)
        {
            if (ShowMissKey)
            {
                // Missiles appear only when the plane in the active seat has a missile level above
                // zero.
                if(SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].MissileNumLvel>0)
                {
                    // Flattens a random offset to the horizontal plane and normalizes it, placing
                    // MissileDot 0.5 units from its parent in a random direction.
                    Vector3 off = UnityEngine.Random.insideUnitSphere;
                    off.y = 0;
                    Quaternion newRot = Quaternion.Euler(new Vector3(0, Random.Range(0, 360), 0));
                    MissileDot.transform.localPosition = off.normalized * 0.5f;
                    // Saved in world space, because MoveMissile later tweens back to it.
                    OldPos = MissileDot.transform.position;
                    MissileDot.transform.rotation = newRot;

                    int id = CyreVik_Tools.myPlaneFireData().Missile_ID;

                    Object missilePrefab = Resources.Load("Missile/Missile" + id);
                    Object dotPrefab = Resources.Load("MissileShowDot/Missile" + id);
                    // Both prefabs share the same Missile_ID, and nothing is spawned unless both
                    // exist.
                    if (missilePrefab != null && dotPrefab != null)
                    {
                        GameObject GOobj = (GameObject)Instantiate(dotPrefab, MissileDot.transform.position, MissileDot.transform.rotation);
                        Dot_G myDot = GOobj.GetComponent<Dot_G>();
                        for (int i = 0; i < myDot.Dot.LongLength; i++)
                        {
                            if (myDot.Dot[i] != null)
                            {
                                GameObject item = (GameObject)Instantiate(missilePrefab, myDot.Dot[i].position, myDot.Dot[i].rotation);
                                // Parenting each missile to MissileDot lets the later tweens move
                                // the whole group at once.
                                item.transform.parent = MissileDot.transform;

                                Missile _Missile = item.GetComponent<Missile>();

                                _Missile.Show_Key = true;
                                // A non-zero DressID applies the saved R, G and B colors;
                                // otherwise the missile keeps its default colors.
                                if (SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].DressID != 0)
                                {
                                    _Missile.SetColor_Key = true;
                                    _Missile.color_R = new Color(SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_Color.R, SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_Color.G, SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_Color.B, SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_Color.A);
                                    _Missile.color_G = new Color(SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_Color.R, SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_Color.G, SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_Color.B, SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_Color.A);
                                    _Missile.color_B = new Color(SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_Color.R, SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_Color.G, SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_Color.B, SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_Color.A);
                                }
                                else
                                {
                                    _Missile.SetColor_Key = false;
                                }
                            }
                        }
                    }
                }                
            }
        }

        myFX_Sound = gameObject.GetComponent<FX_SoundPlay>();
        // Keeps an Animator assigned beforehand and looks one up only if none is set.
        if (_animator == null)
        {
            _animator = GetComponent<Animator>();
        }
        // Effects stay off until the first SetFly switches to flying.
        for (int i = 0; i < Par_FX.Length; i++)
        {
            if (Par_FX[i] != null)
            {
                Par_FX[i].Stop();
            }
        }
    }

    public void SetFly()
    {
        // With a toggle at 3.0 seconds, further calls are ignored until just after 10.0 seconds.
        if (Time.time > PlayTime + 7 || NoWait)
        {
            PlayTime = Time.time;
            if (_animator != null)
            {
                Fly_Key = !Fly_Key;
                _animator.SetBool("Fly_Key", Fly_Key);
                if (myFX_Sound != null)
                {
                    myFX_Sound.Play_Key = Fly_Key;
                    myFX_Sound.Set();
                }
                //导弹飞
                if (MissileDot != null && !MissNOMove)
                {
                    if (Fly_Key)
                    {
                        // Cancels any pending return and any running move, so missiles launched
                        // again are not pulled back partway.
                        CancelInvoke("MoveMissile");
                        MiniItween.DeleteType(MissileDot, MiniItween.Type.Move);
                        // The target is the world position scaled by 10, pushing the group away
                        // from the world origin, for example (1,0,2) to (10,0,20), over 1 second.
                        MiniItween.MoveTo(MissileDot, MissileDot.transform.position * 10, 1, MiniItween.EasingType.EaseInOutCirc, true);
                    }
                    else
                    {
                        // The return waits 5 seconds and can be cancelled by a new fly toggle in
                        // the meantime.
                        Invoke("MoveMissile", 5);
                    }
                }
            }
            // This runs even without an animator, and then Fly_Key stays unchanged, so the effects
            // follow the previous state.
            for (int i = 0; i < Par_FX.Length; i++)
            {
                if (Par_FX[i] != null)
                {
                    if (Fly_Key)
                    {
                        Par_FX[i].Play();
                    }
                    else
                    {
                        Par_FX[i].Stop();
                    }
                }
            }
        }
    }

    void MoveMissile()
    {
        // Removes any running move tween first, so the return tween is the only move on
        // MissileDot.
        MiniItween.DeleteType(MissileDot, MiniItween.Type.Move);
        MiniItween.MoveTo(MissileDot, OldPos, 1, MiniItween.EasingType.EaseOutCirc, true);
    }
}
