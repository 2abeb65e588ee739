// Replacement for the uLua runtime's LuaScriptMgr, written from the Wraps' calls: one KeraLua (Lua 5.4)
// state, the class tables RegisterLib builds, and the moves of values and C# objects across.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using KeraLua;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds the Lua state. C# objects go to Lua as userdata holding an id into this manager's object
/// table, with the class table of their nearest registered type as metatable. Vectors, quaternions
/// and colors go as tables {x,y,z(,w)} / {r,g,b,a}. Every C# function Lua calls runs behind a guard
/// that turns a managed exception (luaL_error throws one) into a Lua error raised from a Lua frame,
/// so no longjmp crosses managed code.
/// </summary>
public partial class LuaScriptMgr
{
    public static LuaScriptMgr Instance { get; private set; }

    /// <summary>
    /// Called with the name a script asked for when it names a global, or a member of a namespace or
    /// class table, that doesn't exist yet (and for the base types of a class on a member miss):
    /// "Camera", "UnityEngine_UI_Button", "EnhancedUI_EnhancedScroller_EnhancedScroller_TweenType".
    /// Meant for LuaBinder.Bind, which registers that Wrap; the name is then looked up again.
    /// </summary>
    public static Action<IntPtr, string> OnUnknownGlobal;

    /// <summary>Number of collector steps run by StepGC.</summary>
    public int gcSteps;

    /// <summary>Held while C# runs Lua code, so a collector step from the GC worker never runs beside it.</summary>
    internal readonly object gate = new object();

    internal readonly Lua lua;
    internal readonly ConcurrentQueue<int> pendingUnrefs = new ConcurrentQueue<int>();
    readonly Dictionary<int, object> objects = new Dictionary<int, object>();
    readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
    readonly HashSet<string> registered = new HashSet<string>(), tried = new HashSet<string>();
    readonly Dictionary<Type, string> classOf = new Dictionary<Type, string>();
    int nextId = 1, bridgeRef, vec2Ref, vec3Ref, vec4Ref, quatRef, colorRef;
    string luaRoot;

    static readonly Dictionary<IntPtr, LuaScriptMgr> states = new Dictionary<IntPtr, LuaScriptMgr>();
    static readonly Dictionary<LuaCSFunction, KeraLua.LuaFunction> guards = new Dictionary<LuaCSFunction, KeraLua.LuaFunction>();
    const int LuaMinStack = 20;
    static readonly IntPtr ErrTag = new IntPtr(0x4c5545);
    static HashSet<string> namespaces;

    public IntPtr L { get { return lua.Handle; } }

    /// <summary>The folder DoFile and require read scripts from.</summary>
    public string LuaRoot
    {
        get { return luaRoot; }
        set { luaRoot = value; DoString("package.path = ... .. '/?.lua;' .. ... .. '/?/init.lua;' .. package.path", value); }
    }

    public LuaScriptMgr()
    {
        lua = new Lua(true);
        // The state lives as long as the process, as in the game; no finalizer closes it.
        GC.SuppressFinalize(lua);
        lua.Encoding = System.Text.Encoding.UTF8;
        lock (states) states[lua.Handle] = this;
        Instance = this;

        if (lua.LoadString(Bootstrap, "=bridge") != LuaStatus.OK) throw new LuaScriptException(lua.ToString(-1, false));
        lua.PushLightUserData(ErrTag);
        PushFunction(lua, Bind);
        PushFunction(lua, ObjEq);
        PushFunction(lua, ObjToString);
        PushFunction(lua, ObjGC);
        PushFunction(lua, Log);
        lua.NewTable();
        foreach (string ns in Namespaces()) { lua.PushString(ns); lua.PushBoolean(true); lua.RawSet(-3); }
        lua.Call(7, 1);
        lua.PushCopy(-1);
        bridgeRef = lua.Ref(LuaRegistry.Index);
        vec2Ref = FieldRef("Vector2"); vec3Ref = FieldRef("Vector3"); vec4Ref = FieldRef("Vector4");
        quatRef = FieldRef("Quaternion"); colorRef = FieldRef("Color");
        lua.Pop(1);
        // The class of objects whose type and base types have no Wrap.
        RegisterLib(L, null, typeof(object), new LuaMethod[0], new LuaField[0], null);
    }

    int FieldRef(string name) { lua.GetField(-1, name); return lua.Ref(LuaRegistry.Index); }

    // ---- running code ----

    /// <summary>Runs a chunk; returns its results (null if none). A Lua error throws LuaScriptException.</summary>
    public object[] DoString(string chunk) { lock (gate) return DoString(chunk, null); }

    object[] DoString(string chunk, string arg)
    {
        FlushUnrefs();
        int top = lua.GetTop();
        PushTraceback();
        if (lua.LoadString(chunk, chunk) != LuaStatus.OK) return Fail(top);
        if (arg != null) lua.PushString(arg);
        return Run(top, arg != null ? 1 : 0);
    }

