// Stand-in for the GUI animator plug-in's GUIAnimSystem, called members only: the scene's one
// animation system, playing GUIAnims in and out, switching buttons, raycasters (canvas focus) and
// particles, and loading a level after a delay. m_AnimationMode and m_IdleTime are held values.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public enum eAnimationMode { In, Idle, Out, All, None }

public class GUIAnimSystem : MonoBehaviour
{
    public static GUIAnimSystem Instance;

    public eAnimationMode m_AnimationMode = eAnimationMode.In;
    public bool m_AutoAnimation = true;
    public float m_GUISpeed = 1;
    public float m_IdleTime = 5;

    void Awake()
    {
        if (Instance == null) Instance = this;
    }

    public GUIAnimSystem GetInstance() { return Instance; }

    IEnumerator Later(float delay, Action action)
    {
        yield return new WaitForSeconds(delay);
        action();
    }

    static GUIAnim[] Anims(Transform t, bool children) { return children ? t.GetComponentsInChildren<GUIAnim>() : t.GetComponents<GUIAnim>(); }

    /// <summary>Plays the GUIAnim on t in, and those of its children too when children is true.</summary>
    public void MoveIn(Transform t, bool children) { foreach (GUIAnim a in Anims(t, children)) a.MoveIn(); }
    public void MoveOut(Transform t, bool children) { foreach (GUIAnim a in Anims(t, children)) a.MoveOut(); }
    public void MoveInAll() { foreach (GUIAnim a in FindObjectsOfType<GUIAnim>()) a.MoveIn(); }
    public void MoveOutAll() { foreach (GUIAnim a in FindObjectsOfType<GUIAnim>()) a.MoveOut(); }

    public void EnableAllButtons(bool enable) { foreach (Button b in FindObjectsOfType<Button>()) b.enabled = enable; }
    public void EnableButton(Transform t, bool enable) { foreach (Button b in t.GetComponentsInChildren<Button>(true)) b.enabled = enable; }
    public void EnableButton(bool enable, float delay) { StartCoroutine(Later(delay, () => EnableAllButtons(enable))); }
    public void EnableButton(Transform t, bool enable, float delay) { StartCoroutine(Later(delay, () => EnableButton(t, enable))); }

    public void InteracableAllButtons(bool interactable) { foreach (Button b in FindObjectsOfType<Button>()) b.interactable = interactable; }
    public void InteracableButton(Transform t, bool interactable) { foreach (Button b in t.GetComponentsInChildren<Button>(true)) b.interactable = interactable; }
    public void InteracableButton(bool interactable, float delay) { StartCoroutine(Later(delay, () => InteracableAllButtons(interactable))); }
    public void InteracableButton(Transform t, bool interactable, float delay) { StartCoroutine(Later(delay, () => InteracableButton(t, interactable))); }

    public void EnableAllGraphicRaycasters(bool enable) { foreach (GraphicRaycaster r in FindObjectsOfType<GraphicRaycaster>()) r.enabled = enable; }
    public void SetGraphicRaycasterEnable(GraphicRaycaster r, bool enable) { if (r != null) r.enabled = enable; }
    public void SetGraphicRaycasterEnable(GameObject go, bool enable) { SetGraphicRaycasterEnable(go.GetComponent<GraphicRaycaster>(), enable); }
    public void SetGraphicRaycasterEnable(Canvas c, bool enable) { SetGraphicRaycasterEnable(c.GetComponent<GraphicRaycaster>(), enable); }

    /// <summary>Focusing leaves only the given canvases' raycasters taking input.</summary>
    void Focus(IEnumerable<GraphicRaycaster> raycasters)
    {
        EnableAllGraphicRaycasters(false);
        foreach (GraphicRaycaster r in raycasters) SetGraphicRaycasterEnable(r, true);
    }

    static GraphicRaycaster RaycasterOf(Component c) { return c != null ? c.GetComponent<GraphicRaycaster>() : null; }

    public void FocusThisCanvas(GraphicRaycaster r) { Focus(new[] { r }); }
    public void FocusThisCanvas(Canvas c) { Focus(new[] { RaycasterOf(c) }); }
    public void FocusTheseCanvases(GraphicRaycaster[] rs) { Focus(rs); }
    public void FocusTheseCanvas(Canvas[] cs) { Focus(Array.ConvertAll(cs, RaycasterOf)); }
    public void FocusOnlyThisCanvas(GameObject go) { FocusThisCanvas(GetParent_Canvas(go.transform)); }
    public void FocusOnlyThisCanvas(GameObject[] gos) { Focus(Array.ConvertAll(gos, go => RaycasterOf(GetParent_Canvas(go.transform)))); }

    /// <summary>The nearest canvas at or above t.</summary>
    public Canvas GetParent_Canvas(Transform t) { return t.GetComponentInParent<Canvas>(); }

    public void LoadLevel(string levelName, float delay) { StartCoroutine(Later(delay, () => SceneManager.LoadScene(levelName))); }

    public void PlayParticle(Transform t) { foreach (ParticleSystem ps in t.GetComponentsInChildren<ParticleSystem>(true)) ps.Play(); }
    public void StopParticle(Transform t) { foreach (ParticleSystem ps in t.GetComponentsInChildren<ParticleSystem>(true)) ps.Stop(); }

    /// <summary>Keeps the particle's object over scene loads when keep is true.</summary>
    public void DontDestroyParticleWhenLoadNewScene(Transform t, bool keep) { if (keep) DontDestroyOnLoad(t.gameObject); }
    public void DontDestroyParticleWhenLoadNewScene(ParticleSystem ps, bool keep) { DontDestroyParticleWhenLoadNewScene(ps.transform, keep); }
}
