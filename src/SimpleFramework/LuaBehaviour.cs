/*
 * LuaBehaviour connects Unity UI events on a prefab's child objects to Lua functions, and forwards
 * the MonoBehaviour lifecycle into a Lua table named after the GameObject. Each kind of event has
 * its own UIEventBinder<T>, created on first use. Each binder holds two delegates: one subscribes
 * a C# wrapper that calls the Lua function, and the other unsubscribes that same wrapper. The
 * binder keeps one BindEventData record per GameObject, taken from a pool shared by every binder
 * of the same T. Binding the same object again replaces the old listener. OnDestroy disposes all
 * binders, and the Lua calls run only after Awake has set the static initialize flag.
 */
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using SimpleFramework.Manager;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;

namespace SimpleFramework
{
    /// <summary>
    /// 用于lua文件跟prefab的绑定
    /// </summary>
	public class LuaBehaviour : View
	{
        /// <summary>
        /// Each binder stays null until its property getter first runs, so event kinds that are
        /// never used allocate nothing.
        /// </summary>
        private UIEventBinder<Button> m_ButtonBinder = null;
        private UIEventBinder<Toggle> m_ToggleBinder = null;
        private UIEventBinder<UITouchInArea> m_TouchInAreaEventBinder = null;
        private UIEventBinder<ScrollRect> m_ScrollViewBinder = null;
        private UIEventBinder<Slider> m_SliderBinder = null;
        private UIEventBinder<InputField> m_InputFieldBinder = null;
        private UIEventBinder<Dropdown> m_DropDownBinder = null;
        private UIEventBinder<UIItemEvent> m_ItemEventBinder = null;
        /// <summary>
        /// This is a second InputField binder, kept apart from m_InputFieldBinder so one field can
        /// have an end-edit and a value-changed callback at the same time, each tracked separately.
        /// </summary>
        private UIEventBinder<InputField> m_InputFieldValueChangedBinder = null;

		private UIEventBinder<Button> ButtonBinder
		{
			get
			{
				if(m_ButtonBinder == null)
				{
					// The wrapper is stored in m_Action1 so the release delegate can pass
					// RemoveListener the exact same delegate instance. A UISound with the default
					// click sound is added only if the button has none, and unbinding never
					// removes it.
					m_ButtonBinder = new UIEventBinder<Button>((Button com, BindEventData d) =>{
                        UnityAction cb = () => d.m_LuaFunc1.Call(com.gameObject, d.m_Param);
                        d.m_Action1 = cb;
                        com.onClick.AddListener(cb);
                        if(com.gameObject.GetComponent<UISound>() == null)
                        {
                            var sound = com.gameObject.AddComponent<UISound>();
                            sound.pointerDownSound = PanelManager.defaultClickSoundID;
                        }
                    }, (Button com, BindEventData d) => {
                        // The cast turns the stored object back into the UnityAction type that was
                        // added. RemoveListener matches by delegate equality, so a newly built
                        // lambda would not be removed.
                        com.onClick.RemoveListener(d.m_Action1 as UnityAction);
                    });
				}
                
				return m_ButtonBinder;
			}
		}

		public void AddClick(GameObject go, LuaFunction luafunc, object param)
		{
            ButtonBinder.TryBindEvent(go, luafunc, param);
		}

		public void AddClick(GameObject go, LuaFunction luafunc)
		{
			AddClick(go,luafunc,null);
		}

		/// <summary>
		/// The string overloads resolve child with transform.Find, a path relative to this object
		/// such as "Bottom/OkButton". If the path is not found, the call returns without binding or
		/// reporting anything.
		/// </summary>
		public void AddClick(string child, LuaFunction luafunc, object param)
		{
			var go = transform.Find(child);
			if(go == null)
			{
				return;
			}

			AddClick (go.gameObject, luafunc, param);
		}

		public void AddClick(string child, LuaFunction luafunc)
		{
			AddClick(child,luafunc,null);
		}

        /// <summary>
        /// This removes only a binding made through this behaviour's button binder. A GameObject
        /// that has no Button, or was never bound, is ignored.
        /// </summary>
        public void DelClick(GameObject go)
        {
            ButtonBinder.TryRemoveEvent(go);
        }

