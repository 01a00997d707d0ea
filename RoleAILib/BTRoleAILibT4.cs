/*
 * Runs a fixed behaviour tree for a PVP role. A root sequence finds an in-view target, casts a
 * start skill and a begin-battle skill, then a selector either runs toward the target when it is
 * out of attack range or auto-attacks when it is in range. Each composite node keeps an index
 * across calls, so a child that returns Running resumes on the next Tick. Leaf nodes call back
 * through sender.TickAgent, which sends each action id first to an assigned delegate, then to
 * typed BARoleAILib_PVPBP methods, then to the agent's generic Tick.
 */
using Behave.Runtime;
using System;

/// <summary>
/// Node positions: 0, 1, 2, 3, 4, 9 and 10 are action leaves, 5 is the selector, 6 is the root
/// sequence, and 7 and 8 are the inner sequences of the selector.
/// </summary>
public class BTRoleAILibT4 : Tree
{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently,
	/// because both setters overwrite it.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is evaluating the root; Reset checks it to defer itself.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a Tick; Tick runs the deferred Reset once tickActive is
	/// false again.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag of the latest TickAgent call, exposed through TickInit; later calls overwrite it
	/// and nothing clears it.
	/// </summary>
	private bool init;

	/// <summary>
	/// Repeats the field initializers, starts the Behave runtime and passes the agent to the base
	/// Init. When reflectAgent is true it also binds forward delegates from the agent by name. With
	/// reflection off, every delegate stays null until a Set*Forward call, so TickAgent and
	/// ResetAgent fall through to the typed BARoleAILib_PVPBP methods or the agent's generic Tick
	/// and Reset.
	/// </summary>
	internal BTRoleAILibT4(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLRoleAILib.ContextType.Unknown;
		lastTickedAction = BLRoleAILib.ActionType.Unknown;
		lastTickedDecorator = BLRoleAILib.DecoratorType.Unknown;
		init0 = true;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init9 = true;
		init10 = true;
		Behave.Runtime.Core.Init();
		Init( agent );

		if (reflectAgent)
		{
			ReflectForwards( agent );
		}
	}

	internal BTRoleAILibT4(IAgent agent) : this( agent, true )
	{
	}

	/// <summary>
	/// Overload resolution picks this constructor for a BARoleAILib_PVPBP argument. It skips
	/// reflection because TickAgent and ResetAgent already call that type's Init, Tick and Reset
	/// methods directly.
	/// </summary>
	internal BTRoleAILibT4(BARoleAILib_PVPBP agent) : this( agent, false )
	{
	}


	/// <summary>
	/// Per-action forwards: AIF runs when a leaf starts (its init step), ATF runs on every tick,
	/// and ARF runs on reset. A non-null field takes precedence over the typed agent methods in
	/// TickAgent and ResetAgent.
	/// </summary>
	private TickForward AIFFindInviewTarget;
	private TickForward ATFFindInviewTarget;
	private ResetForward ARFFindInviewTarget;
	private TickForward AIFInAttackRange;
	private TickForward ATFInAttackRange;
	private ResetForward ARFInAttackRange;
	private TickForward AIFRunForTarget;
	private TickForward ATFRunForTarget;
	private ResetForward ARFRunForTarget;
	private TickForward AIFAutoAttack;
	private TickForward ATFAutoAttack;
	private ResetForward ARFAutoAttack;
	private TickForward AIFDoStartSkill;
	private TickForward ATFDoStartSkill;
	private ResetForward ARFDoStartSkill;
	private TickForward AIFDoBeginBattleSkill;
	private TickForward ATFDoBeginBattleSkill;
	private ResetForward ARFDoBeginBattleSkill;

	/// <summary>
	/// Values passed to SetActiveComponent, so that ActiveComponent reports which node is being
	/// evaluated.
	/// </summary>
	const int NodePos0 = 0;
	const int NodePos1 = 1;
	const int NodePos2 = 2;
	const int NodePos3 = 3;
	const int NodePos4 = 4;
	const int NodePos5 = 5;
	const int NodePos6 = 6;
	const int NodePos7 = 7;
	const int NodePos8 = 8;
	const int NodePos9 = 9;
	const int NodePos10 = 10;

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	BLRoleAILib.ContextType activeContext = BLRoleAILib.ContextType.Unknown;

	BLRoleAILib.ActionType lastTickedAction = BLRoleAILib.ActionType.Unknown;
	BLRoleAILib.DecoratorType lastTickedDecorator = BLRoleAILib.DecoratorType.Unknown;

	/// <summary>
	/// initN is true when leaf N must run its init step on its next tick. It turns false while the
	/// leaf reports Running and true again when the leaf finishes or is reset.
	/// </summary>
	bool init0 = true;
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	bool init9 = true;
	bool init10 = true;

