/*
 * Runs a fixed behaviour tree for a character animator. The root node, Tick0, works as a selector
 * over 17 action leaves in a fixed order: it moves to the next leaf on Failure, stops on Success,
 * and resumes the same leaf on Running. Each leaf calls TickAgent on the sender tree. For that
 * leaf's action, TickAgent first uses an init, tick or reset delegate bound through the
 * Set...Forward methods or by reflection; if none is bound, it uses the matching method on a
 * BACharacterAnimatorLib_AgentBp agent, and failing that the agent's generic Tick or Reset. Tick
 * is the public entry point and defers any Reset requested during a tick until the tick finishes.
 * State carried between ticks lives in idx0 (the running child), the initN flags (whether a leaf's
 * next tick is its first) and the rstN flags (whether a node has state to reset).
 */
using System;
using Behave.Runtime;

//! Entry point for Behave BTCharacterAnimatorLibT1 tree
public class BTCharacterAnimatorLibT1 : Tree
{
	///////////////////////////////////////////////////////////////////////
	///AUTO GENERATED CODE SECTION START, PLEASE DO NOT MODIFY THIS SECTION
	///////////////////////////////////////////////////////////////////////
	/// <summary>
    /// Constructs the BTCharacterAnimatorLibT1 behave tree.
    /// As well as setting up the active agent to control the tree,
	/// the reflection system can optionally hook up TickForwards and ResetForwards methods using reflection,
	/// which is useful for prototyping.
	/// For more performance it is better to manually hook up the forwards using the appropriate calls.
	/// </summary>
	/// <param name="agent">the agent that controls the behaviour tree, normally equals to 'this'</param>
	/// <param name="reflectAgent">uses reflection to automatically hook TickForwards and ResetForwards methods from the agent</param>
	internal BTCharacterAnimatorLibT1(IAgent agent, bool reflectAgent)
	{
		// These assignments repeat the field initializers' values. A new tree therefore starts
		// with no active node or action id, Unknown context, action and decorator, and every leaf
		// primed so its next tick counts as a first tick.
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = (int)BLCharacterAnimatorLib.ContextType.Unknown;
		lastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Unknown;
		lastTickedDecorator = (int)BLCharacterAnimatorLib.DecoratorType.Unknown; 		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		init9 = true;
		init10 = true;
		init11 = true;
		init12 = true;
		init13 = true;
		init14 = true;
		init15 = true;
		init16 = true;
		init17 = true;
		// Init, from the base Tree, receives the controlling agent before any forward binding.
		// ReflectForwards then binds from that same agent object, but only when asked to.
		Core.Init();
		Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// An agent passed as a plain IAgent gets reflection binding. Without bound forwards, TickAgent
	/// can only reach such an agent through its generic Tick and Reset.
	/// </summary>
	internal BTCharacterAnimatorLibT1(IAgent agent)
		:this(agent, true)
	{
	}

	/// <summary>
	/// C# overload resolution picks this more specific overload for a
	/// BACharacterAnimatorLib_AgentBp argument, so reflection is skipped. TickAgent and ResetAgent
	/// instead reach that agent's typed Init, Tick and Reset action methods through their cast of
	/// sender.ActiveAgent.
	/// </summary>
	internal BTCharacterAnimatorLibT1(BACharacterAnimatorLib_AgentBp agent)
		:this(agent, false)
	{
	}
	///////////////////////////////////////////////////////////////////////
	///AUTO GENERATED CODE SECTION END
	///////////////////////////////////////////////////////////////////////
	private int activeComponent = -1;
	/// <summary>
	/// Holds the action id being dispatched by TickAgent or ResetAgent. It is -1 outside those
	/// calls, including after ResetAgent's early return on the reset-forward path.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private int activeContext = (int)BLCharacterAnimatorLib.ContextType.Unknown;
	/// <summary>
	/// lastTickedAction and lastTickedDecorator are each copied into lastTicked by their setters.
	/// LastTicked therefore reports whichever of the two was assigned most recently.
	/// </summary>
	private int lastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Unknown;
	private int lastTickedDecorator = (int)BLCharacterAnimatorLib.DecoratorType.Unknown;
	/// <summary>
	/// initN is true when leaf N's next TickAgent call counts as its first since the leaf last
	/// finished or was reset. TickN clears it while the action reports Running, and ResetN sets it
	/// again.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init12 = true;
	private bool init13 = true;
	private bool init14 = true;
	private bool init15 = true;
	private bool init16 = true;
	private bool init17 = true;
	/// <summary>
	/// Only meaningful during TickAgent or ResetAgent. Every leaf in this tree passes 0f here and
	/// string.Empty for the string parameter.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// activeAgent and activeData are set only while Tick or Reset runs and are nulled on the way
	/// out. Reading ActiveAgent or ActiveData between calls yields null.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// SetActiveComponent clears this each time a node is entered; no code in this class sets it to
	/// anything but null.
	/// </summary>
	private Tree activeReferenceTree;
	/// <summary>
	/// Stamped from Resources.Time once at the start of every Tick call, before any node runs.
	/// </summary>
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only for the duration of Tick. Reset checks it so that it can postpone itself instead
	/// of clearing node state mid-traversal.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called while a tick is running. Tick performs that reset after the root
	/// has returned.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// The init flag of the most recent TickAgent call, exposed through TickInit. Unlike activeID,
	/// it is not cleared when TickAgent returns, so it keeps its last value between calls.
	/// </summary>
	private bool init;

	/// <summary>
	/// Only initializes Core. Unlike the other constructors, it never calls Init with an agent and
	/// never binds forwards.
	/// </summary>
	internal BTCharacterAnimatorLibT1()
	{
		Core.Init();
	}
	
	/// <summary>
	/// Names the enum whose members are the action ids that TickAgent, ResetAgent and the three
	/// Set...Forward methods switch on.
	/// </summary>
	public override Type LibraryActions
	{
		get {
			return typeof(BLCharacterAnimatorLib.ActionType);
		}
	}
	
	//////////////////////////////////////////////////////////////////////
	/// AUTO GENERATED VIRTUAL PROPERTIES START, PLEASE DO NOT MODIFY THIS SECTION
	//////////////////////////////////////////////////////////////////////
	public override bool TickActive
	{
		get {
			return tickActive;
		}
	}

	/// <summary>
	/// Can be set from outside the tree. Reset always puts it back to ContextType.Unknown.
	/// </summary>
	public override int ActiveContext
	{
		get {
			return activeContext;
		}
		set {
			activeContext = value;
		}
	}

	public override float Frequency
	{
		get {
			return 1f;
		}
	}

	/// <summary>
	/// Valid only during a TickAgent or ResetAgent call; -1 otherwise.
	/// </summary>
	public override int ActiveID
	{
		get {
			return activeID;
		}
	}

	public override string ActiveStringParameter
	{
		get {
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get {
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}

	public override object ActiveData {
		get {
			return activeData;
		}
	}

	public override int LastTicked {
		get {
			return lastTicked;
		}
	}

	public override int LastTickedAction {
		get {
			return lastTickedAction;
		}
		// Writing this also overwrites lastTicked. A later decorator assignment therefore hides
		// this value from LastTicked, although LastTickedAction still returns it.
		set {
			lastTickedAction = value;
			lastTicked = lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		get {
			return lastTickedDecorator;
		}
		set {
			lastTickedDecorator = value;
			lastTicked = lastTickedDecorator;
		}
	}
	
	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}

	/// <summary>
	/// Every instance returns the same text, and ToString reuses it, so this name does not tell
	/// instances of the tree apart.
	/// </summary>
	public override string Name {
		get {
			return "Behave";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	/// <summary>
	/// Number of the node most recently entered: 0 for the root and 1 to 17 for the leaves. It is
	/// -1 until the first tick and is not reset by Reset.
	/// </summary>
	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}

	/// <summary>
	/// Reports the init flag passed to the latest TickAgent call. An agent reached through its
	/// generic Tick can use it to tell a first tick from a continuing one.
	/// </summary>
	public override bool TickInit {
		get { 
			return init;
		}
	}

	public override Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}

	public override int DataSize {
		get {
			return 238;
		}
	}

	public override bool DebugAvailable {
		get {
			return false;
		}
	}

	public override byte[] AssetData {
		get {
			return null;
		}
	}

	public override bool Plugged {
		get {
			return true;
		}
		set {
			//Set is not supported for files, a file should always be Plugged
		}
	}
	///////////////////////////////////////////////////////////////////////
	/// AUTO GENERATED VIRTUAL PROPERTIES END
	///////////////////////////////////////////////////////////////////////
	
	private void SetActiveComponent(int id)
	{
		// Called first thing in every TickN. After a tick, ActiveComponent holds the deepest node
		// entered last; for example, it is 4 when the root ended on the Idle leaf.
		activeComponent = id;
		activeReferenceTree = null;
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// tickActive is raised before anything runs, so any Reset triggered from agent code inside
		// Tick0 is queued rather than run during traversal.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		// Agent and data are cleared before the deferred reset below, which sets its own agent and
		// data again from the same arguments.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Runs a reset that was queued during this tick, using the same agent, sender and data.
		// The result from Tick0 is still returned unchanged.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Inside a tick, this only records the request; Tick carries it out once Tick0 has
		// returned.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		
		// Cleared before resetting, so a request recorded during the earlier tick is consumed
		// exactly once.
		resetRequest = false;

		activeAgent = agent;
		activeData = data;
		// Reset0 walks down only into nodes whose rst flag is set. It puts idx0 back to 0 and
		// returns every ticked leaf to its first-tick state.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// Only the action, decorator and context markers return to Unknown. lastTicked,
		// lastTickTime and activeComponent keep their last values.
		lastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Unknown;
		lastTickedDecorator = (int)BLCharacterAnimatorLib.DecoratorType.Unknown;
		activeContext = (int)BLCharacterAnimatorLib.ContextType.Unknown;
	}
	
	//////////////////////////////////////////////////////////////////////
	/// AUTO GENERATED ACTION TICK FOWARDS START, PLEASE DO NOT MODIFY THIS SECTION
	//////////////////////////////////////////////////////////////////////
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Starts as Success. Each known action case overwrites it, and an unknown id ends as
		// Failure.
		BehaveResult result = BehaveResult.Success;
		// Null when the sender's agent is not the generated agent type. In that case every action
		// goes to its forwards or, if none are bound, to the agent's generic Tick.
		BACharacterAnimatorLib_AgentBp generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AgentBp;
		activeID = id;
		// Recorded so that TickInit reports it while the action's handlers run.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Every case follows the same order. On a first tick, the init forward may veto with
		// Failure, or, if no init forward is bound, the typed agent's Init method may. Otherwise
		// the tick forward, then the typed agent's Tick method, then the agent's generic Tick
		// produce the result. An init step that returns Success or Running does not stop the tick
		// step from running in the same call.
		switch(id)
		{
		// Example with init true, no forwards bound and a BACharacterAnimatorLib_AgentBp agent:
		// InitRunAction runs first. If it returns Success, TickRunAction also runs and its value
		// becomes the result. If it returns Failure, TickRunAction is skipped and the result is
		// Failure.
		case (int)BLCharacterAnimatorLib.ActionType.Run :
			if(init && AIFRun != null && AIFRun(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFRun == null && generatedAgent != null && generatedAgent.InitRunAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFRun != null)
			{
				result = ATFRun(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickRunAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// If only a tick forward is bound, the typed agent's InitUniqueSkillAction still runs on a
		// first tick. The init fallback checks only whether the init forward is null, not whether
		// the tick forward is bound.
		case (int)BLCharacterAnimatorLib.ActionType.UniqueSkill :
			if(init && AIFUniqueSkill != null && AIFUniqueSkill(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFUniqueSkill == null && generatedAgent != null && generatedAgent.InitUniqueSkillAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFUniqueSkill != null)
			{
				result = ATFUniqueSkill(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickUniqueSkillAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An init forward returning Running does not hold the action back. Since it is not
		// Failure, the tick forward or agent method still runs in the same call.
		case (int)BLCharacterAnimatorLib.ActionType.AutoSkill :
			if(init && AIFAutoSkill != null && AIFAutoSkill(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFAutoSkill == null && generatedAgent != null && generatedAgent.InitAutoSkillAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFAutoSkill != null)
			{
				result = ATFAutoSkill(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickAutoSkillAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// With neither forwards nor the typed agent, no init hook runs at all; the generic agent
		// Tick is called on first and later ticks alike.
		case (int)BLCharacterAnimatorLib.ActionType.Idle :
			if(init && AIFIdle != null && AIFIdle(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFIdle == null && generatedAgent != null && generatedAgent.InitIdleAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFIdle != null)
			{
				result = ATFIdle(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickIdleAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Whatever this case returns goes straight back to Tick5. A Running result keeps the root
		// on this child until a later tick finishes it.
		case (int)BLCharacterAnimatorLib.ActionType.Die :
			if(init && AIFDie != null && AIFDie(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFDie == null && generatedAgent != null && generatedAgent.InitDieAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFDie != null)
			{
				result = ATFDie(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickDieAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// When the init forward succeeds and no tick forward is bound, TickHideAction on the typed
		// agent still runs. The init forward and the typed tick method can therefore be mixed.
		case (int)BLCharacterAnimatorLib.ActionType.Hide :
			if(init && AIFHide != null && AIFHide(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFHide == null && generatedAgent != null && generatedAgent.InitHideAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFHide != null)
			{
				result = ATFHide(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickHideAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// On ticks after the first, init is false, so both init checks are skipped and only the
		// tick step runs.
		case (int)BLCharacterAnimatorLib.ActionType.Enter :
			if(init && AIFEnter != null && AIFEnter(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFEnter == null && generatedAgent != null && generatedAgent.InitEnterAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFEnter != null)
			{
				result = ATFEnter(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickEnterAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// The result of TransferCheck decides whether the selector stops here on Success or moves
		// on to Repeat on Failure.
		case (int)BLCharacterAnimatorLib.ActionType.TransferCheck :
			if(init && AIFTransferCheck != null && AIFTransferCheck(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFTransferCheck == null && generatedAgent != null && generatedAgent.InitTransferCheckAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFTransferCheck != null)
			{
				result = ATFTransferCheck(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickTransferCheckAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Handled like the other actions; nothing in this switch repeats the call, so Repeat's
		// behaviour comes entirely from its handlers.
		case (int)BLCharacterAnimatorLib.ActionType.Repeat :
			if(init && AIFRepeat != null && AIFRepeat(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFRepeat == null && generatedAgent != null && generatedAgent.InitRepeatAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFRepeat != null)
			{
				result = ATFRepeat(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickRepeatAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// If the cast to the generated agent fails, a null ActiveAgent on the sender would reach
		// the generic Tick call in this branch.
		case (int)BLCharacterAnimatorLib.ActionType.Hurt :
			if(init && AIFHurt != null && AIFHurt(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFHurt == null && generatedAgent != null && generatedAgent.InitHurtAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFHurt != null)
			{
				result = ATFHurt(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickHurtAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Win is the eleventh child; it is reached only after the ten children before it have
		// failed in the same selector run.
		case (int)BLCharacterAnimatorLib.ActionType.Win :
			if(init && AIFWin != null && AIFWin(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFWin == null && generatedAgent != null && generatedAgent.InitWinAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFWin != null)
			{
				result = ATFWin(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickWinAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Same dispatch order as the other actions, using the Magic forwards and the typed Magic
		// methods.
		case (int)BLCharacterAnimatorLib.ActionType.Magic :
			if(init && AIFMagic != null && AIFMagic(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFMagic == null && generatedAgent != null && generatedAgent.InitMagicAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFMagic != null)
			{
				result = ATFMagic(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickMagicAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// A bound init forward takes the place of InitDismissAction entirely; the typed init
		// method then never runs on first ticks.
		case (int)BLCharacterAnimatorLib.ActionType.Dismiss :
			if(init && AIFDismiss != null && AIFDismiss(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFDismiss == null && generatedAgent != null && generatedAgent.InitDismissAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFDismiss != null)
			{
				result = ATFDismiss(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickDismissAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// A tick forward bound for Attack makes TickAttackAction unreachable from this switch,
		// even on a generated agent.
		case (int)BLCharacterAnimatorLib.ActionType.Attack :
			if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFAttack == null && generatedAgent != null && generatedAgent.InitAttackAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFAttack != null)
			{
				result = ATFAttack(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickAttackAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// StartSkill follows the same order; its init step runs only when the leaf's init flag
		// arrives true.
		case (int)BLCharacterAnimatorLib.ActionType.StartSkill :
			if(init && AIFStartSkill != null && AIFStartSkill(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFStartSkill == null && generatedAgent != null && generatedAgent.InitStartSkillAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFStartSkill != null)
			{
				result = ATFStartSkill(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickStartSkillAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Same dispatch order, using the ForcePlay forwards and the typed ForcePlay methods.
		case (int)BLCharacterAnimatorLib.ActionType.ForcePlay :
			if(init && AIFForcePlay != null && AIFForcePlay(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFForcePlay == null && generatedAgent != null && generatedAgent.InitForcePlayAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFForcePlay != null)
			{
				result = ATFForcePlay(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickForcePlayAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// BeginBattleSkill is the last action handled; any other id falls through to the error
		// case below.
		case (int)BLCharacterAnimatorLib.ActionType.BeginBattleSkill :
			if(init && AIFBeginBattleSkill != null && AIFBeginBattleSkill(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(init && AIFBeginBattleSkill == null && generatedAgent != null && generatedAgent.InitBeginBattleSkillAction(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFBeginBattleSkill != null)
			{
				result = ATFBeginBattleSkill(sender);
			}
			else if(generatedAgent != null)
			{
				result = generatedAgent.TickBeginBattleSkillAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		default :
			//! Debug to explain what happened
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			// Ids outside the cases above, including ActionType.Unknown, are logged and fail,
			// which lets the root move on to its next child.
			result = BehaveResult.Failure;
			break;
		}
		// Cleared after every dispatch, including the error path, so ActiveID and the parameters
		// read as defaults between calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// Same cast as in TickAgent. Null means only a bound reset forward or the generic agent
		// Reset can run.
		BACharacterAnimatorLib_AgentBp generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AgentBp;
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// A bound reset forward replaces both the typed Reset method and the generic agent Reset:
		// it is called and the method returns at once, leaving the string and float parameters
		// set. Without one, the typed Reset method runs when the agent has the generated type.
		// There is no default case, so an unknown id skips straight to the generic Reset.
		switch(id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.Run : 
			if(ARFRun != null)
			{
				ARFRun(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetRunAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.UniqueSkill : 
			if(ARFUniqueSkill != null)
			{
				ARFUniqueSkill(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetUniqueSkillAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.AutoSkill : 
			if(ARFAutoSkill != null)
			{
				ARFAutoSkill(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetAutoSkillAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Idle : 
			if(ARFIdle != null)
			{
				ARFIdle(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetIdleAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Die : 
			if(ARFDie != null)
			{
				ARFDie(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetDieAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Hide : 
			if(ARFHide != null)
			{
				ARFHide(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetHideAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Enter : 
			if(ARFEnter != null)
			{
				ARFEnter(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetEnterAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.TransferCheck : 
			if(ARFTransferCheck != null)
			{
				ARFTransferCheck(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetTransferCheckAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Repeat : 
			if(ARFRepeat != null)
			{
				ARFRepeat(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetRepeatAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Hurt : 
			if(ARFHurt != null)
			{
				ARFHurt(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetHurtAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Win : 
			if(ARFWin != null)
			{
				ARFWin(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetWinAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Magic : 
			if(ARFMagic != null)
			{
				ARFMagic(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetMagicAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Dismiss : 
			if(ARFDismiss != null)
			{
				ARFDismiss(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetDismissAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Attack : 
			if(ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetAttackAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.StartSkill : 
			if(ARFStartSkill != null)
			{
				ARFStartSkill(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetStartSkillAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.ForcePlay : 
			if(ARFForcePlay != null)
			{
				ARFForcePlay(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetForcePlayAction(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.BeginBattleSkill : 
			if(ARFBeginBattleSkill != null)
			{
				ARFBeginBattleSkill(sender);
				activeID = -1;
				return;
			}
			if(generatedAgent != null)
			{
				generatedAgent.ResetBeginBattleSkillAction(sender);
			}
			break;
		}
		// Reached for every id without a bound reset forward, known or not. After a typed Reset
		// method, the generic Reset runs as well.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	//! This method is normally not needed to be overriding but may require overriding on some rare occations.
	public override bool SetInitForward(int id, TickForward init)
	{
		// Stores the delegate in the matching AIF field, replacing any earlier one; passing null
		// unbinds it. Returns false and stores nothing for an id not listed here.
		switch(id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.Run : 
			AIFRun = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.UniqueSkill : 
			AIFUniqueSkill = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.AutoSkill : 
			AIFAutoSkill = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Idle : 
			AIFIdle = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Die : 
			AIFDie = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Hide : 
			AIFHide = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Enter : 
			AIFEnter = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.TransferCheck : 
			AIFTransferCheck = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Repeat : 
			AIFRepeat = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Hurt : 
			AIFHurt = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Win : 
			AIFWin = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Magic : 
			AIFMagic = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Dismiss : 
			AIFDismiss = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Attack : 
			AIFAttack = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.StartSkill : 
			AIFStartSkill = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.ForcePlay : 
			AIFForcePlay = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.BeginBattleSkill : 
			AIFBeginBattleSkill = init;
			break;
		default:
			return false;
		}
		return true;
	}
	//! This method is normally not needed to be overriding but may require overriding on some rare occations.
	public override bool SetTickForward(int id, TickForward tick)
	{
		// The stored delegate takes precedence in TickAgent over the typed agent's Tick method and
		// the generic Tick, from the next dispatch onward.
		switch(id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.Run : 
			ATFRun = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.UniqueSkill : 
			ATFUniqueSkill = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.AutoSkill : 
			ATFAutoSkill = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Idle : 
			ATFIdle = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Die : 
			ATFDie = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Hide : 
			ATFHide = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Enter : 
			ATFEnter = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.TransferCheck : 
			ATFTransferCheck = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Repeat : 
			ATFRepeat = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Hurt : 
			ATFHurt = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Win : 
			ATFWin = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Magic : 
			ATFMagic = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Dismiss : 
			ATFDismiss = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Attack : 
			ATFAttack = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.StartSkill : 
			ATFStartSkill = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.ForcePlay : 
			ATFForcePlay = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.BeginBattleSkill : 
			ATFBeginBattleSkill = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	//! This method is normally not needed to be overriding but may require overriding on some rare occations.
	public override bool SetResetForward(int id, ResetForward reset)
	{
		// Once set, ResetAgent calls this delegate instead of both the typed Reset method and
		// sender.ActiveAgent.Reset.
		switch(id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.Run : 
			ARFRun = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.UniqueSkill : 
			ARFUniqueSkill = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.AutoSkill : 
			ARFAutoSkill = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Idle : 
			ARFIdle = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Die : 
			ARFDie = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Hide : 
			ARFHide = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Enter : 
			ARFEnter = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.TransferCheck : 
			ARFTransferCheck = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Repeat : 
			ARFRepeat = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Hurt : 
			ARFHurt = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Win : 
			ARFWin = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Magic : 
			ARFMagic = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Dismiss : 
			ARFDismiss = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.Attack : 
			ARFAttack = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.StartSkill : 
			ARFStartSkill = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.ForcePlay : 
			ARFForcePlay = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.BeginBattleSkill : 
			ARFBeginBattleSkill = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	
	public override void ReflectForwards(object target)
	{
		if(target == null)
		{
			//! Impossible to reflect forwards on a null context!
			return;
		}
		// Each call pairs one action id with a name ending in Action and hands both to the base
		// overload, which binds forwards for that id from target.
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.Run, "RunAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.UniqueSkill, "UniqueSkillAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.AutoSkill, "AutoSkillAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.Idle, "IdleAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.Die, "DieAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.Hide, "HideAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.Enter, "EnterAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.TransferCheck, "TransferCheckAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.Repeat, "RepeatAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.Hurt, "HurtAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.Win, "WinAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.Magic, "MagicAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.Dismiss, "DismissAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.Attack, "AttackAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.StartSkill, "StartSkillAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.ForcePlay, "ForcePlayAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.BeginBattleSkill, "BeginBattleSkillAction");
	}
	
	public override void ResetForwards(object target)
	{
		// Passes all 51 forward fields, three per action for init, tick and reset, by ref.
		// Resources.ClearDelegate can therefore change each field itself depending on target.
		Resources.ClearDelegate(ref AIFRun, target);
		Resources.ClearDelegate(ref ATFRun, target);
		Resources.ClearDelegate(ref ARFRun, target);
		Resources.ClearDelegate(ref AIFUniqueSkill, target);
		Resources.ClearDelegate(ref ATFUniqueSkill, target);
		Resources.ClearDelegate(ref ARFUniqueSkill, target);
		Resources.ClearDelegate(ref AIFAutoSkill, target);
		Resources.ClearDelegate(ref ATFAutoSkill, target);
		Resources.ClearDelegate(ref ARFAutoSkill, target);
		Resources.ClearDelegate(ref AIFIdle, target);
		Resources.ClearDelegate(ref ATFIdle, target);
		Resources.ClearDelegate(ref ARFIdle, target);
		Resources.ClearDelegate(ref AIFDie, target);
		Resources.ClearDelegate(ref ATFDie, target);
		Resources.ClearDelegate(ref ARFDie, target);
		Resources.ClearDelegate(ref AIFHide, target);
		Resources.ClearDelegate(ref ATFHide, target);
		Resources.ClearDelegate(ref ARFHide, target);
		Resources.ClearDelegate(ref AIFEnter, target);
		Resources.ClearDelegate(ref ATFEnter, target);
		Resources.ClearDelegate(ref ARFEnter, target);
		Resources.ClearDelegate(ref AIFTransferCheck, target);
		Resources.ClearDelegate(ref ATFTransferCheck, target);
		Resources.ClearDelegate(ref ARFTransferCheck, target);
		Resources.ClearDelegate(ref AIFRepeat, target);
		Resources.ClearDelegate(ref ATFRepeat, target);
		Resources.ClearDelegate(ref ARFRepeat, target);
		Resources.ClearDelegate(ref AIFHurt, target);
		Resources.ClearDelegate(ref ATFHurt, target);
		Resources.ClearDelegate(ref ARFHurt, target);
		Resources.ClearDelegate(ref AIFWin, target);
		Resources.ClearDelegate(ref ATFWin, target);
		Resources.ClearDelegate(ref ARFWin, target);
		Resources.ClearDelegate(ref AIFMagic, target);
		Resources.ClearDelegate(ref ATFMagic, target);
		Resources.ClearDelegate(ref ARFMagic, target);
		Resources.ClearDelegate(ref AIFDismiss, target);
		Resources.ClearDelegate(ref ATFDismiss, target);
		Resources.ClearDelegate(ref ARFDismiss, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFStartSkill, target);
		Resources.ClearDelegate(ref ATFStartSkill, target);
		Resources.ClearDelegate(ref ARFStartSkill, target);
		Resources.ClearDelegate(ref AIFForcePlay, target);
		Resources.ClearDelegate(ref ATFForcePlay, target);
		Resources.ClearDelegate(ref ARFForcePlay, target);
		Resources.ClearDelegate(ref AIFBeginBattleSkill, target);
		Resources.ClearDelegate(ref ATFBeginBattleSkill, target);
		Resources.ClearDelegate(ref ARFBeginBattleSkill, target);
	}
    /// <summary>
    /// Forward slots for each action, in init, tick, reset order. SetInitForward writes the AIF
    /// fields, SetTickForward the ATF fields and SetResetForward the ARF fields; null means
    /// TickAgent or ResetAgent falls back to the agent.
    /// </summary>
    TickForward AIFRun = null;
    TickForward ATFRun = null;
    ResetForward ARFRun = null;
    TickForward AIFUniqueSkill = null;
    TickForward ATFUniqueSkill = null;
    ResetForward ARFUniqueSkill = null;
    TickForward AIFAutoSkill = null;
    TickForward ATFAutoSkill = null;
    ResetForward ARFAutoSkill = null;
    TickForward AIFIdle = null;
    TickForward ATFIdle = null;
    ResetForward ARFIdle = null;
    TickForward AIFDie = null;
    TickForward ATFDie = null;
    ResetForward ARFDie = null;
    TickForward AIFHide = null;
    TickForward ATFHide = null;
    ResetForward ARFHide = null;
    TickForward AIFEnter = null;
    TickForward ATFEnter = null;
    ResetForward ARFEnter = null;
    TickForward AIFTransferCheck = null;
    TickForward ATFTransferCheck = null;
    ResetForward ARFTransferCheck = null;
    TickForward AIFRepeat = null;
    TickForward ATFRepeat = null;
    ResetForward ARFRepeat = null;
    TickForward AIFHurt = null;
    TickForward ATFHurt = null;
    ResetForward ARFHurt = null;
    TickForward AIFWin = null;
    TickForward ATFWin = null;
    ResetForward ARFWin = null;
    TickForward AIFMagic = null;
    TickForward ATFMagic = null;
    ResetForward ARFMagic = null;
    TickForward AIFDismiss = null;
    TickForward ATFDismiss = null;
    ResetForward ARFDismiss = null;
    TickForward AIFAttack = null;
    TickForward ATFAttack = null;
    ResetForward ARFAttack = null;
    TickForward AIFStartSkill = null;
    TickForward ATFStartSkill = null;
    ResetForward ARFStartSkill = null;
    TickForward AIFForcePlay = null;
    TickForward ATFForcePlay = null;
    ResetForward ARFForcePlay = null;
    TickForward AIFBeginBattleSkill = null;
    TickForward ATFBeginBattleSkill = null;
    ResetForward ARFBeginBattleSkill = null;
	///////////////////////////////////////////////////////////////////////
	/// AUTO GENERATED ACTION TICK FORWARDS END
	///////////////////////////////////////////////////////////////////////
	
	#pragma warning disable 0219
	
	int idx0 = 0;
	/// <summary>
	/// idx0 is the root's current child, 0 to 16. rstN becomes true when node N is ticked and false
	/// after its reset, so a whole-tree reset only touches nodes that ran since the last one.
	/// </summary>
	bool rst0 = false;
		bool rst1 = false;
		bool rst2 = false;
		bool rst3 = false;
		bool rst4 = false;
		bool rst5 = false;
		bool rst6 = false;
		bool rst7 = false;
		bool rst8 = false;
		bool rst9 = false;
		bool rst10 = false;
		bool rst11 = false;
		bool rst12 = false;
		bool rst13 = false;
		bool rst14 = false;
		bool rst15 = false;
		bool rst16 = false;
		bool rst17 = false;
	#pragma warning restore 0219

    private BehaveResult Tick0(Tree sender)
	{
		// Marked before any child runs, so Reset0 knows the root has state to clear even if the
		// first child fails.
		rst0 = true;

		SetActiveComponent(0);
		BehaveResult rtn;
		// Child k is TickN with N = k + 1. For example, idx0 == 3 runs Tick4, the Idle leaf.
		switch(idx0)
		{
		case 0:
			rtn = Tick1(sender);
			break;
		case 1:
			rtn = Tick2(sender);
			break;
		case 2:
			rtn = Tick3(sender);
			break;
		case 3:
			rtn = Tick4(sender);
			break;
		case 4:
			rtn = Tick5(sender);
			break;
		case 5:
			rtn = Tick6(sender);
			break;
		case 6:
			rtn = Tick7(sender);
			break;
		case 7:
			rtn = Tick8(sender);
			break;
		case 8:
			rtn = Tick9(sender);
			break;
		case 9:
			rtn = Tick10(sender);
			break;
		case 10:
			rtn = Tick11(sender);
			break;
		case 11:
			rtn = Tick12(sender);
			break;
		case 12:
			rtn = Tick13(sender);
			break;
		case 13:
			rtn = Tick14(sender);
			break;
		case 14:
			rtn = Tick15(sender);
			break;
		case 15:
			rtn = Tick16(sender);
			break;
		case 16:
			rtn = Tick17(sender);
			break;
		default:
			//! If we have somehow a wrong number, we ensure the next tick will work
			Reset0(sender);
			return BehaveResult.Failure;
		}
		switch(rtn)
		{
		case BehaveResult.Failure:
			// On Failure, the root advances and tries the next child in the same call. Example:
			// Run and UniqueSkill fail and AutoSkill returns Running, so idx0 goes 0, 1, 2 and the
			// call returns Running. The next Tick starts directly at AutoSkill without retrying
			// Run.
			idx0++;
			// After the seventeenth child fails, idx0 is 17. The root resets and fails, so the
			// next tick starts again from Run.
			if(idx0 >= 17)
			{
				Reset0(sender);
				return BehaveResult.Failure;
			}

			// After the increment, idx0 is 1 to 16, so idx0 - 1 is 0 to 15 and one of these cases
			// re-enters Tick0 for the next child.
			switch(idx0 - 1)
			{
				case 0: return Tick0(sender);
				case 1: return Tick0(sender);
				case 2: return Tick0(sender);
				case 3: return Tick0(sender);
				case 4: return Tick0(sender);
				case 5: return Tick0(sender);
				case 6: return Tick0(sender);
				case 7: return Tick0(sender);
				case 8: return Tick0(sender);
				case 9: return Tick0(sender);
				case 10: return Tick0(sender);
				case 11: return Tick0(sender);
				case 12: return Tick0(sender);
				case 13: return Tick0(sender);
				case 14: return Tick0(sender);
				case 15: return Tick0(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Success:
			// Success ends the selector: every ticked node is reset and idx0 returns to 0.
			Reset0(sender);
			return BehaveResult.Success;
		}
		// Running leaves idx0 unchanged, so the same child resumes on the next Tick.
		return BehaveResult.Running;
	}
	
	private void Reset0(Tree sender)
	{
		// A root that has not ticked since its last reset has nothing to undo, so repeated Reset
		// calls cost nothing.
		if(!rst0)
		{
			return;
		}
		// Each ResetN returns at once when its rst flag is false, so only leaves that actually ran
		// reach ResetAgent.
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		Reset12(sender);
		Reset13(sender);
		Reset14(sender);
		Reset15(sender);
		Reset16(sender);
		Reset17(sender);
		// Cleared last, after all leaves are reset, so the root is marked clean only once its
		// children are.
		rst0 = false;
	}

	/// <summary>
	/// Leaf for child 0, component 1, the Run action. Every leaf follows this pattern: tick the
	/// action, record it on the sender, track the first-tick flag, and reset itself once it
	/// finishes.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;

		SetActiveComponent(1);
		// Goes through the sender tree's TickAgent, which is this class's switch when the sender
		// is this tree. init1 tells it whether the init forward or InitRunAction should run.
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.Run, init1, sender, string.Empty, 0f);
		// Recorded on the sender after every call, whether the action succeeded, failed or is
		// still running.
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Run;
		// Example: Running sets init1 to false, so the next tick skips the init step. Success or
		// Failure sets it to true, and Reset1 below would set it true anyway.
		init1 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			// A finished leaf resets itself at once, so ResetAgent runs for Run after every
			// Success or Failure, not only on a tree reset.
			Reset1(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Skips ResetAgent for a leaf not ticked since its last reset, so a whole-tree reset calls
	/// ResetAgent only for leaves that ran.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if(!rst1)
		{
			return;
		}
		init1 = true;
		// init1 is restored before ResetAgent runs, so a tick triggered afterwards starts with the
		// init step again.
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.Run, sender, string.Empty, 0f);
		rst1 = false;
	}

	/// <summary>
	/// Child 1 (idx0 == 1), component 2, UniqueSkill. Reached only after Run fails in the same
	/// selector run.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;

		SetActiveComponent(2);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.UniqueSkill, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.UniqueSkill;
		init2 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Called both when UniqueSkill finishes and from Reset0. The rst2 guard turns the second of
	/// two such calls into a no-op.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.UniqueSkill, sender, string.Empty, 0f);
		rst2 = false;
	}

	/// <summary>
	/// Child 2, component 3, AutoSkill. Tried after Run and UniqueSkill have both failed.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;

		SetActiveComponent(3);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.AutoSkill, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.AutoSkill;
		init3 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// The rst3 guard means resetting a tree that never reached AutoSkill leaves its agent reset
	/// untouched.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if(!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.AutoSkill, sender, string.Empty, 0f);
		rst3 = false;
	}

	/// <summary>
	/// Child 3, component 4, Idle. Its Success ends the whole root with Success and resets every
	/// ticked node.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;

		SetActiveComponent(4);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.Idle, init4, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Idle;
		init4 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Restores the Idle leaf's first-tick state and asks the sender to reset the Idle action.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.Idle, sender, string.Empty, 0f);
		rst4 = false;
	}

	/// <summary>
	/// Child 4, component 5, Die. Tried only once the four children before it have failed.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;

		SetActiveComponent(5);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.Die, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Die;
		init5 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// ResetAgent for Die goes to a bound reset forward if one exists, otherwise to ResetDieAction
	/// and then the generic agent Reset.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if(!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.Die, sender, string.Empty, 0f);
		rst5 = false;
	}

	/// <summary>
	/// Child 5, component 6, Hide. A Running result here pins the root to Hide for later ticks.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;

		SetActiveComponent(6);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.Hide, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Hide;
		init6 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Clears the Hide leaf's state; runs only if Hide was ticked since its last reset.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if(!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.Hide, sender, string.Empty, 0f);
		rst6 = false;
	}

	/// <summary>
	/// Child 6, component 7, Enter. Same tick pattern as the other leaves.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;

		SetActiveComponent(7);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.Enter, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Enter;
		init7 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Restores init7 so the Enter init step runs again on the next tick that reaches this leaf.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if(!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.Enter, sender, string.Empty, 0f);
		rst7 = false;
	}

	/// <summary>
	/// Child 7, component 8, TransferCheck. Its Failure passes control on to Repeat within the same
	/// call.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;

		SetActiveComponent(8);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.TransferCheck, init8, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.TransferCheck;
		init8 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the TransferCheck action on the sender and marks the leaf clean.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if(!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.TransferCheck, sender, string.Empty, 0f);
		rst8 = false;
	}

	/// <summary>
	/// Child 8, component 9, Repeat. This leaf ticks its action once per call, like every other
	/// leaf.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;

		SetActiveComponent(9);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.Repeat, init9, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Repeat;
		init9 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Guarded like the other leaf resets; a leaf never ticked costs only the flag check.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if(!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.Repeat, sender, string.Empty, 0f);
		rst9 = false;
	}

	/// <summary>
	/// Child 9, component 10, Hurt. Reached only after the nine children before it have failed.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;

		SetActiveComponent(10);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.Hurt, init10, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Hurt;
		init10 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Restores the Hurt leaf's first-tick flag and resets its action on the sender.
	/// </summary>
	private void Reset10(Tree sender)
	{
		if(!rst10)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.Hurt, sender, string.Empty, 0f);
		rst10 = false;
	}

	/// <summary>
	/// Child 10, component 11, Win. Same pattern; LastTickedAction on the sender becomes Win after
	/// each tick here.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;

		SetActiveComponent(11);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.Win, init11, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Win;
		init11 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets Win's action only if the leaf ran since its last reset.
	/// </summary>
	private void Reset11(Tree sender)
	{
		if(!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.Win, sender, string.Empty, 0f);
		rst11 = false;
	}

	/// <summary>
	/// Child 11, component 12, Magic. The init step runs here only while init12 is true.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;

		SetActiveComponent(12);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.Magic, init12, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Magic;
		init12 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset12(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset12(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Called from Tick12 on completion and from Reset0 on a tree reset.
	/// </summary>
	private void Reset12(Tree sender)
	{
		if(!rst12)
		{
			return;
		}
		init12 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.Magic, sender, string.Empty, 0f);
		rst12 = false;
	}

	/// <summary>
	/// Child 12, component 13, Dismiss. Its Success ends the root run and resets every ticked node.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;

		SetActiveComponent(13);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.Dismiss, init13, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Dismiss;
		init13 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset13(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset13(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Restores init13 and resets the Dismiss action on the sender.
	/// </summary>
	private void Reset13(Tree sender)
	{
		if(!rst13)
		{
			return;
		}
		init13 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.Dismiss, sender, string.Empty, 0f);
		rst13 = false;
	}

	/// <summary>
	/// Child 13, component 14, Attack. Only the four later children remain if this leaf fails.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;

		SetActiveComponent(14);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.Attack, init14, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Attack;
		init14 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset14(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the Attack action; a no-op when rst14 is false.
	/// </summary>
	private void Reset14(Tree sender)
	{
		if(!rst14)
		{
			return;
		}
		init14 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.Attack, sender, string.Empty, 0f);
		rst14 = false;
	}

	/// <summary>
	/// Child 14, component 15, StartSkill. Same tick pattern as the other leaves.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;

		SetActiveComponent(15);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.StartSkill, init15, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.StartSkill;
		init15 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset15(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset15(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Restores the StartSkill leaf's first-tick state and resets its action.
	/// </summary>
	private void Reset15(Tree sender)
	{
		if(!rst15)
		{
			return;
		}
		init15 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.StartSkill, sender, string.Empty, 0f);
		rst15 = false;
	}

	/// <summary>
	/// Child 15, component 16, ForcePlay. The second-to-last child; its Failure leads to the final
	/// BeginBattleSkill leaf.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;

		SetActiveComponent(16);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.ForcePlay, init16, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.ForcePlay;
		init16 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset16(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset16(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the ForcePlay action when the leaf ran since its last reset.
	/// </summary>
	private void Reset16(Tree sender)
	{
		if(!rst16)
		{
			return;
		}
		init16 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.ForcePlay, sender, string.Empty, 0f);
		rst16 = false;
	}

	/// <summary>
	/// Last child (idx0 == 16), component 17, BeginBattleSkill. Its Failure makes idx0 reach 17, so
	/// the whole root resets and fails.
	/// </summary>
	private BehaveResult Tick17(Tree sender)
	{
		rst17 = true;

		SetActiveComponent(17);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.BeginBattleSkill, init17, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.BeginBattleSkill;
		init17 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			Reset17(sender);
			return BehaveResult.Success;
		}
		else if(rtn == BehaveResult.Failure)
		{
			Reset17(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Final leaf reset, also reached through Reset0 after that root failure. It restores init17 so
	/// the next run starts BeginBattleSkill fresh.
	/// </summary>
	private void Reset17(Tree sender)
	{
		if(!rst17)
		{
			return;
		}
		init17 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.BeginBattleSkill, sender, string.Empty, 0f);
		rst17 = false;
	}
}
