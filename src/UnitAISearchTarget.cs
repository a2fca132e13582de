/*
 * Flies a unit straight toward the nearest collider on the _layer mask within MaxSearchDistance of
 * the origin. SearchTarget sets the target to that collider's parent, aims at a point _range above
 * it, and computes a unit direction. Update moves along that direction each frame and calls
 * JobFinished(0) once the origin is within 1 unit of the point.
 */
using System.Linq;
using UnityEngine;

public class UnitAISearchTarget : UnitAIBase
{
	public GameObject target;
	public Vector3 attackPos;
	
	private float _moveSpeed;
	private Vector3 _moveDistance;
	private float _range;
	private Transform _origin;
    private Collider[] _colliders;
    private int _layer;

    public void Init(Transform origin, float range, float speed, int layer)
	{
        InitController();
        InitAnimation();

		_moveSpeed = speed;
		_origin = origin;
		_range = range;
        _layer = layer;
	}

	public override void Active()
	{
        base.Active();

		PlayAnim(UnitAnimStates.move, true);
		SearchTarget();
	}
	
	private void SearchTarget()
	{
		target = null;
		_moveDistance = Vector3.zero;
		_colliders = Physics.OverlapSphere(_origin.position, MaxSearchDistance, _layer);
        // With no colliders the unit stands still, and Update searches again until one is in range.
        if (_colliders.Length > 0)
		{
			// Picks the collider nearest to transform.position, not _origin; with distances 3 and
			// 5 it picks 3, and ties keep the earlier collider.
			Collider min = _colliders.Aggregate((crtMin, next) => Vector3.Distance(next.transform.position, transform.position) < Vector3.Distance(crtMin.transform.position, transform.position) ? next : crtMin);
            // The collider must have a parent, which becomes the target.
            target = min.gameObject.transform.parent.gameObject;
			attackPos = target.transform.position;
			attackPos.y += _range;
			// The heading is computed only here, so it stays fixed while a target is held.
			_moveDistance = attackPos - _origin.position;
			_moveDistance.Normalize();
		}
	}

	private void Update()
	{
		if (target == null)
		{
			SearchTarget();
		}
		_controller.Move(_moveDistance * _moveSpeed * Time.deltaTime);
		if (target != null && Vector3.Distance(_origin.position, attackPos) <= 1)
		{
			JobFinished(0);
		}
	}
}