    /// <summary>Runs a script file of LuaRoot ("main" or "main.lua" -> LuaRoot/main.lua).</summary>
    public object[] DoFile(string fileName) { lock (gate) return RunFile(fileName); }

    object[] RunFile(string fileName)
    {
        FlushUnrefs();
        string path = fileName.EndsWith(".lua") ? fileName : fileName + ".lua";
        if (!Path.IsPathRooted(path) && luaRoot != null) path = Path.Combine(luaRoot, path);
        if (!File.Exists(path)) throw new LuaScriptException("cannot open " + path);
        int top = lua.GetTop();
        PushTraceback();
        if (lua.LoadBuffer(File.ReadAllBytes(path), "@" + path) != LuaStatus.OK) return Fail(top);
        return Run(top, 0);
    }

    object[] Run(int top, int nargs)
    {
        if (lua.PCall(nargs, -1, top + 1) != LuaStatus.OK) return Fail(top);
        object[] ret = PopResults(top + 2);
        lua.SetTop(top);
        return ret;
    }

    object[] Fail(int top)
    {
        string msg = lua.ToString(-1, false);
        lua.SetTop(top);
        throw new LuaScriptException(msg);
    }

    internal object[] PopResults(int from)
    {
        int n = lua.GetTop() - from + 1;
        if (n <= 0) return null;
        object[] ret = new object[n];
        for (int i = 0; i < n; i++) ret[i] = GetVarObject(L, from + i);
        return ret;
    }

    internal void PushTraceback() { PushBridge("traceback"); }

    void PushBridge(string name)
    {
        lua.RawGetInteger(LuaRegistry.Index, bridgeRef);
        lua.GetField(-1, name);
        lua.Remove(-2);
    }

    /// <summary>The function at a dotted path ("GameManager.OnMemoryWarning"), or null.</summary>
    public LuaInterface.LuaFunction GetLuaFunction(string name) { lock (gate) return FindFunction(name); }

    LuaInterface.LuaFunction FindFunction(string name)
    {
        int top = lua.GetTop();
        PushBridge("resolve");
        lua.PushString(name);
        if (lua.PCall(1, 1, 0) != LuaStatus.OK || lua.Type(-1) != LuaType.Function) { lua.SetTop(top); return null; }
        return new LuaInterface.LuaFunction(this, lua.Ref(LuaRegistry.Index));
    }

    /// <summary>One step of the incremental collector; the GC worker calls it while the main thread waits.</summary>
    public void StepGC()
    {
        lock (gate)
        {
            lua.GarbageCollector(LuaGC.Step, 0);
            gcSteps++;
        }
    }

    internal void Unref(int reference) { lua.Unref(LuaRegistry.Index, reference); }

    void FlushUnrefs() { int r; while (pendingUnrefs.TryDequeue(out r)) Unref(r); }

    // ---- class tables ----

    /// <summary>
    /// Builds the class table at the dotted path name (nested tables are made as needed) with its
    /// methods, field getters and setters; members of baseType and its bases are found there once
    /// they are registered. Instances of type carry the table as metatable.
    /// </summary>
    public static void RegisterLib(IntPtr L, string name, Type type, LuaMethod[] regs, LuaField[] fields, Type baseType)
    {
        LuaScriptMgr mgr = Mgr(L);
        Lua lua = mgr.lua;
        int top = lua.GetTop();
        mgr.PushBridge("register");
        if (name == null) lua.PushNil(); else lua.PushString(name);
        lua.PushString(Key(type));
        lua.NewTable();
        foreach (LuaMethod m in regs) { PushFunction(lua, m.func); lua.SetField(-2, m.name); }
        lua.NewTable();
        foreach (LuaField f in fields) if (f.getter != null) { PushFunction(lua, f.getter); lua.SetField(-2, f.name); }
        lua.NewTable();
        foreach (LuaField f in fields) if (f.setter != null) { PushFunction(lua, f.setter); lua.SetField(-2, f.name); }
        lua.NewTable();
        int i = 1;
        for (Type t = baseType; t != null; t = t.BaseType) { lua.PushString(Key(t)); lua.RawSetInteger(-2, i++); }
        if (lua.PCall(6, 0, 0) != LuaStatus.OK) { string msg = lua.ToString(-1, false); lua.SetTop(top); throw new LuaScriptException(msg); }
        mgr.registered.Add(Key(type));
        mgr.classOf.Clear();
    }

