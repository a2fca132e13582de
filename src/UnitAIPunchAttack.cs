/*
 * Runs a punch attack. Active records the target and its hit point and calls AttackTarget, which
 * shows the effect and schedules DelayAttack 1.5 seconds later. For a block, the damage event
 * carries the stored attack position rather than the block's model; for a unit, it carries the
 * unit's model. Losing ground contact reports JobFinished(0), and Disabled hides the effect.
 */
using UnityEngine;

public class UnitAIPunchAttack : UnitAIAttack
{

    private int _minDemage;
    private int _maxDemage;
    private GameObject _targetObj;
    private ViewBlock _targetBlock;
    private ViewUnit _targetUnit;
    private Vector3 _attackPos;

    private GameObject _attackEff;

    public void Init(float interval, float distance, int minDemage, int maxDemage, string audioName)
    {
        InitController();
        InitAnimation();

        _interval = interval;
        _distance = distance;
        _minDemage = minDemage;
        _maxDemage = maxDemage;
        _audioName = audioName;
        // Needs a child at MyAnimal/AttackEffect, or reading gameObject here fails.
        _attackEff = this.transform.FindChild("MyAnimal/AttackEffect").gameObject;
        _attackEff.SetActive(false);
    }

    public void Active(GameObject target, Vector3 attackPos, UnitAIBase.UnitDirection direction)
    {
        base.Active();

        _targetObj = target;
        // DelayAttack tests the block first, so an object with both components is punched as a
        // block.
        _targetBlock = target.GetComponent<ViewBlock>();
        _targetUnit = target.GetComponent<ViewUnit>();
        _attackPos = attackPos;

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
        // Valid up to half a unit past _distance from the stored point: with _distance 1 that is
        // 1.5.
        return _targetObj != null && ((_targetBlock && _targetBlock.isAlive) || (_targetUnit && _targetUnit.isAlive))
            && Vector3.Distance(_attackPos, transform.position) <= _distance + 0.5f;
    }

    protected override void AttackTarget()
    {
        _lastAttackTime = Time.time;
        PlayAnim(UnitAIBase.UnitAnimStates.attack, false);
        _attackEff.SetActive(true);
        Invoke("DelayAttack", 1.5f);
    }

    private void DelayAttack()
    {
        ManagerAudio.PlayAudio(_audioName);
        if (_targetBlock)
        {
            // The block target is passed as a position here, not as its model.
            Core.MVC.NotifyManager.RaiseEvent(EventTypes.UnitPunchAttack, new object[] { _attackPos, Random.Range(_minDemage, _maxDemage) });
        }
        else if (_targetUnit)
        {
            // Integer Random.Range never returns _maxDemage itself.
            Core.MVC.NotifyManager.RaiseEvent(EventTypes.UnitAttackUnit, new object[] { _targetUnit.MyModel, Random.Range(_minDemage, _maxDemage) });
        }
    }

    public override void Disabled()
    {
        base.Disabled();

        _attackEff.SetActive(false);
    }
}
