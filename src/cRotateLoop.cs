/*
 * Holds serialized settings and runtime flags for a looping rotation. Enable, Delay, Time,
 * EaseType and RotateSpeed are editable, while hidden fields track progress and the last rotation.
 */
using System;
using UnityEngine;
using DG.Tweening;

[Serializable]
public class cRotateLoop
{
    [HideInInspector]
    public bool Animating;
    [HideInInspector]
    public bool Began;
    public float Delay = 0;
    [HideInInspector]
    public bool Done;
    public bool Enable;

    public eEaseType EaseType = eEaseType.linear;

    [HideInInspector]
    public bool IsOverriding;

    [HideInInspector]
    public float IsOverridingDelayTimeCount = 0;

    [HideInInspector]
    public Quaternion m_RotateLast;

    public Vector3 RotateSpeed = new Vector3(0, 0, -1);
    public float Time = 1;
};
