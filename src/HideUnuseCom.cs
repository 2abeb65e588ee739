using UnityEngine;

/// <summary>
/// Saves work on objects nobody sees: their animator runs only while they are visible (or always,
/// with _isForceUpdate), and may start switched off.
/// </summary>
public class HideUnuseCom : MonoBehaviour
{
	public Animator _animator;
	public bool _ifDisableInStart;
	public bool _isForceUpdate;

	void Start()
	{
		if (_animator == null)
			_animator = GetComponentInChildren<Animator>();
		if (_ifDisableInStart && _animator != null && !_isForceUpdate)
			_animator.enabled = false;
	}

	void OnBecameVisible()
	{
		if (_animator != null)
			_animator.enabled = true;
	}

	void OnBecameInvisible()
	{
		if (_animator != null && !_isForceUpdate)
			_animator.enabled = false;
	}
}
