/*
 * Drives a camera rig in LateUpdate: the rig (this transform) follows a focus point and turns
 * toward it, while the child camera in _mainCamera carries shake, punch and terrain-avoidance
 * offsets. The focus point comes from a followed transform plus _focusOffset. The rig's goal is
 * focus plus _focusDistance times _distanceScale, and SetTargetPosition recomputes it whenever any
 * of these inputs change. The rig either snaps inside SetTargetPosition or eases toward the goal
 * each frame, depending on the smooth flags, and _freeControl suspends all per-frame driving. A
 * screenshot helper passes the captured frame to a Lua callback as a Sprite.
 */
using UnityEngine;
using System.Collections;
using LuaInterface;
using DG.Tweening;
using SimpleFramework;
using CalveBexAndroidApi;

public class MainCameraController : MonoBehaviour
{
    public bool _autoFocusTarget = true;
    public bool _autoMove = true;
    public bool _autoRotate = true;
    public bool _freeControl = false;
    public bool _smoothMove = true;
    public bool _smoothRotate = true;
    public bool _lerpMove = false;
    public float _moveSpeed = 10f;
    public float _rotateSpeed = Mathf.PI;
    public float _distanceScale = 1f;
    public float _curDistanceLen = 1f;
    public Vector3 _focusPosition = Vector3.one;
    public Vector3 _focusDistance = Vector3.one;
    public Vector3 _focusOffset = Vector3.zero;
    public Vector3 _curDistance = Vector3.one;
    public Vector3 _targetPosition = Vector3.zero;
    public Camera _mainCamera;
    public Transform _focusTransform;
    public Vector3 _cameraInnerOffset = Vector3.zero;
    public Vector3 _cameraInnerAngle = Vector3.zero;
    public Transform _bottomTrans;
    public float _bottomOffsetY = 0.6f;
    /// <summary>
    /// Bitmask holding only the "NavMesh" layer, built in Awake and used to limit the occlusion
    /// raycast in SetTargetPosition.
    /// </summary>
    private int _navMeshMask;
    public bool _needAdjustCameraPos = false;

    private float _shakeTime = 0f;
    private bool _isShaking = false;
    private float _xShake = 0f;
    private float _yShake = 0f;
    private float _zShake = 0f;

    private void Awake()
    {
        // Keeps the rig and its camera alive across scene loads.
        DontDestroyOnLoad(gameObject);
        _navMeshMask = 1 << LayerMask.NameToLayer("NavMesh");
    }

    /// <summary>
    /// LateUpdate runs after other scripts' Update, so the followed transform has already moved
    /// this frame. Focusing first refreshes _targetPosition before the move, and rotation then aims
    /// from the moved position.
    /// </summary>
    private void LateUpdate()
    {
        if (_freeControl == true)
        {
            return;
        }
        if (_autoFocusTarget == true)
        {
            UpdateAutoFocusTarget();
        }
        if (_autoMove == true)
        {
            UpdateAutoMove();
        }
        if (_autoRotate == true)
        {
            UpdateAutoRotate();
        }
        if (_isShaking)
        {
            UpdateShake();
        }
    }

    private void UpdateAutoFocusTarget()
    {
        if (_focusTransform != null)
        {
            SetFocusPosition(_focusTransform.position + _focusOffset);
        }
    }

    private void UpdateAutoMove()
    {
        if (_smoothMove)
        {
            if (_lerpMove)
            {
                // Lerp with t = speed * deltaTime closes a fixed fraction of the gap each frame.
                // For example, speed 10 at 60 fps gives t ≈ 0.167, so the rig approaches without a
                // fixed arrival time, and it snaps once t reaches 1.
                transform.position = Vector3.Lerp(transform.position, _targetPosition, _moveSpeed * Time.deltaTime);
            }
            else
            {
                // MoveTowards caps each step at speed * deltaTime. For example, 10 units/s at 60
                // fps moves about 0.167 units per frame at constant speed and stops exactly on the
                // target.
                transform.position = Vector3.MoveTowards(transform.position, _targetPosition, _moveSpeed * Time.deltaTime);
            }
        }
    }

    private void UpdateAutoRotate()
    {
        if (_smoothRotate)
        {
            // Turns forward by at most _rotateSpeed radians per second (the default of PI is
            // 180°/s). LookRotation uses only the direction, so the large magnitude limit has no
            // visible effect.
            Vector3 dir = Vector3.RotateTowards(transform.forward, _focusPosition - transform.position, _rotateSpeed * Time.deltaTime, 9999);
            transform.rotation = Quaternion.LookRotation(dir);
        }
    }

