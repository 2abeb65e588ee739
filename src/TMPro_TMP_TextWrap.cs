/// <summary>
/// Binds TMPro.TMP_Text to Lua scripts. Register builds one table of callable methods and one of
/// named properties, each entry pairing a Lua-visible name with a static callback, and hands both
/// to LuaScriptMgr.RegisterLib with MaskableGraphic as the base type. Each callback takes the Lua
/// state pointer, reads its arguments from fixed stack slots and returns how many results it
/// pushed. Property accessors share one shape: take the receiver from slot 1, raise a Lua error if
/// it is null or a destroyed Unity object, then read the member or assign it from slot 3. Method
/// wrappers pick a TMP_Text overload by counting stack arguments, and the static classType field
/// feeds GetClassType.
/// </summary>
public class TMPro_TMP_TextWrap
{
	/// <summary>
	/// Initialize the interface to the scripts.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Method table: each LuaMethod binds a Lua-callable name to a static wrapper below. "New"
		// is routed to a wrapper that only raises an error, and the "__eq" entry uses the standard
		// Lua metamethod name for ==, pointing at Lua_Eq, which compares the underlying Unity
		// objects.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ForceMeshUpdate", ForceMeshUpdate),
			new LuaMethod("UpdateGeometry", UpdateGeometry),
			new LuaMethod("UpdateVertexData", UpdateVertexData),
			new LuaMethod("SetVertices", SetVertices),
			new LuaMethod("UpdateMeshPadding", UpdateMeshPadding),
			new LuaMethod("CrossFadeColor", CrossFadeColor),
			new LuaMethod("CrossFadeAlpha", CrossFadeAlpha),
			new LuaMethod("SetText", SetText),
			new LuaMethod("SetCharArray", SetCharArray),
			new LuaMethod("GetPreferredValues", GetPreferredValues),
			new LuaMethod("GetRenderedValues", GetRenderedValues),
			new LuaMethod("GetTextInfo", GetTextInfo),
			new LuaMethod("ClearMesh", ClearMesh),
			new LuaMethod("GetParsedText", GetParsedText),
			new LuaMethod("New", _CreateTMPro_TMP_Text),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Property table: each LuaField pairs a getter with a setter. Entries whose setter is
		// null, such as fontScale, textInfo, bounds and the layout sizes near the end, get no
		// write callback from this class, so their values can only be read through the paired
		// getter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("text", get_text, set_text),
			new LuaField("isRightToLeftText", get_isRightToLeftText, set_isRightToLeftText),
			new LuaField("font", get_font, set_font),
			new LuaField("fontSharedMaterial", get_fontSharedMaterial, set_fontSharedMaterial),
			new LuaField("fontSharedMaterials", get_fontSharedMaterials, set_fontSharedMaterials),
			new LuaField("fontMaterial", get_fontMaterial, set_fontMaterial),
			new LuaField("fontMaterials", get_fontMaterials, set_fontMaterials),
			new LuaField("color", get_color, set_color),
			new LuaField("alpha", get_alpha, set_alpha),
			new LuaField("enableVertexGradient", get_enableVertexGradient, set_enableVertexGradient),
			new LuaField("colorGradient", get_colorGradient, set_colorGradient),
			new LuaField("colorGradientPreset", get_colorGradientPreset, set_colorGradientPreset),
			new LuaField("spriteAsset", get_spriteAsset, set_spriteAsset),
			new LuaField("tintAllSprites", get_tintAllSprites, set_tintAllSprites),
			new LuaField("overrideColorTags", get_overrideColorTags, set_overrideColorTags),
			new LuaField("faceColor", get_faceColor, set_faceColor),
			new LuaField("outlineColor", get_outlineColor, set_outlineColor),
			new LuaField("outlineWidth", get_outlineWidth, set_outlineWidth),
			new LuaField("fontSize", get_fontSize, set_fontSize),
			new LuaField("fontScale", get_fontScale, null),
			new LuaField("fontWeight", get_fontWeight, set_fontWeight),
			new LuaField("pixelsPerUnit", get_pixelsPerUnit, null),
			new LuaField("enableAutoSizing", get_enableAutoSizing, set_enableAutoSizing),
			new LuaField("fontSizeMin", get_fontSizeMin, set_fontSizeMin),
			new LuaField("fontSizeMax", get_fontSizeMax, set_fontSizeMax),
			new LuaField("fontStyle", get_fontStyle, set_fontStyle),
			new LuaField("isUsingBold", get_isUsingBold, null),
			new LuaField("alignment", get_alignment, set_alignment),
			new LuaField("characterSpacing", get_characterSpacing, set_characterSpacing),
			new LuaField("wordSpacing", get_wordSpacing, set_wordSpacing),
			new LuaField("lineSpacing", get_lineSpacing, set_lineSpacing),
			new LuaField("lineSpacingAdjustment", get_lineSpacingAdjustment, set_lineSpacingAdjustment),
			new LuaField("paragraphSpacing", get_paragraphSpacing, set_paragraphSpacing),
			new LuaField("characterWidthAdjustment", get_characterWidthAdjustment, set_characterWidthAdjustment),
			new LuaField("enableWordWrapping", get_enableWordWrapping, set_enableWordWrapping),
			new LuaField("wordWrappingRatios", get_wordWrappingRatios, set_wordWrappingRatios),
			new LuaField("overflowMode", get_overflowMode, set_overflowMode),
			new LuaField("isTextOverflowing", get_isTextOverflowing, null),
			new LuaField("firstOverflowCharacterIndex", get_firstOverflowCharacterIndex, null),
			new LuaField("linkedTextComponent", get_linkedTextComponent, set_linkedTextComponent),
			new LuaField("isLinkedTextComponent", get_isLinkedTextComponent, set_isLinkedTextComponent),
			new LuaField("isTextTruncated", get_isTextTruncated, null),
			new LuaField("enableKerning", get_enableKerning, set_enableKerning),
			new LuaField("extraPadding", get_extraPadding, set_extraPadding),
			new LuaField("richText", get_richText, set_richText),
			new LuaField("parseCtrlCharacters", get_parseCtrlCharacters, set_parseCtrlCharacters),
			new LuaField("isOverlay", get_isOverlay, set_isOverlay),
			new LuaField("isOrthographic", get_isOrthographic, set_isOrthographic),
			new LuaField("enableCulling", get_enableCulling, set_enableCulling),
			new LuaField("ignoreRectMaskCulling", get_ignoreRectMaskCulling, set_ignoreRectMaskCulling),
			new LuaField("ignoreVisibility", get_ignoreVisibility, set_ignoreVisibility),
			new LuaField("horizontalMapping", get_horizontalMapping, set_horizontalMapping),
			new LuaField("verticalMapping", get_verticalMapping, set_verticalMapping),
			new LuaField("mappingUvLineOffset", get_mappingUvLineOffset, set_mappingUvLineOffset),
			new LuaField("renderMode", get_renderMode, set_renderMode),
			new LuaField("geometrySortingOrder", get_geometrySortingOrder, set_geometrySortingOrder),
			new LuaField("firstVisibleCharacter", get_firstVisibleCharacter, set_firstVisibleCharacter),
			new LuaField("maxVisibleCharacters", get_maxVisibleCharacters, set_maxVisibleCharacters),
			new LuaField("maxVisibleWords", get_maxVisibleWords, set_maxVisibleWords),
			new LuaField("maxVisibleLines", get_maxVisibleLines, set_maxVisibleLines),
			new LuaField("useMaxVisibleDescender", get_useMaxVisibleDescender, set_useMaxVisibleDescender),
			new LuaField("pageToDisplay", get_pageToDisplay, set_pageToDisplay),
			new LuaField("margin", get_margin, set_margin),
			new LuaField("textInfo", get_textInfo, null),
			new LuaField("havePropertiesChanged", get_havePropertiesChanged, set_havePropertiesChanged),
			new LuaField("isUsingLegacyAnimationComponent", get_isUsingLegacyAnimationComponent, set_isUsingLegacyAnimationComponent),
			new LuaField("transform", get_transform, null),
			new LuaField("rectTransform", get_rectTransform, null),
			new LuaField("autoSizeTextContainer", get_autoSizeTextContainer, set_autoSizeTextContainer),
			new LuaField("mesh", get_mesh, null),
			new LuaField("isVolumetricText", get_isVolumetricText, set_isVolumetricText),
			new LuaField("bounds", get_bounds, null),
			new LuaField("textBounds", get_textBounds, null),
			new LuaField("flexibleHeight", get_flexibleHeight, null),
			new LuaField("flexibleWidth", get_flexibleWidth, null),
			new LuaField("minWidth", get_minWidth, null),
			new LuaField("minHeight", get_minHeight, null),
			new LuaField("maxWidth", get_maxWidth, null),
			new LuaField("maxHeight", get_maxHeight, null),
			new LuaField("preferredWidth", get_preferredWidth, null),
			new LuaField("preferredHeight", get_preferredHeight, null),
			new LuaField("renderedWidth", get_renderedWidth, null),
			new LuaField("renderedHeight", get_renderedHeight, null),
			new LuaField("layoutPriority", get_layoutPriority, null),
		};

		// Runs only after both tables are fully built. The string is the name Lua code sees,
		// typeof(TMP_Text) is the CLR type being bound, and MaskableGraphic is passed as the base
		// type argument, which matches TMP_Text's place in Unity's UI class hierarchy.
		LuaScriptMgr.RegisterLib(L, "TMPro.TMP_Text", typeof(TMPro.TMP_Text), regs, fields, typeof(UnityEngine.UI.MaskableGraphic));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTMPro_TMP_Text(System.IntPtr L)
	{
		// TMP_Text is a component, so it cannot be constructed from Lua. luaL_error raises a Lua
		// error and, in the Lua C API, does not return to its caller, so the return 0 below is
		// only there to satisfy the C# compiler.
		LuaInterface.LuaDLL.luaL_error(L, "TMPro.TMP_Text class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the Type cached in the static classType field rather than calling typeof again.
		// The wrapper reports exactly one result, so a Lua call receives that single Type value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_text(System.IntPtr L)
	{
		// The receiver is always in stack slot 1. The direct cast accepts null, but it throws
		// InvalidCastException if slot 1 holds any non-null object that is not a TMP_Text.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		// TMP_Text derives from UnityEngine.Object, so this == uses Unity's overloaded comparison.
		// A component whose native side has been destroyed also compares equal to null here and
		// takes the error path, not only a true null reference.
		if (obj == null)
		{
			// The Lua type of slot 1 decides which message is raised. A table receiver is reported
			// as an unknown member name, and any other kind of value is reported as an attempt to
			// index nil.
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name text");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
		}

		// luaL_error does not return in the Lua C API, so this read only runs when a live object
		// was found. The string is pushed as the single result, which is why the method returns 1.
		LuaScriptMgr.Push(L, obj.text);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isRightToLeftText(System.IntPtr L)
	{
		// This lookup-and-check block is shared by every property getter and setter in the class.
		// Only the member name inside the two error messages changes from one accessor to the
		// next.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isRightToLeftText");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isRightToLeftText on a nil value");
			}
		}

		// Pushes the current right-to-left flag. set_isRightToLeftText writes the same flag back
		// using GetBoolean on slot 3.
		LuaScriptMgr.Push(L, obj.isRightToLeftText);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_font(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name font");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index font on a nil value");
			}
		}

		// The font asset goes back to Lua as a Unity object reference. set_font accepts the same
		// kind of value from slot 3, typed as TMP_FontAsset.
		LuaScriptMgr.Push(L, obj.font);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fontSharedMaterial(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontSharedMaterial");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontSharedMaterial on a nil value");
			}
		}

		// Single shared material, pushed with the one-object Push. The plural fontSharedMaterials
		// getter below uses PushArray instead.
		LuaScriptMgr.Push(L, obj.fontSharedMaterial);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fontSharedMaterials(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontSharedMaterials");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontSharedMaterials on a nil value");
			}
		}

		// PushArray is used because this property is a Material array. Lua receives the whole
		// array as one value, so the method still reports only one result.
		LuaScriptMgr.PushArray(L, obj.fontSharedMaterials);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fontMaterial(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontMaterial");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontMaterial on a nil value");
			}
		}

		// Reads the fontMaterial property once per Lua access and pushes the single material
		// reference it returns.
		LuaScriptMgr.Push(L, obj.fontMaterial);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fontMaterials(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontMaterials");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontMaterials on a nil value");
			}
		}

		// Array form of fontMaterial, pushed with PushArray. set_fontMaterials reads its input
		// back from slot 3 with GetArrayObject<Material>.
		LuaScriptMgr.PushArray(L, obj.fontMaterials);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_color(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		// color is a UnityEngine.Color, as set_color's use of GetColor shows. It goes out through
		// the plain Push, not PushValue.
		LuaScriptMgr.Push(L, obj.color);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_alpha(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name alpha");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index alpha on a nil value");
			}
		}

		// alpha is stored as a float, since set_alpha casts the incoming Lua number to float. A
		// value written as 0.1 therefore reads back here as about 0.100000001490116.
		LuaScriptMgr.Push(L, obj.alpha);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_enableVertexGradient(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enableVertexGradient");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enableVertexGradient on a nil value");
			}
		}

		// Pushes the flag that turns the vertex gradient on or off. The gradient data itself is
		// read by get_colorGradient just below.
		LuaScriptMgr.Push(L, obj.enableVertexGradient);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_colorGradient(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name colorGradient");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index colorGradient on a nil value");
			}
		}

		// colorGradient goes through PushValue rather than Push. That is the same helper used for
		// the Color32 members faceColor and outlineColor, and set_colorGradient unboxes a
		// VertexGradient on the way back in.
		LuaScriptMgr.PushValue(L, obj.colorGradient);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_colorGradientPreset(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name colorGradientPreset");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index colorGradientPreset on a nil value");
			}
		}

		// The preset is an asset reference, typed TMP_ColorGradient by the setter's cast, so it
		// uses the ordinary Push.
		LuaScriptMgr.Push(L, obj.colorGradientPreset);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_spriteAsset(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name spriteAsset");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index spriteAsset on a nil value");
			}
		}

		// Returns the TMP_SpriteAsset reference currently assigned to this component, or null if
		// none is assigned.
		LuaScriptMgr.Push(L, obj.spriteAsset);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_tintAllSprites(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name tintAllSprites");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index tintAllSprites on a nil value");
			}
		}

		// Boolean option. A Lua true or false round-trips through GetBoolean in
		// set_tintAllSprites.
		LuaScriptMgr.Push(L, obj.tintAllSprites);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_overrideColorTags(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name overrideColorTags");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index overrideColorTags on a nil value");
			}
		}

		// Pushes the overrideColorTags flag unchanged. This wrapper does not interpret it.
		LuaScriptMgr.Push(L, obj.overrideColorTags);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_faceColor(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name faceColor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index faceColor on a nil value");
			}
		}

		// faceColor is a Color32, as the setter's unboxing cast shows, so it is sent through
		// PushValue. Its channels are bytes from 0 to 255, unlike the float channels of color.
		LuaScriptMgr.PushValue(L, obj.faceColor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_outlineColor(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name outlineColor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index outlineColor on a nil value");
			}
		}

		// Same Color32 and PushValue path as faceColor, here applied to the outline color.
		LuaScriptMgr.PushValue(L, obj.outlineColor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_outlineWidth(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name outlineWidth");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index outlineWidth on a nil value");
			}
		}

		// The float width is pushed as a Lua number. set_outlineWidth narrows incoming doubles
		// back to float.
		LuaScriptMgr.Push(L, obj.outlineWidth);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fontSize(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontSize");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontSize on a nil value");
			}
		}

		// fontSize is a float, per set_fontSize's cast. A size of 36 written from Lua reads back
		// as exactly 36, because whole numbers of this size survive the float round trip without
		// change.
		LuaScriptMgr.Push(L, obj.fontSize);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fontScale(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontScale");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontScale on a nil value");
			}
		}

		// Read-only. The LuaField for fontScale has no setter, so this getter is Lua's only access
		// to the value.
		LuaScriptMgr.Push(L, obj.fontScale);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fontWeight(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontWeight");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontWeight on a nil value");
			}
		}

		// set_fontWeight truncates its input to int. A weight written as 400.7 therefore reads
		// back here as 400.
		LuaScriptMgr.Push(L, obj.fontWeight);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_pixelsPerUnit(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name pixelsPerUnit");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index pixelsPerUnit on a nil value");
			}
		}

		// Only a getter is registered for pixelsPerUnit. Lua code can read it, but this class
		// gives it no write path.
		LuaScriptMgr.Push(L, obj.pixelsPerUnit);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_enableAutoSizing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enableAutoSizing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enableAutoSizing on a nil value");
			}
		}

		// Reports whether auto-sizing is switched on. The bounds it works within come from
		// fontSizeMin and fontSizeMax, which have their own accessors.
		LuaScriptMgr.Push(L, obj.enableAutoSizing);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fontSizeMin(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontSizeMin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontSizeMin on a nil value");
			}
		}

		// Lower auto-size bound, pushed as a number. Nothing in this wrapper compares it with
		// fontSizeMax.
		LuaScriptMgr.Push(L, obj.fontSizeMin);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fontSizeMax(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontSizeMax");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontSizeMax on a nil value");
			}
		}

		// Upper auto-size bound. It is written independently of fontSizeMin by its own setter.
		LuaScriptMgr.Push(L, obj.fontSizeMax);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fontStyle(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontStyle");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontStyle on a nil value");
			}
		}

		// fontStyle is the FontStyles enum, as the setter's unboxing cast shows. Push receives the
		// enum value itself.
		LuaScriptMgr.Push(L, obj.fontStyle);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isUsingBold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isUsingBold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isUsingBold on a nil value");
			}
		}

		// Read-only flag. It is registered with a null setter.
		LuaScriptMgr.Push(L, obj.isUsingBold);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_alignment(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name alignment");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index alignment on a nil value");
			}
		}

		// Pushes the TextAlignmentOptions value. This is the same enum type that set_alignment
		// unboxes from slot 3.
		LuaScriptMgr.Push(L, obj.alignment);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_characterSpacing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name characterSpacing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index characterSpacing on a nil value");
			}
		}

		// Float spacing value. Any Lua number written to it is first narrowed to float by
		// set_characterSpacing.
		LuaScriptMgr.Push(L, obj.characterSpacing);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_wordSpacing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name wordSpacing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index wordSpacing on a nil value");
			}
		}

		// Word spacing, a float. It is pushed with no scaling or rounding.
		LuaScriptMgr.Push(L, obj.wordSpacing);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_lineSpacing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name lineSpacing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index lineSpacing on a nil value");
			}
		}

		// Line spacing. It is stored and returned as float.
		LuaScriptMgr.Push(L, obj.lineSpacing);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_lineSpacingAdjustment(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name lineSpacingAdjustment");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index lineSpacingAdjustment on a nil value");
			}
		}

		// Float adjustment value. Its setter applies the same double-to-float narrowing as the
		// other spacing members.
		LuaScriptMgr.Push(L, obj.lineSpacingAdjustment);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_paragraphSpacing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name paragraphSpacing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index paragraphSpacing on a nil value");
			}
		}

		// Paragraph spacing, pushed as the float it was stored as.
		LuaScriptMgr.Push(L, obj.paragraphSpacing);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_characterWidthAdjustment(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name characterWidthAdjustment");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index characterWidthAdjustment on a nil value");
			}
		}

		// Float width adjustment value, pushed unchanged.
		LuaScriptMgr.Push(L, obj.characterWidthAdjustment);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_enableWordWrapping(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enableWordWrapping");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enableWordWrapping on a nil value");
			}
		}

		// Pushes the word-wrapping flag. The wrapping ratio itself has its own accessor pair, just
		// below.
		LuaScriptMgr.Push(L, obj.enableWordWrapping);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_wordWrappingRatios(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name wordWrappingRatios");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index wordWrappingRatios on a nil value");
			}
		}

		// wordWrappingRatios is a single float, as set_wordWrappingRatios' cast shows, not a
		// collection. It is therefore pushed with Push, not PushArray.
		LuaScriptMgr.Push(L, obj.wordWrappingRatios);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_overflowMode(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name overflowMode");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index overflowMode on a nil value");
			}
		}

		// Pushes the TextOverflowModes enum value. The setter expects the same enum type back in
		// slot 3.
		LuaScriptMgr.Push(L, obj.overflowMode);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isTextOverflowing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isTextOverflowing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isTextOverflowing on a nil value");
			}
		}

		// Read-only. It reflects the state the TMP_Text component reports at the moment of the Lua
		// read.
		LuaScriptMgr.Push(L, obj.isTextOverflowing);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_firstOverflowCharacterIndex(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name firstOverflowCharacterIndex");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index firstOverflowCharacterIndex on a nil value");
			}
		}

		// Read-only index with no setter in the field table. It is pushed as a number.
		LuaScriptMgr.Push(L, obj.firstOverflowCharacterIndex);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_linkedTextComponent(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name linkedTextComponent");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index linkedTextComponent on a nil value");
			}
		}

		// The linked component is itself a TMP_Text. It is pushed as an object reference, so Lua
		// code can follow the chain with further property reads.
		LuaScriptMgr.Push(L, obj.linkedTextComponent);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isLinkedTextComponent(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isLinkedTextComponent");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isLinkedTextComponent on a nil value");
			}
		}

		// Boolean counterpart to linkedTextComponent. It is readable and writable independently of
		// it.
		LuaScriptMgr.Push(L, obj.isLinkedTextComponent);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isTextTruncated(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isTextTruncated");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isTextTruncated on a nil value");
			}
		}

		// Read-only flag. No setter is registered for it.
		LuaScriptMgr.Push(L, obj.isTextTruncated);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_enableKerning(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enableKerning");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enableKerning on a nil value");
			}
		}

		// Kerning flag, pushed as a boolean.
		LuaScriptMgr.Push(L, obj.enableKerning);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extraPadding(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name extraPadding");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index extraPadding on a nil value");
			}
		}

		// extraPadding is a bool here, as set_extraPadding assigns the result of GetBoolean. It is
		// not a numeric padding amount.
		LuaScriptMgr.Push(L, obj.extraPadding);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_richText(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name richText");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index richText on a nil value");
			}
		}

		// Pushes the rich-text flag. Setting it goes through GetBoolean in set_richText.
		LuaScriptMgr.Push(L, obj.richText);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_parseCtrlCharacters(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name parseCtrlCharacters");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index parseCtrlCharacters on a nil value");
			}
		}

		// Flag pushed unchanged.
		LuaScriptMgr.Push(L, obj.parseCtrlCharacters);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isOverlay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isOverlay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isOverlay on a nil value");
			}
		}

		// Overlay flag. It is read and written as a plain boolean.
		LuaScriptMgr.Push(L, obj.isOverlay);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isOrthographic(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isOrthographic");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isOrthographic on a nil value");
			}
		}

		// Pushes the isOrthographic flag.
		LuaScriptMgr.Push(L, obj.isOrthographic);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_enableCulling(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enableCulling");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enableCulling on a nil value");
			}
		}

		// Culling flag. It is written separately from ignoreRectMaskCulling.
		LuaScriptMgr.Push(L, obj.enableCulling);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ignoreRectMaskCulling(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ignoreRectMaskCulling");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ignoreRectMaskCulling on a nil value");
			}
		}

		// Boolean read with the same receiver check as every other accessor.
		LuaScriptMgr.Push(L, obj.ignoreRectMaskCulling);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ignoreVisibility(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ignoreVisibility");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ignoreVisibility on a nil value");
			}
		}

		// Pushes the ignoreVisibility flag.
		LuaScriptMgr.Push(L, obj.ignoreVisibility);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_horizontalMapping(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name horizontalMapping");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index horizontalMapping on a nil value");
			}
		}

		// TextureMappingOptions value for the horizontal axis. The vertical axis uses the same
		// enum type.
		LuaScriptMgr.Push(L, obj.horizontalMapping);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_verticalMapping(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name verticalMapping");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index verticalMapping on a nil value");
			}
		}

		// Vertical counterpart of horizontalMapping, with the same enum type.
		LuaScriptMgr.Push(L, obj.verticalMapping);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mappingUvLineOffset(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name mappingUvLineOffset");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index mappingUvLineOffset on a nil value");
			}
		}

		// Float offset. set_mappingUvLineOffset narrows Lua doubles to float before storing them.
		LuaScriptMgr.Push(L, obj.mappingUvLineOffset);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_renderMode(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name renderMode");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index renderMode on a nil value");
			}
		}

		// Pushes the TextRenderFlags value that set_renderMode unboxes on the way in.
		LuaScriptMgr.Push(L, obj.renderMode);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_geometrySortingOrder(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name geometrySortingOrder");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index geometrySortingOrder on a nil value");
			}
		}

		// VertexSortingOrder enum value, pushed with Push.
		LuaScriptMgr.Push(L, obj.geometrySortingOrder);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_firstVisibleCharacter(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name firstVisibleCharacter");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index firstVisibleCharacter on a nil value");
			}
		}

		// firstVisibleCharacter is an int. Fractional values written from Lua are truncated by the
		// setter, so 3.7 becomes 3.
		LuaScriptMgr.Push(L, obj.firstVisibleCharacter);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxVisibleCharacters(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name maxVisibleCharacters");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index maxVisibleCharacters on a nil value");
			}
		}

		// Integer limit, pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.maxVisibleCharacters);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxVisibleWords(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name maxVisibleWords");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index maxVisibleWords on a nil value");
			}
		}

		// Integer word limit. It is written through the same int truncation as the other
		// visibility limits.
		LuaScriptMgr.Push(L, obj.maxVisibleWords);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxVisibleLines(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name maxVisibleLines");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index maxVisibleLines on a nil value");
			}
		}

		// Integer line limit, pushed as a number.
		LuaScriptMgr.Push(L, obj.maxVisibleLines);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_useMaxVisibleDescender(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name useMaxVisibleDescender");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index useMaxVisibleDescender on a nil value");
			}
		}

		// Pushes the useMaxVisibleDescender flag.
		LuaScriptMgr.Push(L, obj.useMaxVisibleDescender);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_pageToDisplay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name pageToDisplay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index pageToDisplay on a nil value");
			}
		}

		// Page index as an int. set_pageToDisplay truncates fractional input, so 2.9 becomes 2.
		LuaScriptMgr.Push(L, obj.pageToDisplay);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_margin(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name margin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index margin on a nil value");
			}
		}

		// margin is a Vector4, as set_margin's GetVector4 call shows. It is pushed as a single
		// value.
		LuaScriptMgr.Push(L, obj.margin);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_textInfo(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name textInfo");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index textInfo on a nil value");
			}
		}

		// textInfo is pushed with PushObject rather than Push. It is read-only in the field table,
		// so Lua can read through the returned object but cannot replace it.
		LuaScriptMgr.PushObject(L, obj.textInfo);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_havePropertiesChanged(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name havePropertiesChanged");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index havePropertiesChanged on a nil value");
			}
		}

		// Pushes the change flag. Lua can also set it through set_havePropertiesChanged.
		LuaScriptMgr.Push(L, obj.havePropertiesChanged);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isUsingLegacyAnimationComponent(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isUsingLegacyAnimationComponent");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isUsingLegacyAnimationComponent on a nil value");
			}
		}

		// Boolean flag, pushed as-is.
		LuaScriptMgr.Push(L, obj.isUsingLegacyAnimationComponent);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_transform(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name transform");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index transform on a nil value");
			}
		}

		// Read-only. It returns the component's Transform as an object reference.
		LuaScriptMgr.Push(L, obj.transform);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rectTransform(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name rectTransform");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index rectTransform on a nil value");
			}
		}

		// Read-only RectTransform reference. There is no setter, so Lua cannot swap it.
		LuaScriptMgr.Push(L, obj.rectTransform);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_autoSizeTextContainer(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name autoSizeTextContainer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index autoSizeTextContainer on a nil value");
			}
		}

		// Flag for auto-sizing the text container. It is readable and writable from Lua.
		LuaScriptMgr.Push(L, obj.autoSizeTextContainer);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mesh(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name mesh");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index mesh on a nil value");
			}
		}

		// Read-only mesh reference. Lua receives the object, and any changes it makes to that mesh
		// go through the mesh itself, not through this property.
		LuaScriptMgr.Push(L, obj.mesh);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isVolumetricText(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isVolumetricText");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isVolumetricText on a nil value");
			}
		}

		// Pushes the isVolumetricText flag.
		LuaScriptMgr.Push(L, obj.isVolumetricText);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_bounds(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name bounds");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index bounds on a nil value");
			}
		}

		// Read-only bounds value, pushed as one result.
		LuaScriptMgr.Push(L, obj.bounds);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_textBounds(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name textBounds");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index textBounds on a nil value");
			}
		}

		// Read-only textBounds value. Like bounds, it has no registered setter.
		LuaScriptMgr.Push(L, obj.textBounds);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_flexibleHeight(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name flexibleHeight");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index flexibleHeight on a nil value");
			}
		}

		// This and the layout getters that follow are all read-only in the field table and are
		// pushed as numbers.
		LuaScriptMgr.Push(L, obj.flexibleHeight);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_flexibleWidth(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name flexibleWidth");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index flexibleWidth on a nil value");
			}
		}

		// Read-only layout value.
		LuaScriptMgr.Push(L, obj.flexibleWidth);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_minWidth(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name minWidth");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index minWidth on a nil value");
			}
		}

		// Minimum width, read-only.
		LuaScriptMgr.Push(L, obj.minWidth);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_minHeight(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name minHeight");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index minHeight on a nil value");
			}
		}

		// Minimum height, read-only.
		LuaScriptMgr.Push(L, obj.minHeight);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxWidth(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name maxWidth");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index maxWidth on a nil value");
			}
		}

		// Maximum width, pushed without modification.
		LuaScriptMgr.Push(L, obj.maxWidth);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxHeight(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name maxHeight");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index maxHeight on a nil value");
			}
		}

		// Maximum height, read-only.
		LuaScriptMgr.Push(L, obj.maxHeight);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_preferredWidth(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name preferredWidth");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index preferredWidth on a nil value");
			}
		}

		// Preferred width, read-only. GetPreferredValues offers the same kind of measurement with
		// explicit inputs.
		LuaScriptMgr.Push(L, obj.preferredWidth);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_preferredHeight(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name preferredHeight");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index preferredHeight on a nil value");
			}
		}

		// Preferred height, read-only.
		LuaScriptMgr.Push(L, obj.preferredHeight);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_renderedWidth(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name renderedWidth");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index renderedWidth on a nil value");
			}
		}

		// Rendered width, read-only. GetRenderedValues returns width and height together as a
		// Vector2.
		LuaScriptMgr.Push(L, obj.renderedWidth);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_renderedHeight(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name renderedHeight");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index renderedHeight on a nil value");
			}
		}

		// Rendered height, read-only.
		LuaScriptMgr.Push(L, obj.renderedHeight);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_layoutPriority(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name layoutPriority");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index layoutPriority on a nil value");
			}
		}

		// Layout priority, read-only, pushed as one result.
		LuaScriptMgr.Push(L, obj.layoutPriority);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_text(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name text");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
		}

		// Setters take the new value from slot 3; slot 2 is not read. GetString supplies the
		// string that is assigned to text, and the method returns 0 because nothing is pushed
		// back.
		obj.text = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isRightToLeftText(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isRightToLeftText");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isRightToLeftText on a nil value");
			}
		}

		// The flag comes from GetBoolean on slot 3 and is assigned directly.
		obj.isRightToLeftText = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_font(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name font");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index font on a nil value");
			}
		}

		// GetUnityObject is asked for a TMP_FontAsset from slot 3. The explicit cast throws
		// InvalidCastException if a non-null object of another type comes back, and a null result
		// is assigned as null.
		obj.font = (TMPro.TMP_FontAsset)LuaScriptMgr.GetUnityObject(L, 3, typeof(TMPro.TMP_FontAsset));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fontSharedMaterial(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontSharedMaterial");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontSharedMaterial on a nil value");
			}
		}

		// Fetches a Material from slot 3 and assigns it as the single shared material.
		obj.fontSharedMaterial = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fontSharedMaterials(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontSharedMaterials");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontSharedMaterials on a nil value");
			}
		}

        // GetArrayObject<Material> builds a Material array from slot 3, which is then assigned
        // whole. Changing one slot from Lua therefore means writing the full array back through
        // this setter.
        UnityEngine.Material[] arrayObject = LuaScriptMgr.GetArrayObject<UnityEngine.Material>(L, 3);
        obj.fontSharedMaterials = arrayObject;
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fontMaterial(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontMaterial");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontMaterial on a nil value");
			}
		}

		// Fetches a single Material from slot 3 and assigns it to fontMaterial.
		obj.fontMaterial = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fontMaterials(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontMaterials");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontMaterials on a nil value");
			}
		}

        // Array counterpart of set_fontMaterial. It uses the same two steps as
        // set_fontSharedMaterials: build the array first, then assign it whole.
        UnityEngine.Material[] arrayObject = LuaScriptMgr.GetArrayObject<UnityEngine.Material>(L, 3);
        obj.fontMaterials = arrayObject;
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_color(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		// GetColor reads slot 3 as a UnityEngine.Color. This matches the Color that get_color
		// pushes.
		obj.color = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_alpha(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name alpha");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index alpha on a nil value");
			}
		}

		// Lua numbers are doubles and are narrowed to float here. 1.5 stays exact, while 0.3 is
		// stored as about 0.300000011920929.
		obj.alpha = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_enableVertexGradient(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enableVertexGradient");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enableVertexGradient on a nil value");
			}
		}

		// Boolean from slot 3, assigned unchanged.
		obj.enableVertexGradient = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_colorGradient(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name colorGradient");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index colorGradient on a nil value");
			}
		}

		// Unboxing cast: the object GetNetObject returns from slot 3 must be a boxed
		// VertexGradient, or the cast throws.
		obj.colorGradient = (TMPro.VertexGradient)LuaScriptMgr.GetNetObject(L, 3, typeof(TMPro.VertexGradient));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_colorGradientPreset(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name colorGradientPreset");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index colorGradientPreset on a nil value");
			}
		}

		// Fetches a TMP_ColorGradient asset from slot 3. A non-null object of another type fails
		// the explicit cast.
		obj.colorGradientPreset = (TMPro.TMP_ColorGradient)LuaScriptMgr.GetUnityObject(L, 3, typeof(TMPro.TMP_ColorGradient));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_spriteAsset(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name spriteAsset");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index spriteAsset on a nil value");
			}
		}

		// Fetches a TMP_SpriteAsset from slot 3 and assigns it.
		obj.spriteAsset = (TMPro.TMP_SpriteAsset)LuaScriptMgr.GetUnityObject(L, 3, typeof(TMPro.TMP_SpriteAsset));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_tintAllSprites(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name tintAllSprites");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index tintAllSprites on a nil value");
			}
		}

		// Flag from slot 3, assigned through GetBoolean.
		obj.tintAllSprites = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_overrideColorTags(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name overrideColorTags");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index overrideColorTags on a nil value");
			}
		}

		// Boolean assigned as-is, with no further checks.
		obj.overrideColorTags = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_faceColor(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name faceColor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index faceColor on a nil value");
			}
		}

		// Unboxing to Color32: if GetNetObject returns null the cast throws
		// NullReferenceException, and any object that is not a boxed Color32, such as a boxed
		// Color, throws InvalidCastException.
		obj.faceColor = (UnityEngine.Color32)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Color32));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_outlineColor(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name outlineColor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index outlineColor on a nil value");
			}
		}

		// Same Color32 unboxing rule as set_faceColor. A plain Color will not convert here.
		obj.outlineColor = (UnityEngine.Color32)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Color32));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_outlineWidth(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name outlineWidth");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index outlineWidth on a nil value");
			}
		}

		// Width narrowed from double to float before assignment.
		obj.outlineWidth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fontSize(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontSize");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontSize on a nil value");
			}
		}

		// Font size from slot 3, narrowed to float. Whole sizes such as 24 or 36 store exactly.
		obj.fontSize = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fontWeight(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontWeight");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontWeight on a nil value");
			}
		}

		// The (int) cast truncates toward zero, so 399.9 becomes 399 and -0.5 becomes 0. A double
		// outside the int range gives an unspecified value in C#'s default unchecked context.
		obj.fontWeight = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_enableAutoSizing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enableAutoSizing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enableAutoSizing on a nil value");
			}
		}

		// The auto-sizing flag, taken from slot 3.
		obj.enableAutoSizing = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fontSizeMin(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontSizeMin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontSizeMin on a nil value");
			}
		}

		// Float lower bound. This setter does not compare it with fontSizeMax.
		obj.fontSizeMin = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fontSizeMax(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontSizeMax");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontSizeMax on a nil value");
			}
		}

		// Float upper bound, assigned independently of fontSizeMin.
		obj.fontSizeMax = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fontStyle(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fontStyle");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fontStyle on a nil value");
			}
		}

		// The unboxing cast succeeds only for a boxed FontStyles or a boxed value of its
		// underlying integer type. A boxed double would throw InvalidCastException.
		obj.fontStyle = (TMPro.FontStyles)LuaScriptMgr.GetNetObject(L, 3, typeof(TMPro.FontStyles));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_alignment(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name alignment");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index alignment on a nil value");
			}
		}

		// Same enum unboxing rule, for TextAlignmentOptions.
		obj.alignment = (TMPro.TextAlignmentOptions)LuaScriptMgr.GetNetObject(L, 3, typeof(TMPro.TextAlignmentOptions));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_characterSpacing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name characterSpacing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index characterSpacing on a nil value");
			}
		}

		// Spacing value narrowed to float.
		obj.characterSpacing = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_wordSpacing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name wordSpacing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index wordSpacing on a nil value");
			}
		}

		// Float word spacing from slot 3.
		obj.wordSpacing = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_lineSpacing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name lineSpacing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index lineSpacing on a nil value");
			}
		}

		// Line spacing narrowed from the Lua double.
		obj.lineSpacing = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_lineSpacingAdjustment(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name lineSpacingAdjustment");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index lineSpacingAdjustment on a nil value");
			}
		}

		// Float adjustment from slot 3.
		obj.lineSpacingAdjustment = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_paragraphSpacing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name paragraphSpacing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index paragraphSpacing on a nil value");
			}
		}

		// Paragraph spacing stored as float.
		obj.paragraphSpacing = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_characterWidthAdjustment(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name characterWidthAdjustment");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index characterWidthAdjustment on a nil value");
			}
		}

		// Float width adjustment from slot 3.
		obj.characterWidthAdjustment = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_enableWordWrapping(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enableWordWrapping");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enableWordWrapping on a nil value");
			}
		}

		// The word-wrapping flag from slot 3.
		obj.enableWordWrapping = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_wordWrappingRatios(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name wordWrappingRatios");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index wordWrappingRatios on a nil value");
			}
		}

		// A single float ratio from slot 3, not an array.
		obj.wordWrappingRatios = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_overflowMode(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name overflowMode");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index overflowMode on a nil value");
			}
		}

		// Unboxes a TextOverflowModes value. Any other boxed type fails the cast.
		obj.overflowMode = (TMPro.TextOverflowModes)LuaScriptMgr.GetNetObject(L, 3, typeof(TMPro.TextOverflowModes));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_linkedTextComponent(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name linkedTextComponent");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index linkedTextComponent on a nil value");
			}
		}

		// GetUnityObject is asked for a TMP_Text, so any TMP_Text-derived component in slot 3
		// passes the cast. A null result is assigned as null.
		obj.linkedTextComponent = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObject(L, 3, typeof(TMPro.TMP_Text));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isLinkedTextComponent(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isLinkedTextComponent");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isLinkedTextComponent on a nil value");
			}
		}

		// Boolean flag, assigned independently of linkedTextComponent.
		obj.isLinkedTextComponent = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_enableKerning(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enableKerning");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enableKerning on a nil value");
			}
		}

		// Kerning flag from slot 3.
		obj.enableKerning = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extraPadding(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name extraPadding");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index extraPadding on a nil value");
			}
		}

		// Assigns a boolean, matching the bool that get_extraPadding pushes.
		obj.extraPadding = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_richText(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name richText");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index richText on a nil value");
			}
		}

		// The rich-text flag, taken from GetBoolean on slot 3.
		obj.richText = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_parseCtrlCharacters(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name parseCtrlCharacters");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index parseCtrlCharacters on a nil value");
			}
		}

		// Flag from slot 3.
		obj.parseCtrlCharacters = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isOverlay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isOverlay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isOverlay on a nil value");
			}
		}

		// Overlay flag, assigned directly.
		obj.isOverlay = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isOrthographic(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isOrthographic");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isOrthographic on a nil value");
			}
		}

		// Boolean from slot 3.
		obj.isOrthographic = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_enableCulling(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enableCulling");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enableCulling on a nil value");
			}
		}

		// Culling flag from slot 3.
		obj.enableCulling = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ignoreRectMaskCulling(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ignoreRectMaskCulling");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ignoreRectMaskCulling on a nil value");
			}
		}

		// Flag assigned without further checks.
		obj.ignoreRectMaskCulling = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ignoreVisibility(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ignoreVisibility");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ignoreVisibility on a nil value");
			}
		}

		// Boolean from slot 3.
		obj.ignoreVisibility = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_horizontalMapping(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name horizontalMapping");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index horizontalMapping on a nil value");
			}
		}

		// Unboxes a TextureMappingOptions value for the horizontal axis.
		obj.horizontalMapping = (TMPro.TextureMappingOptions)LuaScriptMgr.GetNetObject(L, 3, typeof(TMPro.TextureMappingOptions));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_verticalMapping(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name verticalMapping");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index verticalMapping on a nil value");
			}
		}

		// Same enum type and unboxing rule, for the vertical axis.
		obj.verticalMapping = (TMPro.TextureMappingOptions)LuaScriptMgr.GetNetObject(L, 3, typeof(TMPro.TextureMappingOptions));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mappingUvLineOffset(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name mappingUvLineOffset");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index mappingUvLineOffset on a nil value");
			}
		}

		// Offset narrowed to float.
		obj.mappingUvLineOffset = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_renderMode(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name renderMode");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index renderMode on a nil value");
			}
		}

		// Unboxes a TextRenderFlags value from slot 3.
		obj.renderMode = (TMPro.TextRenderFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(TMPro.TextRenderFlags));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_geometrySortingOrder(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name geometrySortingOrder");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index geometrySortingOrder on a nil value");
			}
		}

		// Unboxes a VertexSortingOrder value. A mismatched boxed type throws InvalidCastException.
		obj.geometrySortingOrder = (TMPro.VertexSortingOrder)LuaScriptMgr.GetNetObject(L, 3, typeof(TMPro.VertexSortingOrder));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_firstVisibleCharacter(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name firstVisibleCharacter");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index firstVisibleCharacter on a nil value");
			}
		}

		// Truncating int cast: 3.7 becomes 3 and -2.5 becomes -2.
		obj.firstVisibleCharacter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxVisibleCharacters(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name maxVisibleCharacters");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index maxVisibleCharacters on a nil value");
			}
		}

		// Character limit truncated to int before assignment.
		obj.maxVisibleCharacters = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxVisibleWords(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name maxVisibleWords");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index maxVisibleWords on a nil value");
			}
		}

		// Word limit, truncated to int.
		obj.maxVisibleWords = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxVisibleLines(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name maxVisibleLines");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index maxVisibleLines on a nil value");
			}
		}

		// Line limit, truncated to int.
		obj.maxVisibleLines = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_useMaxVisibleDescender(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name useMaxVisibleDescender");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index useMaxVisibleDescender on a nil value");
			}
		}

		// Flag from slot 3.
		obj.useMaxVisibleDescender = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_pageToDisplay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name pageToDisplay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index pageToDisplay on a nil value");
			}
		}

		// Page index truncated to int, so 2.9 selects page 2.
		obj.pageToDisplay = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_margin(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name margin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index margin on a nil value");
			}
		}

		// GetVector4 reads slot 3 as a Vector4. This is the same type that get_margin pushes.
		obj.margin = LuaScriptMgr.GetVector4(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_havePropertiesChanged(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name havePropertiesChanged");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index havePropertiesChanged on a nil value");
			}
		}

		// Lets Lua set the change flag directly from a boolean.
		obj.havePropertiesChanged = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isUsingLegacyAnimationComponent(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isUsingLegacyAnimationComponent");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isUsingLegacyAnimationComponent on a nil value");
			}
		}

		// Boolean from slot 3.
		obj.isUsingLegacyAnimationComponent = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_autoSizeTextContainer(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name autoSizeTextContainer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index autoSizeTextContainer on a nil value");
			}
		}

		// Flag from slot 3, assigned as-is.
		obj.autoSizeTextContainer = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isVolumetricText(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isVolumetricText");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isVolumetricText on a nil value");
			}
		}

		// Last of the property setters. It assigns a boolean taken from slot 3.
		obj.isVolumetricText = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ForceMeshUpdate(System.IntPtr L)
	{
		// lua_gettop counts every argument, including the receiver. obj:ForceMeshUpdate() arrives
		// as 1 and obj:ForceMeshUpdate(true) as 2, and those are the only counts accepted.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// Method wrappers fetch the receiver through GetUnityObjectSelf with the type name,
			// instead of the null check and two messages the property accessors use.
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			obj.ForceMeshUpdate();
			return 0;
		}
		else if (count == 2)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.ForceMeshUpdate(arg0);
			return 0;
		}
		else
		{
			// Any other argument count raises a Lua error naming the method. The return 0 after it
			// is reached only as far as the compiler is concerned.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: TMPro.TMP_Text.ForceMeshUpdate");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateGeometry(System.IntPtr L)
	{
		// Exactly three slots are required: the receiver, a Mesh, and an index. CheckArgsCount
		// handles any other count.
		LuaScriptMgr.CheckArgsCount(L, 3);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
		UnityEngine.Mesh arg0 = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Mesh));
		// The index is truncated to int, so 1.9 passes as 1.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.UpdateGeometry(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateVertexData(System.IntPtr L)
	{
		// One argument calls the parameterless overload. Two arguments pass a flags value to the
		// other overload.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			obj.UpdateVertexData();
			return 0;
		}
		else if (count == 2)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			// The second slot must unbox to TMP_VertexDataUpdateFlags. A plain number boxed as
			// double would fail this cast.
			TMPro.TMP_VertexDataUpdateFlags arg0 = (TMPro.TMP_VertexDataUpdateFlags)LuaScriptMgr.GetNetObject(L, 2, typeof(TMPro.TMP_VertexDataUpdateFlags));
			obj.UpdateVertexData(arg0);
			return 0;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: TMPro.TMP_Text.UpdateVertexData");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetVertices(System.IntPtr L)
	{
		// Two slots are required: the receiver and an array that GetArrayObject converts into a
		// Vector3 array.
		LuaScriptMgr.CheckArgsCount(L, 2);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
		UnityEngine.Vector3[] arg0 = LuaScriptMgr.GetArrayObject<UnityEngine.Vector3>(L, 2);
		obj.SetVertices(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateMeshPadding(System.IntPtr L)
	{
		// Accepts only the receiver.
		LuaScriptMgr.CheckArgsCount(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
		obj.UpdateMeshPadding();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CrossFadeColor(System.IntPtr L)
	{
		// Five slots are required: the receiver, a Color, a float duration and two booleans. They
		// are read in that order and passed positionally, so swapping the two booleans in Lua
		// swaps their meaning.
		LuaScriptMgr.CheckArgsCount(L, 5);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
		UnityEngine.Color arg0 = LuaScriptMgr.GetColor(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		obj.CrossFadeColor(arg0, arg1, arg2, arg3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CrossFadeAlpha(System.IntPtr L)
	{
		// Four slots are required: the receiver, two floats and one boolean.
		LuaScriptMgr.CheckArgsCount(L, 4);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		obj.CrossFadeAlpha(arg0, arg1, arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetText(System.IntPtr L)
	{
		// Overloads are tried in order. With two slots, StringBuilder is checked before string.
		// With three, four or five slots, the wrapper reads one string followed by one, two or
		// three numbers, without checking types.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// CheckTypes starts at slot 1, so it checks both the receiver and the argument. A Lua
		// string fails the StringBuilder test and falls through to the string branch.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(TMPro.TMP_Text), typeof(System.Text.StringBuilder)))
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			System.Text.StringBuilder arg0 = (System.Text.StringBuilder)LuaScriptMgr.GetLuaObject(L, 2);
			obj.SetText(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(TMPro.TMP_Text), typeof(string)))
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			obj.SetText(arg0);
			return 0;
		}
		else if (count == 3)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			// Worked example: obj:SetText("HP {0}", 42) gives a count of 3, so the format string
			// comes from slot 2 and 42 is narrowed to float for SetText(string, float).
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			obj.SetText(arg0, arg1);
			return 0;
		}
		else if (count == 4)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			obj.SetText(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 5)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
			obj.SetText(arg0, arg1, arg2, arg3);
			return 0;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: TMPro.TMP_Text.SetText");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetCharArray(System.IntPtr L)
	{
		// A count of 2 means a char array. A count of 4 means an int array plus two ints. Any
		// other count, including 3, is an error.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			// GetArrayNumber<char> converts the Lua value in slot 2 into a char array.
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			obj.SetCharArray(arg0);
			return 0;
		}
		else if (count == 4)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			// In this overload the array holds ints. The two numbers that follow are each
			// truncated to int before the call.
			int[] arg0 = LuaScriptMgr.GetArrayNumber<int>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			obj.SetCharArray(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: TMPro.TMP_Text.SetCharArray");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPreferredValues(System.IntPtr L)
	{
		// The overload is chosen by count alone. Two slots read a string, three slots read two
		// numbers, and four slots read a string and two numbers.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			// With only the receiver, the result is measured from the component's own state and
			// pushed back as one Vector2.
			UnityEngine.Vector2 o = obj.GetPreferredValues();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Vector2 o = obj.GetPreferredValues(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			// With three slots, both arguments are always read as numbers. A string in slot 2
			// therefore never reaches the string overload from this branch.
			float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.Vector2 o = obj.GetPreferredValues(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			// Example: obj:GetPreferredValues("abc", 300, 0) gives a count of 4, so "abc" and the
			// two floats 300 and 0 are passed on, and the resulting Vector2 is the one value
			// returned.
			UnityEngine.Vector2 o = obj.GetPreferredValues(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: TMPro.TMP_Text.GetPreferredValues");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetRenderedValues(System.IntPtr L)
	{
		// One slot calls the parameterless overload. Two slots pass a boolean taken from slot 2.
		// The result is always one Vector2.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			UnityEngine.Vector2 o = obj.GetRenderedValues();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			UnityEngine.Vector2 o = obj.GetRenderedValues(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: TMPro.TMP_Text.GetRenderedValues");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTextInfo(System.IntPtr L)
	{
		// Exactly two slots are required. The string in slot 2 is measured and a TMP_TextInfo is
		// returned with PushObject, the same helper the textInfo getter uses.
		LuaScriptMgr.CheckArgsCount(L, 2);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		TMPro.TMP_TextInfo o = obj.GetTextInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearMesh(System.IntPtr L)
	{
		// One slot calls ClearMesh() and two slots call ClearMesh(bool). Nothing is returned in
		// either case.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			obj.ClearMesh();
			return 0;
		}
		else if (count == 2)
		{
			TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.ClearMesh(arg0);
			return 0;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: TMPro.TMP_Text.ClearMesh");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetParsedText(System.IntPtr L)
	{
		// Takes only the receiver and returns the parsed string as a single result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		TMPro.TMP_Text obj = (TMPro.TMP_Text)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TMP_Text");
		string s = obj.GetParsedText();
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		// Exactly two operands are required. The as cast turns any value that is not a
		// UnityEngine.Object into null.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == compares native object identity. Because of that, a destroyed
		// component compared with a value that is not a Unity object gives true, since both sides
		// are null-equivalent.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Initialised with the class's other static state before any static member runs, so
	/// GetClassType always finds it set.
	/// </summary>
	static System.Type classType = typeof(TMPro.TMP_Text);
}
