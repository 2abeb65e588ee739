using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Makes and recycles the HUDs. CreateStruct queues a HUD of a type (an index into HudPrefabs) for
/// an id; a coroutine makes at most CoroutineCount of them a frame, under DefaultBindParent, reusing
/// removed ones of the same type, and hands each to its Lua callback as (hud, param).
/// </summary>
public class HudController : MonoBehaviour
{
    class Pending
    {
        public int type;
        public int id;
        public LuaFunction callback;
        public object param;
    }

    public HudBase[] HudPrefabs = new HudBase[0];
    public Transform DefaultBindParent;
    public int CoroutineCount = 5;
    public Camera GameCamera;

    readonly Dictionary<long, HudBase> m_Huds = new Dictionary<long, HudBase>();
    readonly Dictionary<HudBase, long> m_Keys = new Dictionary<HudBase, long>();
    readonly Dictionary<int, Stack<HudBase>> m_Pool = new Dictionary<int, Stack<HudBase>>();
    readonly List<Pending> m_Pending = new List<Pending>();
    bool m_Creating;

    static long Key(int type, int id) { return ((long)type << 32) | (uint)id; }

    /// <summary>False when the type is unknown or a HUD for this type and id exists or is queued.</summary>
    public bool CreateStruct(int type, int id, LuaFunction callback, object param)
    {
        if (type < 0 || type >= HudPrefabs.Length || HudPrefabs[type] == null) return false;
        if (m_Huds.ContainsKey(Key(type, id)) || m_Pending.Exists(p => p.type == type && p.id == id)) return false;
        m_Pending.Add(new Pending { type = type, id = id, callback = callback, param = param });
        if (!m_Creating) StartCoroutine(CreateQueued());
        return true;
    }

    IEnumerator CreateQueued()
    {
        m_Creating = true;
        while (m_Pending.Count > 0)
        {
            for (int n = 0; n < Mathf.Max(1, CoroutineCount) && m_Pending.Count > 0; n++)
            {
                Pending p = m_Pending[0];
                m_Pending.RemoveAt(0);
                HudBase hud = Take(p.type);
                m_Huds[Key(p.type, p.id)] = hud;
                m_Keys[hud] = Key(p.type, p.id);
                if (p.callback != null)
                {
                    p.callback.Call(hud, p.param);
                    p.callback.Dispose();
                }
            }
            yield return null;
        }
        m_Creating = false;
    }

    HudBase Take(int type)
    {
        Stack<HudBase> pool;
        HudBase hud = null;
        if (m_Pool.TryGetValue(type, out pool))
        {
            while (hud == null && pool.Count > 0) hud = pool.Pop();
        }
        if (hud == null) hud = Instantiate(HudPrefabs[type], DefaultBindParent != null ? DefaultBindParent : transform);
        hud.GameCamera = GameCamera;
        hud.Controller = this;
        hud.gameObject.SetActive(true);
        return hud;
    }

    public void RemoveStruct(HudBase hud)
    {
        long key;
        if (hud == null || !m_Keys.TryGetValue(hud, out key)) return;
        RemoveStruct((int)(key >> 32), (int)key, hud);
    }

    /// <summary>
    /// Removes the HUD of this type and id (a queued one when hud is null) and keeps it for reuse;
    /// false when there is none or it is another HUD.
    /// </summary>
    public bool RemoveStruct(int type, int id, HudBase hud)
    {
        long key = Key(type, id);
        HudBase current;
        if (!m_Huds.TryGetValue(key, out current))
        {
            int i = hud == null ? m_Pending.FindIndex(p => p.type == type && p.id == id) : -1;
            if (i < 0) return false;
            if (m_Pending[i].callback != null) m_Pending[i].callback.Dispose();
            m_Pending.RemoveAt(i);
            return true;
        }
        if (hud != null && hud != current) return false;
        m_Huds.Remove(key);
        m_Keys.Remove(current);
        current.Tag = null;
        current.gameObject.SetActive(false);
        if (!m_Pool.ContainsKey(type)) m_Pool[type] = new Stack<HudBase>();
        m_Pool[type].Push(current);
        return true;
    }
}