    Vector3 shakeTempVector = Vector3.zero;
    float _freq = 1f;
    float _damp = 1f;
    private void UpdateShake()
    {
        float frec = _freq * Mathf.PI * 2f;
        // Damped cosine that starts at 1 when _shakeTime is 0 and decays as e^(-damp·t). For
        // example, freq 1, damp 1 and t 0.5 give cos(π)·e^-0.5 ≈ -0.61.
        float val = Mathf.Cos(frec * _shakeTime) * Mathf.Exp(-_damp * _shakeTime);
        shakeTempVector.Set(_xShake * val, _yShake * val, _zShake * val);
        // Overwrites the camera's local position every frame while shaking, which replaces any
        // offset set by SetTargetPosition.
        _mainCamera.transform.localPosition = shakeTempVector;
        _shakeTime += Time.deltaTime;
    }

    public void SetFreeControl(bool bFree)
    {
        _freeControl = bFree;
    }

    public bool IsFreeControl()
    {
        return _freeControl;
    }

    public void SetAutoFocusTarget(bool bAuto)
    {
        _autoFocusTarget = bAuto;
    }

    public bool IsAutoFocusTarget()
    {
        return _autoFocusTarget;
    }

    public void SetAutoMove(bool bAuto)
    {
        _autoMove = bAuto;
    }

    public bool IsAutoMove()
    {
        return _autoMove;
    }

    public void SetAutoRotate(bool bAuto)
    {
        _autoRotate = bAuto;
    }

    public bool IsAutoRotate()
    {
        return _autoRotate;
    }

    public void SetSmoothMove(bool bSmooth)
    {
        _smoothMove = bSmooth;
    }

    public bool IsSmoothMove()
    {
        return _smoothMove;
    }

    public void SetSmoothRotate(bool bSmooth)
    {
        _smoothRotate = bSmooth;
    }

    public bool IsSmoothRotate()
    {
        return _smoothRotate;
    }

    public void SetMoveSpeed(float speed)
    {
        _moveSpeed = speed;
    }

    public float GetMoveSpeed()
    {
        return _moveSpeed;
    }

    public bool IsLerpMove()
    {
        return _lerpMove;
    }

    public void SetLerpMove(bool bLerp)
    {
        _lerpMove = bLerp;
    }

    public void SetRotateSpeed(float speed)
    {
        _rotateSpeed = speed;
    }

    public float GetRotateSpeed()
    {
        return _rotateSpeed;
    }

    public void SetFocusTarget(Transform focusTrans)
    {
        _focusTransform = focusTrans;
        // Only when AppConst.GlassesFree3D is set, the same transform is also passed to
        // Set.SetTarget.
        if (AppConst.GlassesFree3D)
        {
            Set.SetTarget(focusTrans);
        }
        // Refreshes the focus at once so that _targetPosition reflects the new transform without
        // waiting for the next frame.
        if (_autoFocusTarget)
        {
            UpdateAutoFocusTarget();
        }
    }

    public Transform GetFocusTarget()
    {
        return _focusTransform;
    }

    public float GetDistanceScale()
    {
        return _distanceScale;
    }

    public void SetDistanceScale(float scale)
    {
        _distanceScale = scale;
        // Same goal formula as SetFocusPosition and SetFocusDistance. For example, focus (0,0,0),
        // distance (0,5,-10) and scale 0.5 give a target of (0,2.5,-5).
        SetTargetPosition(_focusPosition + _focusDistance * _distanceScale);
    }

    public void SetFocusPosition(Vector3 pos)
    {
        _focusPosition = pos;
        SetTargetPosition(_focusPosition + _focusDistance * _distanceScale);
    }

    public Vector3 GetFocusPosition()
    {
        return _focusPosition;
    }

