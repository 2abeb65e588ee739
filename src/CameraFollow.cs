using UnityEngine;

/// <summary>
/// Keeps the camera at a set distance behind its target and a set height above it, looking at it.
/// </summary>
public class CameraFollow : MonoBehaviour
{
	Transform target;
	float distance = 10f;
	float height = 5f;

	public void SetDistance(float distance, float height)
	{
		this.distance = distance;
		this.height = height;
	}

	public void SetTarget(GameObject target)
	{
		this.target = target != null ? target.transform : null;
	}

	void LateUpdate()
	{
		if (target == null)
			return;
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.LookAt(target);
	}
}