        private UIEventBinder<Toggle> ToggleBinder
        {
            get
            {
                if(m_ToggleBinder == null)
                {
                    m_ToggleBinder = new UIEventBinder<Toggle>((Toggle com, BindEventData d) =>
                    {
                        // A Lua error raised from a toggle callback is caught here and sent to
                        // Util.ReportFatalError with the toggle's name. Without the catch it would
                        // propagate out of onValueChanged. The other binders have no such catch.
                        UnityAction<bool> cb = delegate (bool isOn)
                        {
                            try
                            {
                                d.m_LuaFunc1.Call(com.gameObject, isOn, d.m_Param);
                            }
                            catch (Exception e)
                            {
                                string name = string.Empty;
                                if (com != null)
                                {
                                    name = com.name;
                                }
                                Util.ReportFatalError("UIEventBinder<Toggle>", string.Format("com.name = {0}, e:{1} ", name, e.ToString()));
                            }
                        };

                        d.m_Action1 = cb;
                        com.onValueChanged.AddListener(cb);
                        // Toggles get the same default click sound as buttons, added only when no
                        // UISound is present.
                        if (com.gameObject.GetComponent<UISound>() == null)
                        {
                            var sound = com.gameObject.AddComponent<UISound>();
                            sound.pointerDownSound = PanelManager.defaultClickSoundID;
                        }
                    }, (Toggle com, BindEventData d) => {
                        com.onValueChanged.RemoveListener(d.m_Action1 as UnityAction<bool>);
                    });
                }

                return m_ToggleBinder;
            }
        }

        public void AddToggle(GameObject go, LuaFunction luafunc, object param)
        {
            ToggleBinder.TryBindEvent(go, luafunc, param);
        }

        public void AddToggle(GameObject go, LuaFunction luafunc)
        {
            AddToggle(go, luafunc, null);
        }

        public void AddToggle(string child, LuaFunction luafunc, object param)
        {
            var go = transform.Find(child);
            if (go == null)
            {
                return;
            }

            AddToggle(go.gameObject, luafunc, param);
        }

        public void AddToggle(string child, LuaFunction luafunc)
        {
            AddToggle(child, luafunc, null);
        }

        public void DelToggle(GameObject go)
        {
            ToggleBinder.TryRemoveEvent(go);
        }
        
        private UIEventBinder<UITouchInArea> TouchInAreaEventBinder
        {
            get
            {
                if (m_TouchInAreaEventBinder == null)
                {
                    m_TouchInAreaEventBinder = new UIEventBinder<UITouchInArea>((UITouchInArea com, BindEventData d) =>
                    {
                        UnityAction<bool> cb = delegate (bool isOn)
                        {
                            // The bool comes from OnTouchInArea and is passed to Lua as the second
                            // argument, ahead of the user param.
                            d.m_LuaFunc1.Call(com.gameObject, isOn, d.m_Param);
                        };

                        d.m_Action1 = cb;
                        com.OnTouchInArea.AddListener(cb);
                    }, (UITouchInArea com, BindEventData d) => {
                        com.OnTouchInArea.RemoveListener(d.m_Action1 as UnityAction<bool>);
                    });
                }

                return m_TouchInAreaEventBinder;
            }
        }

        public void AddTouchInAreaEvent(GameObject go, LuaFunction luafunc, object param)
        {
            TouchInAreaEventBinder.TryBindEvent(go, luafunc, param);
        }

        public void AddTouchInAreaEvent(GameObject go, LuaFunction luafunc)
        {
            AddTouchInAreaEvent(go, luafunc, null);
        }

        public void AddTouchInAreaEvent(string child, LuaFunction luafunc, object param)
        {
            var go = transform.Find(child);
            if (go == null)
            {
                return;
            }

            AddTouchInAreaEvent(go.gameObject, luafunc, param);
        }

        public void AddTouchInAreaEvent(string child, LuaFunction luafunc)
        {
            AddTouchInAreaEvent(child, luafunc, null);
        }

