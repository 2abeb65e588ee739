// Stand-in for the GUI animator plug-in's GUIAnim, called members only: moves, rotates, scales and
// fades its UI element in from and out to set values with DOTween tweens, calling the Anim_* steps
// and their completion hooks, and runs the idle rotate, scale and fade loops.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>Same order as DG.Tweening.Ease.</summary>
public enum eEaseType { linear, easeInQuad, easeOutQuad, easeInOutQuad }

/// <summary>
/// One animation step. Value is the local position, euler angles or scale the element comes in
/// from or goes out to, or for a fade the alpha in Value.x; loops swing between rest and Value.
/// </summary>
[Serializable]
public class cAnimStep
{
    public bool Enable;
    public float Delay = 0;
    public float Time = 1;
    public eEaseType EaseType = eEaseType.linear;
    public Vector3 Value;
}

public class GUIAnim : MonoBehaviour
{
    public cAnimStep m_MoveIn = new cAnimStep(), m_RotateIn = new cAnimStep(), m_ScaleIn = new cAnimStep(), m_FadeIn = new cAnimStep();
    public cAnimStep m_MoveOut = new cAnimStep(), m_RotateOut = new cAnimStep(), m_ScaleOut = new cAnimStep(), m_FadeOut = new cAnimStep();
    public cRotateLoop m_RotateLoop = new cRotateLoop();
    public cAnimStep m_ScaleLoop = new cAnimStep(), m_FadeLoop = new cAnimStep();

    Vector3 m_Position, m_Scale;
    Quaternion m_Rotation;
    bool m_In;
    int m_Running;
    readonly List<Tween> m_Tweens = new List<Tween>();
    Tween m_RotateTween, m_ScaleTween, m_FadeTween;

    void Awake() { Anim_Awake(); }

    void Start() { Anim_Start(); }

    /// <summary>Takes the element's present place, turn and size as its rest state.</summary>
    public virtual void Anim_Awake()
    {
        m_Position = transform.localPosition;
        m_Rotation = transform.localRotation;
        m_Scale = transform.localScale;
    }

    public virtual void Anim_Start()
    {
        if (GUIAnimSystem.Instance != null && GUIAnimSystem.Instance.m_AutoAnimation) MoveIn();
    }

    public void MoveIn() { Play(true); }

    public void MoveOut() { Play(false); }

    void Play(bool moveIn)
    {
        foreach (Tween t in m_Tweens) t.Kill();
        m_Tweens.Clear();
        m_In = moveIn;
        m_Running = 0;
        Anim_Idle_StopRotateLoop();
        Anim_Idle_StopScaleLoop();
        Anim_Idle_StopFadeLoop();
        if (moveIn) { Anim_In_Move(); Anim_In_Rotate(); Anim_In_Scale(); Anim_In_Fade(); }
        else { Anim_Out_Move(); Anim_Out_Rotate(); Anim_Out_Scale(); Anim_Out_Fade(); }
        if (m_Running == 0) AllComplete();
    }

    void AllComplete()
    {
        if (m_In) Anim_In_AllComplete(); else Anim_Out_AllComplete();
    }

    static float Speed { get { return GUIAnimSystem.Instance != null && GUIAnimSystem.Instance.m_GUISpeed > 0f ? GUIAnimSystem.Instance.m_GUISpeed : 1f; } }

    /// <summary>Runs apply from 0 to 1 over the step's time; the first value is applied at once.</summary>
    Tween Run(cAnimStep s, float delay, int loops, Action<float> apply, Action complete)
    {
        apply(0f);
        Tween t = DOTween.To(() => 0f, v => apply(v), 1f, s.Time / Speed).SetDelay(delay / Speed).SetEase((Ease)s.EaseType);
        if (loops != 1) return t.SetLoops(loops, LoopType.Yoyo);
        m_Running++;
        m_Tweens.Add(t);
        return t.OnComplete(() => { complete(); if (--m_Running == 0) AllComplete(); });
    }

    void Step(cAnimStep s, Action<float> apply, Action complete)
    {
        if (s.Enable) Run(s, s.Delay, 1, apply, complete);
    }

    void SetAlpha(float a)
    {
        foreach (Graphic g in GetComponentsInChildren<Graphic>(true)) { Color c = g.color; c.a = a; g.color = c; }
    }

