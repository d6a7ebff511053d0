// Stand-in for iTween, not its code: a small tween engine with only the members the game's scripts call.
// A tween moves, rotates (euler angles) or scales its object's transform from where it is to the target,
// linearly, as a component on that object run by the frame loop.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeInOutSine,
        easeOutBounce,
        easeOutElastic,
        easeInBack
    }

    public enum LoopType
    {
        loop,
        pingPong
    }

    string kind;
    Hashtable args;
    Vector3 from;
    Vector3 to;
    float time;
    float delay;
    float elapsed;
    bool running;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, "move");
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, args, "rotate");
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, args, "scale");
    }

    // Ends every tween on the object, with no call back.
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.components.OfType<iTween>().ToArray())
        {
            Destroy(tween);
        }
    }

    // A new tween replaces the one of its kind running on the object.
    static void Launch(GameObject target, Hashtable args, string kind)
    {
        foreach (iTween old in target.components.OfType<iTween>().Where(tween => tween.kind == kind).ToArray())
        {
            Destroy(old);
        }
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
        tween.delay = Number(tween.args, "delay", 0f);
    }

    static float Number(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    Vector3 Value
    {
        get { return kind == "move" ? transform.position : kind == "rotate" ? transform.eulerAngles : transform.localScale; }
        set
        {
            if (kind == "move")
            {
                transform.position = value;
            }
            else if (kind == "rotate")
            {
                transform.eulerAngles = value;
            }
            else
            {
                transform.localScale = value;
            }
        }
    }

    // After the delay: from where the object is, over `time` seconds, else the distance over `speed`, else 1 s.
    void Begin()
    {
        running = true;
        from = Value;
        to = args["position"] is Vector3 position ? position : new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
        time = args.ContainsKey("time") ? Number(args, "time", 1f) : args.ContainsKey("speed") ? Vector3.Distance(from, to) / Number(args, "speed", 1f) : 1f;
    }

    void Update()
    {
        if (delay > 0f)
        {
            delay -= Time.deltaTime;
            return;
        }
        if (!running)
        {
            Begin();
        }
        elapsed += Time.deltaTime;
        float t = time > 0f ? Math.Min(elapsed / time, 1f) : 1f;
        Value = Vector3.Lerp(from, to, t);
        if (t < 1f)
        {
            return;
        }
        if (!(args["looptype"] is LoopType loop))
        {
            Destroy(this);
            string oncomplete = args["oncomplete"] as string;
            if (!string.IsNullOrEmpty(oncomplete))
            {
                (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(oncomplete);
            }
            return;
        }
        if (loop == LoopType.pingPong)
        {
            (from, to) = (to, from);
        }
        elapsed = 0f;
    }
}