        public void DelTouchInAreaEvent(GameObject go)
        {
            TouchInAreaEventBinder.TryRemoveEvent(go);
        }

        private UIEventBinder<ScrollRect> ScrollViewBinder
        {
            get
            {
                if (m_ScrollViewBinder == null)
                {
                    m_ScrollViewBinder = new UIEventBinder<ScrollRect>((ScrollRect com, BindEventData d) =>
                    {
                        UnityAction<Vector2> cb = delegate (Vector2 v)
                        {
                            // v is the Vector2 that ScrollRect.onValueChanged raises, its
                            // normalized scroll position. Each scroll movement calls into Lua
                            // once.
                            d.m_LuaFunc1.Call(com.gameObject, v, d.m_Param);
                        };

                        d.m_Action1 = cb;
                        com.onValueChanged.AddListener(cb);
                    }, (ScrollRect com, BindEventData d) => {
                        com.onValueChanged.RemoveListener(d.m_Action1 as UnityAction<Vector2>);
                    });
                }

                return m_ScrollViewBinder;
            }
        }

        public void AddScrollValueChanged(GameObject go, LuaFunction luafunc, object param)
        {
            ScrollViewBinder.TryBindEvent(go, luafunc, param);
        }

        public void AddScrollValueChanged(GameObject go, LuaFunction luafunc)
        {
            AddScrollValueChanged(go, luafunc, null);
        }

        public void AddScrollValueChanged(string child, LuaFunction luafunc, object param)
        {
            var go = transform.Find(child);
            if (go == null)
            {
                return;
            }

            AddScrollValueChanged(go.gameObject, luafunc, param);
        }

        public void AddScrollValueChanged(string child, LuaFunction luafunc)
        {
            AddScrollValueChanged(child, luafunc, null);
        }

        public void DelScrollValueChanged(GameObject go)
        {
            ScrollViewBinder.TryRemoveEvent(go);
        }

        private UIEventBinder<Slider> SliderBinder
        {
            get
            {
                if(m_SliderBinder == null)
                {
                    m_SliderBinder = new UIEventBinder<Slider>((Slider com, BindEventData d) =>{
                        // The Lua function receives the GameObject, the slider's new float value
                        // and the param.
                        UnityAction<float> cb = (float v) => d.m_LuaFunc1.Call(com.gameObject, v, d.m_Param);

                        d.m_Action1 = cb;
                        com.onValueChanged.AddListener(cb);
                    }, (Slider com, BindEventData d) => {
                        com.onValueChanged.RemoveListener(d.m_Action1 as UnityAction<float>);
                    });
                }

                return m_SliderBinder;
            }
        }

		public void AddSliderValueChanged(GameObject go, LuaFunction luaFunc, object param)
		{
            SliderBinder.TryBindEvent(go, luaFunc, param);
		}

		public void AddSliderValueChanged(string child, LuaFunction luaFunc)
		{
			AddSliderValueChanged(child, luaFunc, null);
		}

		public void AddSliderValueChanged(string child, LuaFunction luaFunc, object param)
		{
			var go = transform.Find(child);
			if(go == null)
			{
				return;
			}
			AddSliderValueChanged(go.gameObject, luaFunc, param);
		}

		public void AddSliderValueChanged(GameObject go, LuaFunction luaFunc)
		{
			AddSliderValueChanged(go, luaFunc, null);
		}

		public void DelSliderValueChanged(GameObject go)
		{
            SliderBinder.TryRemoveEvent(go);
		}

        private UIEventBinder<InputField> InputFieldBInder
        {
            get
            {
                if(m_InputFieldBinder == null)
                {
                    m_InputFieldBinder = new UIEventBinder<InputField>((InputField com, BindEventData d) => {
                        UnityAction<string> cb = (string v) => d.m_LuaFunc1.Call(com.gameObject, v, d.m_Param);

                        d.m_Action1 = cb;
                        // The listener is on onEndEdit, not onValueChanged, so Lua gets the final
                        // text once editing ends. Per-keystroke changes go through
                        // InputFieldValueChangedBinder.
                        com.onEndEdit.AddListener(cb);
                    }, (InputField com, BindEventData d) => {
                        com.onEndEdit.RemoveListener(d.m_Action1 as UnityAction<string>);
                    });
                }

                return m_InputFieldBinder;
            }
        }

