/*
 * Finds an attack target for a unit and walks it there. SphereSearch first looks for the nearest
 * collider around the _attackPos transform whose parent is not screened by a blocking mask, and
 * turns the unit toward it. When that fails, SearchTarget chooses a walking side from left and
 * right raycasts, pulls back from a wall just ahead, and casts forward with fixed masks to set
 * target and attackPos. Update searches again when the target is gone, calls JobFinished(1) on
 * reaching it or on a sphere hit, and otherwise steps the controller sideways. Losing ground
 * contact reports JobFinished(0).
 */
using UnityEngine;

public class UnitAISphereSearch : UnitAIBase
{
    [HideInInspector]
    public GameObject target;
    [HideInInspector]
    public Vector3 attackPos;

    private Collider[] _colliders;
    /// <summary>
    /// Every search measures from this transform; the public attackPos holds the position that was
    /// found.
    /// </summary>
    private Transform _attackPos;
    private int _layer;
    private float _radius;
    private float _moveSpeed;
    private UnitDirection _direction;
    private Vector3 _moveDistance;
    private RaycastHit _hit;

    public void Init(float speed, Transform origin, Transform attackPos, float radius, int layer)
    {
        _attackPos = attackPos;
        _radius = radius;
        _layer = layer;
        _moveSpeed = speed;

        InitAnimation();
        InitController();
    }

    public void Active(int state)
    {
        base.Active();
        // Starts facing left; SearchTarget may change this.
        _direction = UnitDirection.Left;
        SearchTarget();
        PlayAnim(UnitAnimStates.move, true);
    }

