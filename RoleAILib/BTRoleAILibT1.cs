/*
 * Runs a fixed behaviour tree named EventTrigger for one agent: a root sequence (component 5)
 * first runs actions 10, 8 and 11 in order (component 0), then action 12 and a one-child wrapper
 * around action 32 (component 4). Tick and Reset set the shared active agent and data, then walk
 * the numbered TickN and ResetN methods. Each leaf reaches its action through the sender's
 * TickAgent and ResetAgent, which dispatch by id to registered delegates, to typed methods on a
 * BARoleAILib_EventTriggerBP agent, or to the agent's generic Tick and Reset. Sequences keep their
 * child index and leaves their init flag across calls, so a Running child resumes on the next
 * Tick.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Custom BT Library RoleAILib, Tree Type T1
/// </summary>
public class BTRoleAILibT1 : Tree
{
	/// <summary>
	/// The active agent and data are set only for the length of a Tick or Reset call and are null
	/// outside it.
	/// </summary>
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;

	/// <summary>
	/// tickActive is true only inside Tick; Reset reads it to defer itself through resetRequest.
	/// </summary>
	float lastTickTime;
	int lastTicked;
	bool tickActive;
	bool resetRequest;
	bool init;

	/// <summary>
	/// Five actions with three delegate slots each, fifteen fields in all. The AIF slots are filled
	/// by SetInitForward, ATF by SetTickForward and ARF by SetResetForward; a null slot makes
	/// TickAgent or ResetAgent fall back to the agent's own methods.
	/// </summary>
	TickForward	AIFCheckLife;
	TickForward	ATFCheckLife;
	ResetForward	ARFCheckLife;
	TickForward	AIFCheckEnemyCount;
	TickForward	ATFCheckEnemyCount;
	ResetForward	ARFCheckEnemyCount;
	TickForward	AIFCheckTime;
	TickForward	ATFCheckTime;
	ResetForward	ARFCheckTime;
	TickForward	AIFConditionPassed;
	TickForward	ATFConditionPassed;
	ResetForward	ARFConditionPassed;
	TickForward	AIFUniqueSkill;
	TickForward	ATFUniqueSkill;
	ResetForward	ARFUniqueSkill;

	/// <summary>
	/// -1 and the Unknown enum values mean that no component, id, context or node is active.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLRoleAILib.ContextType activeContext = BLRoleAILib.ContextType.Unknown;
	BLRoleAILib.ActionType lastTickedAction = BLRoleAILib.ActionType.Unknown;
	BLRoleAILib.DecoratorType lastTickedDecorator = BLRoleAILib.DecoratorType.Unknown;


	/// <summary>
	/// Core.Init runs before the base Init so the runtime is ready before the agent is bound;
	/// forward delegates are looked up on the agent only when reflectAgent is true.
	/// </summary>
	internal BTRoleAILibT1 (IAgent agent, bool reflectAgent) : base () {
		Core.Init();
		Init (agent);
		if (reflectAgent)
			ReflectForwards (agent);
	}

	internal BTRoleAILibT1 (IAgent agent)
		: this (agent, true) {
	}

	/// <summary>
	/// Skips reflection for the typed agent, because TickAgent and ResetAgent already call its
	/// Init, Tick and Reset methods directly when no delegate is registered.
	/// </summary>
	internal BTRoleAILibT1 (BARoleAILib_EventTriggerBP agent)
		: this (agent, false) {
	}

	/// <summary>
	/// Leaves the tree without an agent and without forwards; Init and ReflectForwards are not
	/// called here.
	/// </summary>
	internal BTRoleAILibT1 () : base() {
		Core.Init();
	}

	public override Type LibraryActions {
		get { return typeof (BLRoleAILib.ActionType); }
	}
	public override bool TickActive {
		get { return tickActive; }
	}

	public override int ActiveContext {
		get { return (int)activeContext; }
		// The int is cast to the enum with no range check, so any value is stored as given.
		set { activeContext = (BLRoleAILib.ContextType)value; }
	}

	public override float Frequency {
		// The tree reports a fixed frequency of 1; this class reads the value nowhere else.
		get { return 1.000000f; }
	}

	public override int ActiveID {
		get { return activeID; }
	}

	public override string ActiveStringParameter {
		get { return activeStringParameter; }
	}
	public override float ActiveFloatParameter {
		get { return activeFloatParameter; }
	}

	public override IAgent ActiveAgent {
		get { return activeAgent; }
	}

	public override object ActiveData {
		get { return activeData; }
	}

	public override int LastTicked {
		get { return lastTicked; }
	}

	public override int LastTickedAction {
		get { return (int)lastTickedAction; }
		// Both setters write lastTicked, so LastTicked holds whichever action or decorator id was
		// set most recently.
		set { lastTickedAction = (BLRoleAILib.ActionType)value; lastTicked = (int)lastTickedAction; }
	}

	public override int LastTickedDecorator {
		get { return (int)lastTickedDecorator; }
		set { lastTickedDecorator = (BLRoleAILib.DecoratorType)value; lastTicked =(int)lastTickedDecorator; }
	}

	public override float LastTickTime {
		get { return lastTickTime; }
	}

	public override string Name {
		get { return "EventTrigger"; }
	}

	public override string ToString() {
		return Name;
	}
	public override int ActiveComponent {
		get { return activeComponent; }
	}
	public override bool TickInit {
		get { return init; }
	}
	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}
	public override int DataSize {
		get { return 72; }
	}
	public override bool DebugAvailable {
		get { return false; }
	}

	public override byte[] AssetData {
		get { return null; }
	}

	/// <summary>
	/// The setter discards its value, so Plugged reads true whatever is assigned.
	/// </summary>
	public override bool Plugged { // has no effect for generated code, this is always plugged!
		get { return true; }
		set { }
	}

	/// <summary>
	/// The switch has only a default case, so every component clears activeReferenceTree; no node
	/// here refers to another tree.
	/// </summary>
	void SetActiveComponent (int id) {
		activeComponent = id;
		switch (id) {
		default: activeReferenceTree = null; break;
		
		
		}
	}

	/// <summary>
	/// The root sequence runs inside a window where tickActive is true. A Reset called from within
	/// that window only sets resetRequest, and the reset runs here after the agent and data have
	/// been cleared and the result has been kept.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		// Component 5 is the root; its result, Success, Failure or Running, is the tree's result
		// for this tick.
		BehaveResult result = Tick5(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
			Reset (agent, sender, data);
		return result;
	}

	/// <summary>
	/// Cascades through Reset5 to every node ticked since its last reset, then clears the last
	/// ticked action, decorator and context. Inside a tick it only records the request, so the tree
	/// is not reset while a node is running.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data) {
		if (tickActive) {
			resetRequest = true;
			return;
		}
		// Cleared first so that a deferred reset, replayed from Tick, does not run twice.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset5 (sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLRoleAILib.ActionType.Unknown;
		lastTickedDecorator = BLRoleAILib.DecoratorType.Unknown;
		activeContext = BLRoleAILib.ContextType.Unknown;
	}

	/// <summary>
	/// Called by leaf nodes with an action id. For a known id it runs the init step on a first
	/// tick, then the tick step, and a Failure from init ends the action without ticking it. An
	/// unknown id logs an error and returns Failure. The id and parameters are visible through
	/// ActiveID and the parameter properties only during this call.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		
		// Action 10. With init true, a registered init delegate is used; without one a typed
		// agent's InitCheckLifeAction runs. For an agent of another type there is no init step and
		// the tick goes straight to the generic Tick.
		case 10: {
			if (init && AIFCheckLife != null) {
				if (AIFCheckLife (sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			else {
				// When init is false this branch is also reached but does nothing, since init is
				// checked first.
				if (init && sender.ActiveAgent is BARoleAILib_EventTriggerBP && ((BARoleAILib_EventTriggerBP)sender.ActiveAgent).InitCheckLifeAction (sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			// The tick step has the same order of choice: registered delegate, then the typed
			// agent method, then the agent's generic Tick.
			if (ATFCheckLife != null)
				result = ATFCheckLife (sender);
			else {
				if (sender.ActiveAgent is BARoleAILib_EventTriggerBP)
					result = ((BARoleAILib_EventTriggerBP)sender.ActiveAgent).TickCheckLifeAction (sender);
				else
					result = sender.ActiveAgent.Tick (sender);
			}
			break;
		
		}
		
		// Action 8 follows the same init-then-tick order as action 10.
		case 8: {
			if (init && AIFCheckEnemyCount != null) {
				if (AIFCheckEnemyCount (sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			else {
				if (init && sender.ActiveAgent is BARoleAILib_EventTriggerBP && ((BARoleAILib_EventTriggerBP)sender.ActiveAgent).InitCheckEnemyCountAction (sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFCheckEnemyCount != null)
				result = ATFCheckEnemyCount (sender);
			else {
				if (sender.ActiveAgent is BARoleAILib_EventTriggerBP)
					result = ((BARoleAILib_EventTriggerBP)sender.ActiveAgent).TickCheckEnemyCountAction (sender);
				else
					result = sender.ActiveAgent.Tick (sender);
			}
			break;
		
		}
		
		// Action 11 follows the same init-then-tick order as action 10.
		case 11: {
			if (init && AIFCheckTime != null) {
				if (AIFCheckTime (sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			else {
				if (init && sender.ActiveAgent is BARoleAILib_EventTriggerBP && ((BARoleAILib_EventTriggerBP)sender.ActiveAgent).InitCheckTimeAction (sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFCheckTime != null)
				result = ATFCheckTime (sender);
			else {
				if (sender.ActiveAgent is BARoleAILib_EventTriggerBP)
					result = ((BARoleAILib_EventTriggerBP)sender.ActiveAgent).TickCheckTimeAction (sender);
				else
					result = sender.ActiveAgent.Tick (sender);
			}
			break;
		
		}
		
		// Action 12 follows the same init-then-tick order as action 10.
		case 12: {
			if (init && AIFConditionPassed != null) {
				if (AIFConditionPassed (sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			else {
				if (init && sender.ActiveAgent is BARoleAILib_EventTriggerBP && ((BARoleAILib_EventTriggerBP)sender.ActiveAgent).InitConditionPassedAction (sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFConditionPassed != null)
				result = ATFConditionPassed (sender);
			else {
				if (sender.ActiveAgent is BARoleAILib_EventTriggerBP)
					result = ((BARoleAILib_EventTriggerBP)sender.ActiveAgent).TickConditionPassedAction (sender);
				else
					result = sender.ActiveAgent.Tick (sender);
			}
			break;
		
		}
		
		// Action 32 follows the same init-then-tick order as action 10.
		case 32: {
			if (init && AIFUniqueSkill != null) {
				if (AIFUniqueSkill (sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			else {
				if (init && sender.ActiveAgent is BARoleAILib_EventTriggerBP && ((BARoleAILib_EventTriggerBP)sender.ActiveAgent).InitUniqueSkillAction (sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFUniqueSkill != null)
				result = ATFUniqueSkill (sender);
			else {
				if (sender.ActiveAgent is BARoleAILib_EventTriggerBP)
					result = ((BARoleAILib_EventTriggerBP)sender.ActiveAgent).TickUniqueSkillAction (sender);
				else
					result = sender.ActiveAgent.Tick (sender);
			}
			break;
		
		}
		
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id); 
			result = BehaveResult.Failure;
			break;
		}
		
		// Cleared for every id, including the failing default, so the values never leak into a
		// later call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// With a reset delegate registered, only that delegate runs and the method returns early, so
	/// the agent's generic Reset is not called. Otherwise a typed agent gets its own reset method
	/// and then, like any agent, its generic Reset; an unknown id reaches the generic Reset as
	/// well.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		
		case 10: {
			if (ARFCheckLife != null) {
				ARFCheckLife (sender);
				activeID = -1;
				return;
			}
			else
			if (sender.ActiveAgent is BARoleAILib_EventTriggerBP)
				((BARoleAILib_EventTriggerBP)sender.ActiveAgent).ResetCheckLifeAction (sender);
			break;
		
		}
		
		case 8: {
			if (ARFCheckEnemyCount != null) {
				ARFCheckEnemyCount (sender);
				activeID = -1;
				return;
			}
			else
			if (sender.ActiveAgent is BARoleAILib_EventTriggerBP)
				((BARoleAILib_EventTriggerBP)sender.ActiveAgent).ResetCheckEnemyCountAction (sender);
			break;
		
		}
		
		case 11: {
			if (ARFCheckTime != null) {
				ARFCheckTime (sender);
				activeID = -1;
				return;
			}
			else
			if (sender.ActiveAgent is BARoleAILib_EventTriggerBP)
				((BARoleAILib_EventTriggerBP)sender.ActiveAgent).ResetCheckTimeAction (sender);
			break;
		
		}
		
		case 12: {
			if (ARFConditionPassed != null) {
				ARFConditionPassed (sender);
				activeID = -1;
				return;
			}
			else
			if (sender.ActiveAgent is BARoleAILib_EventTriggerBP)
				((BARoleAILib_EventTriggerBP)sender.ActiveAgent).ResetConditionPassedAction (sender);
			break;
		
		}
		
		case 32: {
			if (ARFUniqueSkill != null) {
				ARFUniqueSkill (sender);
				activeID = -1;
				return;
			}
			else
			if (sender.ActiveAgent is BARoleAILib_EventTriggerBP)
				((BARoleAILib_EventTriggerBP)sender.ActiveAgent).ResetUniqueSkillAction (sender);
			break;
		
		}
		
		}
		// Reached by every id without a reset delegate, including ids with no case.
		sender.ActiveAgent.Reset (sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Returns false and stores nothing for an id this tree does not use. Passing null clears the
	/// slot, and TickAgent then falls back to the agent's methods.
	/// </summary>
	public override bool SetInitForward (int id, TickForward init) {
		switch (id) {
		
		case 10:
			AIFCheckLife = init;
			break;
		
		case 8:
			AIFCheckEnemyCount = init;
			break;
		
		case 11:
			AIFCheckTime = init;
			break;
		
		case 12:
			AIFConditionPassed = init;
			break;
		
		case 32:
			AIFUniqueSkill = init;
			break;
		
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward; false for an unknown id.
	/// </summary>
	public override bool SetTickForward (int id, TickForward tick) {
		switch (id) {
		
		case 10:
			ATFCheckLife = tick;
			break;
		
		case 8:
			ATFCheckEnemyCount = tick;
			break;
		
		case 11:
			ATFCheckTime = tick;
			break;
		
		case 12:
			ATFConditionPassed = tick;
			break;
		
		case 32:
			ATFUniqueSkill = tick;
			break;
		
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward; false for an unknown id.
	/// </summary>
	public override bool SetResetForward (int id, ResetForward reset) {
		switch (id) {
		
		case 10:
			ARFCheckLife = reset;
			break;
		
		case 8:
			ARFCheckEnemyCount = reset;
			break;
		
		case 11:
			ARFCheckTime = reset;
			break;
		
		case 12:
			ARFConditionPassed = reset;
			break;
		
		case 32:
			ARFUniqueSkill = reset;
			break;
		
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// A null target is ignored. Otherwise each action id is passed with its action name to the
	/// three-argument overload.
	/// </summary>
	public override void ReflectForwards (object target) {
		if (target == null)
			return;
		ReflectForwards (target, 10, "CheckLifeAction");
		ReflectForwards (target, 8, "CheckEnemyCountAction");
		ReflectForwards (target, 11, "CheckTimeAction");
		ReflectForwards (target, 12, "ConditionPassedAction");
		ReflectForwards (target, 32, "UniqueSkillAction");
	}

	/// <summary>
	/// Passes each of the fifteen forward fields, with the target, to Resources.ClearDelegate by
	/// reference.
	/// </summary>
	public override void ResetForwards (object target) {
		Resources.ClearDelegate (ref AIFCheckLife, target);
		Resources.ClearDelegate (ref ATFCheckLife, target);
		Resources.ClearDelegate (ref ARFCheckLife, target);
		Resources.ClearDelegate (ref AIFCheckEnemyCount, target);
		Resources.ClearDelegate (ref ATFCheckEnemyCount, target);
		Resources.ClearDelegate (ref ARFCheckEnemyCount, target);
		Resources.ClearDelegate (ref AIFCheckTime, target);
		Resources.ClearDelegate (ref ATFCheckTime, target);
		Resources.ClearDelegate (ref ARFCheckTime, target);
		Resources.ClearDelegate (ref AIFConditionPassed, target);
		Resources.ClearDelegate (ref ATFConditionPassed, target);
		Resources.ClearDelegate (ref ARFConditionPassed, target);
		Resources.ClearDelegate (ref AIFUniqueSkill, target);
		Resources.ClearDelegate (ref ATFUniqueSkill, target);
		Resources.ClearDelegate (ref ARFUniqueSkill, target);
	}

	/// <summary>
	/// Sequence of components 1, 2 and 3. idx0 is the child to tick next, and rst0 records that
	/// something may need resetting.
	/// </summary>
	int idx0;
	bool rst0;
	BehaveResult Tick0 (Tree sender) {
		rst0 = true;
		SetActiveComponent (0);
		// Example: with idx0 0, Tick1 succeeds, idx0 becomes 1 and Tick0 calls itself, so Tick2
		// runs in the same tick. If Tick2 returns Running, Running goes up and idx0 stays 1, and
		// the next tick starts at Tick2.
		switch (idx0) {
		case 0: {
			switch (Tick1 (sender)) {
			
				case BehaveResult.Success: {
				// After the third child succeeds idx0 reaches 3; the sequence resets and succeeds.
				if (++idx0 >= 3) {
					Reset0 (sender);
					return BehaveResult.Success;
				}
				else {
					switch (idx0 - 1) {
					case 0: return Tick0 (sender);
					case 1: return Tick0 (sender);
					case 2: return Tick0 (sender);
					}
				}
				return BehaveResult.Running;
				}
			
				// Any child failure resets the whole sequence, so the next tick starts again at
				// child 0.
				case BehaveResult.Failure: {
				Reset0 (sender);
			return BehaveResult.Failure;
				}
			
			default: return BehaveResult.Running;
			}
		}
		case 1: {
			switch (Tick2 (sender)) {
			
				case BehaveResult.Success: {
				if (++idx0 >= 3) {
					Reset0 (sender);
					return BehaveResult.Success;
				}
				else {
					switch (idx0 - 1) {
					case 0: return Tick0 (sender);
					case 1: return Tick0 (sender);
					case 2: return Tick0 (sender);
					}
				}
				return BehaveResult.Running;
				}
			
				case BehaveResult.Failure: {
				Reset0 (sender);
			return BehaveResult.Failure;
				}
			
			default: return BehaveResult.Running;
			}
		}
		case 2: {
			switch (Tick3 (sender)) {
			
				case BehaveResult.Success: {
				if (++idx0 >= 3) {
					Reset0 (sender);
					return BehaveResult.Success;
				}
				else {
					switch (idx0 - 1) {
					case 0: return Tick0 (sender);
					case 1: return Tick0 (sender);
					case 2: return Tick0 (sender);
					}
				}
				return BehaveResult.Running;
				}
			
				case BehaveResult.Failure: {
				Reset0 (sender);
			return BehaveResult.Failure;
				}
			
			default: return BehaveResult.Running;
			}
		}
		}
		// Reached only when idx0 is outside 0 to 2.
		Reset0 (sender);
		return BehaveResult.Success;
	}
	/// <summary>
	/// The rst guard skips nodes that have not been ticked since their last reset, so each action's
	/// ResetAgent is called at most once per run.
	/// </summary>
	void Reset0 (Tree sender) {
		if (!rst0)
			return;
		idx0 = 0;
		Reset1 (sender);
		Reset2 (sender);
		Reset3 (sender);
		rst0 = false;
	}

	/// <summary>
	/// init1 is true for the first tick of a run and false while the action keeps returning
	/// Running, so the init step runs once per run.
	/// </summary>
	bool init1 = true;
	bool rst1;
	BehaveResult Tick1 (Tree sender) {
		rst1 = true;
		SetActiveComponent (1);
		// Sent to the sender, not to this, so the id is dispatched by whichever tree started the
		// tick.
		BehaveResult result = sender.TickAgent (10, init1, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 10;
		// Success or Failure sets init1 back to true, so the next run starts with a fresh init
		// step.
		init1 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success) {
			// Resetting on completion calls ResetAgent, which ends the action on the agent side as
			// well.
			Reset1 (sender);
		return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset1 (sender);
		return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset1 (Tree sender) {
		if (!rst1)
			return;
		init1 = true;
		sender.ResetAgent (10, sender, string.Empty, 0.0f);
		rst1 = false;
	}

	/// <summary>
	/// Leaf for action 8, the second child of component 0; it works the same way as Tick1.
	/// </summary>
	bool init2 = true;
	bool rst2;
	BehaveResult Tick2 (Tree sender) {
		rst2 = true;
		SetActiveComponent (2);
		BehaveResult result = sender.TickAgent (8, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 8;
		init2 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success) {
			Reset2 (sender);
		return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset2 (sender);
		return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset2 (Tree sender) {
		if (!rst2)
			return;
		init2 = true;
		sender.ResetAgent (8, sender, string.Empty, 0.0f);
		rst2 = false;
	}

	/// <summary>
	/// Leaf for action 11, the last child of component 0; it works the same way as Tick1.
	/// </summary>
	bool init3 = true;
	bool rst3;
	BehaveResult Tick3 (Tree sender) {
		rst3 = true;
		SetActiveComponent (3);
		BehaveResult result = sender.TickAgent (11, init3, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 11;
		init3 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success) {
			Reset3 (sender);
		return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset3 (sender);
		return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset3 (Tree sender) {
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent (11, sender, string.Empty, 0.0f);
		rst3 = false;
	}

	/// <summary>
	/// Sequence of components 6 and 7, with the same resume-and-reset rules as Tick0 but only two
	/// children.
	/// </summary>
	int idx4;
	bool rst4;
	BehaveResult Tick4 (Tree sender) {
		rst4 = true;
		SetActiveComponent (4);
		switch (idx4) {
		case 0: {
			switch (Tick6 (sender)) {
			
				case BehaveResult.Success: {
				if (++idx4 >= 2) {
					Reset4 (sender);
					return BehaveResult.Success;
				}
				else {
					switch (idx4 - 1) {
					case 0: return Tick4 (sender);
					case 1: return Tick4 (sender);
					}
				}
				return BehaveResult.Running;
				}
			
				case BehaveResult.Failure: {
				Reset4 (sender);
			return BehaveResult.Failure;
				}
			
			default: return BehaveResult.Running;
			}
		}
		case 1: {
			switch (Tick7 (sender)) {
			
				case BehaveResult.Success: {
				if (++idx4 >= 2) {
					Reset4 (sender);
					return BehaveResult.Success;
				}
				else {
					switch (idx4 - 1) {
					case 0: return Tick4 (sender);
					case 1: return Tick4 (sender);
					}
				}
				return BehaveResult.Running;
				}
			
				case BehaveResult.Failure: {
				Reset4 (sender);
			return BehaveResult.Failure;
				}
			
			default: return BehaveResult.Running;
			}
		}
		}
		Reset4 (sender);
		return BehaveResult.Success;
	}
	void Reset4 (Tree sender) {
		if (!rst4)
			return;
		idx4 = 0;
		Reset6 (sender);
		Reset7 (sender);
		rst4 = false;
	}

	/// <summary>
	/// Root sequence: component 0 must succeed before component 4 runs; the whole tree succeeds
	/// only when both do.
	/// </summary>
	int idx5;
	bool rst5;
	BehaveResult Tick5 (Tree sender) {
		rst5 = true;
		SetActiveComponent (5);
		switch (idx5) {
		case 0: {
			switch (Tick0 (sender)) {
			
				case BehaveResult.Success: {
				if (++idx5 >= 2) {
					Reset5 (sender);
					return BehaveResult.Success;
				}
				else {
					switch (idx5 - 1) {
					case 0: return Tick5 (sender);
					case 1: return Tick5 (sender);
					}
				}
				return BehaveResult.Running;
				}
			
				case BehaveResult.Failure: {
				Reset5 (sender);
			return BehaveResult.Failure;
				}
			
			default: return BehaveResult.Running;
			}
		}
		case 1: {
			switch (Tick4 (sender)) {
			
				case BehaveResult.Success: {
				if (++idx5 >= 2) {
					Reset5 (sender);
					return BehaveResult.Success;
				}
				else {
					switch (idx5 - 1) {
					case 0: return Tick5 (sender);
					case 1: return Tick5 (sender);
					}
				}
				return BehaveResult.Running;
				}
			
				case BehaveResult.Failure: {
				Reset5 (sender);
			return BehaveResult.Failure;
				}
			
			default: return BehaveResult.Running;
			}
		}
		}
		Reset5 (sender);
		return BehaveResult.Success;
	}
	/// <summary>
	/// Reached from the public Reset and on completion of the root; it cascades to both
	/// subsequences.
	/// </summary>
	void Reset5 (Tree sender) {
		if (!rst5)
			return;
		idx5 = 0;
		Reset0 (sender);
		Reset4 (sender);
		rst5 = false;
	}

	/// <summary>
	/// Leaf for action 12, the first child of component 4; it works the same way as Tick1.
	/// </summary>
	bool init6 = true;
	bool rst6;
	BehaveResult Tick6 (Tree sender) {
		rst6 = true;
		SetActiveComponent (6);
		BehaveResult result = sender.TickAgent (12, init6, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 12;
		init6 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success) {
			Reset6 (sender);
		return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset6 (sender);
		return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset6 (Tree sender) {
		if (!rst6)
			return;
		init6 = true;
		sender.ResetAgent (12, sender, string.Empty, 0.0f);
		rst6 = false;
	}

	/// <summary>
	/// A one-child wrapper that passes Success, Failure and Running from Tick8 through unchanged,
	/// and resets its child on completion.
	/// </summary>
	bool rst7;
	BehaveResult Tick7 (Tree sender) {
		rst7 = true;
		SetActiveComponent (7);
		switch (Tick8 (sender)) {
		case BehaveResult.Success: {
			Reset7 (sender);
		return BehaveResult.Success;
		}
		case BehaveResult.Failure: {
			Reset7 (sender);
		return BehaveResult.Failure;
		}
		default: return BehaveResult.Running;
		}
	}
	void Reset7 (Tree sender) {
		if (!rst7)
			return;
		Reset8 (sender);
		rst7 = false;
	}

	/// <summary>
	/// Leaf for action 32 under the wrapper; it works the same way as Tick1.
	/// </summary>
	bool init8 = true;
	bool rst8;
	BehaveResult Tick8 (Tree sender) {
		rst8 = true;
		SetActiveComponent (8);
		BehaveResult result = sender.TickAgent (32, init8, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 32;
		init8 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success) {
			Reset8 (sender);
		return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset8 (sender);
		return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset8 (Tree sender) {
		if (!rst8)
			return;
		init8 = true;
		sender.ResetAgent (32, sender, string.Empty, 0.0f);
		rst8 = false;
	}

	
}
