// Replacement for the iTween plug-in: MoveTo to a point or through a path over game time, Hash, DrawPath.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3[] points;
    float time = 1, elapsed;
    bool orient, stopped;
    string easetype = "easeOutExpo", oncomplete;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        MoveTo(target, Hash("position", position, "time", time));
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween old = target.GetComponent<iTween>();
        if (old != null) { old.stopped = true; Destroy(old); }
        iTween tween = target.AddComponent<iTween>();
        Vector3 from = target.transform.position;
        if (args["path"] is Transform[] path)
        {
            tween.points = new Vector3[path.Length + 1];
            tween.points[0] = from;
            for (int i = 0; i < path.Length; i++) tween.points[i + 1] = path[i].position;
        }
        else tween.points = new[] { from, (Vector3)args["position"] };
        if (args["time"] != null) tween.time = System.Convert.ToSingle(args["time"]);
        tween.orient = args["orienttopath"] is bool o && o;
        if (args["easetype"] is string e) tween.easetype = e;
        tween.oncomplete = args["oncomplete"] as string;
    }

    // Editor gizmos: nothing to draw here.
    public static void DrawPath(Transform[] path) { }

    void Update()
    {
        if (stopped) return;
        elapsed += Time.deltaTime;
        float t = Mathf.Clamp01(time > 0 ? elapsed / time : 1);
        // Any easetype other than easeInOutSine is treated as easeOutExpo here, while iTween has a
        // curve for each of its ease types, linear among them.
        t = easetype == "easeInOutSine" ? -((float)System.Math.Cos(Mathf.PI * t) - 1) / 2 : t >= 1 ? 1 : 1 - Mathf.Pow(2, -10 * t);
        Vector3 old = transform.position, now = PointAt(t);
        transform.position = now;
        if (orient && now != old) transform.rotation = Quaternion.LookRotation(now - old);
        if (elapsed >= time)
        {
            stopped = true;
            Destroy(this);
            if (oncomplete != null) gameObject.SendMessage(oncomplete);
        }
    }

    Vector3 PointAt(float t)
    {
        float total = 0;
        for (int i = 1; i < points.Length; i++) total += Vector3.Distance(points[i - 1], points[i]);
        float left = t * total;
        for (int i = 1; i < points.Length; i++)
        {
            float d = Vector3.Distance(points[i - 1], points[i]);
            if (left <= d && d > 0) return Vector3.Lerp(points[i - 1], points[i], left / d);
            left -= d;
        }
        return points[points.Length - 1];
    }
}
