/*
 * Runs one timed change of position, scale or rotation by attaching a MiniItween component that
 * carries it. The static helpers go through Create, which first stops and destroys any tween of
 * the same Type on the object, so at most one move, one scale and one rotation run there at once.
 * The helpers then record the start value read at call time and the target. Each Update adds the
 * scaled Time.deltaTime, turns elapsed time into progress clamped to 0..1, eases it and
 * interpolates. On reaching 1 the component destroys itself, and a time of zero or less jumps to
 * the target on the first Update.
 */
using UnityEngine;

/// <summary>
/// 小型补间: 在游戏时间内移动, 缩放, 旋转物体
/// </summary>
public class MiniItween : MonoBehaviour
{
    public enum EasingType { EaseOutQuad, EaseInOutCubic, EaseInCirc, EaseOutCirc, EaseInOutCirc }
    public enum Type { Move, Scale, Rotate }

    private Type myType;
    private EasingType myEasing;
    private bool World_Key;             //true:世界坐标 false:本地坐标
    private Vector3 FromV3, ToV3;
    private Quaternion FromRot, ToRot;
    private float GoTime, NowTime;
    private bool Stop_Key;

    public static void MoveTo(GameObject go, Vector3 pos, float time)
    {
        MoveTo(go, pos, time, EasingType.EaseOutQuad, true);
    }

    public static void MoveTo(GameObject go, Vector3 pos, float time, EasingType easing, bool world)
    {
        MiniItween tween = Create(go, Type.Move, time, easing, world);
        tween.FromV3 = world ? go.transform.position : go.transform.localPosition;
        tween.ToV3 = pos;
    }

    public static void ScaleTo(GameObject go, Vector3 scale, float time, EasingType easing)
    {
        MiniItween tween = Create(go, Type.Scale, time, easing, false);
        // Scale always works on localScale, so the world flag is passed as false.
        tween.FromV3 = go.transform.localScale;
        tween.ToV3 = scale;
    }

    public static void RotateTo(GameObject go, Vector3 euler, float time, bool world)
    {
        MiniItween tween = Create(go, Type.Rotate, time, EasingType.EaseOutQuad, world);
        tween.FromRot = world ? go.transform.rotation : go.transform.localRotation;
        tween.ToRot = Quaternion.Euler(euler);
    }

    /// <summary>停止物体上该类型的补间</summary>
    public static void DeleteType(GameObject go, Type type)
    {
        foreach (MiniItween tween in go.GetComponents<MiniItween>())
        {
            if (tween.myType == type)
            {
                // Stop_Key is set because Destroy only takes effect after the current Update loop,
                // and without it the replaced tween could still write the transform in this
                // frame's Update.
                tween.Stop_Key = true;
                Destroy(tween);
            }
        }
    }

    static MiniItween Create(GameObject go, Type type, float time, EasingType easing, bool world)
    {
        DeleteType(go, type);   //同类型的新补间替换旧的
        MiniItween tween = go.AddComponent<MiniItween>();
        tween.myType = type;
        tween.myEasing = easing;
        tween.World_Key = world;
        tween.GoTime = time;
        return tween;
    }

    void Update()
    {
        if (Stop_Key) { return; }
        NowTime += Time.deltaTime;
        // Example: GoTime 2 after 0.5 s gives t = 0.25; the default ease turns that into 0.4375,
        // so a move from 0 to 10 sits at 4.375.
        float t = GoTime > 0 ? Mathf.Clamp01(NowTime / GoTime) : 1;
        float e = Ease(t);
        switch (myType)
        {
            case Type.Move:
                Vector3 pos = FromV3 + (ToV3 - FromV3) * e;
                if (World_Key) { transform.position = pos; } else { transform.localPosition = pos; }
                break;
            case Type.Scale:
                transform.localScale = FromV3 + (ToV3 - FromV3) * e;
                break;
            case Type.Rotate:
                Quaternion rot = Quaternion.Lerp(FromRot, ToRot, e);
                if (World_Key) { transform.rotation = rot; } else { transform.localRotation = rot; }
                break;
        }
        if (t >= 1)
        {
            Stop_Key = true;
            Destroy(this);
        }
    }

    float Ease(float t)
    {
        switch (myEasing)
        {
            case EasingType.EaseInOutCubic:
                return t < 0.5f ? 4 * t * t * t : 1 - Mathf.Pow(-2 * t + 2, 3) / 2;
            case EasingType.EaseInCirc:
                return 1 - Mathf.Sqrt(1 - t * t);
            case EasingType.EaseOutCirc:
                return Mathf.Sqrt(1 - (t - 1) * (t - 1));
            case EasingType.EaseInOutCirc:
                return t < 0.5f ? (1 - Mathf.Sqrt(1 - 4 * t * t)) / 2 : (Mathf.Sqrt(1 - (2 * t - 2) * (2 * t - 2)) + 1) / 2;
            default:
                return -t * (t - 2);
        }
    }
}

/// <summary>四维数值(颜色补间用)</summary>
public class V4
{
    public float x, y, z, w;

    public Color ColorValue()
    {
        return new Color(x, y, z, w);
    }
}

/// <summary>网格动画数据</summary>
public class MeshAnim
{
}
