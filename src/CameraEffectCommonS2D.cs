using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// A general full-screen effect of the camera, its look set by scripts on its material: CallMethod
/// calls a method of _mat by name (e.g. "SetFloat", "_Strength", 0.5) and gives back its result.
/// While isPassMobileTex is on, the screen image is handed on to the distortion pass
/// (_postDistortionMat), and passCounter counts the frames it was.
/// </summary>
public class CameraEffectCommonS2D : MonoBehaviour
{
	public Material _mat;
	public Material _postDistortionMat;
	public Shader _shader;
	public bool isUsingEffect;
	public bool isPassMobileTex;
	public int passCounter;

	void Awake()
	{
		if (_mat == null && _shader != null)
			_mat = new Material(_shader);
	}

	/// <summary>
	/// Calls the method of _mat with that name whose parameters the arguments convert to (Lua
	/// numbers arrive as double); gives back its result, or nothing for a void method.
	/// </summary>
	public object[] CallMethod(string methodName, object[] args)
	{
		foreach (MethodInfo m in typeof(Material).GetMethods())
		{
			ParameterInfo[] ps = m.GetParameters();
			if (m.Name != methodName || ps.Length != args.Length)
				continue;
			object[] converted = new object[args.Length];
			try
			{
				for (int i = 0; i < args.Length; i++)
					converted[i] = args[i] == null || ps[i].ParameterType.IsInstanceOfType(args[i])
						? args[i] : Convert.ChangeType(args[i], ps[i].ParameterType);
			}
			catch (Exception)
			{
				continue;
			}
			object result = m.Invoke(_mat, converted);
			return m.ReturnType == typeof(void) ? new object[0] : new object[] { result };
		}
		Debug.LogError("CameraEffectCommonS2D: no method " + methodName + " with " + args.Length + " arguments");
		return new object[0];
	}

	/// <summary>Turns handing on the screen image on or off; reset starts its frame count again.</summary>
	public void SetPassMobileTexState(bool isPass, bool reset)
	{
		isPassMobileTex = isPass;
		if (reset)
			passCounter = 0;
	}

	void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		if (isPassMobileTex && _postDistortionMat != null)
		{
			_postDistortionMat.SetTexture("_MainTex", source);
			passCounter++;
		}
	}
}
