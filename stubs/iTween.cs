// Stand-in for the iTween tweening library: MoveTo really moves an object to x, y over "time", and
// ScaleTo pulses or scales it; each tween is an iTween component on the object, as in iTween.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInExpo, easeOutExpo }
    public enum LoopType { none, loop, pingPong }

    bool scaling;
    Vector3 from, to;
    float time, delay, elapsed;
    LoopType loop;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 p = target.transform.position;
        Start(target, args, false, new Vector3(Number(args, "x", p.x), Number(args, "y", p.y), p.z));
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Start(target, args, true, (Vector3)args["scale"]);
    }

    static void Start(GameObject target, Hashtable args, bool scaling, Vector3 to)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.scaling = scaling;
        tween.to = to;
        tween.time = Number(args, "time", 1f);
        tween.delay = Number(args, "delay", 0f);
        tween.loop = args["looptype"] is LoopType l ? l : LoopType.none;
    }

    static float Number(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : otherwise;
    }

    void Update()
    {
        if (elapsed == 0)
        {
            from = scaling ? transform.localScale : transform.position;
        }
        elapsed += Time.deltaTime;
        // Progress here is always linear and any easetype argument is ignored, whereas iTween
        // applies the given ease, easeOutExpo by default.
        float t = time <= 0 ? 1 : (elapsed - delay) / time;
        if (t < 0)
        {
            return;
        }
        if (loop == LoopType.pingPong)
        {
            t = t % 2 > 1 ? 2 - t % 2 : t % 2;
        }
        else if (loop == LoopType.loop)
        {
            t %= 1;
        }
        Vector3 v = Vector3.Lerp(from, to, t);
        if (scaling)
        {
            transform.localScale = v;
        }
        else
        {
            transform.position = v;
        }
        if (loop == LoopType.none && t >= 1)
        {
            Destroy(this);
        }
    }
}
