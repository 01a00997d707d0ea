using Behave.Runtime;

/// <summary>
/// Base agent for the character animator tree. Each action has Init, Tick and Reset hooks. Unless a
/// subclass overrides one, Init succeeds at once, and Tick and Reset fall through to the shared
/// Tick and Reset in this class. Overriding those two shared methods therefore changes every action
/// that is not overridden on its own.
/// </summary>
public abstract class BACharacterAnimatorLib_AgentBp : IAgent 
{
	/// <summary>
	/// Protected because the class is abstract, so only subclasses construct it.
	/// </summary>
	protected BACharacterAnimatorLib_AgentBp()
	{
	}

	///////////////////////////////////////////////////////////////////////
	///AUTO GENERATED CODE SECTION START, PLEASE DO NOT MODIFY THIS SECTION
	///////////////////////////////////////////////////////////////////////

	public virtual BehaveResult Tick(Tree sender)
	{
		//! This is the default Tick if the agent is not set to reflected mode.
		//! A normal agent would always consider the tick SUCCESS by default and that 
		//! has implications if it's placed in a Sequence because a Sequence would
		//! be considered done, so default is SUCCESS.
		//! Actual implementation is left to the agent on each project.
		return BehaveResult.Success;
	}

	/// <summary>
	/// Every Reset*Action method forwards here, so an override runs for each action whose own reset
	/// is not overridden. The default does nothing.
	/// </summary>
	public virtual void Reset(Tree sender) 
	{
		//! Somehow this agent got reset! This is often due an error on the
		//! Agent/BehaveTree
	}
	///////////////////////////////////////////////////////////////////////
	///AUTO GENERATED CODE SECTION END
	///////////////////////////////////////////////////////////////////////

	public virtual int SelectTopPriority(Tree sender, params int[] ids)
	{
		//! We return the first id by default for SelectTopPriority, the agent should override
		//! SelectTopPriority if it is testing more than 1 actions.
		return ids[0];
	}	

	/// <summary>
	/// Default Init does no setup and reports Success, the same as every other Init*Action here.
	/// Override it when the action needs state prepared before its first tick.
	/// </summary>
	public virtual BehaveResult InitRunAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	/// <summary>
	/// Goes through the virtual Tick, not straight to Success. An override of Tick then applies
	/// here too, and with no overrides at all this action reports Success on its first tick.
	/// </summary>
	public virtual BehaveResult TickRunAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	/// <summary>
	/// With no overrides this is a no-op, since the shared Reset is empty.
	/// </summary>
	public virtual void ResetRunAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitUniqueSkillAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickUniqueSkillAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetUniqueSkillAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitAutoSkillAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickAutoSkillAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetAutoSkillAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitIdleAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickIdleAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetIdleAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitDieAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickDieAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetDieAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitHideAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickHideAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetHideAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitEnterAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickEnterAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetEnterAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitTransferCheckAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickTransferCheckAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetTransferCheckAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitRepeatAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickRepeatAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetRepeatAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitHurtAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickHurtAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetHurtAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitWinAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickWinAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetWinAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitMagicAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickMagicAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetMagicAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitDismissAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickDismissAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetDismissAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitAttackAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickAttackAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetAttackAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitStartSkillAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickStartSkillAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetStartSkillAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitForcePlayAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickForcePlayAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetForcePlayAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}	

	public virtual BehaveResult InitBeginBattleSkillAction(Tree sender)
	{
		return BehaveResult.Success;
	}	

	public virtual BehaveResult TickBeginBattleSkillAction(Tree sender)
	{
		//Default to normal ticking behavior
		return this.Tick(sender);
	}

	public virtual void ResetBeginBattleSkillAction(Tree sender)
	{
		//Default to normal ticking behavior
		this.Reset(sender);
	}
}