		public void AddInputFieldEndEdit(GameObject go, LuaFunction luafunc, object param)
		{
			InputFieldBInder.TryBindEvent(go, luafunc, param);
		}

		public void AddInputFieldEndEdit(GameObject go, LuaFunction luafunc)
		{
			AddInputFieldEndEdit(go, luafunc, null);
		}

		public void AddInputFieldEndEdit(string child, LuaFunction luafunc, object param)
		{
			var go = transform.Find(child);
			if(go == null)
			{
				return;
			}

			AddInputFieldEndEdit(go.gameObject, luafunc, param);
		}

		public void AddInputFieldEndEdit(string child, LuaFunction luafunc)
		{
			AddInputFieldEndEdit(child, luafunc, null);
		}

        public void DelInputFieldEndEdit(GameObject go)
        {
            InputFieldBInder.TryRemoveEvent(go);
        }

        private UIEventBinder<Dropdown> DropDownBInder
        {
            get
            {
                if(m_DropDownBinder == null)
                {
                    m_DropDownBinder = new UIEventBinder<Dropdown>((Dropdown com, BindEventData d) => {
                        // Dropdown.onValueChanged passes the index of the selected option, which
                        // is forwarded to Lua unchanged.
                        UnityAction<int> cb = (int v) => d.m_LuaFunc1.Call(com.gameObject, v, d.m_Param);
                        d.m_Action1 = cb;
                        com.onValueChanged.AddListener(cb);
                    }, (Dropdown com, BindEventData d) => {
                        com.onValueChanged.RemoveListener(d.m_Action1 as UnityAction<int>);
                    });
                }

                return m_DropDownBinder;
            }
        }

		public void AddDropDownValueChanged(GameObject go, LuaFunction luafunc, object param)
		{
            DropDownBInder.TryBindEvent(go, luafunc, param);
		}

		public void AddDropDownValueChanged(GameObject go, LuaFunction luafunc)
		{
			AddDropDownValueChanged(go, luafunc, null);
		}

		public void AddDropDownValueChanged(string child, LuaFunction luafunc, object param)
		{
			var go = transform.Find(child);
			if(go == null)
			{
				return;
			}

			AddDropDownValueChanged(go.gameObject, luafunc, param);
		}

		public void AddDropDownValueChanged(string child, LuaFunction luafunc)
		{
			AddDropDownValueChanged(child, luafunc, null);
		}

        public void DelDropDownValueChanged(GameObject go)
        {
            DropDownBInder.TryRemoveEvent(go);
        }
        
        private UIEventBinder<UIItemEvent> ItemEventBinder
        {
            get
            {
                if(m_ItemEventBinder == null)
                {
                    m_ItemEventBinder = new UIEventBinder<UIItemEvent>((UIItemEvent com, BindEventData d) => {
                        // An item may have a click function, a long-press function, or both. Only
                        // the non-null ones get a wrapper and a listener, and the release delegate
                        // checks each stored action for the same reason.
                        if (d.m_LuaFunc1 != null)
                        {
                            UnityAction cb = () => d.m_LuaFunc1.Call(com.gameObject, d.m_Param);
                            d.m_Action1 = cb;
                            com.onClick.AddListener(cb);
                        }

                        if (d.m_LuaFunc2 != null)
                        {
                            // The long-press callback receives a bool from onLongpress as its
                            // second argument, which the code names isDown.
                            UnityAction<bool> cb = (bool isDown) => d.m_LuaFunc2.Call(com.gameObject, isDown, d.m_Param);
                            d.m_Action2 = cb;
                            com.onLongpress.AddListener(cb);
                        }
                    }, (UIItemEvent com, BindEventData d) => {
                        if (d.m_Action1 != null)
                        {
                            com.onClick.RemoveListener(d.m_Action1 as UnityAction);
                        }
                       
                        if(d.m_Action2 != null)
                        {
                            com.onLongpress.RemoveListener(d.m_Action2 as UnityAction<bool>);
                        }
                    });
                }
                
                return m_ItemEventBinder;
            }
        }

