using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The shaders of each render quality (0 low, 1 mid, 2 high). The three lists are parallel: the
/// shader at an index of one quality has its counterpart at the same index of the others, so a
/// material changes quality by swapping its shader for the one at the same index.
/// </summary>
public class ShaderManager
{
	public static int renderQuality = 2;

	static ShaderManager instance;
	public static ShaderManager Instance
	{
		get
		{
			if (instance == null)
				instance = new ShaderManager();
			return instance;
		}
	}

	public List<Shader> lowShaderArr = new List<Shader>();
	public List<int> lowShaderHashArr = new List<int>();
	public List<Shader> midShaderArr = new List<Shader>();
	public List<int> midShaderHashArr = new List<int>();
	public List<Shader> highShaderArr = new List<Shader>();
	public List<int> highShaderHashArr = new List<int>();

	public void AddShader(List<Shader> shaders, List<int> hashes, Shader shader)
	{
		shaders.Add(shader);
		hashes.Add(shader.GetHashCode());
	}

	bool AddShader(List<Shader> shaders, List<int> hashes, string name)
	{
		Shader shader = Shader.Find(name);
		if (shader == null)
		{
			Debug.LogError("ShaderManager: shader not found " + name);
			return false;
		}
		AddShader(shaders, hashes, shader);
		return true;
	}

	public bool AddLowShader(string name) { return AddShader(lowShaderArr, lowShaderHashArr, name); }
	public bool AddMidShader(string name) { return AddShader(midShaderArr, midShaderHashArr, name); }
	public bool AddHighShader(string name) { return AddShader(highShaderArr, highShaderHashArr, name); }

	/// <summary>Empties the lists, before scripts add the shaders of each quality again.</summary>
	public void Init()
	{
		lowShaderArr.Clear(); lowShaderHashArr.Clear();
		midShaderArr.Clear(); midShaderHashArr.Clear();
		highShaderArr.Clear(); highShaderHashArr.Clear();
	}

	List<int> Hashes(int quality)
	{
		return quality == 0 ? lowShaderHashArr : quality == 1 ? midShaderHashArr : highShaderHashArr;
	}

	List<Shader> Shaders(int quality)
	{
		return quality == 0 ? lowShaderArr : quality == 1 ? midShaderArr : highShaderArr;
	}

	/// <summary>The index of the shader hash in the lists of a quality, or -1.</summary>
	public int GetArrIdx(int quality, int hash)
	{
		return Hashes(quality).IndexOf(hash);
	}

	public void OutPutAllShaderHash()
	{
		for (int q = 0; q < 3; q++)
			for (int i = 0; i < Shaders(q).Count; i++)
				Debug.Log("quality " + q + " " + Shaders(q)[i].name + " " + Hashes(q)[i]);
	}

	public bool CheckIsHighQualityShader(Shader shader)
	{
		return shader != null && highShaderHashArr.Contains(shader.GetHashCode());
	}

	/// <summary>Gives the material the shader of the quality at the index its shader has now.</summary>
	public void ChangeShader(AutoChangeMaterial acm, int quality)
	{
		int idx = GetArrIdx(acm.nowQuality, acm.nowShaderHashCode);
		if (idx < 0 || idx >= Shaders(quality).Count)
			return;
		acm.DoChangeQuality(quality, Shaders(quality)[idx], Hashes(quality)[idx]);
	}

	public void ChangeAllQuality(int quality)
	{
		renderQuality = quality;
		foreach (AutoChangeMaterial acm in Object.FindObjectsOfType<AutoChangeMaterial>())
			ChangeShader(acm, quality);
	}
}