	/// <summary>
	/// Parameterless form: starts the runtime but binds no agent and reflects no delegates.
	/// </summary>
	internal BTRoleAILibT4()
	{
		Behave.Runtime.Core.Init();
	}
	#region **** TREE INTERFACE ****
	#region ***** Library Properties *****
	public override Type LibraryActions
	{
		get { return typeof( BLRoleAILib.ActionType ); }
	}

	public override bool TickActive
	{
		get { return tickActive; }
	}

	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLRoleAILib.ContextType)value; }
	}

	public override float Frequency { get { return 1; } }

	public override int ActiveID
	{
		get
		{ return activeID; }
	}
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
	/// LastTicked follows the one written last.
	/// </summary>
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		set
		{ lastTickedAction = (BLRoleAILib.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set
		{ lastTickedDecorator = (BLRoleAILib.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	public override float LastTickTime { get { return lastTickTime; } }

	public override string Name { get { return "PVP"; } }
	public override string ToString() { return Name; }
	#endregion

	#region ***** ActiveComponent *****
	public override int ActiveComponent
	{
		get { return activeComponent; }
	}
	#endregion

	#region ***** Tick INIT *****
	public override bool TickInit { get { return init; } }
	#endregion

	#region ***** ReferenceTree *****
	/// <summary>
	/// SetActiveComponent clears this on every node entry, and nothing in this class assigns a tree
	/// to it, so it reads null.
	/// </summary>
	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}
	#endregion

	#region ***** Runtime Tree Data *****
	public override int DataSize { get { return 83; } }
	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData
	{
		get { return null; }
	}
	#endregion

	#region ***** Plugged *****
	/// <summary>
	/// Always reports true; the setter ignores its value.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	#endregion

	/// <summary>
	/// Called on entry to every TickN, including composites. After a composite's child returns, the
	/// value stays at the child's position until the next node is entered.
	/// </summary>
	private void SetActiveComponent( int id )
	{
		activeComponent = id;

		activeReferenceTree = null;

	}
	#region ***** Tick Evaluation *****

	/// <summary>
	/// Per-frame entry point. It keeps agent, data and time for the length of one evaluation, then
	/// runs the root sequence, Tick6.
	/// </summary>
	public override BehaveResult Tick( IAgent agent, Tree sender, object data )
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;

		// Sampled once per Tick, so LastTickTime is the start time of the latest evaluation.
		lastTickTime = Behave.Runtime.Resources.Time;

		BehaveResult result = Tick6( sender );

		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested by an action during this tick runs here, after the node calls have
		// unwound. Running Reset6 mid-tick would zero idx6, only for the still-active Tick6 frame
		// to increment it afterwards. tickActive is cleared first so this Reset is not deferred
		// again.
		if ( resetRequest )
			Reset( agent, sender, data );

		return result;
	}

	/// <summary>
	/// During a Tick this only records the request. Otherwise it resets every node ticked since its
	/// last reset, starting from the root, and then clears the last-ticked action, decorator and
	/// context.
	/// </summary>
	public override void Reset( IAgent agent, Tree sender, object data )
	{
		if ( tickActive )
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;

		activeAgent = agent;
		activeData = data;

		Reset6( sender );

		activeData = null;
		activeAgent = null;

		lastTickedAction = BLRoleAILib.ActionType.Unknown;
		lastTickedDecorator = BLRoleAILib.DecoratorType.Unknown;
		activeContext = BLRoleAILib.ContextType.Unknown;

	}

	/// <summary>
	/// Dispatches a leaf's action id. For each of the six actions, an init call first tries the AIF
	/// delegate if set, otherwise the typed BARoleAILib_PVPBP Init method; a Failure there returns
	/// Failure without ticking. Next comes the ATF delegate if set, otherwise the typed Tick
	/// method, otherwise the agent's generic Tick. Example: InAttackRange with init true, no
	/// delegates and a BARoleAILib_PVPBP agent calls InitInAttackRangeAction, then
	/// TickInAttackRangeAction.
	/// </summary>
	public override BehaveResult TickAgent( int id, bool init, Tree sender, string stringParameter, float floatParameter )
	{
		BehaveResult ret = BehaveResult.Success;
		activeID = id;
		// Exposed through TickInit while the action is being dispatched.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch ( id )
		{
			case (int)BLRoleAILib.ActionType.FindInviewTarget:
				if ( init )
				{
					// A Success or Running result from the init step falls through to the tick
					// step in the same call.
					if ( AIFFindInviewTarget != null )
					{
						if ( AIFFindInviewTarget( sender ) == BehaveResult.Failure )
						{
							ret = BehaveResult.Failure;
							break;
						}
					}
					else if ( sender.ActiveAgent is BARoleAILib_PVPBP && ( (BARoleAILib_PVPBP)sender.ActiveAgent ).InitFindInviewTargetAction( sender ) == BehaveResult.Failure )
					{
						ret = BehaveResult.Failure;
						break;
					}
				}
				if ( ATFFindInviewTarget != null )
				{
					ret = ATFFindInviewTarget( sender );
					break;
				}

				if ( sender.ActiveAgent is BARoleAILib_PVPBP )
				{
					ret = ( (BARoleAILib_PVPBP)sender.ActiveAgent ).TickFindInviewTargetAction( sender );
					break;
				}

				// Reached only when no ATF delegate is set and the agent is not a
				// BARoleAILib_PVPBP.
				ret = sender.ActiveAgent.Tick( sender );
				break;

			case (int)BLRoleAILib.ActionType.InAttackRange:
				if ( init )
				{
					if ( AIFInAttackRange != null )
					{
						if ( AIFInAttackRange( sender ) == BehaveResult.Failure )
						{
							ret = BehaveResult.Failure;
							break;
						}
					}
					else if ( sender.ActiveAgent is BARoleAILib_PVPBP && ( (BARoleAILib_PVPBP)sender.ActiveAgent ).InitInAttackRangeAction( sender ) == BehaveResult.Failure )
					{
						ret = BehaveResult.Failure;
						break;
					}
				}
				if ( ATFInAttackRange != null )
				{
					ret = ATFInAttackRange( sender );
					break;
				}

				if ( sender.ActiveAgent is BARoleAILib_PVPBP )
				{
					ret = ( (BARoleAILib_PVPBP)sender.ActiveAgent ).TickInAttackRangeAction( sender );
					break;
				}

				ret = sender.ActiveAgent.Tick( sender );
				break;

			case (int)BLRoleAILib.ActionType.RunForTarget:
				if ( init )
				{
					if ( AIFRunForTarget != null )
					{
						if ( AIFRunForTarget( sender ) == BehaveResult.Failure )
						{
							ret = BehaveResult.Failure;
							break;
						}
					}
					else if ( sender.ActiveAgent is BARoleAILib_PVPBP && ( (BARoleAILib_PVPBP)sender.ActiveAgent ).InitRunForTargetAction( sender ) == BehaveResult.Failure )
					{
						ret = BehaveResult.Failure;
						break;
					}
				}
				if ( ATFRunForTarget != null )
				{
					ret = ATFRunForTarget( sender );
					break;
				}

				if ( sender.ActiveAgent is BARoleAILib_PVPBP )
				{
					ret = ( (BARoleAILib_PVPBP)sender.ActiveAgent ).TickRunForTargetAction( sender );
					break;
				}

				ret = sender.ActiveAgent.Tick( sender );
				break;

			case (int)BLRoleAILib.ActionType.AutoAttack:
				if ( init )
				{
					if ( AIFAutoAttack != null )
					{
						if ( AIFAutoAttack( sender ) == BehaveResult.Failure )
						{
							ret = BehaveResult.Failure;
							break;
						}
					}
					else if ( sender.ActiveAgent is BARoleAILib_PVPBP && ( (BARoleAILib_PVPBP)sender.ActiveAgent ).InitAutoAttackAction( sender ) == BehaveResult.Failure )
					{
						ret = BehaveResult.Failure;
						break;
					}
				}
				if ( ATFAutoAttack != null )
				{
					ret = ATFAutoAttack( sender );
					break;
				}

				if ( sender.ActiveAgent is BARoleAILib_PVPBP )
				{
					ret = ( (BARoleAILib_PVPBP)sender.ActiveAgent ).TickAutoAttackAction( sender );
					break;
				}

				ret = sender.ActiveAgent.Tick( sender );
				break;

			case (int)BLRoleAILib.ActionType.DoStartSkill:
				if ( init )
				{
					if ( AIFDoStartSkill != null )
					{
						if ( AIFDoStartSkill( sender ) == BehaveResult.Failure )
						{
							ret = BehaveResult.Failure;
							break;
						}
					}
					else if ( sender.ActiveAgent is BARoleAILib_PVPBP && ( (BARoleAILib_PVPBP)sender.ActiveAgent ).InitDoStartSkillAction( sender ) == BehaveResult.Failure )
					{
						ret = BehaveResult.Failure;
						break;
					}
				}
				if ( ATFDoStartSkill != null )
				{
					ret = ATFDoStartSkill( sender );
					break;
				}

				if ( sender.ActiveAgent is BARoleAILib_PVPBP )
				{
					ret = ( (BARoleAILib_PVPBP)sender.ActiveAgent ).TickDoStartSkillAction( sender );
					break;
				}

				ret = sender.ActiveAgent.Tick( sender );
				break;

			case (int)BLRoleAILib.ActionType.DoBeginBattleSkill:
				if ( init )
				{
					if ( AIFDoBeginBattleSkill != null )
					{
						if ( AIFDoBeginBattleSkill( sender ) == BehaveResult.Failure )
						{
							ret = BehaveResult.Failure;
							break;
						}
					}
					else if ( sender.ActiveAgent is BARoleAILib_PVPBP && ( (BARoleAILib_PVPBP)sender.ActiveAgent ).InitDoBeginBattleSkillAction( sender ) == BehaveResult.Failure )
					{
						ret = BehaveResult.Failure;
						break;
					}
				}
				if ( ATFDoBeginBattleSkill != null )
				{
					ret = ATFDoBeginBattleSkill( sender );
					break;
				}

				if ( sender.ActiveAgent is BARoleAILib_PVPBP )
				{
					ret = ( (BARoleAILib_PVPBP)sender.ActiveAgent ).TickDoBeginBattleSkillAction( sender );
					break;
				}

				ret = sender.ActiveAgent.Tick( sender );
				break;

			// Any id not among the six actions is logged and fails the leaf.
			default:
				Resources.LogError( "Tree evaluation error: Invalid ID: " + id );
				ret = BehaveResult.Failure;
				break;
		}

		// Clears the per-call values, so ActiveID, ActiveStringParameter and ActiveFloatParameter
		// describe an action only while it is being dispatched.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;

		return ret;
	}

	/// <summary>
	/// Resets one action. A set ARF delegate is called and ends the call there. Otherwise a
	/// BARoleAILib_PVPBP agent gets its typed Reset method, and the agent's generic Reset runs
	/// after it; the generic Reset also runs alone for other agents or unmatched ids.
	/// </summary>
	public override void ResetAgent( int id, Tree sender, string stringParameter, float floatParameter )
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch ( id )
		{
			case (int)BLRoleAILib.ActionType.FindInviewTarget:
				if ( ARFFindInviewTarget != null )
				{
					// This early return skips the generic sender.ActiveAgent.Reset further down.
					ARFFindInviewTarget( sender );
					activeID = -1;
					return;
				}
				else if ( sender.ActiveAgent is BARoleAILib_PVPBP )
				{
					( (BARoleAILib_PVPBP)sender.ActiveAgent ).ResetFindInviewTargetAction( sender );
				}
				break;

			case (int)BLRoleAILib.ActionType.InAttackRange:
				if ( ARFInAttackRange != null )
				{
					ARFInAttackRange( sender );
					activeID = -1;
					return;
				}
				else if ( sender.ActiveAgent is BARoleAILib_PVPBP )
				{
					( (BARoleAILib_PVPBP)sender.ActiveAgent ).ResetInAttackRangeAction( sender );
				}
				break;

			case (int)BLRoleAILib.ActionType.RunForTarget:
				if ( ARFRunForTarget != null )
				{
					ARFRunForTarget( sender );
					activeID = -1;
					return;
				}
				else if ( sender.ActiveAgent is BARoleAILib_PVPBP )
				{
					( (BARoleAILib_PVPBP)sender.ActiveAgent ).ResetRunForTargetAction( sender );
				}
				break;

			case (int)BLRoleAILib.ActionType.AutoAttack:
				if ( ARFAutoAttack != null )
				{
					ARFAutoAttack( sender );
					activeID = -1;
					return;
				}
				else if ( sender.ActiveAgent is BARoleAILib_PVPBP )
				{
					( (BARoleAILib_PVPBP)sender.ActiveAgent ).ResetAutoAttackAction( sender );
				}
				break;

			case (int)BLRoleAILib.ActionType.DoStartSkill:
				if ( ARFDoStartSkill != null )
				{
					ARFDoStartSkill( sender );
					activeID = -1;
					return;
				}
				else if ( sender.ActiveAgent is BARoleAILib_PVPBP )
				{
					( (BARoleAILib_PVPBP)sender.ActiveAgent ).ResetDoStartSkillAction( sender );
				}
				break;

			case (int)BLRoleAILib.ActionType.DoBeginBattleSkill:
				if ( ARFDoBeginBattleSkill != null )
				{
					ARFDoBeginBattleSkill( sender );
					activeID = -1;
					return;
				}
				else if ( sender.ActiveAgent is BARoleAILib_PVPBP )
				{
					( (BARoleAILib_PVPBP)sender.ActiveAgent ).ResetDoBeginBattleSkillAction( sender );
				}
				break;

		}

		// Reached after a typed reset, when the agent is not a BARoleAILib_PVPBP, or for an id
		// that no case covers.
		sender.ActiveAgent.Reset( sender );
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	#endregion

	#region ***** Forward Reflection *****
	/// <summary>
	/// Stores or replaces the init delegate for an action id and returns true. Unknown ids return
	/// false and change nothing. Passing null brings back the typed-method fallback in TickAgent.
	/// </summary>
	public override bool SetInitForward( int id, TickForward init )
	{
		switch ( id )
		{
			case (int)BLRoleAILib.ActionType.FindInviewTarget:
				AIFFindInviewTarget = init;
				break;

			case (int)BLRoleAILib.ActionType.InAttackRange:
				AIFInAttackRange = init;
				break;

			case (int)BLRoleAILib.ActionType.RunForTarget:
				AIFRunForTarget = init;
				break;

			case (int)BLRoleAILib.ActionType.AutoAttack:
				AIFAutoAttack = init;
				break;

			case (int)BLRoleAILib.ActionType.DoStartSkill:
				AIFDoStartSkill = init;
				break;

			case (int)BLRoleAILib.ActionType.DoBeginBattleSkill:
				AIFDoBeginBattleSkill = init;
				break;

			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same pattern for the per-tick delegate used by TickAgent.
	/// </summary>
	public override bool SetTickForward( int id, TickForward tick )
	{
		switch ( id )
		{
			case (int)BLRoleAILib.ActionType.FindInviewTarget:
				ATFFindInviewTarget = tick;
				break;

			case (int)BLRoleAILib.ActionType.InAttackRange:
				ATFInAttackRange = tick;
				break;

			case (int)BLRoleAILib.ActionType.RunForTarget:
				ATFRunForTarget = tick;
				break;

			case (int)BLRoleAILib.ActionType.AutoAttack:
				ATFAutoAttack = tick;
				break;

			case (int)BLRoleAILib.ActionType.DoStartSkill:
				ATFDoStartSkill = tick;
				break;

			case (int)BLRoleAILib.ActionType.DoBeginBattleSkill:
				ATFDoBeginBattleSkill = tick;
				break;

			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same pattern for the reset delegate used by ResetAgent.
	/// </summary>
	public override bool SetResetForward( int id, ResetForward reset )
	{
		switch ( id )
		{
			case (int)BLRoleAILib.ActionType.FindInviewTarget:
				ARFFindInviewTarget = reset;
				break;

			case (int)BLRoleAILib.ActionType.InAttackRange:
				ARFInAttackRange = reset;
				break;

			case (int)BLRoleAILib.ActionType.RunForTarget:
				ARFRunForTarget = reset;
				break;

			case (int)BLRoleAILib.ActionType.AutoAttack:
				ARFAutoAttack = reset;
				break;

			case (int)BLRoleAILib.ActionType.DoStartSkill:
				ARFDoStartSkill = reset;
				break;

			case (int)BLRoleAILib.ActionType.DoBeginBattleSkill:
				ARFDoBeginBattleSkill = reset;
				break;

			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// A null target leaves every delegate as it is. Each suffix is the part of the name shared by
	/// the typed agent methods, such as InitAutoAttackAction, TickAutoAttackAction and
	/// ResetAutoAttackAction.
	/// </summary>
	public override void ReflectForwards( object target )
	{
		if ( target == null )
		{
			return;
		}

		base.ReflectForwards( target, (int)BLRoleAILib.ActionType.FindInviewTarget, "FindInviewTargetAction" );
		base.ReflectForwards( target, (int)BLRoleAILib.ActionType.InAttackRange, "InAttackRangeAction" );
		base.ReflectForwards( target, (int)BLRoleAILib.ActionType.RunForTarget, "RunForTargetAction" );
		base.ReflectForwards( target, (int)BLRoleAILib.ActionType.AutoAttack, "AutoAttackAction" );
		base.ReflectForwards( target, (int)BLRoleAILib.ActionType.DoStartSkill, "DoStartSkillAction" );
		base.ReflectForwards( target, (int)BLRoleAILib.ActionType.DoBeginBattleSkill, "DoBeginBattleSkillAction" );
	}

	/// <summary>
	/// Passes each of the 18 forward fields by reference, together with target, to
	/// Resources.ClearDelegate, which can then rewrite the field in place.
	/// </summary>
	public override void ResetForwards( object target )
	{
		Resources.ClearDelegate<TickForward>( ref AIFFindInviewTarget, target );
		Resources.ClearDelegate<TickForward>( ref ATFFindInviewTarget, target );
		Resources.ClearDelegate<ResetForward>( ref ARFFindInviewTarget, target );

		Resources.ClearDelegate<TickForward>( ref AIFInAttackRange, target );
		Resources.ClearDelegate<TickForward>( ref ATFInAttackRange, target );
		Resources.ClearDelegate<ResetForward>( ref ARFInAttackRange, target );

		Resources.ClearDelegate<TickForward>( ref AIFRunForTarget, target );
		Resources.ClearDelegate<TickForward>( ref ATFRunForTarget, target );
		Resources.ClearDelegate<ResetForward>( ref ARFRunForTarget, target );

		Resources.ClearDelegate<TickForward>( ref AIFAutoAttack, target );
		Resources.ClearDelegate<TickForward>( ref ATFAutoAttack, target );
		Resources.ClearDelegate<ResetForward>( ref ARFAutoAttack, target );

		Resources.ClearDelegate<TickForward>( ref AIFDoStartSkill, target );
		Resources.ClearDelegate<TickForward>( ref ATFDoStartSkill, target );
		Resources.ClearDelegate<ResetForward>( ref ARFDoStartSkill, target );

		Resources.ClearDelegate<TickForward>( ref AIFDoBeginBattleSkill, target );
		Resources.ClearDelegate<TickForward>( ref ATFDoBeginBattleSkill, target );
		Resources.ClearDelegate<ResetForward>( ref ARFDoBeginBattleSkill, target );

	}

	#endregion

	#endregion


	#region **** COMPONENTS ****
	#region ---- Data ----
	/// <summary>
	/// rstN is set when node N is ticked and cleared by ResetN, so a reset only reaches nodes
	/// touched since their last reset. idxN is the child a composite resumes from on its next tick.
	/// </summary>
	bool rst0;
	bool rst1;
	bool rst2;
	bool rst3;
	bool rst4;
	int idx5;
	bool rst5;
	int idx6;
	bool rst6;
	int idx7;
	bool rst7;
	int idx8;
	bool rst8;
	bool rst9;
	bool rst10;
	#endregion

	#region ~~~ FindInviewTarget ~~~
	/// <summary>
	/// Leaf for FindInviewTarget, first child of the root sequence; it passes the result straight
	/// through. A finished result (Success or Failure) resets the leaf so its next tick runs init
	/// again.
	/// </summary>
	private BehaveResult Tick0( Tree sender )
	{
		rst0 = true;
		SetActiveComponent( NodePos0 );
		// Goes through sender.TickAgent rather than this tree's own dispatch, so the sender tree
		// decides how the action is run.
		BehaveResult result = sender.TickAgent( (int)BLRoleAILib.ActionType.FindInviewTarget, init0, sender, string.Empty, 0f );

		sender.LastTickedAction = (int)BLRoleAILib.ActionType.FindInviewTarget;
		// After Running, the next tick skips the init step; a finished result re-arms it, as does
		// Reset0.
		init0 = (result != BehaveResult.Running);

		if ( result == BehaveResult.Success )
		{
			Reset0( sender );
			{
				return BehaveResult.Success;
			}
		}
		else if ( result == BehaveResult.Failure )
		{
			Reset0( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Acts only if Tick0 ran since the last reset. It re-arms init and lets the action clean up
	/// through sender.ResetAgent.
	/// </summary>
	private void Reset0( Tree sender )
	{
		if ( !rst0 )
			return;

		init0 = true;
		sender.ResetAgent( (int)BLRoleAILib.ActionType.FindInviewTarget, sender, string.Empty, 0f );
		rst0 = false;

	}
	#endregion

	#region ~~~ InAttackRange ~~~
	/// <summary>
	/// InAttackRange leaf with the result inverted: Success becomes Failure and Failure becomes
	/// Success, so node 7 goes on to RunForTarget only when the target is out of range. Running
	/// passes through unchanged.
	/// </summary>
	private BehaveResult Tick1( Tree sender )
	{
		rst1 = true;
		SetActiveComponent( NodePos1 );
		BehaveResult result = sender.TickAgent( (int)BLRoleAILib.ActionType.InAttackRange, init1, sender, string.Empty, 0f );

		sender.LastTickedAction = (int)BLRoleAILib.ActionType.InAttackRange;
		init1 = (result != BehaveResult.Running);

		if ( result == BehaveResult.Success )
		{
			Reset1( sender );
			{
				return BehaveResult.Failure;
			}
		}
		else if ( result == BehaveResult.Failure )
		{
			Reset1( sender );
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	private void Reset1( Tree sender )
	{
		if ( !rst1 )
			return;

		init1 = true;
		sender.ResetAgent( (int)BLRoleAILib.ActionType.InAttackRange, sender, string.Empty, 0f );
		rst1 = false;

	}
	#endregion

	#region ~~~ RunForTarget ~~~
	/// <summary>
	/// RunForTarget leaf, second child of node 7; the result passes through unchanged.
	/// </summary>
	private BehaveResult Tick2( Tree sender )
	{
		rst2 = true;
		SetActiveComponent( NodePos2 );
		BehaveResult result = sender.TickAgent( (int)BLRoleAILib.ActionType.RunForTarget, init2, sender, string.Empty, 0f );

		sender.LastTickedAction = (int)BLRoleAILib.ActionType.RunForTarget;
		init2 = (result != BehaveResult.Running);

		if ( result == BehaveResult.Success )
		{
			Reset2( sender );
			{
				return BehaveResult.Success;
			}
		}
		else if ( result == BehaveResult.Failure )
		{
			Reset2( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset2( Tree sender )
	{
		if ( !rst2 )
			return;

		init2 = true;
		sender.ResetAgent( (int)BLRoleAILib.ActionType.RunForTarget, sender, string.Empty, 0f );
		rst2 = false;

	}
	#endregion

	#region ~~~ InAttackRange ~~~
	/// <summary>
	/// Same InAttackRange action as node 1 but not inverted, so node 8 reaches AutoAttack only when
	/// in range. It keeps its own init3 and rst3, separate from node 1.
	/// </summary>
	private BehaveResult Tick3( Tree sender )
	{
		rst3 = true;
		SetActiveComponent( NodePos3 );
		BehaveResult result = sender.TickAgent( (int)BLRoleAILib.ActionType.InAttackRange, init3, sender, string.Empty, 0f );

		sender.LastTickedAction = (int)BLRoleAILib.ActionType.InAttackRange;
		init3 = (result != BehaveResult.Running);

		if ( result == BehaveResult.Success )
		{
			Reset3( sender );
			{
				return BehaveResult.Success;
			}
		}
		else if ( result == BehaveResult.Failure )
		{
			Reset3( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset3( Tree sender )
	{
		if ( !rst3 )
			return;

		init3 = true;
		sender.ResetAgent( (int)BLRoleAILib.ActionType.InAttackRange, sender, string.Empty, 0f );
		rst3 = false;

	}
	#endregion

	#region ~~~ AutoAttack ~~~
	/// <summary>
	/// AutoAttack leaf, last child of node 8.
	/// </summary>
	private BehaveResult Tick4( Tree sender )
	{
		rst4 = true;
		SetActiveComponent( NodePos4 );
		BehaveResult result = sender.TickAgent( (int)BLRoleAILib.ActionType.AutoAttack, init4, sender, string.Empty, 0f );

		sender.LastTickedAction = (int)BLRoleAILib.ActionType.AutoAttack;
		init4 = (result != BehaveResult.Running);

		if ( result == BehaveResult.Success )
		{
			Reset4( sender );
			{
				return BehaveResult.Success;
			}
		}
		else if ( result == BehaveResult.Failure )
		{
			Reset4( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset4( Tree sender )
	{
		if ( !rst4 )
			return;

		init4 = true;
		sender.ResetAgent( (int)BLRoleAILib.ActionType.AutoAttack, sender, string.Empty, 0f );
		rst4 = false;

	}
	#endregion

	#region ~~~ Selector ~~~
	/// <summary>
	/// Selector over node 7, then node 8, resuming at idx5. A Failure advances to the next child
	/// and re-enters in the same tick; a Success, or both children failing, resets the selector.
	/// Example: when in range, node 1 inverts to Failure, so node 7 fails. idx5 becomes 1, and the
	/// recursive call ticks node 8, which checks range again and attacks.
	/// </summary>
	private BehaveResult Tick5( Tree sender )
	{
		rst5 = true;
		SetActiveComponent( NodePos5 );

		BehaveResult result;

		switch ( idx5 )
		{
			case 0:
				result = Tick7( sender );
				break;

			case 1:
				result = Tick8( sender );
				break;

			// Only reached with idx5 outside 0..1.
			default:
				Reset5( sender );
				return BehaveResult.Failure;
		}

		switch ( result )
		{
			case BehaveResult.Failure:
				idx5++;
				if ( idx5 < 2 )
				{
					switch ( idx5 - 1 )
					{
						case 0:
							return Tick5( sender );
						case 1:
							return Tick5( sender );
					}
					return BehaveResult.Running;
				}
				Reset5( sender );
				return BehaveResult.Failure;

			case BehaveResult.Success:
				Reset5( sender );
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Zeroes the child index and resets both inner sequences; their own rst flags keep untouched
	/// children from being reset.
	/// </summary>
	private void Reset5( Tree sender )
	{
		if ( !rst5 )
			return;

		idx5 = 0;
		Reset7( sender );
		Reset8( sender );

		rst5 = false;
	}
	#endregion

	#region ~~~ Sequence ~~~
	/// <summary>
	/// Root sequence over FindInviewTarget, DoStartSkill, DoBeginBattleSkill and the selector. Each
	/// Success advances idx6 and re-enters, so several children can finish in one Tick; a Running
	/// child stops the walk and resumes next Tick at the same idx6. Example: nodes 0 and 9 succeed
	/// and node 10 returns Running, leaving idx6 at 2. The next Tick starts at node 10 and skips
	/// the target search and start skill.
	/// </summary>
	private BehaveResult Tick6( Tree sender )
	{
		rst6 = true;
		SetActiveComponent( NodePos6 );

		BehaveResult result;

		switch ( idx6 )
		{
			case 0:
				result = Tick0( sender );
				break;

			case 1:
				result = Tick9( sender );
				break;

			case 2:
				result = Tick10( sender );
				break;

			case 3:
				result = Tick5( sender );
				break;

			default:
				Reset6( sender );
				return BehaveResult.Success;
		}

		switch ( result )
		{
			case BehaveResult.Success:
				idx6++;
				if ( idx6 < 4 )
				{
					switch ( idx6 - 1 )
					{
						case 0:
							return Tick6( sender );
						case 1:
							return Tick6( sender );
						case 2:
							return Tick6( sender );
						case 3:
							return Tick6( sender );
					}
					return BehaveResult.Running;
				}
				Reset6( sender );
				return BehaveResult.Success;

			// Any failing child resets the whole sequence, so the next Tick starts again with
			// FindInviewTarget.
			case BehaveResult.Failure:
				Reset6( sender );
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Called from the public Reset and when the root finishes or fails. It cascades to every
	/// child, each guarded by its own rst flag.
	/// </summary>
	private void Reset6( Tree sender )
	{
		if ( !rst6 )
			return;

		idx6 = 0;
		Reset0( sender );
		Reset9( sender );
		Reset10( sender );
		Reset5( sender );

		rst6 = false;
	}
	#endregion

	#region ~~~ Sequence ~~~
	/// <summary>
	/// Sequence: the inverted range check (node 1), then RunForTarget (node 2). Its Failure lets
	/// the selector move on to the attack branch.
	/// </summary>
	private BehaveResult Tick7( Tree sender )
	{
		rst7 = true;
		SetActiveComponent( NodePos7 );

		BehaveResult result;

		switch ( idx7 )
		{
			case 0:
				result = Tick1( sender );
				break;

			case 1:
				result = Tick2( sender );
				break;

			default:
				Reset7( sender );
				return BehaveResult.Success;
		}

		switch ( result )
		{
			case BehaveResult.Success:
				idx7++;
				if ( idx7 < 2 )
				{
					switch ( idx7 - 1 )
					{
						case 0:
							return Tick7( sender );
						case 1:
							return Tick7( sender );
					}
					return BehaveResult.Running;
				}
				Reset7( sender );
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset7( sender );
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset7( Tree sender )
	{
		if ( !rst7 )
			return;

		idx7 = 0;
		Reset1( sender );
		Reset2( sender );

		rst7 = false;
	}
	#endregion

	#region ~~~ Sequence ~~~
	/// <summary>
	/// Sequence: the in-range check (node 3), then AutoAttack (node 4). Its Failure makes the
	/// selector, and so the root, fail.
	/// </summary>
	private BehaveResult Tick8( Tree sender )
	{
		rst8 = true;
		SetActiveComponent( NodePos8 );

		BehaveResult result;

		switch ( idx8 )
		{
			case 0:
				result = Tick3( sender );
				break;

			case 1:
				result = Tick4( sender );
				break;

			default:
				Reset8( sender );
				return BehaveResult.Success;
		}

		switch ( result )
		{
			case BehaveResult.Success:
				idx8++;
				if ( idx8 < 2 )
				{
					switch ( idx8 - 1 )
					{
						case 0:
							return Tick8( sender );
						case 1:
							return Tick8( sender );
					}
					return BehaveResult.Running;
				}
				Reset8( sender );
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset8( sender );
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset8( Tree sender )
	{
		if ( !rst8 )
			return;

		idx8 = 0;
		Reset3( sender );
		Reset4( sender );

		rst8 = false;
	}
	#endregion

	#region ~~~ DoStartSkill ~~~
	/// <summary>
	/// DoStartSkill leaf, second child of the root; the result passes through unchanged.
	/// </summary>
	private BehaveResult Tick9( Tree sender )
	{
		rst9 = true;
		SetActiveComponent( NodePos9 );
		BehaveResult result = sender.TickAgent( (int)BLRoleAILib.ActionType.DoStartSkill, init9, sender, string.Empty, 0f );

		sender.LastTickedAction = (int)BLRoleAILib.ActionType.DoStartSkill;
		init9 = (result != BehaveResult.Running);

		if ( result == BehaveResult.Success )
		{
			Reset9( sender );
			{
				return BehaveResult.Success;
			}
		}
		else if ( result == BehaveResult.Failure )
		{
			Reset9( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset9( Tree sender )
	{
		if ( !rst9 )
			return;

		init9 = true;
		sender.ResetAgent( (int)BLRoleAILib.ActionType.DoStartSkill, sender, string.Empty, 0f );
		rst9 = false;

	}
	#endregion

	#region ~~~ DoBeginBattleSkill ~~~
	/// <summary>
	/// DoBeginBattleSkill leaf, third child of the root, ticked before the selector.
	/// </summary>
	private BehaveResult Tick10( Tree sender )
	{
		rst10 = true;
		SetActiveComponent( NodePos10 );
		BehaveResult result = sender.TickAgent( (int)BLRoleAILib.ActionType.DoBeginBattleSkill, init10, sender, string.Empty, 0f );

		sender.LastTickedAction = (int)BLRoleAILib.ActionType.DoBeginBattleSkill;
		init10 = (result != BehaveResult.Running);

		if ( result == BehaveResult.Success )
		{
			Reset10( sender );
			{
				return BehaveResult.Success;
			}
		}
		else if ( result == BehaveResult.Failure )
		{
			Reset10( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Like the other leaf resets, it re-arms init10 and forwards the reset through
	/// sender.ResetAgent, but only if the leaf ran since its last reset.
	/// </summary>
	private void Reset10( Tree sender )
	{
		if ( !rst10 )
			return;

		init10 = true;
		sender.ResetAgent( (int)BLRoleAILib.ActionType.DoBeginBattleSkill, sender, string.Empty, 0f );
		rst10 = false;

	}
	#endregion

	#endregion


}
