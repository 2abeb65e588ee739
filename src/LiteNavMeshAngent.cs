/*
 * Moves its own transform along a navmesh path without a NavMeshAgent. SetDestination computes a
 * path with NavMesh.CalculatePath and copies its corners, and Update then advances the position by
 * speed per second along each segment between corners in turn. While moving, the object faces the
 * horizontal direction of the current segment. Awake must run before SetDestination, because it
 * caches the transform and creates the NavMeshPath.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class LiteNavMeshAngent : MonoBehaviour
{
    public int areaMask = 1;
    public float acceleration = 1;
    public float angularSpeed = 1;
    public float radius = 1;
    public bool isOnNavMesh = true;
    public bool isOnOffMeshLink = true;
    public OffMeshLinkData currentOffMeshLinkData = new OffMeshLinkData();
    public float speed = 1;
    public bool debug;
    private NavMeshPath navMeshPath;
    /// <summary>
    /// Fixed buffer; GetCornersNonAlloc writes at most its 64 slots, and conerCount tells how many
    /// hold corners.
    /// </summary>
    private Vector3[] paths = new Vector3[64];
    private int conerCount;
    /// <summary>
    /// The current segment runs from paths[currStartIndex] to the next corner; currStepPassed is
    /// the distance covered on it, and currStepTotal is its length.
    /// </summary>
    private int currStartIndex;
    private float currStepPassed;
    private float currStepTotal = -1;
    private Vector3 currDir;
    private Vector3 _forward;
    private bool moving;
    private Vector3 _des;
    private Transform _transform;
    private float _stoppingDistance = 0.1f;
    /// <summary>
    /// Kept as the square of _stoppingDistance by the setter (0.1 gives 0.01), so distance checks
    /// avoid a square root.
    /// </summary>
    private float _stoppingDistanceSqr = 0.01f;

    public float stoppingDistance { 
        get { return _stoppingDistance; } 
        set {
            _stoppingDistance = value;
            _stoppingDistanceSqr = value * value;
        }
    }

    /// <summary>
    /// Assigning destination computes a new path at once.
    /// </summary>
    public Vector3 destination { get { return _des; } set { SetDestination(value); } }

    public void SetDestination(Vector3 pos)
    {
        _des = pos;
        if (debug)
        {
            Debug.LogError(pos.ToString());
        }

        // The path starts from the world position, the same space that Update writes.
        var startPos = _transform.position;
        // A target within the stopping distance of the current position stops movement without
        // computing a path.
        if (SqrDistance(pos, startPos) < _stoppingDistanceSqr)
        {
            moving = false;
            return;
        }
        if (!NavMesh.CalculatePath(startPos, pos, areaMask, navMeshPath))
        {
            moving = false;
            return;
        }
        conerCount = navMeshPath.GetCornersNonAlloc(paths);
        // Fewer than two corners leave no segment to follow.
        if (conerCount < 2)
        {
            moving = false;
            return;
        }
        moving = true;
        currStartIndex = 0;
        currStepPassed = 0;
        // The first segment starts at corner 0.
        currStepTotal = Vector3.Distance(paths[0], paths[1]);
        currDir = paths[1] - paths[0];
        currDir.Normalize();
    }

    public void ResetPath()
    {
        moving = false;
    }

    void Awake()
    {
        _transform = transform;
        navMeshPath = new NavMeshPath();
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (!moving) return;

        float len = Time.deltaTime * speed;
        // When this frame's step reaches the segment's end, the leftover carries onto the next
        // segment. For example, a segment 2 long with 1.5 passed and len 0.8 moves on with 0.3
        // placed along the new segment.
        if (len >= currStepTotal - currStepPassed)
        {
            currStartIndex++;
            // Movement ends once the step reaches the end of the last segment.
            if (currStartIndex >= (conerCount - 1))
            {
                moving = false;
                return;
            }
            len -= (currStepTotal - currStepPassed);
            currStepTotal = Vector3.Distance(paths[currStartIndex], paths[currStartIndex + 1]);
            currStepPassed = 0;
            currDir = paths[currStartIndex + 1] - paths[currStartIndex];
            currDir.Normalize();
            _transform.position = paths[currStartIndex] + (len + currStepPassed) * currDir;
            var f = currDir;
            // Zeroing y keeps the facing horizontal, so the object only turns around the vertical
            // axis.
            f.y = 0;
            _transform.forward = f;
            currStepPassed += len;
        }
        else
        {
            _transform.position = paths[currStartIndex] + (len + currStepPassed) * currDir;
            var f = currDir;
            f.y = 0;
            _transform.forward = f;
            currStepPassed += len;
        }
    }

    static float SqrDistance(Vector3 a, Vector3 b)
    {
        return (a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z);
    }

    public void AppendPath(Vector3 next, Vector3 nextNext)
    {
    }
}