    /// <summary>An enum's table: members named as the enum's values are read as fields, the rest (IntToEnum) are functions.</summary>
    public static void RegisterLib(IntPtr L, string name, Type type, LuaMethod[] regs)
    {
        List<LuaMethod> methods = new List<LuaMethod>();
        List<LuaField> fields = new List<LuaField>();
        foreach (LuaMethod m in regs)
        {
            if (type.IsEnum && Enum.IsDefined(type, m.name)) fields.Add(new LuaField(m.name, m.func, null));
            else methods.Add(m);
        }
        RegisterLib(L, name, type, methods.ToArray(), fields.ToArray(), null);
    }

    /// <summary>
    /// The name LuaBinder knows a type by: namespace and nesting joined with '_', without
    /// "UnityEngine_", nor "System_" but for System.Object ("Type", "System_Object").
    /// </summary>
    static string Key(Type t)
    {
        string prefix = t.DeclaringType != null ? Key(t.DeclaringType) : (t.Namespace == null || t.Namespace == "UnityEngine" || (t.Namespace == "System" && t != typeof(object)) ? null : t.Namespace.Replace('.', '_'));
        return prefix == null ? t.Name : prefix + "_" + t.Name;
    }

    // Every namespace and enclosing type of the game's and the engine's types, and System, so that
    // "UnityEngine.UI.Async" is a namespace table before any of its types is bound.
    static HashSet<string> Namespaces()
    {
        if (namespaces != null) return namespaces;
        HashSet<string> set = new HashSet<string> { "System" };
        foreach (Type t in typeof(LuaScriptMgr).Assembly.GetTypes().Concat(typeof(UnityEngine.Object).Assembly.GetTypes()))
        {
            string full = (t.FullName ?? "").Replace('+', '.');
            for (int dot = full.IndexOf('.'); dot > 0; dot = full.IndexOf('.', dot + 1)) set.Add(full.Substring(0, dot));
        }
        return namespaces = set;
    }

    // ---- the guard ----

    internal static LuaScriptMgr Mgr(IntPtr L)
    {
        IntPtr main = Lua.FromIntPtr(L).MainThread.Handle;
        lock (states) return states.TryGetValue(main, out LuaScriptMgr mgr) ? mgr : Instance;
    }