    /// <summary>
    /// Stores the goal and then, while a focus transform exists, pulls the child camera toward the
    /// focus if the rig sits below _bottomTrans plus _bottomOffsetY or if NavMesh geometry lies
    /// between the focus and the rig. These checks use the rig's current position, not the new
    /// goal.
    /// </summary>
    public void SetTargetPosition(Vector3 pos)
    {
        _targetPosition = pos;
        if (_focusTransform)
        {
            // Starting at float.MinValue lets each Mathf.Max take the first real floor height.
            float minHeight = float.MinValue;
            bool isAdjust = false;
            if (_bottomTrans)
            {
                if (transform.position.y < _bottomTrans.position.y + _bottomOffsetY)
                {
                    minHeight = Mathf.Max(_bottomTrans.position.y + _bottomOffsetY, minHeight);
                    isAdjust = true;
                }
            }
            Vector3 dir = transform.position - _focusPosition;
            RaycastHit hit;
            // Casts from the focus toward the rig, limited to the distance between them and to the
            // NavMesh layer.
            if (Physics.Raycast(_focusPosition, dir, out hit, dir.magnitude, _navMeshMask))
            {
                minHeight = Mathf.Max(minHeight, hit.point.y);
                isAdjust = true;
            }
            if (isAdjust)
            {
                // Fraction along the focus-to-rig segment where the height equals minHeight. For
                // example, focus y 2, rig y -1 and minHeight 0.6 give 1.4/3 ≈ 0.467, which puts
                // the camera at y 0.6.
                float ratio = (_focusTransform.position.y - minHeight) / (_focusTransform.position.y - transform.position.y);
                _mainCamera.transform.position = Vector3.Lerp(_focusTransform.position, transform.position, ratio);
                _needAdjustCameraPos = true;
            }
            else if (_needAdjustCameraPos == true)
            {
                // Resets the camera to the rig origin once, on the first call after an adjustment
                // stops being needed.
                _mainCamera.transform.localPosition = Vector3.zero;
                _needAdjustCameraPos = false;
            }
        }
        if (_freeControl == false)
        {
            // Snaps only when movement is not smoothed. The smoothed cases are eased each frame by
            // LateUpdate.
            if (_autoMove == true && _smoothMove == false)
            {
                transform.position = _targetPosition;
            }
            if (_autoRotate == true && _smoothRotate == false)
            {
                transform.LookAt(_focusPosition);
            }
        }
    }

    public Vector3 GetTargetPosition()
    {
        return _targetPosition;
    }

    public void SetFocusDistance(Vector3 dis)
    {
        _focusDistance = dis;
        SetTargetPosition(_focusPosition + _focusDistance * _distanceScale);
    }

    public Vector3 GetFocusDistance()
    {
        return _focusDistance;
    }

    public void SetFocusOffset(Vector3 offset)
    {
        _focusOffset = offset;
        if (_autoFocusTarget)
        {
            UpdateAutoFocusTarget();
        }
    }

    public Vector3 GetFocusOffset()
    {
        return _focusOffset;
    }

    public void SetFieldOfView(float angle)
    {
        if (_mainCamera)
        {
            // Clamps the field of view to the range 20–90 degrees.
            _mainCamera.fieldOfView = Mathf.Clamp(angle, 20f, 90f);
        }
    }

    public float GetFieldOfView()
    {
        if (_mainCamera)
        {
            return _mainCamera.fieldOfView;
        }
        // Returns 0 when no camera is assigned.
        return 0f;
    }

    public void BeginPunch(Vector3 punch, float duration)
    {
        if (_mainCamera != null)
        {
            // Uses a DOTween punch tween on the camera transform, separate from the LateUpdate
            // shake.
            _mainCamera.transform.DOPunchPosition(punch, duration);
        }
    }

    public void BeginShake(float x, float y, float z, float freq, float damp)
    {
        _isShaking = true;
        _xShake = x;
        _yShake = y;
        _zShake = z;
        _freq = freq;
        _damp = damp;
        // Resetting the time restarts the envelope at full amplitude.
        _shakeTime = 0f;
    }

    public void EndShake()
    {
        _isShaking = false;
    }

    public void ScreenShot(LuaFunction callback)
    {
        StartCoroutine(DoScreenShot(callback));
    }

    IEnumerator DoScreenShot(LuaFunction callback)
    {
        // The texture is sized to the screen at the moment of the call.
        Texture2D t = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        // ReadPixels reads the active render target, which holds the finished frame only after
        // rendering ends.
        yield return new WaitForEndOfFrame();
        t.ReadPixels(new Rect(0f, 0f, Screen.width, Screen.height), 0, 0, false);
        t.Apply();
        if (callback != null)
        {
            // The sprite covers the whole texture with a centred pivot, and the callback is
            // skipped when null.
            callback.Call(Sprite.Create(t, new Rect(0, 0, Screen.width, Screen.height), new Vector2(0.5f, 0.5f)));
        }
    }
}