		/// <summary>
		/// Both Lua functions go into a single BindEventData record, as m_LuaFunc1 and m_LuaFunc2.
		/// DelItemEvent therefore removes click and long-press together.
		/// </summary>
		public void AddItemEvent(GameObject go, LuaFunction clickfunc, LuaFunction longpressfunc, object param)
		{
            ItemEventBinder.TryBindEvent(go, clickfunc, longpressfunc, param);
		}

		public void AddItemEvent(GameObject go, LuaFunction clickfunc, LuaFunction longpressfunc)
		{
			AddItemEvent(go, clickfunc, longpressfunc, null);
		}

		public void AddItemEvent(string child, LuaFunction clickfunc, LuaFunction longpressfunc, object param)
		{
			var go = transform.Find(child);
			if(go == null)
			{
				return;
			}

			AddItemEvent(go.gameObject, clickfunc, longpressfunc, param);
		}

		public void AddItemEvent(string child, LuaFunction clickfunc, LuaFunction longpressfunc)
		{
			AddItemEvent(child, clickfunc, longpressfunc, null);
		}

        public void DelItemEvent(GameObject go)
        {
            ItemEventBinder.TryRemoveEvent(go);
        }

        private UIEventBinder<InputField> InputFieldValueChangedBinder
        {
            get {
                if(m_InputFieldValueChangedBinder == null)
                {
                    m_InputFieldValueChangedBinder = new UIEventBinder<InputField>((InputField com, BindEventData d) => {
                        // The null check lets a nil Lua function be passed without adding a
                        // listener; the release delegate skips removal when m_Action1 was never
                        // set.
                        if(d.m_LuaFunc1 != null)
                        {
                            UnityAction<string> cb = (string v) => d.m_LuaFunc1.Call(com.gameObject, v, d.m_Param);
                            d.m_Action1 = cb;
                            com.onValueChanged.AddListener(cb);
                        }
                    }, (InputField com, BindEventData d) => {
                        if (d.m_Action1 != null)
                        {
                            com.onValueChanged.RemoveListener(d.m_Action1 as UnityAction<string>);
                        }
                    });
                }

                return m_InputFieldValueChangedBinder;
            }
        }

        public void AddInputFieldValueChanged(GameObject go, LuaFunction luafunc, object param)
        {
            InputFieldValueChangedBinder.TryBindEvent(go, luafunc, param);
        }

        public void AddInputFieldValueChanged(GameObject go, LuaFunction luafunc)
        {
            AddInputFieldValueChanged(go, luafunc, null);
        }

        public void AddInputFieldValueChanged(string path, LuaFunction luafunc, object param)
        {
            var go = transform.Find(path);
            if (go == null)
            {
                return;
            }

            AddInputFieldValueChanged(go.gameObject, luafunc, param);
        }

        public void AddInputFieldValueChanged(string path, LuaFunction luafunc)
        {
            AddInputFieldValueChanged(path, luafunc, null);
        }

        public void DelInputFieldValueChanged(GameObject go)
        {
            InputFieldValueChangedBinder.TryRemoveEvent(go);
        }

		/// <summary>
		/// The Lua table is looked up by this GameObject's name, so the rename in Awake decides
		/// which table receives calls. Nothing is called and null is returned until initialize is
		/// true.
		/// </summary>
		protected object[] CallMethod(string func, params object[] args)
		{
            if (!initialize)
            {
                return null;
            }

            return Util.CallMethod(name, func, args);
		}

		/// <summary>
		/// This works like CallMethod but targets an explicit table name, which OnGuiAnimComplete
		/// needs when the target is an ancestor's table.
		/// </summary>
		protected object[] CallMethodByTableName(string tableName, string func, params object[] args)
		{
            if (!initialize)
            {
                return null;
            }

            return Util.CallMethod(tableName, func, args);
		}