    /// <summary>
    /// 搜索攻击目标
    /// </summary>
    private bool SphereSearch()
    {
        GameObject found = null;
        _colliders = Physics.OverlapSphere(_attackPos.position, _radius, 16384);
        if (_colliders.Length > 0)
        {
            // The best distance starts at _radius, so only parents nearer than the radius qualify,
            // even when their collider lies in the sphere.
            float temp = _radius;
            for (int i = 0; i < _colliders.Length; i++)
            {
                float dis = Vector3.Distance(_attackPos.position, _colliders[i].gameObject.transform.parent.gameObject.transform.position);
                // A hit on this mask between the point and the parent screens that candidate out.
                bool isRet = Physics.Raycast(_attackPos.position, _colliders[i].gameObject.transform.parent.gameObject.transform.position - _attackPos.position, out _hit, dis, 131072);
                if (!isRet)
                {
                    if (dis < temp)
                    {
                        temp = dis;
                        found = _colliders[i].gameObject.transform.parent.gameObject;
                        attackPos = found.transform.position;
                    }
                }
            }
            if (found != null)
            {
                target = found;
                // Faces Right when the target's x is greater than the search point's.
                _direction = (_attackPos.position.x - target.transform.position.x < 0 ? UnitDirection.Right : UnitDirection.Left);
                _animation.transform.eulerAngles = _direction == UnitDirection.Left ? _rotateLeft : _rotateRight;

                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 搜索目标
    /// </summary>
    private bool SearchTarget()
    {
        target = null;
		if(SphereSearch())
			return true;

        float maxLeft = MaxSearchDistance;
        float maxRight = MaxSearchDistance;

        bool isLeft = false;
        bool isRight = false;

        #region 左右搜索障碍物
        if (Physics.Raycast(_attackPos.position, Vector3.left, out _hit, MaxSearchDistance, _layer))
        {
            maxLeft = Vector3.Distance(_attackPos.position, _hit.point);
            // An Obstacle-layer hit flags the side directly; otherwise the side is flagged, with
            // its distance shortened, only if the fixed mask is hit before that point.
            if (_hit.transform.gameObject.layer == LayerMask.NameToLayer(Layers.Obstacle.ToString()))
            {
                isLeft = true;
            }
            else
            {
                if (Physics.Raycast(_attackPos.position, Vector3.left, out _hit, maxLeft, 131072))
                {
                    maxLeft = Vector3.Distance(_attackPos.position, _hit.point);
                    isLeft = true;
                }
            }
        }

        if (Physics.Raycast(_attackPos.position, Vector3.right, out _hit, MaxSearchDistance, _layer))
        {
            maxRight = Vector3.Distance(_attackPos.position, _hit.point);
            if (_hit.transform.gameObject.layer == LayerMask.NameToLayer(Layers.Obstacle.ToString()))
            {
                isRight = true;
            }
            else
            {
                if (Physics.Raycast(_attackPos.position, Vector3.right, out _hit, maxRight, 131072))
                {
                    maxRight = Vector3.Distance(_attackPos.position, _hit.point);
                    isRight = true;
                }
            }
        }

        // When both sides or neither are flagged, the nearer side wins and equal distances go
        // Right: with maxLeft 4 and maxRight 9 it goes Left.
        if ((isLeft && isRight) || (!isLeft && !isRight))
        {
            _direction = (maxLeft < maxRight ? UnitDirection.Left : UnitDirection.Right);
        }
        else if ((isLeft && !isRight && maxRight != MaxSearchDistance) || (!isLeft && isRight && maxLeft == MaxSearchDistance))
        {
            _direction = UnitDirection.Right;
        }
        else if ((!isLeft && isRight && maxLeft != MaxSearchDistance) || (isLeft && !isRight && maxRight == MaxSearchDistance))
        {
            _direction = UnitDirection.Left;
        }
        // A hit on this mask within a side's distance overrides the choice, and the right side is
        // checked first.
        if (_direction != UnitDirection.Right && Physics.Raycast(_attackPos.position, Vector3.right, out _hit, maxRight, 2048))
        {
            _direction = UnitDirection.Right;
        }
        else if (_direction != UnitDirection.Left && Physics.Raycast(_attackPos.position, Vector3.left, out _hit, maxLeft, 2048))
        {
            _direction = UnitDirection.Left;
        }

        // Something on this mask within WallDistanceMin ahead moves the unit's x back to
        // WallDistanceMin from the hit: if _direction's integer value is 1, a hit at x 10 with
        // WallDistanceMin 1 gives x 9.
        if (Physics.Raycast(_attackPos.position, Vector3.right * (int)_direction, out _hit, WallDistanceMin, 196608))
        {
            Vector3 pointToCheck = transform.position;
            Vector3 point = _hit.point - Vector3.right * (int)_direction * WallDistanceMin;
            pointToCheck.x = point.x;
            transform.position = pointToCheck;
        }

        // The rotation is applied only after every direction change above.
        _animation.transform.eulerAngles = _direction == UnitDirection.Left ? _rotateLeft : _rotateRight;
        #endregion


        #region 向前搜索障碍物
        float minSphereDis = 0;
        float minDis = 0;
        float minRayDis = 0;
        attackPos = Vector3.zero;
        // Uses the same three-cast forward scheme as the Cat search in UnitAIMove, with _radius as
        // the margin, no cap on the third cast and no recast after it.
        if (Physics.Raycast(_attackPos.position, Vector3.right * (int)_direction, out _hit, MaxSearchDistance, 51200))
        {
            minDis = Vector3.Distance(_hit.point, _attackPos.position);
        }
        if (minDis != 0)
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
        }

        if (Physics.Raycast(_attackPos.position, Vector3.right * (int)_direction, out _hit, MaxSearchDistance, 65536))
        {
            minSphereDis = Vector3.Distance(_hit.point, _attackPos.position);
        }
        if (minSphereDis != 0)
        {
            if (minDis - minSphereDis > _radius || minDis <= 0)
            {
                target = _hit.transform.parent.gameObject;
                attackPos = _hit.point;
            }
        }

        if (Physics.Raycast(_attackPos.position, Vector3.right * (int)_direction, out _hit, MaxSearchDistance, 131072))
        {
            minRayDis = Vector3.Distance(_hit.point, _attackPos.position);
        }
        if (minRayDis > 0)
        {
            if (target != null && minRayDis > Vector3.Distance(attackPos, _attackPos.position))
            {
                // A third-mask hit beyond the current target leaves that target in place.
                return true;
            }
            target = _hit.transform.parent.gameObject;
            attackPos = _hit.point;
        }

        if (minDis < 0.00001f && minSphereDis < 0.00001f && minRayDis < 0.00001)
        {
            target = null;
        }
        #endregion

        return target != null;
    }

    private void Update()
    {
        if (!_controller.isGrounded)
        {
            JobFinished(0);
            return;
        }

        // Searches again when there is no target or when it has become inactive.
        if (target == null || (target != null && !target.activeSelf))
        {
            SearchTarget();
        }
        if (target != null && Vector3.Distance(_attackPos.position, attackPos) <= _radius)
        {
            JobFinished(1);
            return;
        }
        // Runs every frame even while a target is held, so a target entering the radius ends the
        // walk early and turns the unit toward it.
        if (SphereSearch())
        {
            JobFinished(1);
            return;
        }

        _moveDistance = Vector3.zero;
        _moveDistance.x = (int)_direction * _moveSpeed * Time.deltaTime;
        _controller.Move(_moveDistance);
    }
}
