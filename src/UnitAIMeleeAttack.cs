/*
 * Runs a melee attack. Active stores the target and the point where it was found, then calls
 * AttackTarget, which starts the attack animation and effect. AttackTarget schedules DelayAttack
 * 0.8 seconds later, which plays the sound and raises a damage event for a block or unit target.
 * Update and CheckTargetAvailable feed the inherited attack loop, and Disabled hides the effect
 * again.
 */
using UnityEngine;
using Core.MVC;

public class UnitAIMeleeAttack : UnitAIAttack
{
    private int _minDemage;
    private int _maxDemage;

    private GameObject _targetObj;
    private ViewBlock _targetBlock;
    private ViewUnit _targetUnit;

    private GameObject _attackEff;
	private Vector3 _attackPos;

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
		base.Active ();
      
        _targetObj = target;
        // DelayAttack checks the block component first, so an object carrying both is attacked as
        // a block.
        _targetBlock = target.GetComponent<ViewBlock>();
        _targetUnit = target.GetComponent<ViewUnit>();
		_attackPos = attackPos;
		AttackTarget();
	}
	
	public override void Update ()
	{
        if (!_controller.isGrounded)
        {
            // base.Update still runs after this in the same frame.
            JobFinished(-1);
        }
		base.Update ();
	}
	
	protected override bool CheckTargetAvailable ()
	{
        // Allows half a unit past _distance, measured from the stored attack point to the current
        // position: with _distance 2 the target stays valid up to 2.5.
        return _targetObj != null && ((_targetBlock && _targetBlock.isAlive) || (_targetUnit && _targetUnit.isAlive))
			&& Vector3.Distance(_attackPos, transform.position) <= _distance + 0.5f;
	}

	protected override void AttackTarget ()
	{
		_lastAttackTime = Time.time;
		PlayAnim(UnitAIBase.UnitAnimStates.attack, true);
		_attackEff.SetActive(true);
		Invoke("DelayAttack", 0.8f);
	}

    private void DelayAttack()
    {
        ManagerAudio.PlayAudio(_audioName);
        if (_targetBlock)
        {
            // Integer Random.Range excludes the max, so min 3 and max 6 rolls 3, 4 or 5.
            NotifyManager.RaiseEvent(EventTypes.UnitAttack, new object[] { _targetBlock.MyModel, Random.Range(_minDemage, _maxDemage) });
        }
        else if (_targetUnit)
        {
            NotifyManager.RaiseEvent(EventTypes.UnitAttackUnit, new object[] { _targetUnit.MyModel, Random.Range(_minDemage, _maxDemage) });
        }
    }

    public override void Disabled()
    {
        base.Disabled();

        _attackEff.SetActive(false);
    }
}
