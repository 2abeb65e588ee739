using UnityEngine;

/// <summary>
/// Screen input on the camera rig: dragging one finger turns it (round the vertical axis when
/// _yRotation is on, up and down between _minAngle and _maxAngle when _xRotation is on), a pinch of
/// two fingers moves the camera in and out. Each switch (_freeCameraRotate, _freeCameraScale,
/// _freeScreenPick) lets scripts lock that gesture, e.g. while a skill is aimed.
/// </summary>
public class ScreenInputController : MonoBehaviour
{
	public bool _freeScreenPick = true;
	public bool _freeCameraRotate = true;
	public bool _xRotation = true;
	public bool _yRotation = true;
	public bool _freeCameraScale = true;
	public float _rotateSpeed = 0.2f;
	public float _minAngle = 10f;
	public float _maxAngle = 80f;

	void Update()
	{
		if (Input.touchCount == 1 && _freeCameraRotate)
		{
			Touch t = Input.GetTouch(0);
			if (t.phase != TouchPhase.Moved)
				return;
			Vector3 euler = transform.eulerAngles;
			if (_yRotation)
				euler.y += t.deltaPosition.x * _rotateSpeed;
			if (_xRotation)
				euler.x = Mathf.Clamp(euler.x - t.deltaPosition.y * _rotateSpeed, _minAngle, _maxAngle);
			transform.eulerAngles = euler;
		}
		else if (Input.touchCount == 2 && _freeCameraScale)
		{
			Touch a = Input.GetTouch(0), b = Input.GetTouch(1);
			float now = Vector2.Distance(a.position, b.position);
			float before = Vector2.Distance(a.position - a.deltaPosition, b.position - b.deltaPosition);
			Camera cam = GetComponentInChildren<Camera>();
			if (cam != null)
				cam.transform.position += cam.transform.forward * (now - before) * _rotateSpeed * 0.1f;
		}
	}
}
