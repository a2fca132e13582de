/*
 * Moves a unit sideways until it reaches something to attack, then reports through JobFinished and
 * leaves target and attackPos public for the next step. Units tagged Cat pick a target up front
 * with SearchTarget, which chains three raycasts on fixed layer masks, and walk until they are
 * within _distance of its hit point. Other units cast a short _layer ray each frame and stop at
 * the first hit. Losing ground contact ends the job with 1.
 */
using UnityEngine;

public class UnitAIMove : UnitAIBase
{
    [HideInInspector]
	public GameObject target;
    [HideInInspector]
    public Vector3 attackPos;

    private float _moveSpeed;
    private UnitDirection _direction;
    private Vector3 _moveDistance;
    private Transform _origin;
    private RaycastHit _hit;
    private int _layer;
    private float _distance;

    public void Init(float speed, Transform origin, float distance, int layer)
    {
        InitController();
        InitAnimation();

        _moveSpeed = speed;
        _origin = origin;
        _distance = distance;
        _layer = layer;
    }

    public void Active(UnitDirection direction)
    {
		base.Active ();
        _direction = direction;

        PlayAnim(UnitAnimStates.move, true);

        // 新功能——猫
        if (gameObject.tag == "Cat")
        {
            // Cleared first so that SearchTarget's later check for an existing target only sees
            // results from this search.
            target = null;
            SearchTarget();
        }
    }

    private void SearchTarget()
    {
        float minSphereDis = 0;
        float minDis = 0;
        float minRayDis = 0;
        attackPos = Vector3.zero;
        // A distance of 0 doubles as "no hit" for all three casts, so a hit exactly at the origin
        // counts as a miss.
        if (Physics.Raycast(_origin.position, Vector3.right * (int)_direction, out _hit, MaxSearchDistance, 51200))
        {
            minDis = Vector3.Distance(_hit.point, _origin.position);
        }
        if (minDis != 0)
        {
            // A hit on the object holding ViewUnit is the target itself; any other collider stands
            // for its parent.
            if (_hit.transform.gameObject.GetComponent<ViewUnit>())
            {
                target = _hit.transform.gameObject;
            }
            else
            {
                target = _hit.transform.parent.gameObject;
            }
            attackPos = _hit.point;
        }

        if (Physics.Raycast(_origin.position, Vector3.right * (int)_direction, out _hit, MaxSearchDistance, 65536))
        {
            minSphereDis = Vector3.Distance(_hit.point, _origin.position);
        }
        if (minSphereDis != 0)
        {
            // The second hit wins when the first missed or lies more than _distance beyond it:
            // with minDis 10, minSphereDis 7 and _distance 2, 10 - 7 = 3 > 2.
            if (minDis - minSphereDis > _distance || minDis <= 0)
            {
                target = _hit.transform.parent.gameObject;
                attackPos = _hit.point;
            }
        }

        if (Physics.Raycast(_origin.position, Vector3.right * (int)_direction, out _hit, 200f, 131072))
        {
            minRayDis = Vector3.Distance(_hit.point, _origin.position);
        }
        if (minRayDis > 0)
        {
            // A third-mask hit farther away than the current attack point is ignored.
            if (target != null && minRayDis > Vector3.Distance(attackPos, _origin.position))
            {
                return;
            }
            target = _hit.transform.parent.gameObject;
            attackPos = _hit.point;
            // Otherwise the second mask is cast again, only as far as the third hit, and anything
            // in front wins.
            if (Physics.Raycast(_origin.position, Vector3.right * (int)_direction, out _hit, minRayDis, 65536))
            {
                target = _hit.transform.parent.gameObject;
                attackPos = _hit.point;
            }
        }

        if (minDis < 0.00001f && minSphereDis < 0.00001f && minRayDis < 0.00001)
        {
            target = null;
        }
    }

	private void Update ()
	{
		if (!_controller.isGrounded)
		{
			JobFinished(1);
			return;
		}
        if (gameObject.tag == "Cat")
        {
            // Only a target that has become inactive triggers a new search; a null target keeps
            // the Cat walking.
            if (target != null && !target.activeSelf)
            {
                SearchTarget();
            }
            if (target != null && Vector3.Distance(_origin.position, attackPos) <= _distance)
            {
                JobFinished(0);
            }
        }
        else
        {
            if (Physics.Raycast(_origin.position, Vector3.right * (int)_direction, out _hit, _distance, _layer))
            {
                if (_hit.transform.gameObject.GetComponent<ViewUnit>())
                {
                    target = _hit.transform.gameObject;
                }
                else
                {
                    target = _hit.transform.parent.gameObject;
                }
                attackPos = _hit.point;

                JobFinished(0);
                return;
            }
        }

        _moveDistance = Vector3.zero;
        // The integer value of _direction scales the step, so its sign picks the side, and the
        // length is speed times frame time.
        _moveDistance.x = (int)_direction * _moveSpeed * Time.deltaTime;
        _controller.Move(_moveDistance);
	}
}
