using UnityEngine;

/// <summary>
/// The planar shadow of one actor: each frame the shadow plane follows the height of _rootTrans
/// (the actor's feet), and the projection (see SetShadowInfo) goes to the actor's materials.
/// _debug keeps the last full matrix handed to them.
/// </summary>
public class UpdatePlaneShadowPosY : MonoBehaviour
{
	public Transform _rootTrans;
	public Material[] _matList;
	public Color shadowColor = new Color(0f, 0f, 0f, 0.5f);
	public float ratio = 1f;
	public float xDir;
	public float zDir;
	public float yPos;
	public Matrix4x4 _shadowMatrix;
	public Matrix4x4 _translateMatrixInvers;
	public Matrix4x4 _translateMatrix;
	public Matrix4x4 _debug;

	public void Start()
	{
		if (_rootTrans == null)
			_rootTrans = transform;
		if (_matList == null || _matList.Length == 0)
		{
			System.Collections.Generic.List<Material> mats = new System.Collections.Generic.List<Material>();
			foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
				mats.AddRange(r.sharedMaterials);
			_matList = mats.ToArray();
		}
		_shadowMatrix = Matrix4x4.identity;
		_shadowMatrix.m01 = xDir;
		_shadowMatrix.m11 = 0f;
		_shadowMatrix.m21 = zDir;
	}

	void Update()
	{
		yPos = _rootTrans.position.y;
		_translateMatrix = Matrix4x4.Translate(new Vector3(0f, yPos, 0f));
		_translateMatrixInvers = Matrix4x4.Translate(new Vector3(0f, -yPos, 0f));
		_debug = _translateMatrix * _shadowMatrix * _translateMatrixInvers;
		foreach (Material mat in _matList)
			if (mat != null)
				PassDataToShader(mat);
	}

	public void PassDataToShader(Material mat)
	{
		mat.SetColor("_ShadowColor", shadowColor);
		mat.SetFloat("_ShadowRatio", ratio);
		mat.SetMatrix("_ShadowMatrix", _debug);
	}
}