		protected void OnDestroy()
		{
            // Reading each property creates its binder if it was never used, so every binder
            // reaches Dispose. Dispose removes the remaining listeners and hands their records
            // back to the pool.
            if(ButtonBinder != null)
            {
                ButtonBinder.Dispose();
            }

            if(ToggleBinder != null)
            {
                ToggleBinder.Dispose();
            }

            if(TouchInAreaEventBinder != null)
            {
                TouchInAreaEventBinder.Dispose();
            }

            if(ScrollViewBinder != null)
            {
                ScrollViewBinder.Dispose();
            }

            if(SliderBinder != null)
            {
                SliderBinder.Dispose();
            }

            if(InputFieldBInder != null)
            {
                InputFieldBInder.Dispose();
            }

            if(DropDownBInder != null)
            {
                DropDownBInder.Dispose();
            }

            if(ItemEventBinder != null)
            {
                ItemEventBinder.Dispose();
            }

            if(InputFieldValueChangedBinder != null)
            {
                InputFieldValueChangedBinder.Dispose();
            }

			LuaManager = null;
		}


        /// <summary>
        /// Finds the ancestor that sits directly under a Canvas and calls OnGuiAnimComplete on the
        /// Lua table with that ancestor's name. For Canvas/ShopPanel/List/Item, root becomes
        /// ShopPanel. This needs a Canvas somewhere above, because the loop reads root.parent on
        /// every step.
        /// </summary>
        public void OnGuiAnimComplete(string actionName)
        {
            var root = gameObject.transform;
            while (root.parent.GetComponent<Canvas>() == null)
            {
                root = root.parent;
            }

            CallMethodByTableName(root.name, "OnGuiAnimComplete", gameObject, actionName);
        }



        protected void Awake()
		{
            // Every occurrence of "Structure" is removed from the name, so "ShopPanelStructure"
            // becomes the Lua table name "ShopPanel". This must happen before CallMethod, which
            // uses the name.
            gameObject.name = gameObject.name.Replace("Structure", string.Empty);
            // initialize is static, so this value is shared by every LuaBehaviour and each Awake
            // overwrites it.
            initialize = LuaManager != null;

            CallMethod("Awake", gameObject);
		}

        /// <summary>
        /// Shared by every instance. It gates CallMethod and CallMethodByTableName for all of them.
        /// </summary>
        protected static bool initialize = false;

		protected void Start()
		{
			// The transform and gameObject are published under keys prefixed with this object's
			// name. This happens before Lua Start runs, so Lua Start can use them.
			if (LuaManager != null && initialize)
			{
				LuaState lua = LuaManager.lua;
                lua[name + ".transform"] = transform;
                lua[name + ".gameObject"] = gameObject;
			}

            CallMethod("Start");
		}

		protected void OnEnable() 
		{
            CallMethod("OnEnable");
		}

		protected void OnDisable()
		{
            CallMethod("OnDisable");
		}

		/// <summary>
		/// Both OnClick variants call the same Lua OnClick function; the second also passes the
		/// clicked GameObject.
		/// </summary>
		protected void OnClick()
		{
            CallMethod("OnClick");
		}

		protected void OnClickEvent(GameObject go)
		{
            CallMethod("OnClick", go);
		}
	}

    /// <summary>
    /// Keeps at most one binding per GameObject for a single UI component type. The actual
    /// subscribe and unsubscribe work is delegated to the two functions passed to the constructor.
    /// Bind, remove and dispose all look up T on the GameObject first, so objects without that
    /// component are ignored.
    /// </summary>
    internal sealed class UIEventBinder<T> where T : UIBehaviour
    {
        private bool isClearing = false;
        
        public UIEventBinder(UnityAction<T, BindEventData> toBind, UnityAction<T, BindEventData> toRelesse)
        {
            m_Binder = toBind;
            m_Releser = toRelesse;
        }

