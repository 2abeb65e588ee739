/*
 * Keeps values per GameObject in six dictionaries, one for each value type, read and written by
 * paired Set and Get methods. Each type's dictionary is separate, so after SetInt("hp", 5),
 * GetFloat("hp") still returns 0.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named values of any kind that scripts keep on a GameObject. A missing name reads as the type's
/// default (0, false, null).
/// </summary>
public class CustomValue : MonoBehaviour
{
	public Dictionary<string, float> _FloatDic = new Dictionary<string, float>();
	public Dictionary<string, long> _LongDic = new Dictionary<string, long>();
	public Dictionary<string, int> _IntDic = new Dictionary<string, int>();
	public Dictionary<string, bool> _BoolDic = new Dictionary<string, bool>();
	public Dictionary<string, string> _StrDic = new Dictionary<string, string>();
	public Dictionary<string, object> _ObjDic = new Dictionary<string, object>();

	/// <summary>
	/// Returns default(T) when the dictionary is null or lacks the key; a null key still throws
	/// ArgumentNullException from TryGetValue.
	/// </summary>
	static T Get<T>(Dictionary<string, T> dic, string key)
	{
		T v;
		return dic != null && dic.TryGetValue(key, out v) ? v : default(T);
	}

	/// <summary>
	/// Setters assign through the indexer, so a repeated key replaces its value instead of throwing
	/// as Add would.
	/// </summary>
	public void SetFloat(string key, float value) { _FloatDic[key] = value; }
	public float GetFloat(string key) { return Get(_FloatDic, key); }
	public void SetLong(string key, long value) { _LongDic[key] = value; }
	public long GetLong(string key) { return Get(_LongDic, key); }
	public void SetInt(string key, int value) { _IntDic[key] = value; }
	public int GetInt(string key) { return Get(_IntDic, key); }
	public void SetBool(string key, bool value) { _BoolDic[key] = value; }
	public bool GetBool(string key) { return Get(_BoolDic, key); }
	public void SetString(string key, string value) { _StrDic[key] = value; }
	public string GetString(string key) { return Get(_StrDic, key); }
	public void SetObject(string key, object value) { _ObjDic[key] = value; }
	public object GetObject(string key) { return Get(_ObjDic, key); }
}