    /// <summary>Pushes f behind the guard: on an exception it returns (ErrTag, message), and the bridge's Lua wrapper raises that.</summary>
    static void PushFunction(Lua lua, LuaCSFunction f)
    {
        KeraLua.LuaFunction g;
        lock (guards)
        {
            if (!guards.TryGetValue(f, out g))
            {
                g = (IntPtr L) =>
                {
                    try { Lua.FromIntPtr(L).CheckStack(LuaMinStack); return f(L); }
                    catch (Exception e)
                    {
                        if (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
                        string msg = e is LuaScriptException ? e.Message : Where(L) + e.GetType().Name + ": " + e.Message;
                        Lua s = Lua.FromIntPtr(L);
                        s.SetTop(0);
                        s.PushLightUserData(ErrTag);
                        s.PushString(msg);
                        return 2;
                    }
                };
                // Kept for the life of the process, so the GC never frees a function Lua still holds.
                guards[f] = g;
            }
        }
        lua.PushCFunction(g);
    }

    /// <summary>"file:line: " of the innermost script frame (the bridge's own Lua frames are skipped).</summary>
    internal static string Where(IntPtr L)
    {
        Lua lua = Lua.FromIntPtr(L);
        LuaDebug ar = new LuaDebug();
        for (int level = 1; lua.GetStack(level, ref ar) != 0; level++)
        {
            lua.GetInfo("Sl", ref ar);
            if (ar.CurrentLine > 0 && ar.Source != "=bridge") return ar.ShortSource + ":" + ar.CurrentLine + ": ";
        }
        return "";
    }

    static int Bind(IntPtr L)
    {
        LuaScriptMgr mgr = Mgr(L);
        string name = mgr.lua.ToString(1, false);
        if (OnUnknownGlobal != null && mgr.tried.Add(name)) OnUnknownGlobal(L, name);
        return 0;
    }

    static int ObjEq(IntPtr L) { lua_pushboolean(L, Equals(GetLuaObject(L, 1), GetLuaObject(L, 2))); return 1; }

    static int ObjToString(IntPtr L) { object o = GetLuaObject(L, 1); Lua.FromIntPtr(L).PushString(o == null ? "nil" : o.ToString()); return 1; }

    static int Log(IntPtr L) { UnityEngine.Debug.Log(Lua.FromIntPtr(L).ToString(1, false)); return 0; }

    static int ObjGC(IntPtr L)
    {
        LuaScriptMgr mgr = Mgr(L);
        int id = UserDataId(mgr.lua, 1);
        object o;
        if (id != 0 && mgr.objects.TryGetValue(id, out o))
        {
            mgr.objects.Remove(id);
            if (o != null && mgr.ids.TryGetValue(o, out int cur) && cur == id) mgr.ids.Remove(o);
        }
        return 0;
    }

    static void lua_pushboolean(IntPtr L, bool b) { Lua.FromIntPtr(L).PushBoolean(b); }

    static int UserDataId(Lua lua, int index)
    {
        if (lua.Type(index) != LuaType.UserData || lua.RawLen(index) != 8) return 0;
        IntPtr p = lua.ToUserData(index);
        return p == IntPtr.Zero || Marshal.ReadInt32(p) != Magic ? 0 : Marshal.ReadInt32(p, 4);
    }

    // ---- the Lua side ----

    const string Bootstrap = @"
local ERR, cbind, objeq, objstr, objgc, log, namespaces = ...
local rawget, rawset, error, type, pairs, setmetatable, format = rawget, rawset, error, type, pairs, setmetatable, string.format
local B = { classes = {}, objects = setmetatable({}, { __mode = 'v' }), Vector2 = {}, Vector3 = {}, Vector4 = {}, Quaternion = {}, Color = {} }
local gets, sets, supers, paths, tried = {}, {}, {}, {}, {}

-- a guarded C# function returns ERR, message on failure; the error is raised here, in Lua
local function check(...)
  if (...) == ERR then error((select(2, ...)), 0) end
  return ...
end
local function wrap(f) return function(...) return check(f(...)) end end
cbind, objeq, objstr, objgc, log = wrap(cbind), wrap(objeq), wrap(objstr), wrap(objgc), wrap(log)

function B.traceback(e) return debug.traceback(tostring(e), 2) end

function B.resolve(name)
  local v = _G
  for part in name:gmatch('[^%.]+') do
    if type(v) ~= 'table' and type(v) ~= 'userdata' then return nil end
    v = v[part]
  end
  return v
end

-- the members of cls and then of its registered base classes
local function member(cls, k, acc)
  local c, i, sup = cls, 0, supers[cls]
  while true do
    if c then
      if acc == gets then local v = rawget(c, k) if v ~= nil then return v, false end end
      local f = acc[c][k]
      if f then return f, true end
    end
    i = i + 1
    local key = sup[i]
    if key == nil then return nil end
    c = B.classes[key]
    if c == nil and not tried[key] then tried[key] = true cbind(key) c = B.classes[key] end
  end
end

-- a name missing from _G or from a namespace or class table: ask the binder (System's types but
-- System.Object are known by their bare names, as UnityEngine's are), then look again
local nsmeta = {}
local function miss(t, k)
  if type(k) ~= 'string' then return nil end
  local path = paths[t]
  local full = path and (path .. '.' .. k) or k
  cbind((full:gsub('%.', '_')))
  if full:sub(1, 12) == 'UnityEngine.' then cbind((full:sub(13):gsub('%.', '_'))) end
  if full:sub(1, 7) == 'System.' then cbind((full:sub(8):gsub('%.', '_'))) end
  local v = rawget(t, k)
  if v == nil and namespaces[full] then
    v = setmetatable({}, nsmeta)
    paths[v] = full
    rawset(t, k, v)
  end
  return v
end
nsmeta.__index = miss
setmetatable(_G, { __index = miss })

local function index(cls, self, k)
  local v, isget = member(cls, k, gets)
  if isget then return v(self, k) end
  return v
end

function B.register(name, key, methods, g, s, sup)
  local cls = {}
  if name then
    local t = _G
    for part in name:gmatch('[^%.]+') do
      local n = rawget(t, part)
      if n == nil then
        n = setmetatable({}, nsmeta)
        paths[n] = (paths[t] and paths[t] .. '.' or '') .. part
        rawset(t, part, n)
      end
      t = n
    end
    cls = t
  end
  for k, f in pairs(g) do g[k] = wrap(f) end
  for k, f in pairs(s) do s[k] = wrap(f) end
  gets[cls], sets[cls], supers[cls] = g, s, sup
  rawset(cls, '__eq', objeq)
  rawset(cls, '__tostring', objstr)
  for k, f in pairs(methods) do rawset(cls, k, wrap(f)) end
  rawset(cls, '__gc', objgc)
  rawset(cls, '__index', function(self, k) return index(cls, self, k) end)
  rawset(cls, '__newindex', function(self, k, v)
    local f, isset = member(cls, k, sets)
    if not isset then error(format('field or property %s does not exist', tostring(k)), 2) end
    f(self, k, v)
  end)
  setmetatable(cls, {
    __index = function(t, k) local v = index(cls, t, k) if v == nil then v = miss(t, k) end return v end,
    __newindex = function(t, k, v) local f, isset = member(cls, k, sets) if isset then f(t, k, v) else rawset(t, k, v) end end,
  })
  B.classes[key] = cls
end

function print(...)
  local t = table.pack(...)
  for i = 1, t.n do t[i] = tostring(t[i]) end
  log(table.concat(t, '\t'))
end

return B
";
}