    public virtual void Anim_In_Move() { Step(m_MoveIn, e => transform.localPosition = Vector3.Lerp(m_MoveIn.Value, m_Position, e), Anim_In_MoveComplete); }
    public virtual void Anim_In_MoveComplete() { }
    public virtual void Anim_In_Rotate() { Step(m_RotateIn, e => transform.localRotation = Quaternion.Slerp(Quaternion.Euler(m_RotateIn.Value), m_Rotation, e), Anim_In_RotateComplete); }
    public virtual void Anim_In_RotateComplete() { }
    public virtual void Anim_In_Scale() { Step(m_ScaleIn, e => transform.localScale = Vector3.Lerp(m_ScaleIn.Value, m_Scale, e), Anim_In_ScaleComplete); }
    public virtual void Anim_In_ScaleComplete() { }
    public virtual void Anim_In_Fade() { Step(m_FadeIn, e => SetAlpha(Mathf.Lerp(m_FadeIn.Value.x, 1f, e)), Anim_In_FadeComplete); }
    public virtual void Anim_In_FadeComplete() { }

    /// <summary>Once in, the enabled idle loops start.</summary>
    public virtual void Anim_In_AllComplete()
    {
        if (m_RotateLoop.Enable) Anim_Idle_RotateLoop(m_RotateLoop.Delay);
        if (m_ScaleLoop.Enable) Anim_Idle_ScaleLoop(m_ScaleLoop.Delay);
        if (m_FadeLoop.Enable) Anim_Idle_FadeLoop(m_FadeLoop.Delay);
    }

    public virtual void Anim_Out_Move() { Step(m_MoveOut, e => transform.localPosition = Vector3.Lerp(m_Position, m_MoveOut.Value, e), Anim_Out_MoveComplete); }
    public virtual void Anim_Out_MoveComplete() { }
    public virtual void Anim_Out_Rotate() { Step(m_RotateOut, e => transform.localRotation = Quaternion.Slerp(m_Rotation, Quaternion.Euler(m_RotateOut.Value), e), Anim_Out_RotateComplete); }
    public virtual void Anim_Out_RotateComplete() { }
    public virtual void Anim_Out_Scale() { Step(m_ScaleOut, e => transform.localScale = Vector3.Lerp(m_Scale, m_ScaleOut.Value, e), Anim_Out_ScaleComplete); }
    public virtual void Anim_Out_ScaleComplete() { }
    public virtual void Anim_Out_Fade() { Step(m_FadeOut, e => SetAlpha(Mathf.Lerp(1f, m_FadeOut.Value.x, e)), Anim_Out_FadeComplete); }
    public virtual void Anim_Out_FadeComplete() { }
    public virtual void Anim_Out_AllComplete() { }

    /// <summary>Turns by RotateSpeed whole turns every Time seconds, after delay, until stopped.</summary>
    public virtual void Anim_Idle_RotateLoop(float delay)
    {
        Anim_Idle_StopRotateLoop();
        cRotateLoop r = m_RotateLoop;
        r.Began = r.Animating = true;
        r.Done = false;
        r.m_RotateLast = transform.localRotation;
        Tween t = DOTween.To(() => 0f, e => transform.localRotation = r.m_RotateLast * Quaternion.Euler(r.RotateSpeed * (360f * e)), 1f, r.Time / Speed);
        m_RotateTween = t.SetDelay(delay / Speed).SetEase((Ease)r.EaseType).SetLoops(-1, LoopType.Restart);
    }

    public virtual void Anim_Idle_StopRotateLoop()
    {
        if (m_RotateTween == null) return;
        m_RotateTween.Kill();
        m_RotateTween = null;
        m_RotateLoop.Animating = false;
        m_RotateLoop.Done = true;
        transform.localRotation = m_RotateLoop.m_RotateLast;
    }

    public virtual void Anim_Idle_ScaleLoop(float delay)
    {
        Anim_Idle_StopScaleLoop();
        m_ScaleTween = Run(m_ScaleLoop, delay, -1, e => transform.localScale = Vector3.Lerp(m_Scale, m_ScaleLoop.Value, e), null);
    }

    public virtual void Anim_Idle_StopScaleLoop()
    {
        if (m_ScaleTween == null) return;
        m_ScaleTween.Kill();
        m_ScaleTween = null;
        transform.localScale = m_Scale;
    }

    public virtual void Anim_Idle_FadeLoop(float delay)
    {
        Anim_Idle_StopFadeLoop();
        m_FadeTween = Run(m_FadeLoop, delay, -1, e => SetAlpha(Mathf.Lerp(1f, m_FadeLoop.Value.x, e)), null);
    }

    public virtual void Anim_Idle_StopFadeLoop()
    {
        if (m_FadeTween == null) return;
        m_FadeTween.Kill();
        m_FadeTween = null;
        SetAlpha(1f);
    }
}
