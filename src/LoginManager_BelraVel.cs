using System.Collections.Generic;
using CinemaDirector;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The flow of the login scene: the opening CG with the account panel, then either the create-role
/// panel (a CG per profession; pick one, name the role, create) or the select-role panel (a CG per
/// role; pick one, enter the game or go to create another). The login and role data are the
/// scripts' part: the choices go to the LoginCtrl script functions, and the scripts call back
/// StartCreateRole or StartSelRole when the server has answered. The panels of a CG show once the
/// scripts report its scene ready (OnCreateRolePrepared, OnSelRolePrepared).
/// </summary>
public class LoginManager_BelraVel : MonoBehaviour
{
	public GameObject startCG;
	public GameObject accountPanel;
	public GameObject createPanel;
	public GameObject createPanelInputObj;
	public GameObject selRolePanel;
	public GameObject createCG;
	public GameObject selRoleCG;
	public List<GameObject> CreateCGRoots = new List<GameObject>();
	public List<Cutscene> CreateCGs = new List<Cutscene>();
	public List<GameObject> SelRoleCGRoots = new List<GameObject>();
	public List<Cutscene> SelRoleCGs = new List<Cutscene>();

	static LoginManager_BelraVel currInstance;
	static readonly string[] nameParts = { "Ai", "Bai", "Chen", "Feng", "Lan", "Ling", "Mo", "Qing", "Xue", "Yun", "Zi" };
	static readonly System.Random random = new System.Random();
	int selPro;
	int selRole;

	void Awake()
	{
		currInstance = this;
	}

	void OnDestroy()
	{
		if (currInstance == this)
			currInstance = null;
	}

	public static LoginManager_BelraVel GetCurrInstance()
	{
		return currInstance;
	}

	/// <summary>The scene root of the selected role.</summary>
	public GameObject GetSelRoleRoot()
	{
		return selRole < SelRoleCGRoots.Count ? SelRoleCGRoots[selRole] : null;
	}

	void ShowOnly(params GameObject[] shown)
	{
		foreach (GameObject go in new[] { startCG, accountPanel, createPanel, selRolePanel, createCG, selRoleCG })
			if (go != null)
				go.SetActive(System.Array.IndexOf(shown, go) >= 0);
	}

	public void StartLogin()
	{
		ShowOnly(startCG, accountPanel);
	}

	public void StartCreateRole()
	{
		ShowOnly(createCG);
		Select(CreateCGRoots, CreateCGs, 0);
		selPro = 0;
	}

	public void StartSelRole()
	{
		ShowOnly(selRoleCG);
		Select(SelRoleCGRoots, SelRoleCGs, 0);
		selRole = 0;
	}

	public void OnCreateRolePrepared()
	{
		if (createPanel != null)
			createPanel.SetActive(true);
	}

	public void OnSelRolePrepared()
	{
		if (selRolePanel != null)
			selRolePanel.SetActive(true);
	}

	public void OnClickLoginButton(GameObject go)
	{
		CallLua("LoginCtrl.OnClickLogin");
	}

	/// <summary>The profession buttons are in profession order under one parent.</summary>
	public void OnClickCreatePanel_Pro(GameObject go)
	{
		selPro = go.transform.GetSiblingIndex();
		Select(CreateCGRoots, CreateCGs, selPro);
	}

	public void OnClickCreatePanel_Create(GameObject go)
	{
		CallLua("LoginCtrl.OnCreateRole", CreateName(), selPro);
	}

	public void OnClickCreatePanel_RandomName(GameObject go)
	{
		SetCreateName(nameParts[random.Next(nameParts.Length)] + nameParts[random.Next(nameParts.Length)].ToLowerInvariant());
	}

	public void SetCreateName(string name)
	{
		InputField input = createPanelInputObj != null ? createPanelInputObj.GetComponent<InputField>() : null;
		if (input != null)
			input.text = name;
	}

	string CreateName()
	{
		InputField input = createPanelInputObj != null ? createPanelInputObj.GetComponent<InputField>() : null;
		return input != null ? input.text : "";
	}

	/// <summary>The role buttons are in role order under one parent.</summary>
	public void OnClickSelRolePanel_Role(GameObject go)
	{
		selRole = go.transform.GetSiblingIndex();
		Select(SelRoleCGRoots, SelRoleCGs, selRole);
	}

	public void OnClickSelRolePanel_CreateRole(GameObject go)
	{
		StartCreateRole();
	}

	public void OnClickSelRolePanel_LoginGame(GameObject go)
	{
		CallLua("LoginCtrl.OnEnterGame", selRole);
	}

	/// <summary>Shows the scene root of the index only and plays its CG from the start.</summary>
	static void Select(List<GameObject> roots, List<Cutscene> cgs, int index)
	{
		for (int i = 0; i < roots.Count; i++)
			if (roots[i] != null)
				roots[i].SetActive(i == index);
		for (int i = 0; i < cgs.Count; i++)
			if (cgs[i] != null && i != index)
				cgs[i].Stop();
		if (index < cgs.Count && cgs[index] != null)
			cgs[index].Play();
	}

	static void CallLua(string func, params object[] args)
	{
		LuaFunction f = LuaScriptMgr.Instance != null ? LuaScriptMgr.Instance.GetLuaFunction(func) : null;
		if (f == null)
		{
			Debug.LogError("LoginManager_BelraVel: no script function " + func);
			return;
		}
		f.Call(args);
	}
}
