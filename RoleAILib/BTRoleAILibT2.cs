/*
 * Runs one fixed behaviour tree for an NPC agent. The tree is built from eleven library actions
 * joined by sequence, selector and inverter nodes, and each node is written out as a TickN/ResetN
 * method pair. Tick enters at the root node Tick17 and descends to leaf nodes, which call
 * TickAgent. TickAgent sends the action ID to a registered forward delegate, to a typed method on
 * BARoleAILib_NpcBP, or to the agent's generic Tick. Each node keeps its progress in idxN, initN
 * and rstN fields, so a Running leaf is resumed on the next Tick. Reset cascades from the root,
 * and a Reset requested during Tick is deferred until Tick ends.
 */
using System;
using Behave.Runtime;

public class BTRoleAILibT2 : Behave.Runtime.Tree
{
	#region library information
	
	/// <summary>
	/// Names the enum whose values are the action IDs handled here; every ID cast from
	/// BLRoleAILib.ActionType in TickAgent, ResetAgent and the leaf nodes comes from it.
	/// </summary>
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLRoleAILib.ActionType);
		}
	}
	
	#endregion

	/// <summary>
	/// Sets the per-tick and init fields to the same starting values as their initializers, then
	/// initializes the runtime core and the base tree with agent. ReflectForwards runs only when
	/// reflectAgent is true.
	/// </summary>
	internal BTRoleAILibT2
		(Behave.Runtime.IAgent agent,
		bool reflectAgent)
	{
		activeComponent=-1;
		activeID=-1;
		activeStringParameter=String.Empty;
		activeContext=BLRoleAILib.ContextType.Unknown;
		lastTickedAction=BLRoleAILib.ActionType.Unknown;
		lastTickedDecorator=BLRoleAILib.DecoratorType.Unknown;
		init0=true;
		init4=true;
		init5=true;
		init6=true;
		init7=true;
		init8=true;
		init10=true;
		init11=true;
		init12=true;
		init13=true;
		init14=true;
		init18=true;
		init19=true;
		
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// A plain IAgent is built with reflectAgent true, so ReflectForwards is run on it before the
	/// first tick.
	/// </summary>
	internal BTRoleAILibT2
		(Behave.Runtime.IAgent agent)
		: this(agent,true)
	{}
	
	/// <summary>
	/// Overload resolution sends a BARoleAILib_NpcBP agent here, and reflection is skipped.
	/// TickAgent and ResetAgent already reach that type's Init…, Tick… and Reset…Action methods
	/// through type checks on sender.ActiveAgent.
	/// </summary>
	internal BTRoleAILibT2
		(BARoleAILib_NpcBP agent)
		: this(agent,false)
	{}

	/// <summary>
	/// Only initializes the runtime core. It calls neither base.Init nor ReflectForwards, so no
	/// agent or forwards are attached by this constructor.
	/// </summary>
	internal BTRoleAILibT2()
  {
		Behave.Runtime.Core.Init();
	}
	
	#region tree state
	
	/// <summary>
	/// True only while Tick is walking the tree. Reset reads it to decide whether to defer itself.
	/// </summary>
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}
	
	/// <summary>
	/// Casts between int and BLRoleAILib.ContextType with no range check. Reset puts it back to
	/// Unknown.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext=(BLRoleAILib.ContextType)value;
		}
	}
	
	/// <summary>
	/// Constant frequency of 1, reported to the runtime for every instance.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 1f;
		}
	}
	
	#endregion
	
	#region per-tick data

	/// <summary>
	/// Holds the action ID only while TickAgent or ResetAgent is dispatching. It is -1 at all other
	/// times.
	/// </summary>
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}

	/// <summary>
	/// Set from the caller at the start of TickAgent and ResetAgent. It is cleared to Empty when
	/// TickAgent ends and when ResetAgent takes its non-forward path. The leaf nodes here always
	/// pass Empty.
	/// </summary>
	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}

	/// <summary>
	/// activeAgent and activeData are set only for the duration of Tick or Reset and are nulled
	/// afterwards, so reads outside those calls see null.
	/// </summary>
	public override Behave.Runtime.IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}

	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently, as an
	/// int. Reset clears those two properties but leaves this value as it was.
	/// </summary>
	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}

	/// <summary>
	/// Each leaf node assigns this right after its TickAgent call, so after a Tick it names the
	/// last action reached. For example, if Hide returns Running as Tick9's first child, the walk
	/// stops there and this holds Hide.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction=(BLRoleAILib.ActionType)value;
			lastTicked=(int)lastTickedAction;
		}
	}
	
	/// <summary>
	/// No node in this tree assigns a decorator. Only an outside caller of the setter changes it
	/// and, through it, lastTicked.
	/// </summary>
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator=(BLRoleAILib.DecoratorType)value;
			lastTicked=(int)lastTickedDecorator;
		}
	}

	/// <summary>
	/// Captured from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}
	
	/// <summary>
	/// Number of the node method most recently entered (0 to 19), written by SetActiveComponent. It
	/// stays -1 until the first tick.
	/// </summary>
	private int activeComponent=-1;
	
	private int activeID=-1;
	
	private string activeStringParameter=String.Empty;
	
	private BLRoleAILib.ContextType activeContext=BLRoleAILib.ContextType.Unknown;
	
	private BLRoleAILib.ActionType lastTickedAction=BLRoleAILib.ActionType.Unknown;

	private BLRoleAILib.DecoratorType lastTickedDecorator=BLRoleAILib.DecoratorType.Unknown;

	private float activeFloatParameter;

	private Behave.Runtime.IAgent activeAgent;

	private object activeData;

	/// <summary>
	/// Only ever assigned null, by SetActiveComponent on every node entry.
	/// </summary>
	private Tree activeReferenceTree;

	private float lastTickTime;

	private int lastTicked;

	/// <summary>
	/// Guard flag that Tick raises around the tree walk; Reset checks it.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Set by a Reset that arrives during Tick. Tick runs the deferred Reset once the walk is
	/// finished.
	/// </summary>
	private bool resetRequest;

	// # tick state
	
	public override string Name
	{
		get
		{
			return "Npc";
		}
	}

	/// <summary>
	/// Returns the fixed tree name "Npc".
	/// </summary>
	public override string ToString()
	{
		return Name;
	}
	
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

	/// <summary>
	/// Exposes the init flag most recently passed to TickAgent. It is true on an action's first
	/// tick after a start or reset.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return init;
		}
	}

	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}

	/// <summary>
	/// Fixed size of 125 reported to the runtime. No debug support or asset bytes are offered.
	/// </summary>
	public override int DataSize
	{
		get
		{
			return 125;
		}
	}

	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}

	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Always reports true; assigning to it has no effect.
	/// </summary>
	public override bool Plugged
	{
		get
		{
			return true;
		}
		set
		{}
	}

	/// <summary>
	/// Records the node number. The switch has only a default branch, so every node entry clears
	/// activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent=id;
		switch(id)
		{
			
			default:
				// any composition-node
				activeReferenceTree=null;
				break;
		}
	}

	/// <summary>
	/// Last init argument received by TickAgent. It is separate from the per-node initN flags that
	/// decide that argument.
	/// </summary>
	private bool init=true;

	/// <summary>
	/// One flag per leaf node number, starting true. A leaf passes its flag as init to TickAgent,
	/// clears it while its action returns Running, and sets it again when the action finishes or
	/// the node is reset.
	/// </summary>
	private bool init0=true;
	
	private bool init4=true;
	
	private bool init5=true;
	
	private bool init6=true;
	
	private bool init7=true;
	
	private bool init8=true;
	
	private bool init10=true;
	
	private bool init11=true;
	
	private bool init12=true;
	
	private bool init13=true;
	
	private bool init14=true;
	
	private bool init18=true;
	
	private bool init19=true;
	
	#endregion

	#region tick/reset API
	
	public override BehaveResult Tick
		(IAgent agent,
		Tree sender,
		object data)
	{
		// The flag is raised before the walk, so any Reset triggered by an action during the walk
		// is deferred and does not clear nodes midway through the traversal.
		tickActive=true;
		activeAgent=agent;
		activeData=data;
		lastTickTime=Behave.Runtime.Resources.Time;
		// The root's result is returned unchanged. Running means some leaf kept its progress for
		// the next Tick.
		BehaveResult branchResult=Tick17(sender);
		activeData=null;
		activeAgent=null;
		tickActive=false;
		// Runs after tickActive is false again; otherwise Reset would only re-arm the request.
		if(resetRequest)
		{
			Reset(agent,sender,data);
		}
		return branchResult;
	}
	
	public override void Reset
		(IAgent agent,
		Tree sender,
		object data)
	{
		// Reset called during Tick only marks the request and returns; Tick performs it after the
		// walk.
		if(tickActive)
		{
			resetRequest=true;
			return;
		}
		resetRequest=false;
		activeAgent=agent;
		activeData=data;
		// Reset17 cascades through every node. Only nodes whose rstN flag is set do any work, so
		// only leaves ticked since their last reset reach ResetAgent.
		Reset17(sender);
		activeData=null;
		activeAgent=null;
		// Restores the last-ticked and context fields. lastTicked, lastTickTime and
		// activeComponent keep their values.
		lastTickedAction=BLRoleAILib.ActionType.Unknown;
		lastTickedDecorator=BLRoleAILib.DecoratorType.Unknown;
		activeContext=BLRoleAILib.ContextType.Unknown;
	}
	
	
	#endregion
	
	#region action/condition API

	/// <summary>
	/// Dispatches one action ID in two stages. In the init stage, which runs only when init is
	/// true, the AIF forward is used if set, otherwise the NpcBP Init…Action method; a Failure
	/// there ends the call. In the tick stage the ATF forward is used, else the NpcBP Tick…Action,
	/// else the agent's generic Tick.
	/// </summary>
	public override BehaveResult TickAgent
		(int id,
		bool init,
		Tree sender,
		string stringParameter,
		float floatParameter)
	{
		// Every listed case and the default case overwrite this start value before the switch
		// ends.
		BehaveResult result=BehaveResult.Success;
		activeID=id;
		// Stored so that TickInit reports the init flag while the action runs.
		this.init=init;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		switch(id)
		{
		// AutoAttack. Example: init is true, no forwards are set, and the agent is a
		// BARoleAILib_NpcBP. InitAutoAttackAction returns Success, so the code falls through and
		// TickAutoAttackAction's result is returned. If the AIF forward is set, the typed Init
		// method is not called even for an NpcBP agent.
		case 2:
		if(init&&AIFAutoAttack!=null)
		{
		if(AIFAutoAttack(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		}
		else if(init&&sender.ActiveAgent is BARoleAILib_NpcBP&&((BARoleAILib_NpcBP)sender.ActiveAgent).InitAutoAttackAction(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		// An init result other than Failure falls through to here. A registered tick forward takes
		// precedence over both the typed and the generic tick.
		if(ATFAutoAttack!=null)
		{
		result=ATFAutoAttack(sender);
		break;
		}
		if(sender.ActiveAgent is BARoleAILib_NpcBP)
		{
		result=((BARoleAILib_NpcBP)sender.ActiveAgent).TickAutoAttackAction(sender);
		break;
		}
		// Reached only when no tick forward is set and the agent is not a BARoleAILib_NpcBP. The
		// init stage did nothing on this path.
		result=sender.ActiveAgent.Tick(sender);
		break;
		// BattleFinish, with the same init-then-tick precedence as AutoAttack.
		case 5:
		if(init&&AIFBattleFinish!=null)
		{
		if(AIFBattleFinish(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		}
		else if(init&&sender.ActiveAgent is BARoleAILib_NpcBP&&((BARoleAILib_NpcBP)sender.ActiveAgent).InitBattleFinishAction(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		if(ATFBattleFinish!=null)
		{
		result=ATFBattleFinish(sender);
		break;
		}
		if(sender.ActiveAgent is BARoleAILib_NpcBP)
		{
		result=((BARoleAILib_NpcBP)sender.ActiveAgent).TickBattleFinishAction(sender);
		break;
		}
		result=sender.ActiveAgent.Tick(sender);
		break;
		// FindInviewTarget, used by both leaf nodes 0 and 14.
		case 19:
		if(init&&AIFFindInviewTarget!=null)
		{
		if(AIFFindInviewTarget(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		}
		else if(init&&sender.ActiveAgent is BARoleAILib_NpcBP&&((BARoleAILib_NpcBP)sender.ActiveAgent).InitFindInviewTargetAction(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		if(ATFFindInviewTarget!=null)
		{
		result=ATFFindInviewTarget(sender);
		break;
		}
		if(sender.ActiveAgent is BARoleAILib_NpcBP)
		{
		result=((BARoleAILib_NpcBP)sender.ActiveAgent).TickFindInviewTargetAction(sender);
		break;
		}
		result=sender.ActiveAgent.Tick(sender);
		break;
		// InAttackRange, used by both leaf nodes 4 and 6.
		case 22:
		if(init&&AIFInAttackRange!=null)
		{
		if(AIFInAttackRange(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		}
		else if(init&&sender.ActiveAgent is BARoleAILib_NpcBP&&((BARoleAILib_NpcBP)sender.ActiveAgent).InitInAttackRangeAction(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		if(ATFInAttackRange!=null)
		{
		result=ATFInAttackRange(sender);
		break;
		}
		if(sender.ActiveAgent is BARoleAILib_NpcBP)
		{
		result=((BARoleAILib_NpcBP)sender.ActiveAgent).TickInAttackRangeAction(sender);
		break;
		}
		result=sender.ActiveAgent.Tick(sender);
		break;
		// RunForTarget, with the same precedence.
		case 30:
		if(init&&AIFRunForTarget!=null)
		{
		if(AIFRunForTarget(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		}
		else if(init&&sender.ActiveAgent is BARoleAILib_NpcBP&&((BARoleAILib_NpcBP)sender.ActiveAgent).InitRunForTargetAction(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		if(ATFRunForTarget!=null)
		{
		result=ATFRunForTarget(sender);
		break;
		}
		if(sender.ActiveAgent is BARoleAILib_NpcBP)
		{
		result=((BARoleAILib_NpcBP)sender.ActiveAgent).TickRunForTargetAction(sender);
		break;
		}
		result=sender.ActiveAgent.Tick(sender);
		break;
		// Enter, with the same precedence.
		case 16:
		if(init&&AIFEnter!=null)
		{
		if(AIFEnter(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		}
		else if(init&&sender.ActiveAgent is BARoleAILib_NpcBP&&((BARoleAILib_NpcBP)sender.ActiveAgent).InitEnterAction(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		if(ATFEnter!=null)
		{
		result=ATFEnter(sender);
		break;
		}
		if(sender.ActiveAgent is BARoleAILib_NpcBP)
		{
		result=((BARoleAILib_NpcBP)sender.ActiveAgent).TickEnterAction(sender);
		break;
		}
		result=sender.ActiveAgent.Tick(sender);
		break;
		// EnterFinish, with the same precedence.
		case 17:
		if(init&&AIFEnterFinish!=null)
		{
		if(AIFEnterFinish(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		}
		else if(init&&sender.ActiveAgent is BARoleAILib_NpcBP&&((BARoleAILib_NpcBP)sender.ActiveAgent).InitEnterFinishAction(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		if(ATFEnterFinish!=null)
		{
		result=ATFEnterFinish(sender);
		break;
		}
		if(sender.ActiveAgent is BARoleAILib_NpcBP)
		{
		result=((BARoleAILib_NpcBP)sender.ActiveAgent).TickEnterFinishAction(sender);
		break;
		}
		result=sender.ActiveAgent.Tick(sender);
		break;
		// Hide, with the same precedence.
		case 21:
		if(init&&AIFHide!=null)
		{
		if(AIFHide(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		}
		else if(init&&sender.ActiveAgent is BARoleAILib_NpcBP&&((BARoleAILib_NpcBP)sender.ActiveAgent).InitHideAction(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		if(ATFHide!=null)
		{
		result=ATFHide(sender);
		break;
		}
		if(sender.ActiveAgent is BARoleAILib_NpcBP)
		{
		result=((BARoleAILib_NpcBP)sender.ActiveAgent).TickHideAction(sender);
		break;
		}
		result=sender.ActiveAgent.Tick(sender);
		break;
		// OutOfBattle, with the same precedence.
		case 26:
		if(init&&AIFOutOfBattle!=null)
		{
		if(AIFOutOfBattle(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		}
		else if(init&&sender.ActiveAgent is BARoleAILib_NpcBP&&((BARoleAILib_NpcBP)sender.ActiveAgent).InitOutOfBattleAction(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		if(ATFOutOfBattle!=null)
		{
		result=ATFOutOfBattle(sender);
		break;
		}
		if(sender.ActiveAgent is BARoleAILib_NpcBP)
		{
		result=((BARoleAILib_NpcBP)sender.ActiveAgent).TickOutOfBattleAction(sender);
		break;
		}
		result=sender.ActiveAgent.Tick(sender);
		break;
		// DoStartSkill, with the same precedence.
		case 15:
		if(init&&AIFDoStartSkill!=null)
		{
		if(AIFDoStartSkill(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		}
		else if(init&&sender.ActiveAgent is BARoleAILib_NpcBP&&((BARoleAILib_NpcBP)sender.ActiveAgent).InitDoStartSkillAction(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		if(ATFDoStartSkill!=null)
		{
		result=ATFDoStartSkill(sender);
		break;
		}
		if(sender.ActiveAgent is BARoleAILib_NpcBP)
		{
		result=((BARoleAILib_NpcBP)sender.ActiveAgent).TickDoStartSkillAction(sender);
		break;
		}
		result=sender.ActiveAgent.Tick(sender);
		break;
		// DoBeginBattleSkill, with the same precedence.
		case 13:
		if(init&&AIFDoBeginBattleSkill!=null)
		{
		if(AIFDoBeginBattleSkill(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		}
		else if(init&&sender.ActiveAgent is BARoleAILib_NpcBP&&((BARoleAILib_NpcBP)sender.ActiveAgent).InitDoBeginBattleSkillAction(sender)==BehaveResult.Failure)
		{
		result=BehaveResult.Failure;
		break;
		}
		if(ATFDoBeginBattleSkill!=null)
		{
		result=ATFDoBeginBattleSkill(sender);
		break;
		}
		if(sender.ActiveAgent is BARoleAILib_NpcBP)
		{
		result=((BARoleAILib_NpcBP)sender.ActiveAgent).TickDoBeginBattleSkillAction(sender);
		break;
		}
		result=sender.ActiveAgent.Tick(sender);
		break;

		// Any ID outside the eleven handled ones is logged and fails. The tree's own leaves pass
		// only handled IDs, but the method is public.
		default:
			Behave.Runtime.Resources.LogError(
				"Tree evaluation error: Invalid ID: "+id);
			result=BehaveResult.Failure;
			break;
		}
		// The per-call fields are cleared after dispatch, so they describe only the call in
		// progress.
		activeID=-1;
		activeStringParameter=String.Empty;
		activeFloatParameter=0f;
		return result;
	}

	/// <summary>
	/// Resets one action. If a reset forward is registered, it is called and the method returns at
	/// once: the typed reset, the generic agent Reset and the clearing of the string and float
	/// parameters are all skipped on that path. Otherwise, an NpcBP agent gets its Reset…Action,
	/// and every agent then gets its generic Reset.
	/// </summary>
	public override void ResetAgent
		(int id,
		Tree sender,
		string stringParameter,
		float floatParameter)
	{
		activeID=id;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;

		switch(id)
		{
	    // AutoAttack. Each case below follows the same forward-first rule.
	    case 2:
	    if(ARFAutoAttack!=null)
	    {
	    ARFAutoAttack(sender);
	    activeID=-1;
	    return;
	    }
	    else if(sender.ActiveAgent is BARoleAILib_NpcBP)
	    {
	    ((BARoleAILib_NpcBP)sender.ActiveAgent).ResetAutoAttackAction(sender);
	    }
	    break;
	    // BattleFinish.
	    case 5:
	    if(ARFBattleFinish!=null)
	    {
	    ARFBattleFinish(sender);
	    activeID=-1;
	    return;
	    }
	    else if(sender.ActiveAgent is BARoleAILib_NpcBP)
	    {
	    ((BARoleAILib_NpcBP)sender.ActiveAgent).ResetBattleFinishAction(sender);
	    }
	    break;
	    // FindInviewTarget.
	    case 19:
	    if(ARFFindInviewTarget!=null)
	    {
	    ARFFindInviewTarget(sender);
	    activeID=-1;
	    return;
	    }
	    else if(sender.ActiveAgent is BARoleAILib_NpcBP)
	    {
	    ((BARoleAILib_NpcBP)sender.ActiveAgent).ResetFindInviewTargetAction(sender);
	    }
	    break;
	    // InAttackRange.
	    case 22:
	    if(ARFInAttackRange!=null)
	    {
	    ARFInAttackRange(sender);
	    activeID=-1;
	    return;
	    }
	    else if(sender.ActiveAgent is BARoleAILib_NpcBP)
	    {
	    ((BARoleAILib_NpcBP)sender.ActiveAgent).ResetInAttackRangeAction(sender);
	    }
	    break;
	    // RunForTarget.
	    case 30:
	    if(ARFRunForTarget!=null)
	    {
	    ARFRunForTarget(sender);
	    activeID=-1;
	    return;
	    }
	    else if(sender.ActiveAgent is BARoleAILib_NpcBP)
	    {
	    ((BARoleAILib_NpcBP)sender.ActiveAgent).ResetRunForTargetAction(sender);
	    }
	    break;
	    // Enter.
	    case 16:
	    if(ARFEnter!=null)
	    {
	    ARFEnter(sender);
	    activeID=-1;
	    return;
	    }
	    else if(sender.ActiveAgent is BARoleAILib_NpcBP)
	    {
	    ((BARoleAILib_NpcBP)sender.ActiveAgent).ResetEnterAction(sender);
	    }
	    break;
	    // EnterFinish.
	    case 17:
	    if(ARFEnterFinish!=null)
	    {
	    ARFEnterFinish(sender);
	    activeID=-1;
	    return;
	    }
	    else if(sender.ActiveAgent is BARoleAILib_NpcBP)
	    {
	    ((BARoleAILib_NpcBP)sender.ActiveAgent).ResetEnterFinishAction(sender);
	    }
	    break;
	    // Hide.
	    case 21:
	    if(ARFHide!=null)
	    {
	    ARFHide(sender);
	    activeID=-1;
	    return;
	    }
	    else if(sender.ActiveAgent is BARoleAILib_NpcBP)
	    {
	    ((BARoleAILib_NpcBP)sender.ActiveAgent).ResetHideAction(sender);
	    }
	    break;
	    // OutOfBattle.
	    case 26:
	    if(ARFOutOfBattle!=null)
	    {
	    ARFOutOfBattle(sender);
	    activeID=-1;
	    return;
	    }
	    else if(sender.ActiveAgent is BARoleAILib_NpcBP)
	    {
	    ((BARoleAILib_NpcBP)sender.ActiveAgent).ResetOutOfBattleAction(sender);
	    }
	    break;
	    // DoStartSkill.
	    case 15:
	    if(ARFDoStartSkill!=null)
	    {
	    ARFDoStartSkill(sender);
	    activeID=-1;
	    return;
	    }
	    else if(sender.ActiveAgent is BARoleAILib_NpcBP)
	    {
	    ((BARoleAILib_NpcBP)sender.ActiveAgent).ResetDoStartSkillAction(sender);
	    }
	    break;
	    // DoBeginBattleSkill.
	    case 13:
	    if(ARFDoBeginBattleSkill!=null)
	    {
	    ARFDoBeginBattleSkill(sender);
	    activeID=-1;
	    return;
	    }
	    else if(sender.ActiveAgent is BARoleAILib_NpcBP)
	    {
	    ((BARoleAILib_NpcBP)sender.ActiveAgent).ResetDoBeginBattleSkillAction(sender);
	    }
	    break;

		}
    // Runs for every ID without a reset forward, after any typed reset. It also runs for unknown
    // IDs, since this switch has no default branch and logs nothing.
    sender.ActiveAgent.Reset(sender);
		activeID=-1;
		activeStringParameter=String.Empty;
		activeFloatParameter=0f;
	}
	
	/// <summary>
	/// Stores the init forward for a handled ID and returns true, or returns false for any other
	/// ID. Passing null makes TickAgent fall back to the typed Init method or to no init.
	/// </summary>
	public override bool SetInitForward
		(int id,
		TickForward init)
	{
		switch(id)
		{
		case 2: AIFAutoAttack=init; break;
		case 5: AIFBattleFinish=init; break;
		case 19: AIFFindInviewTarget=init; break;
		case 22: AIFInAttackRange=init; break;
		case 30: AIFRunForTarget=init; break;
		case 16: AIFEnter=init; break;
		case 17: AIFEnterFinish=init; break;
		case 21: AIFHide=init; break;
		case 26: AIFOutOfBattle=init; break;
		case 15: AIFDoStartSkill=init; break;
		case 13: AIFDoBeginBattleSkill=init; break;

			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Same rule for tick forwards. A null value makes TickAgent fall back to the typed or generic
	/// tick.
	/// </summary>
	public override bool SetTickForward
		(int id,
		TickForward tick)
	{
		switch(id)
		{
		case 2: ATFAutoAttack=tick; break;
		case 5: ATFBattleFinish=tick; break;
		case 19: ATFFindInviewTarget=tick; break;
		case 22: ATFInAttackRange=tick; break;
		case 30: ATFRunForTarget=tick; break;
		case 16: ATFEnter=tick; break;
		case 17: ATFEnterFinish=tick; break;
		case 21: ATFHide=tick; break;
		case 26: ATFOutOfBattle=tick; break;
		case 15: ATFDoStartSkill=tick; break;
		case 13: ATFDoBeginBattleSkill=tick; break;

			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Same rule for reset forwards. A null value makes ResetAgent take the typed-plus-generic
	/// path.
	/// </summary>
	public override bool SetResetForward
		(int id,
		ResetForward reset)
	{
		switch(id)
		{
		case 2: ARFAutoAttack=reset; break;
		case 5: ARFBattleFinish=reset; break;
		case 19: ARFFindInviewTarget=reset; break;
		case 22: ARFInAttackRange=reset; break;
		case 30: ARFRunForTarget=reset; break;
		case 16: ARFEnter=reset; break;
		case 17: ARFEnterFinish=reset; break;
		case 21: ARFHide=reset; break;
		case 26: ARFOutOfBattle=reset; break;
		case 15: ARFDoStartSkill=reset; break;
		case 13: ARFDoBeginBattleSkill=reset; break;

			default: return false;
		}
		return true;
	}
	
	#endregion

	#region forwards

	/// <summary>
	/// Three forwards per action: AIF is checked in TickAgent's init stage, ATF in its tick stage,
	/// and ARF in ResetAgent. All are null until set.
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

	private TickForward AIFEnter;
	private TickForward ATFEnter;
	private ResetForward ARFEnter;

	private TickForward AIFEnterFinish;
	private TickForward ATFEnterFinish;
	private ResetForward ARFEnterFinish;

	private TickForward AIFHide;
	private TickForward ATFHide;
	private ResetForward ARFHide;

	private TickForward AIFOutOfBattle;
	private TickForward ATFOutOfBattle;
	private ResetForward ARFOutOfBattle;

	private TickForward AIFBattleFinish;
	private TickForward ATFBattleFinish;
	private ResetForward ARFBattleFinish;

	private TickForward AIFDoStartSkill;
	private TickForward ATFDoStartSkill;
	private ResetForward ARFDoStartSkill;

	private TickForward AIFDoBeginBattleSkill;
	private TickForward ATFDoBeginBattleSkill;
	private ResetForward ARFDoBeginBattleSkill;

	#endregion
	
	/// <summary>
	/// Does nothing for a null target. Otherwise it passes each of the eleven action IDs with its
	/// method-name stem to the three-argument runtime overload.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target!=null)
		{
			ReflectForwards(target,(int)BLRoleAILib.ActionType.FindInviewTarget,"FindInviewTargetAction");
			ReflectForwards(target,(int)BLRoleAILib.ActionType.InAttackRange,"InAttackRangeAction");
			ReflectForwards(target,(int)BLRoleAILib.ActionType.RunForTarget,"RunForTargetAction");
			ReflectForwards(target,(int)BLRoleAILib.ActionType.AutoAttack,"AutoAttackAction");
			ReflectForwards(target,(int)BLRoleAILib.ActionType.Enter,"EnterAction");
			ReflectForwards(target,(int)BLRoleAILib.ActionType.EnterFinish,"EnterFinishAction");
			ReflectForwards(target,(int)BLRoleAILib.ActionType.Hide,"HideAction");
			ReflectForwards(target,(int)BLRoleAILib.ActionType.OutOfBattle,"OutOfBattleAction");
			ReflectForwards(target,(int)BLRoleAILib.ActionType.BattleFinish,"BattleFinishAction");
			ReflectForwards(target,(int)BLRoleAILib.ActionType.DoStartSkill,"DoStartSkillAction");
			ReflectForwards(target,(int)BLRoleAILib.ActionType.DoBeginBattleSkill,"DoBeginBattleSkillAction");

		}
	}
	
	/// <summary>
	/// Makes one ClearDelegate call per forward field, 33 in all, each passing target. There is no
	/// null check on target here.
	/// </summary>
	public override void ResetForwards(object target)
	{
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFFindInviewTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFindInviewTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFindInviewTarget,target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFInAttackRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFInAttackRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFInAttackRange,target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFRunForTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFRunForTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFRunForTarget,target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFAutoAttack,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAutoAttack,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAutoAttack,target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFEnter,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEnter,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEnter,target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFEnterFinish,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEnterFinish,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEnterFinish,target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFHide,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFHide,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFHide,target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFOutOfBattle,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFOutOfBattle,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFOutOfBattle,target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFBattleFinish,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFBattleFinish,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFBattleFinish,target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFDoStartSkill,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDoStartSkill,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDoStartSkill,target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFDoBeginBattleSkill,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDoBeginBattleSkill,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDoBeginBattleSkill,target);
		
	}
	
	#region branches

	/// <summary>
	/// Touched flag, set when the node is entered. The matching Reset does nothing unless it is
	/// set, so ResetAgent is not repeated for a leaf that already reset itself on finishing.
	/// </summary>
	private bool rst0=false;
	/// <summary>
	/// Leaf for FindInviewTarget, the second child of sequence Tick9. It passes the action's result
	/// through unchanged.
	/// </summary>
	private BehaveResult Tick0
		(Tree sender)
	{
		BehaveResult result=BehaveResult.Running;
		rst0=true;
		SetActiveComponent(0);

		// Behave <Action> ID=19
		result=sender.TickAgent(
			(int)BLRoleAILib.ActionType.FindInviewTarget,
			init0,
			sender,
			String.Empty,
			0f);
		sender.LastTickedAction=(int)BLRoleAILib.ActionType.FindInviewTarget;
		// Running clears init0, so the next Tick continues the action without re-running its init
		// hook. Success or Failure sets init0 to true, and Reset0 sets it again.
		init0=(result!=BehaveResult.Running);

		if(result==BehaveResult.Success)
		{
			// A finished action is reset straight away through ResetAgent, so a later visit starts
			// fresh.
			Reset0(sender);
			return BehaveResult.Success;
		}
		else if(result==BehaveResult.Failure)
		{
			Reset0(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset0
		(Tree sender)
	{
		if(!rst0)
		{
			return;
		}
		init0=true;

		// Behave <Action> ID=19
		sender.ResetAgent(
			(int)BLRoleAILib.ActionType.FindInviewTarget,
			sender,
			String.Empty,
			0f);

		rst0=false;
	}

	private bool rst1=false;
	private int idx1=0;
	/// <summary>
	/// Selector over Tick2 and Tick3: it tries each child in order until one succeeds.
	/// </summary>
	private BehaveResult Tick1
		(Tree sender)
	{
		BehaveResult result;
		rst1=true;
		SetActiveComponent(1);

		// idx1 is kept between ticks. A Running child is resumed on the next Tick, not re-chosen
		// from the start.
		switch(idx1)
		{
		case 0: result=Tick2(sender); break;
		case 1: result=Tick3(sender); break;

			// Reached only if idx1 is past the last child; the Failure branch below resets before
			// that can happen.
			default: Reset1(sender); return BehaveResult.Failure;
		}
		switch(result)
		{
		case BehaveResult.Failure:
			// Failure moves to the next child, and the recursive call tries it in the same Tick.
			// Example: Tick2 fails with idx1 at 0, so idx1 becomes 1 and Tick1 calls Tick3 at
			// once. A second failure makes idx1 2, which resets and fails.
			idx1+=1;
			if(idx1>=2)
			{
				Reset1(sender);
				return BehaveResult.Failure;
			}
			switch(idx1-1)
			{
			case 0: return Tick1(sender);
			case 1: return Tick1(sender);

				// Unreachable, since idx1-1 is 0 or 1 here.
				default: return BehaveResult.Running;
			}
		case BehaveResult.Success:
			Reset1(sender);
			return BehaveResult.Success;
		}
		// Running leaves idx1 unchanged for the next Tick.
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Clears the child index and resets both children. Each child's own rst flag skips the call if
	/// that child is already clean.
	/// </summary>
	private void Reset1
		(Tree sender)
	{
		if(!rst1)
		{
			return;
		}
		idx1=0;
		Reset2(sender);
		Reset3(sender);
		rst1=false;
	}

	private bool rst2=false;
	private int idx2=0;
	/// <summary>
	/// Sequence: the inverted InAttackRange check (Tick4), then RunForTarget (Tick5). While
	/// RunForTarget is Running, idx2 stays 1, so later ticks resume it without rechecking range
	/// until Tick2 finishes or is reset.
	/// </summary>
	private BehaveResult Tick2
		(Tree sender)
	{
		BehaveResult result;
		rst2=true;
		SetActiveComponent(2);

		switch(idx2)
		{
		case 0: result=Tick4(sender); break;
		case 1: result=Tick5(sender); break;

			default: Reset2(sender); return BehaveResult.Success;
		}
		switch(result)
		{
		// Success advances and the recursion starts the next child in the same Tick. After the
		// second success, idx2 reaches 2, and the node resets and succeeds.
		case BehaveResult.Success:
			idx2+=1;
			if(idx2>=2)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			switch(idx2-1)
			{
			case 0: return Tick2(sender);
			case 1: return Tick2(sender);

				default: return BehaveResult.Running;
			}
		// Any child failure fails the whole sequence and rewinds idx2 to 0.
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset2
		(Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		idx2=0;
		Reset4(sender);
		Reset5(sender);
		rst2=false;
	}

	private bool rst3=false;
	private int idx3=0;
	/// <summary>
	/// Sequence: InAttackRange (Tick6) must succeed before AutoAttack (Tick7) is ticked. Its
	/// structure matches Tick2.
	/// </summary>
	private BehaveResult Tick3
		(Tree sender)
	{
		BehaveResult result;
		rst3=true;
		SetActiveComponent(3);

		switch(idx3)
		{
		case 0: result=Tick6(sender); break;
		case 1: result=Tick7(sender); break;

			default: Reset3(sender); return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx3+=1;
			if(idx3>=2)
			{
				Reset3(sender);
				return BehaveResult.Success;
			}
			switch(idx3-1)
			{
			case 0: return Tick3(sender);
			case 1: return Tick3(sender);

				default: return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset3
		(Tree sender)
	{
		if(!rst3)
		{
			return;
		}
		idx3=0;
		Reset6(sender);
		Reset7(sender);
		rst3=false;
	}

	private bool rst4=false;
	/// <summary>
	/// Inverter leaf on InAttackRange. Example: the action returns Success, so this node returns
	/// Failure. Tick2 then fails and selector Tick1 moves on to Tick3, which checks range again
	/// through its own leaf Tick6.
	/// </summary>
	private BehaveResult Tick4
		(Tree sender)
	{
		BehaveResult result=BehaveResult.Running;
		rst4=true;
		SetActiveComponent(4);

		// Behave <Action> ID=22
		result=sender.TickAgent(
			(int)BLRoleAILib.ActionType.InAttackRange,
			init4,
			sender,
			String.Empty,
			0f);
		sender.LastTickedAction=(int)BLRoleAILib.ActionType.InAttackRange;
		init4=(result!=BehaveResult.Running);

		// Success and Failure are swapped; Running passes through unchanged.
		if(result==BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		else if(result==BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset4
		(Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		init4=true;

		// Behave <Action> ID=22
		sender.ResetAgent(
			(int)BLRoleAILib.ActionType.InAttackRange,
			sender,
			String.Empty,
			0f);

		rst4=false;
	}

	private bool rst5=false;
	/// <summary>
	/// Leaf for RunForTarget; its result passes through.
	/// </summary>
	private BehaveResult Tick5
		(Tree sender)
	{
		BehaveResult result=BehaveResult.Running;
		rst5=true;
		SetActiveComponent(5);

		// Behave <Action> ID=30
		result=sender.TickAgent(
			(int)BLRoleAILib.ActionType.RunForTarget,
			init5,
			sender,
			String.Empty,
			0f);
		sender.LastTickedAction=(int)BLRoleAILib.ActionType.RunForTarget;
		init5=(result!=BehaveResult.Running);

		if(result==BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		else if(result==BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset5
		(Tree sender)
	{
		if(!rst5)
		{
			return;
		}
		init5=true;

		// Behave <Action> ID=30
		sender.ResetAgent(
			(int)BLRoleAILib.ActionType.RunForTarget,
			sender,
			String.Empty,
			0f);

		rst5=false;
	}

	private bool rst6=false;
	/// <summary>
	/// Non-inverted InAttackRange leaf. It has its own init6 and rst6, so its init and reset state
	/// are kept apart from Tick4's.
	/// </summary>
	private BehaveResult Tick6
		(Tree sender)
	{
		BehaveResult result=BehaveResult.Running;
		rst6=true;
		SetActiveComponent(6);

		// Behave <Action> ID=22
		result=sender.TickAgent(
			(int)BLRoleAILib.ActionType.InAttackRange,
			init6,
			sender,
			String.Empty,
			0f);
		sender.LastTickedAction=(int)BLRoleAILib.ActionType.InAttackRange;
		init6=(result!=BehaveResult.Running);

		if(result==BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		else if(result==BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset6
		(Tree sender)
	{
		if(!rst6)
		{
			return;
		}
		init6=true;

		// Behave <Action> ID=22
		sender.ResetAgent(
			(int)BLRoleAILib.ActionType.InAttackRange,
			sender,
			String.Empty,
			0f);

		rst6=false;
	}

	private bool rst7=false;
	/// <summary>
	/// Leaf for AutoAttack; it is ticked only after Tick6 succeeds.
	/// </summary>
	private BehaveResult Tick7
		(Tree sender)
	{
		BehaveResult result=BehaveResult.Running;
		rst7=true;
		SetActiveComponent(7);

		// Behave <Action> ID=2
		result=sender.TickAgent(
			(int)BLRoleAILib.ActionType.AutoAttack,
			init7,
			sender,
			String.Empty,
			0f);
		sender.LastTickedAction=(int)BLRoleAILib.ActionType.AutoAttack;
		init7=(result!=BehaveResult.Running);

		if(result==BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		else if(result==BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset7
		(Tree sender)
	{
		if(!rst7)
		{
			return;
		}
		init7=true;

		// Behave <Action> ID=2
		sender.ResetAgent(
			(int)BLRoleAILib.ActionType.AutoAttack,
			sender,
			String.Empty,
			0f);

		rst7=false;
	}

	private bool rst8=false;
	/// <summary>
	/// Leaf for Enter, the third child of Tick9.
	/// </summary>
	private BehaveResult Tick8
		(Tree sender)
	{
		BehaveResult result=BehaveResult.Running;
		rst8=true;
		SetActiveComponent(8);

		// Behave <Action> ID=16
		result=sender.TickAgent(
			(int)BLRoleAILib.ActionType.Enter,
			init8,
			sender,
			String.Empty,
			0f);
		sender.LastTickedAction=(int)BLRoleAILib.ActionType.Enter;
		init8=(result!=BehaveResult.Running);

		if(result==BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		else if(result==BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset8
		(Tree sender)
	{
		if(!rst8)
		{
			return;
		}
		init8=true;

		// Behave <Action> ID=16
		sender.ResetAgent(
			(int)BLRoleAILib.ActionType.Enter,
			sender,
			String.Empty,
			0f);

		rst8=false;
	}

	private bool rst9=false;
	private int idx9=0;
	/// <summary>
	/// Sequence of six leaves: Hide, FindInviewTarget, Enter, EnterFinish, DoStartSkill,
	/// DoBeginBattleSkill.
	/// </summary>
	private BehaveResult Tick9
		(Tree sender)
	{
		BehaveResult result;
		rst9=true;
		SetActiveComponent(9);

		switch(idx9)
		{
		case 0: result=Tick11(sender); break;
		case 1: result=Tick0(sender); break;
		case 2: result=Tick8(sender); break;
		case 3: result=Tick10(sender); break;
		case 4: result=Tick18(sender); break;
		case 5: result=Tick19(sender); break;

			default: Reset9(sender); return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			// Example: Hide succeeds with idx9 at 0, so idx9 becomes 1 and Tick0 runs in the same
			// Tick. If it returns Running, the walk stops with idx9 at 1, and the next Tick
			// resumes at FindInviewTarget. The sixth success makes idx9 6, which resets and
			// succeeds.
			idx9+=1;
			if(idx9>=6)
			{
				Reset9(sender);
				return BehaveResult.Success;
			}
			switch(idx9-1)
			{
			case 0: return Tick9(sender);
			case 1: return Tick9(sender);
			case 2: return Tick9(sender);
			case 3: return Tick9(sender);
			case 4: return Tick9(sender);
			case 5: return Tick9(sender);

				default: return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the children in the same order as they are ticked. Only the child left Running, if
	/// any, still has its rst flag set.
	/// </summary>
	private void Reset9
		(Tree sender)
	{
		if(!rst9)
		{
			return;
		}
		idx9=0;
		Reset11(sender);
		Reset0(sender);
		Reset8(sender);
		Reset10(sender);
		Reset18(sender);
		Reset19(sender);
		rst9=false;
	}

	private bool rst10=false;
	/// <summary>
	/// Leaf for EnterFinish, the fourth child of Tick9.
	/// </summary>
	private BehaveResult Tick10
		(Tree sender)
	{
		BehaveResult result=BehaveResult.Running;
		rst10=true;
		SetActiveComponent(10);

		// Behave <Action> ID=17
		result=sender.TickAgent(
			(int)BLRoleAILib.ActionType.EnterFinish,
			init10,
			sender,
			String.Empty,
			0f);
		sender.LastTickedAction=(int)BLRoleAILib.ActionType.EnterFinish;
		init10=(result!=BehaveResult.Running);

		if(result==BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		else if(result==BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset10
		(Tree sender)
	{
		if(!rst10)
		{
			return;
		}
		init10=true;

		// Behave <Action> ID=17
		sender.ResetAgent(
			(int)BLRoleAILib.ActionType.EnterFinish,
			sender,
			String.Empty,
			0f);

		rst10=false;
	}

	private bool rst11=false;
	/// <summary>
	/// Leaf for Hide, the first child of Tick9.
	/// </summary>
	private BehaveResult Tick11
		(Tree sender)
	{
		BehaveResult result=BehaveResult.Running;
		rst11=true;
		SetActiveComponent(11);

		// Behave <Action> ID=21
		result=sender.TickAgent(
			(int)BLRoleAILib.ActionType.Hide,
			init11,
			sender,
			String.Empty,
			0f);
		sender.LastTickedAction=(int)BLRoleAILib.ActionType.Hide;
		init11=(result!=BehaveResult.Running);

		if(result==BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		else if(result==BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset11
		(Tree sender)
	{
		if(!rst11)
		{
			return;
		}
		init11=true;

		// Behave <Action> ID=21
		sender.ResetAgent(
			(int)BLRoleAILib.ActionType.Hide,
			sender,
			String.Empty,
			0f);

		rst11=false;
	}

	private bool rst12=false;
	/// <summary>
	/// Inverter leaf on OutOfBattle: an action Failure becomes Success, and an action Success
	/// becomes Failure.
	/// </summary>
	private BehaveResult Tick12
		(Tree sender)
	{
		BehaveResult result=BehaveResult.Running;
		rst12=true;
		SetActiveComponent(12);

		// Behave <Action> ID=26
		result=sender.TickAgent(
			(int)BLRoleAILib.ActionType.OutOfBattle,
			init12,
			sender,
			String.Empty,
			0f);
		sender.LastTickedAction=(int)BLRoleAILib.ActionType.OutOfBattle;
		init12=(result!=BehaveResult.Running);

		if(result==BehaveResult.Success)
		{
			Reset12(sender);
			return BehaveResult.Failure;
		}
		else if(result==BehaveResult.Failure)
		{
			Reset12(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset12
		(Tree sender)
	{
		if(!rst12)
		{
			return;
		}
		init12=true;

		// Behave <Action> ID=26
		sender.ResetAgent(
			(int)BLRoleAILib.ActionType.OutOfBattle,
			sender,
			String.Empty,
			0f);

		rst12=false;
	}

	private bool rst13=false;
	/// <summary>
	/// Inverter leaf on BattleFinish, the first child of Tick15. Sequence Tick15 continues only
	/// while BattleFinish fails.
	/// </summary>
	private BehaveResult Tick13
		(Tree sender)
	{
		BehaveResult result=BehaveResult.Running;
		rst13=true;
		SetActiveComponent(13);

		// Behave <Action> ID=5
		result=sender.TickAgent(
			(int)BLRoleAILib.ActionType.BattleFinish,
			init13,
			sender,
			String.Empty,
			0f);
		sender.LastTickedAction=(int)BLRoleAILib.ActionType.BattleFinish;
		init13=(result!=BehaveResult.Running);

		if(result==BehaveResult.Success)
		{
			Reset13(sender);
			return BehaveResult.Failure;
		}
		else if(result==BehaveResult.Failure)
		{
			Reset13(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset13
		(Tree sender)
	{
		if(!rst13)
		{
			return;
		}
		init13=true;

		// Behave <Action> ID=5
		sender.ResetAgent(
			(int)BLRoleAILib.ActionType.BattleFinish,
			sender,
			String.Empty,
			0f);

		rst13=false;
	}

	private bool rst14=false;
	/// <summary>
	/// A second FindInviewTarget leaf, separate from Tick0, with its own init14 and rst14. It is
	/// the second child of Tick15.
	/// </summary>
	private BehaveResult Tick14
		(Tree sender)
	{
		BehaveResult result=BehaveResult.Running;
		rst14=true;
		SetActiveComponent(14);

		// Behave <Action> ID=19
		result=sender.TickAgent(
			(int)BLRoleAILib.ActionType.FindInviewTarget,
			init14,
			sender,
			String.Empty,
			0f);
		sender.LastTickedAction=(int)BLRoleAILib.ActionType.FindInviewTarget;
		init14=(result!=BehaveResult.Running);

		if(result==BehaveResult.Success)
		{
			Reset14(sender);
			return BehaveResult.Success;
		}
		else if(result==BehaveResult.Failure)
		{
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset14
		(Tree sender)
	{
		if(!rst14)
		{
			return;
		}
		init14=true;

		// Behave <Action> ID=19
		sender.ResetAgent(
			(int)BLRoleAILib.ActionType.FindInviewTarget,
			sender,
			String.Empty,
			0f);

		rst14=false;
	}

	private bool rst15=false;
	private int idx15=0;
	/// <summary>
	/// Sequence: inverted BattleFinish (Tick13), then FindInviewTarget (Tick14), then selector
	/// Tick1.
	/// </summary>
	private BehaveResult Tick15
		(Tree sender)
	{
		BehaveResult result;
		rst15=true;
		SetActiveComponent(15);

		switch(idx15)
		{
		case 0: result=Tick13(sender); break;
		case 1: result=Tick14(sender); break;
		case 2: result=Tick1(sender); break;

			default: Reset15(sender); return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx15+=1;
			if(idx15>=3)
			{
				Reset15(sender);
				return BehaveResult.Success;
			}
			switch(idx15-1)
			{
			case 0: return Tick15(sender);
			case 1: return Tick15(sender);
			case 2: return Tick15(sender);

				default: return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset15(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset15
		(Tree sender)
	{
		if(!rst15)
		{
			return;
		}
		idx15=0;
		Reset13(sender);
		Reset14(sender);
		Reset1(sender);
		rst15=false;
	}

	private bool rst16=false;
	private int idx16=0;
	/// <summary>
	/// Selector over inverted OutOfBattle (Tick12) and the entry sequence Tick9.
	/// </summary>
	private BehaveResult Tick16
		(Tree sender)
	{
		BehaveResult result;
		rst16=true;
		SetActiveComponent(16);

		switch(idx16)
		{
		// If OutOfBattle fails, Tick12 succeeds and the selector succeeds without running Tick9.
		// If OutOfBattle succeeds, Tick12 fails and Tick9 runs in the same Tick.
		case 0: result=Tick12(sender); break;
		case 1: result=Tick9(sender); break;

			default: Reset16(sender); return BehaveResult.Failure;
		}
		switch(result)
		{
		case BehaveResult.Failure:
			idx16+=1;
			if(idx16>=2)
			{
				Reset16(sender);
				return BehaveResult.Failure;
			}
			switch(idx16-1)
			{
			case 0: return Tick16(sender);
			case 1: return Tick16(sender);

				default: return BehaveResult.Running;
			}
		case BehaveResult.Success:
			Reset16(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset16
		(Tree sender)
	{
		if(!rst16)
		{
			return;
		}
		idx16=0;
		Reset12(sender);
		Reset9(sender);
		rst16=false;
	}

	/// <summary>
	/// Root of the tree. The root sequence is Tick16 then Tick15. Tick16 selects between inverted
	/// OutOfBattle and the six-step sequence Tick9. Tick15 sequences inverted BattleFinish,
	/// FindInviewTarget and selector Tick1. Tick1 chooses between Tick2 (not InAttackRange, then
	/// RunForTarget) and Tick3 (InAttackRange, then AutoAttack).
	/// </summary>
	private bool rst17=false;
	private int idx17=0;
	private BehaveResult Tick17
		(Tree sender)
	{
		BehaveResult result;
		rst17=true;
		SetActiveComponent(17);

		switch(idx17)
		{
		// Tick16 must succeed before Tick15 is started. Once it has, idx17 stays 1, and later
		// ticks go straight to Tick15 until the root finishes or is reset.
		case 0: result=Tick16(sender); break;
		case 1: result=Tick15(sender); break;

			default: Reset17(sender); return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx17+=1;
			if(idx17>=2)
			{
				// After both children succeed, the root resets. The next Tick starts again from
				// Tick16.
				Reset17(sender);
				return BehaveResult.Success;
			}
			switch(idx17-1)
			{
			case 0: return Tick17(sender);
			case 1: return Tick17(sender);

				default: return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset17(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Called by Reset and on root completion. It cascades to every node below through Tick16's and
	/// Tick15's resets.
	/// </summary>
	private void Reset17
		(Tree sender)
	{
		if(!rst17)
		{
			return;
		}
		idx17=0;
		Reset16(sender);
		Reset15(sender);
		rst17=false;
	}

	private bool rst18=false;
	/// <summary>
	/// Leaf for DoStartSkill, the fifth child of Tick9.
	/// </summary>
	private BehaveResult Tick18
		(Tree sender)
	{
		BehaveResult result=BehaveResult.Running;
		rst18=true;
		SetActiveComponent(18);

		// Behave <Action> ID=15
		result=sender.TickAgent(
			(int)BLRoleAILib.ActionType.DoStartSkill,
			init18,
			sender,
			String.Empty,
			0f);
		sender.LastTickedAction=(int)BLRoleAILib.ActionType.DoStartSkill;
		init18=(result!=BehaveResult.Running);

		if(result==BehaveResult.Success)
		{
			Reset18(sender);
			return BehaveResult.Success;
		}
		else if(result==BehaveResult.Failure)
		{
			Reset18(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset18
		(Tree sender)
	{
		if(!rst18)
		{
			return;
		}
		init18=true;

		// Behave <Action> ID=15
		sender.ResetAgent(
			(int)BLRoleAILib.ActionType.DoStartSkill,
			sender,
			String.Empty,
			0f);

		rst18=false;
	}

	private bool rst19=false;
	/// <summary>
	/// Leaf for DoBeginBattleSkill, the last child of Tick9. Its success completes the entry
	/// sequence.
	/// </summary>
	private BehaveResult Tick19
		(Tree sender)
	{
		BehaveResult result=BehaveResult.Running;
		rst19=true;
		SetActiveComponent(19);

		// Behave <Action> ID=13
		result=sender.TickAgent(
			(int)BLRoleAILib.ActionType.DoBeginBattleSkill,
			init19,
			sender,
			String.Empty,
			0f);
		sender.LastTickedAction=(int)BLRoleAILib.ActionType.DoBeginBattleSkill;
		init19=(result!=BehaveResult.Running);

		if(result==BehaveResult.Success)
		{
			Reset19(sender);
			return BehaveResult.Success;
		}
		else if(result==BehaveResult.Failure)
		{
			Reset19(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the DoBeginBattleSkill leaf only if it was ticked since its last reset.
	/// </summary>
	private void Reset19
		(Tree sender)
	{
		if(!rst19)
		{
			return;
		}
		init19=true;

		// Behave <Action> ID=13
		sender.ResetAgent(
			(int)BLRoleAILib.ActionType.DoBeginBattleSkill,
			sender,
			String.Empty,
			0f);

		rst19=false;
	}

	#endregion
}
