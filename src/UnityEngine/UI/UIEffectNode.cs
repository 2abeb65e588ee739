using LuaInterface;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// A UI node that shows an effect (the prefab ABName of the bundle ABPath, loaded through the
    /// resource manager) for LifeTime seconds, in game time when TimeScale is set, else in real
    /// time; LifeTime 0 keeps it. When the time is up the
    /// node hides and calls OnEffectEnd(item) on its Lua item, if the item has one. RelateDepth
    /// draws it that many orders above its parent canvas.
    /// </summary>
    public class UIEffectNode : UIBehaviour
    {
        public int EffectID;
        public string ABPath;
        public string ABName;
        public float LocalScale = 1f;
        public float LifeTime;
        public bool TimeScale = true;
        public int RelateDepth;
        public LuaTable LuaEffectItem;

        GameObject m_Effect;
        float m_Elapsed;
        bool m_Running;

        public void SetEffectData(int id, string abPath, string abName)
        {
            EffectID = id;
            ABPath = abPath;
            ABName = abName;
            SimpleFramework.LuaHelper.GetResManager().LoadAssetObjectEx(abPath, abName, delegate (GameObject effect)
            {
                if (this == null)
                {
                    Destroy(effect);
                    return;
                }
                if (m_Effect != null) Destroy(m_Effect);
                m_Effect = effect;
                effect.transform.SetParent(transform, false);
                SetEffectScale(LocalScale);
                SetRelateDepth(RelateDepth);
            });
        }

        public void SetEffectData(int id, string abPath, string abName, float lifeTime, bool timeScale)
        {
            SetEffectDuration(lifeTime, timeScale);
            SetEffectData(id, abPath, abName);
        }

        public void SetEffectDuration(float lifeTime, bool timeScale)
        {
            LifeTime = lifeTime;
            TimeScale = timeScale;
        }

        public void SetEffectScale(float scale)
        {
            LocalScale = scale;
            transform.localScale = Vector3.one * scale;
        }

        public void SetRelateDepth(int depth)
        {
            RelateDepth = depth;
            Canvas parent = transform.parent != null ? transform.parent.GetComponentInParent<Canvas>() : null;
            int order = (parent != null ? parent.sortingOrder : 0) + depth;
            foreach (Renderer r in GetComponentsInChildren<Renderer>(true)) r.sortingOrder = order;
        }

        public void SetLuaFuncParam(LuaTable item) { LuaEffectItem = item; }

        public void StartTimer()
        {
            m_Elapsed = 0f;
            m_Running = true;
        }

        public void StopTimer() { m_Running = false; }

        public void TimerUpdate()
        {
            if (!m_Running || LifeTime <= 0f) return;
            m_Elapsed += TimeScale ? Time.deltaTime : Time.unscaledDeltaTime;
            if (m_Elapsed < LifeTime) return;
            StopTimer();
            gameObject.SetActive(false);
            LuaFunction end = LuaEffectItem != null ? LuaEffectItem["OnEffectEnd"] as LuaFunction : null;
            if (end != null) end.Call(LuaEffectItem);
        }

        void Update() { TimerUpdate(); }
    }
}
