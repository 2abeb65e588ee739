using UnityEngine;

/// <summary>
/// A blob shadow that stays on the ground under its target: it follows the target across the
/// ground, keeping the offset along the target's facing it had when the target was set, while its
/// own height stays put when the target jumps or flies.
/// </summary>
public class ShadowFollowCom : MonoBehaviour
{
	public Transform _heightTarget;
	public float _startForwardDiff;

	public void SetHeightTarget(Transform target)
	{
		_heightTarget = target;
		if (target != null)
			_startForwardDiff = Vector3.Dot(transform.position - target.position, target.forward);
	}

	void LateUpdate()
	{
		if (_heightTarget == null)
			return;
		Vector3 p = _heightTarget.position + _heightTarget.forward * _startForwardDiff;
		p.y = transform.position.y;
		transform.position = p;
	}
}
