// Stand-in for LeanTween: a small working replacement that tweens a RectTransform's anchoredPosition,
// localScale or its Image's colour over frame time. Not the LeanTween library.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only two ease types exist here; LeanTween's own LeanTweenType offers many more.
/// </summary>
public enum LeanTweenType { linear, easeOutBack }

public class LTDescr
{
    internal RectTransform target;
    internal float time, delay, elapsed;
    internal LeanTweenType ease = LeanTweenType.linear;
    internal Action onComplete;
    internal Action<float> apply;
    internal Action begin;
    bool begun;

    public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }
    public LTDescr setDelay(float seconds) { delay = seconds; return this; }
    public LTDescr setOnComplete(Action action) { onComplete = action; return this; }

    /// <summary>Advances one frame; true when the tween has finished.</summary>
    internal bool Step()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay - 0.0001f) return false;
        if (!begun)
        {
            begun = true;
            begin();
        }
        float t = time <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / time);
        if (t > 0.9999f) t = 1;
        apply(ease == LeanTweenType.easeOutBack ? EaseOutBack(t) : t);
        return t >= 1;
    }

    static float EaseOutBack(float t)
    {
        const float s = 1.70158f;
        float u = t - 1;
        return 1 + (s + 1) * u * u * u + s * u * u;
    }
}

public static class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();

    static LTDescr Add(RectTransform target, float time, Action<LTDescr> setup)
    {
        LTDescr d = new LTDescr { target = target, time = time };
        setup(d);
        tweens.Add(d);
        return d;
    }

    public static LTDescr move(RectTransform rt, Vector2 to, float time)
    {
        return Add(rt, time, d => {
            Vector2 from = Vector2.zero;
            d.begin = () => from = rt.anchoredPosition;
            d.apply = t => rt.anchoredPosition = from + (to - from) * t;
        });
    }

    public static LTDescr scale(RectTransform rt, Vector3 to, float time)
    {
        return Add(rt, time, d => {
            Vector3 from = Vector3.zero;
            d.begin = () => from = rt.localScale;
            d.apply = t => rt.localScale = from + (to - from) * t;
        });
    }

    public static LTDescr color(RectTransform rt, Color to, float time)
    {
        return Add(rt, time, d => {
            Image image = rt.GetComponent<Image>();
            Color from = Color.white;
            d.begin = () => from = image.color;
            d.apply = t => image.color = Color.Lerp(from, to, t);
        });
    }

    internal static void Update()
    {
        foreach (LTDescr d in tweens.ToList())
        {
            if (d.target == null)
            {
                tweens.Remove(d);
                continue;
            }
            if (d.Step())
            {
                tweens.Remove(d);
                d.onComplete?.Invoke();
            }
        }
    }

    internal static void Reset() => tweens.Clear();
}
