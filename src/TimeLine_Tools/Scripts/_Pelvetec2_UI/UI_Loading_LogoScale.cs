/*
 * Unless `NoStart_Key` is set, shrinks this object to scale 0.01 over 1 s with EaseInCirc,
 * starting `StartTime` seconds after Start. `GoBig` is public and tweens the scale back to 1 over
 * 0.8 s.
 */
using UnityEngine;

public class UI_Loading_LogoScale : MonoBehaviour
{
    public bool NoStart_Key;
    public float StartTime = 0.4f;

    // Use this for initialization
    void Start()
    {
        if (!NoStart_Key)
        {
            Invoke("GoSmall", StartTime);
        }
    }

    void GoSmall()
    {
        MiniItween.ScaleTo(this.gameObject, new Vector3(0.01f, 0.01f, 0.01f), 1f, MiniItween.EasingType.EaseInCirc);
    }

    public void GoBig()
    {
        MiniItween.ScaleTo(this.gameObject, Vector3.one, 0.8f, MiniItween.EasingType.EaseOutCirc);
    }
}