        /// <summary>
        /// The static field exists once per closed type T. Both InputField binders therefore share
        /// one pool, while Button and Toggle binders each have their own. The pool is given a
        /// callback that calls Clear on a record.
        /// </summary>
        private static UIObjectPool<BindEventData> m_StaticEventDataPool = new UIObjectPool<BindEventData>(null, l => l.Clear());
        private Dictionary<GameObject, BindEventData> BindDataCatch
        {
            get
            {
                if(m_BindDataCatch == null)
                {
                    m_BindDataCatch = new Dictionary<GameObject, BindEventData>();
                }

                return m_BindDataCatch;
            }
        }

        private UnityAction<T, BindEventData> m_Binder = null;
        private UnityAction<T, BindEventData> m_Releser = null;
        private Dictionary<GameObject, BindEventData> m_BindDataCatch = null;

        /// <summary>
        /// This returns false for a null GameObject, which includes a destroyed one because of
        /// Unity's overloaded null check. It also returns false when the object has no T.
        /// </summary>
        public bool TryGetComponent(GameObject go, out T com)
        {
            com = null;
            if (go == null)
            {
                return false;
            }

            com = go.GetComponent<T>();
            return (com != null);
        }

        public void TryBindEvent(GameObject go, LuaFunction func, object param)
        {
            TryBindEvent(go, func, null, param);
        }

        public void TryBindEvent(GameObject go, LuaFunction func1, LuaFunction func2, object param)
        {
            T com = null;
            if (!TryGetComponent(go, out com))
            {
                return;
            }

            // Any earlier binding on go is released first. Without this, the old listener would
            // stay subscribed and the dictionary would overwrite its record without returning it
            // to the pool.
            TryRemoveEvent(go);

            // The record is filled before m_Binder runs, because the binder reads m_LuaFunc1,
            // m_LuaFunc2 and m_Param, and stores the wrappers it creates into m_Action1 and
            // m_Action2.
            BindEventData data = m_StaticEventDataPool.Get();
            data.m_LuaFunc1 = func1;
            data.m_LuaFunc2 = func2;
            data.m_Param = param;
            m_Binder.Invoke(com, data);
            BindDataCatch[go] = data;
        }

        public void TryRemoveEvent(GameObject go)
        {
            T com = null;
            if (!TryGetComponent(go, out com))
            {
                return;
            }

            BindEventData data = null;
            if (BindDataCatch.TryGetValue(go, out data))
            {
                // The listener is released while the record still holds its action. After that the
                // entry is dropped and the record goes back to the pool.
                m_Releser.Invoke(com, data);
                BindDataCatch.Remove(go);
                m_StaticEventDataPool.Release(data);
            }
        }

        /// <summary>
        /// Entries whose GameObject is destroyed or no longer has T are skipped. Their records are
        /// dropped when the dictionary is cleared instead of going back to the pool. The collection
        /// is cleared only after the loop, because removing entries while iterating would throw.
        /// </summary>
        public void Dispose()
        {
            foreach (var data in BindDataCatch)
            {
                T com = null;
                if (!TryGetComponent(data.Key, out com))
                {
                    continue;
                }

                m_Releser.Invoke(com, data.Value);
                m_StaticEventDataPool.Release(data.Value);
            }
            BindDataCatch.Clear();
        }
    }

    /// <summary>
    /// Per-binding state. m_Action1 and m_Action2 are typed object because each binder stores a
    /// UnityAction of a different signature and casts it back on release.
    /// </summary>
    internal sealed class BindEventData
    {
        public LuaFunction m_LuaFunc1 = null;
        public LuaFunction m_LuaFunc2 = null;
        public object m_Param = null;
        public object m_Action1 = null;
        public object m_Action2 = null;

        /// <summary>
        /// Disposes the held Lua function references and nulls every field, so a record taken from
        /// the pool again starts empty.
        /// </summary>
        public void Clear()
        {
            if (m_LuaFunc1 != null)
            {
                m_LuaFunc1.Dispose();
                m_LuaFunc1 = null;
            }
            if(m_LuaFunc2 != null)
            {
                m_LuaFunc2.Dispose();
                m_LuaFunc2 = null;
            }

            m_Param = null;
            m_Action1 = null;
            m_Action2 = null;
        }
    }
}
