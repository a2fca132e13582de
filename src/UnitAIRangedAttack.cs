/*
 * Fires a bullet at a target. Active stores the target and its hit point and calls AttackTarget,
 * which plays the attack animation and schedules DelayFire 0.4 seconds later. DelayFire plays the
 * sound, takes a bullet object from the prefab factory, places it at the attack point and aims it
 * at the target. This attack raises no damage event itself.
 */
using UnityEngine;

public class UnitAIRangedAttack : UnitAIAttack
{
    private Transform _attackPoint;
    private ModelBullet _modelBullet;

    private GameObject _targetObj;
    private ViewBlock _targetBlock;
    private ViewUnit _targetUnit;
    private Vector3 _attackPos;

    public void Init(Transform attackPoint, ModelBullet modelBullet, float interval, float distance, string audioName)
    {
        InitController();
        InitAnimation();

        _attackPoint = attackPoint;
        _modelBullet = modelBullet;
        _interval = interval;
        _audioName = audioName;
        _distance = distance;
    }

    public void Active(GameObject target, Vector3 attackPos)
    {
        base.Active();

        _attackPos = attackPos;
        _targetObj = target;
        _targetBlock = target.GetComponent<ViewBlock>();
        _targetUnit = target.GetComponent<ViewUnit>();
        AttackTarget();
    }

    public override void Update()
    {
        if (!_controller.isGrounded)
        {
            // base.Update still runs in this same frame.
            JobFinished(0);
        }
        base.Update();
    }

    protected override bool CheckTargetAvailable()
    {
        // The distance test applies only to the unit branch: a living block stays valid at any
        // range, while a unit is valid only within _distance, with no extra margin.
        return _targetObj != null && ((_targetBlock && _targetBlock.isAlive) || (_targetUnit && _targetUnit.isAlive && Vector3.Distance(_attackPos, transform.position) <= _distance));
    }

    protected override void AttackTarget()
    {
        _lastAttackTime = Time.time;
        PlayAnim(UnitAIBase.UnitAnimStates.attack, false);

        Invoke("DelayFire", 0.4f);
    }

    private void DelayFire()
    {
        ManagerAudio.PlayAudio(_audioName);
        GameObject obj = ToolSingleton<Core.Asset.AssetPrefabFactory>.Instance.GetAsset(_modelBullet.PrefabPath);
        // Held inactive while Init, position and target are applied, then enabled at the end.
        obj.SetActive(false);
			ViewUnitBullet bullet = obj.GetComponent<ViewUnitBullet>();
			bullet.Init(_modelBullet);
			bullet.transform.position = _attackPoint.position;
			// Aims at the target's current x while keeping the stored y and z.
			_attackPos.x = _targetObj.transform.position.x;
			bullet.SetTarget(_targetObj.transform, _attackPos);

		obj.SetActive(true);
    }
}
