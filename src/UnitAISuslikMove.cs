/*
 * Looks straight down for something to act on instead of walking. SearchTarget probes 0.8 units
 * right of the find point, then the point itself, each time with a 1-unit downward raycast on all
 * layers. A hit with a parent sets target and attackPos and calls JobFinished(1). Otherwise the
 * idle animation plays, and Update searches again each grounded frame.
 */
using UnityEngine;

public class UnitAISuslikMove : UnitAIBase
{
    [HideInInspector]
	public GameObject target;
    [HideInInspector]
    public Vector3 attackPos;

    public UnitDirection _direction;

    private RaycastHit _hit;
    private Transform _findPoint;
    private Collider[] _colliders;

    /// <summary>
    /// Only origin is used; speed, distance and layer are ignored.
    /// </summary>
    public void Init(float speed, Transform origin, float distance, int layer)
    {
        InitController();
        InitAnimation();

        _findPoint = origin;
    }

    public override void Active()
    {
        base.Active();

        _direction = UnitDirection.Right;
        SearchTarget();
    }

    private bool GetTarget(Vector3 findPoint)
    {
        if (Physics.Raycast(findPoint, Vector3.down, out _hit, 1f))
        {
            // A parentless hit counts as found, so the second probe is skipped, but target stays
            // null and Update repeats the search.
            if (_hit.transform.parent == null)
            {
                PlayAnim(UnitAnimStates.idle, true);
                return true;
            }
            target = _hit.transform.parent.gameObject;

            attackPos = _hit.point;
            JobFinished(1);
            return true;
        }
        return false;
    }

    private bool SearchTarget()
    {
        target = null;
        Vector3 rightFindPoint = new Vector3(_findPoint.position.x + 0.8f, _findPoint.position.y, _findPoint.position.z);
        if (!GetTarget(rightFindPoint))
        {
            GetTarget(_findPoint.position);
        }

        if (target == null)
        {
            PlayAnim(UnitAnimStates.idle, true);
        }

        // Returns true whatever was found.
        return true;
    }

    public void Update()
    {
        if (!_controller.isGrounded)
        {
            return;
        }
        if (target == null)
        {
            SearchTarget();
        }
    }
}
