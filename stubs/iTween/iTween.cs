// Working replacement for the iTween plug-in, written from what the game scripts call; not iTween's
// code. Each call adds an iTween component to its target; its Update moves, scales, turns or fades
// the target over game time after the delay, with easing, loops and onstart/oncomplete messages.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutSine, easeInOutBounce, easeInOutBack, easeOutBack, easeOutElastic, easeOutBounce, easeInBack, easeInCirc }

    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    float waited, clock, duration;
    bool running, stopped;
    float[][] nodes;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, "rotateby", args); }
    public static void ColorTo(GameObject target, Hashtable args) { Launch(target, "color", args); }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.components.OfType<iTween>().ToList())
        {
            tween.stopped = true;
            Destroy(tween);
        }
    }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    void Update()
    {
        if (stopped) return;
        if (!running)
        {
            waited += Time.deltaTime;
            if (waited < Number("delay", 0)) return;
            running = true;
            clock = waited - Number("delay", 0);
            Message("onstart");
            Begin();
        }
        else clock += Time.deltaTime;

        float t = duration > 0 ? Math.Min(1, clock / duration) : 1;
        Apply(At(Ease(t)));
        if (clock < duration) return;
        // Only a LoopType value counts, so a looptype given as a string is taken as none here,
        // where iTween parses the name.
        LoopType loop = args["looptype"] is LoopType l ? l : LoopType.none;
        if (loop == LoopType.none)
        {
            stopped = true;
            Message("oncomplete");
            Destroy(this);
            return;
        }
        clock = duration > 0 ? clock - duration : 0;
        if (loop == LoopType.pingPong) Array.Reverse(nodes);
    }

    // The value now, and where it goes: the axes that are not given keep their value.
    void Begin()
    {
        float[] from = Current();
        float[] to = (float[])from.Clone();
        string[] keys = kind == "color" ? new[] { "r", "g", "b", "a" } : new[] { "x", "y", "z" };
        object goal = args[kind == "move" ? "position" : "scale"];
        if (goal is Transform place) goal = place.position;
        if (kind != "rotate" && kind != "rotateby" && kind != "color" && goal is Vector3 v) to = new[] { v.x, v.y, v.z };
        for (int i = 0; i < keys.Length; i++)
            if (args.ContainsKey(keys[i])) to[i] = Number(keys[i], 0) + (kind == "rotateby" ? from[i] : 0);
        // RotateTo goes the way that is shorter by one turn.
        if (kind == "rotate")
            for (int i = 0; i < 3; i++) to[i] += Math.Abs(to[i] - from[i]) > 180 ? Math.Sign(from[i] - to[i]) * 360 : 0;
        nodes = new[] { from, to };
        if (kind == "move" && args.ContainsKey("path"))
        {
            Vector3[] path = args["path"] as Vector3[] ?? new Vector3[0];
            // The path points are joined by straight segments here, where iTween's MoveTo follows
            // a curve through them.
            nodes = new[] { from }.Concat(path.Select(p => new[] { p.x, p.y, p.z })).ToArray();
        }
        float length = 0;
        for (int i = 1; i < nodes.Length; i++) length += Distance(nodes[i - 1], nodes[i]);
        duration = args.ContainsKey("speed") ? length / Number("speed", 1) : Number("time", 1);
    }

    float[] Current()
    {
        Transform t = transform;
        Vector3 v = kind == "move" ? t.position : kind == "scale" ? t.localScale : t.eulerAngles;
        if (kind != "color") return new[] { v.x, v.y, v.z };
        SpriteRenderer sprite = GetComponent<SpriteRenderer>();
        Color c = sprite != null ? sprite.color : Color.white;
        return new[] { c.r, c.g, c.b, c.a };
    }

    void Apply(float[] v)
    {
        if (kind == "move") transform.position = new Vector3(v[0], v[1], v[2]);
        else if (kind == "scale") transform.localScale = new Vector3(v[0], v[1], v[2]);
        else if (kind == "color") { if (GetComponent<SpriteRenderer>()) GetComponent<SpriteRenderer>().color = new Color(v[0], v[1], v[2], v[3]); }
        else transform.eulerAngles = new Vector3(v[0], v[1], v[2]);
    }

    // The point at a share of the way along the nodes; a share past 0 or 1 overshoots the end segment.
    float[] At(float share)
    {
        float total = 0;
        for (int i = 1; i < nodes.Length; i++) total += Distance(nodes[i - 1], nodes[i]);
        float left = share * total;
        for (int i = 1; i < nodes.Length; i++)
        {
            float d = Distance(nodes[i - 1], nodes[i]);
            if (left <= d || i == nodes.Length - 1)
            {
                float f = d > 0 ? left / d : share;
                return nodes[i].Select((end, k) => nodes[i - 1][k] + (end - nodes[i - 1][k]) * f).ToArray();
            }
            left -= d;
        }
        return nodes[0];
    }

    static float Distance(float[] a, float[] b)
    {
        return (float)Math.Sqrt(a.Select((x, k) => (b[k] - x) * (b[k] - x)).Sum());
    }

    float Ease(float t)
    {
        const float s = 1.70158f;
        // Without an EaseType value the curve is linear here, while iTween defaults to easeOutExpo
        // and also accepts the ease type as a string.
        switch (args["easetype"] is EaseType e ? e : EaseType.linear)
        {
            case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeInCirc: return 1 - (float)Math.Sqrt(1 - t * t);
            case EaseType.easeInBack: return t * t * ((s + 1) * t - s);
            case EaseType.easeOutBack: { float u = t - 1; return u * u * ((s + 1) * u + s) + 1; }
            case EaseType.easeInOutBack:
                {
                    float k = s * 1.525f, u = 2 * t;
                    if (u < 1) return u * u * ((k + 1) * u - k) / 2;
                    u -= 2;
                    return (u * u * ((k + 1) * u + k) + 2) / 2;
                }
            case EaseType.easeOutBounce: return Bounce(t);
            case EaseType.easeInOutBounce: return t < 0.5f ? (1 - Bounce(1 - 2 * t)) / 2 : (1 + Bounce(2 * t - 1)) / 2;
            case EaseType.easeOutElastic:
                return t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((10 * t - 0.75) * 2 * Math.PI / 3) + 1);
            default: return t;
        }
    }

    static float Bounce(float t)
    {
        const float n = 7.5625f, d = 2.75f;
        if (t < 1 / d) return n * t * t;
        if (t < 2 / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
        if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
        t -= 2.625f / d;
        return n * t * t + 0.984375f;
    }

    float Number(string key, float fallback)
    {
        return args[key] == null ? fallback : Convert.ToSingle(args[key]);
    }

    void Message(string key)
    {
        string method = args[key] as string;
        GameObject target = args[key + "target"] as GameObject ?? gameObject;
        if (method != null && target) target.SendMessage(method);
    }
}
