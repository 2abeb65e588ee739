using UnityEngine;

/// <summary>
/// After-images (残影) of a moving actor: every interval seconds a copy of its mesh is left where
/// it stands, and fades after lifeCycle seconds.
/// </summary>
public class CanYing : MonoBehaviour
{
	public float interval = 0.1f;
	public float lifeCycle = 0.5f;
	public CanYingManager _canYingMgr;
	float timer;

	public void InitCanYingMgr(int count, Material mat)
	{
		SkinnedMeshRenderer smr = GetComponentInChildren<SkinnedMeshRenderer>();
		_canYingMgr = new CanYingManager(count, mat, smr != null ? smr.sharedMesh : null);
		timer = 0f;
	}

	void Update()
	{
		if (_canYingMgr == null)
			return;
		_canYingMgr.Update();
		timer += Time.deltaTime;
		if (timer >= interval)
		{
			timer -= interval;
			_canYingMgr.Show(transform, lifeCycle);
		}
	}
}
