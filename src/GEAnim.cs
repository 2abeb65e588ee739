/*
 * Specializes GUIAnim by overriding its animation hooks. Awake, the in and out move, rotate, scale
 * and fade steps, and the idle scale and fade loops pass straight through to the base class.
 * Anim_Start, every completion hook and the idle rotate loop pair have empty bodies, so the base
 * versions of those do not run.
 */
using UnityEngine;
using DG.Tweening;

public class GEAnim : GUIAnim
{
    // Use this for initialization

    public override void Anim_Awake()
    {
        base.Anim_Awake();
    }

    /// <summary>
    /// The empty body replaces the base start step entirely, so nothing inherited runs from this
    /// hook.
    /// </summary>
    public override void Anim_Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    public override void Anim_In_Move ()
    {
 		base.Anim_In_Move();       
    }

    /// <summary>
    /// Each completion hook in this class is an empty override, so a finished step triggers no
    /// follow-up work here.
    /// </summary>
    public override void Anim_In_MoveComplete()

    {
    }
    
    public override void Anim_In_Rotate()
    {
        base.Anim_In_Rotate();
    }

    public override void Anim_In_RotateComplete()
    {
    }

    public override void Anim_In_Scale()
    {
        base.Anim_In_Scale();
    }
    
    public override void Anim_In_ScaleComplete()
    {
    }

    public override void Anim_In_Fade()
    {
        base.Anim_In_Fade();
    }
    
    public override void Anim_In_FadeComplete()
    {
    }

    public override void Anim_In_AllComplete()
    {
    }

    public override void Anim_Out_Move()
    {
        base.Anim_Out_Move();
    }

    public override void Anim_Out_MoveComplete()
    {
    }

    public override void Anim_Out_Rotate()
    {
        base.Anim_Out_Rotate();
    }

    public override void Anim_Out_RotateComplete()
    {
    }

    public override void Anim_Out_Scale()
    {
        base.Anim_Out_Scale();
    }
    
    public override void Anim_Out_ScaleComplete()
    {
    }

    public override void Anim_Out_Fade()
    {
        base.Anim_Out_Fade();
    }

    public override void Anim_Out_FadeComplete()
    {
    }

    public override void Anim_Out_AllComplete()
    {
    }

    //Idle Loop Anim

    public override void Anim_Idle_RotateLoop(float delay)
    {
    }

    public override void Anim_Idle_StopRotateLoop()
    {
    }

    /// <summary>
    /// Unlike the empty rotate loop pair above, the scale and fade loops and their stop calls pass
    /// through to the base class, along with their delay.
    /// </summary>
    public override void Anim_Idle_ScaleLoop(float delay)
    {
        base.Anim_Idle_ScaleLoop(delay);
    }
    
    public override void Anim_Idle_StopScaleLoop()
    {
        base.Anim_Idle_StopScaleLoop();
    }

    public override void Anim_Idle_FadeLoop(float delay)
    {
        base.Anim_Idle_FadeLoop(delay);
    }
    
    public override void Anim_Idle_StopFadeLoop()
    {
        base.Anim_Idle_StopFadeLoop();
    }
}
