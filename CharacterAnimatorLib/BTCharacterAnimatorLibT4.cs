/*
 * Runs a fixed four-step sequence of actions (IsNormal, NormalRelease, RunningCheck, SkillEnd)
 * against an agent. Tick stores the agent and data, then Tick0 picks the current step by idx0 and
 * calls Tick1 to Tick4. Each step calls sender.TickAgent, which uses the init, tick and reset
 * delegates registered for that action and falls back to the agent's own Tick or Reset when none
 * is set. A Reset that arrives during a tick is held in resetRequest and run once the tick has
 * finished. The rst flags mark steps that have been ticked, so a reset only reaches steps that
 * need it.
 */
using System;
using Behave.Runtime;

//! Entry point for Behave BTCharacterAnimatorLibT4 tree
public class BTCharacterAnimatorLibT4 : Tree
{
	///////////////////////////////////////////////////////////////////////
	///AUTO GENERATED CODE SECTION START, PLEASE DO NOT MODIFY THIS SECTION
	///////////////////////////////////////////////////////////////////////
	/// <summary>
    /// Constructs the BTCharacterAnimatorLibT4 behave tree.
    /// As well as setting up the active agent to control the tree,
	/// the reflection system can optionally hook up TickForwards and ResetForwards methods using reflection,
	/// which is useful for prototyping.
	/// For more performance it is better to manually hook up the forwards using the appropriate calls.
	/// </summary>
	/// <param name="agent">the agent that controls the behaviour tree, normally equals to 'this'</param>
	/// <param name="reflectAgent">uses reflection to automatically hook TickForwards and ResetForwards methods from the agent</param>
	internal BTCharacterAnimatorLibT4(IAgent agent, bool reflectAgent)
	{
		// Every field gets its starting value again before the base tree is set up with the agent;
		// forwards are bound by reflection only when reflectAgent is true, after Init(agent) has
		// run.
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = (int)BLCharacterAnimatorLib.ContextType.Unknown;
		lastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Unknown;
		// init1 to init4 being true means the next tick of that step counts as its first, so
		// TickAgent will call the step's init forward.
		lastTickedDecorator = (int)BLCharacterAnimatorLib.DecoratorType.Unknown; 		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		Core.Init();
		Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// This shorter constructor always binds forwards by reflection from the agent.
	/// </summary>
	internal BTCharacterAnimatorLibT4(IAgent agent)
		:this(agent, true)
	{
	}
	///////////////////////////////////////////////////////////////////////
	///AUTO GENERATED CODE SECTION END
	///////////////////////////////////////////////////////////////////////
	private int activeComponent = -1;
	/// <summary>
	/// -1 means no action is being ticked or reset; TickAgent and ResetAgent set it only while they
	/// run.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private int activeContext = (int)BLCharacterAnimatorLib.ContextType.Unknown;
	private int lastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Unknown;
	private int lastTickedDecorator = (int)BLCharacterAnimatorLib.DecoratorType.Unknown;
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	/// <summary>
	/// activeAgent and activeData hold values only while Tick or Reset is running; both are null
	/// outside those calls.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive is true only while Tick is running, and resetRequest records a Reset that arrived
	/// during that time.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Holds the init flag passed to the most recent TickAgent call and is exposed through
	/// TickInit.
	/// </summary>
	private bool init;

	/// <summary>
	/// Only the runtime core is initialised here; there is no agent, and no forwards are bound.
	/// </summary>
	internal BTCharacterAnimatorLibT4()
	{
		Core.Init();
	}
	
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

	/// <summary>
	/// The setter also writes lastTicked, so LastTicked reports whichever of action or decorator
	/// was set most recently.
	/// </summary>
	public override int LastTickedAction {
		get {
			return lastTickedAction;
		}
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

	public override string Name {
		get {
			return "Normal";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}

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
			return 56;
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

	/// <summary>
	/// Always reports true; the setter ignores the value it is given.
	/// </summary>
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
		// Records which component is being evaluated, 0 for the root sequence and 1 to 4 for its
		// steps, and clears the reference tree; nothing in this class sets that field to anything
		// but null.
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// The agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs.
	/// They are cleared and tickActive is dropped before the deferred reset is checked.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if(resetRequest)
		{
			// tickActive is already false at this point, so this Reset runs straight away and is
			// not deferred again; it gets the same agent and data as the tick.
			Reset(agent, sender, data);
		}
		return result;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A Reset called during a tick, for example from an action forward, only sets a flag; Tick
		// runs the real reset when it finishes.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		
		resetRequest = false;

		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// The action, decorator and context markers go back to Unknown; lastTicked is left
		// unchanged.
		lastTickedAction = (int)BLCharacterAnimatorLib.ActionType.Unknown;
		lastTickedDecorator = (int)BLCharacterAnimatorLib.DecoratorType.Unknown;
		activeContext = (int)BLCharacterAnimatorLib.ContextType.Unknown;
	}
	
	//////////////////////////////////////////////////////////////////////
	/// AUTO GENERATED ACTION TICK FOWARDS START, PLEASE DO NOT MODIFY THIS SECTION
	//////////////////////////////////////////////////////////////////////
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// On a step's first tick, an init forward that returns Failure ends the step at once and
		// the tick forward is not called. If the init forward returns Success or Running, the same
		// call goes on to the tick forward, or to the agent's Tick when no tick forward is set.
		// For example, IsNormal with init true, AIFIsNormal returning Success and ATFIsNormal null
		// gives whatever the agent's Tick returns. An unknown id logs an error and fails.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.RunningCheck :
			if(init && AIFRunningCheck != null && AIFRunningCheck(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFRunningCheck != null)
			{
				result = ATFRunningCheck(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.SkillEnd :
			if(init && AIFSkillEnd != null && AIFSkillEnd(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFSkillEnd != null)
			{
				result = ATFSkillEnd(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.IsNormal :
			if(init && AIFIsNormal != null && AIFIsNormal(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFIsNormal != null)
			{
				result = ATFIsNormal(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.NormalRelease :
			if(init && AIFNormalRelease != null && AIFNormalRelease(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFNormalRelease != null)
			{
				result = ATFNormalRelease(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		default :
			//! Debug to explain what happened
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// If a reset forward is set for the id, only that forward runs and the method returns
		// early. Otherwise, and for any id outside the four actions, the agent's Reset is called;
		// no error is logged for an unknown id.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.RunningCheck : 
			if(ARFRunningCheck != null)
			{
				ARFRunningCheck(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.SkillEnd : 
			if(ARFSkillEnd != null)
			{
				ARFSkillEnd(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.IsNormal : 
			if(ARFIsNormal != null)
			{
				ARFIsNormal(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.NormalRelease : 
			if(ARFNormalRelease != null)
			{
				ARFNormalRelease(sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	//! This method is normally not needed to be overriding but may require overriding on some rare occations.
	public override bool SetInitForward(int id, TickForward init)
	{
		// Returns false and changes nothing for an id outside the four actions. Passing null
		// clears the slot, so TickAgent falls back to its default.
		switch(id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.RunningCheck : 
			AIFRunningCheck = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.SkillEnd : 
			AIFSkillEnd = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.IsNormal : 
			AIFIsNormal = init;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.NormalRelease : 
			AIFNormalRelease = init;
			break;
		default:
			return false;
		}
		return true;
	}
	//! This method is normally not needed to be overriding but may require overriding on some rare occations.
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.RunningCheck : 
			ATFRunningCheck = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.SkillEnd : 
			ATFSkillEnd = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.IsNormal : 
			ATFIsNormal = tick;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.NormalRelease : 
			ATFNormalRelease = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	//! This method is normally not needed to be overriding but may require overriding on some rare occations.
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.RunningCheck : 
			ARFRunningCheck = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.SkillEnd : 
			ARFSkillEnd = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.IsNormal : 
			ARFIsNormal = reset;
			break;
		case (int)BLCharacterAnimatorLib.ActionType.NormalRelease : 
			ARFNormalRelease = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	
	public override void ReflectForwards(object target)
	{
		// A null target leaves every forward unchanged; otherwise each of the four actions is
		// bound under its own name.
		if(target == null)
		{
			//! Impossible to reflect forwards on a null context!
			return;
		}
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.RunningCheck, "RunningCheckAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.SkillEnd, "SkillEndAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.IsNormal, "IsNormalAction");
		base.ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.NormalRelease, "NormalReleaseAction");
	}
	
	public override void ResetForwards(object target)
	{
		// Each of the twelve forward fields is passed by reference to Resources.ClearDelegate
		// together with target.
		Resources.ClearDelegate(ref AIFRunningCheck, target);
		Resources.ClearDelegate(ref ATFRunningCheck, target);
		Resources.ClearDelegate(ref ARFRunningCheck, target);
		Resources.ClearDelegate(ref AIFSkillEnd, target);
		Resources.ClearDelegate(ref ATFSkillEnd, target);
		Resources.ClearDelegate(ref ARFSkillEnd, target);
		Resources.ClearDelegate(ref AIFIsNormal, target);
		Resources.ClearDelegate(ref ATFIsNormal, target);
		Resources.ClearDelegate(ref ARFIsNormal, target);
		Resources.ClearDelegate(ref AIFNormalRelease, target);
		Resources.ClearDelegate(ref ATFNormalRelease, target);
		Resources.ClearDelegate(ref ARFNormalRelease, target);
	}
    /// <summary>
    /// AIF forwards are called only on a step's first tick, ATF forwards on every tick and ARF
    /// forwards on reset; a null slot makes TickAgent or ResetAgent fall back to the agent.
    /// </summary>
    TickForward AIFRunningCheck = null;
    TickForward ATFRunningCheck = null;
    ResetForward ARFRunningCheck = null;
    TickForward AIFSkillEnd = null;
    TickForward ATFSkillEnd = null;
    ResetForward ARFSkillEnd = null;
    TickForward AIFIsNormal = null;
    TickForward ATFIsNormal = null;
    ResetForward ARFIsNormal = null;
    TickForward AIFNormalRelease = null;
    TickForward ATFNormalRelease = null;
    ResetForward ARFNormalRelease = null;
	///////////////////////////////////////////////////////////////////////
	/// AUTO GENERATED ACTION TICK FORWARDS END
	///////////////////////////////////////////////////////////////////////
	
	#pragma warning disable 0219
	
	int idx0 = 0;
	/// <summary>
	/// idx0 is the step Tick0 ticks next, from 0 to 3; rst0 to rst4 mark components that have been
	/// ticked since their last reset.
	/// </summary>
	bool rst0 = false;
		bool rst1 = false;
		bool rst2 = false;
		bool rst3 = false;
		bool rst4 = false;
	#pragma warning restore 0219

    private BehaveResult Tick0(Tree sender)
	{
		// The root is marked as dirty first, so any Reset0 reached from this call, including the
		// one for a bad index, actually runs.
		rst0 = true;

		SetActiveComponent(0);
		BehaveResult rtn;
		// An idx0 outside 0 to 3 makes Reset0 put it back to 0 and reports Success, so the next
		// tick starts from the first step.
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
		default:
			//! If we have somehow a wrong number, we ensure the next tick will work
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(rtn)
		{
		case BehaveResult.Success:
			// A successful step moves the sequence on and the next step is ticked in the same
			// call. For example, with idx0 at 0, IsNormal succeeds, idx0 becomes 1 and Tick0
			// recurses into NormalRelease. If that step returns Running, Running is returned and
			// idx0 stays 1, so the next tree tick resumes at NormalRelease.
			idx0++;
			// After SkillEnd succeeds, idx0 reaches 4, so the whole sequence is reset and reports
			// Success.
			if(idx0 >= 4)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}

			switch(idx0 - 1)
			{
				case 0: return Tick0(sender);
				case 1: return Tick0(sender);
				case 2: return Tick0(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			// Any step failing resets every ticked step, and the next tick starts again at
			// IsNormal.
			Reset0(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset0(Tree sender)
	{
		// Resets only a sequence that has been ticked; each step's own rst flag stops the call
		// from reaching steps that were never ticked.
		if(!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst0 = false;
	}

	private BehaveResult Tick1(Tree sender)
	{
		// The step is marked as dirty before it is ticked, so Reset1 will reach the agent even if
		// the tick is cut short.
		rst1 = true;

		SetActiveComponent(1);
		// init1 is true only on the step's first tick, which is when TickAgent may call the init
		// forward.
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.IsNormal, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.IsNormal;
		// While the action returns Running, init1 stays false, so later ticks skip the init
		// forward.
		init1 = rtn != BehaveResult.Running;
		if(rtn == BehaveResult.Success)
		{
			// On completion the step resets itself, so the action's reset forward or the agent's
			// Reset runs after every finish, not only after an abort. Resetting also sets init1
			// back to true.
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
	
	private void Reset1(Tree sender)
	{
		// Skipped unless Tick1 has run since the last reset, so ResetAgent is called for IsNormal
		// at most once per run.
		if(!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.IsNormal, sender, string.Empty, 0f);
		rst1 = false;
	}

	/// <summary>
	/// This step works like Tick1 but ticks NormalRelease and uses init2 and rst2.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;

		SetActiveComponent(2);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.NormalRelease, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.NormalRelease;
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
	
	private void Reset2(Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.NormalRelease, sender, string.Empty, 0f);
		rst2 = false;
	}

	/// <summary>
	/// This step works like Tick1 but ticks RunningCheck and uses init3 and rst3.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;

		SetActiveComponent(3);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.RunningCheck, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.RunningCheck;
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
	
	private void Reset3(Tree sender)
	{
		if(!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.RunningCheck, sender, string.Empty, 0f);
		rst3 = false;
	}

	/// <summary>
	/// This last step of the sequence works like Tick1 but ticks SkillEnd and uses init4 and rst4;
	/// when it succeeds, Tick0 finishes the sequence.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;

		SetActiveComponent(4);
		BehaveResult rtn = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.SkillEnd, init4, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.SkillEnd;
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
	/// Skipped unless Tick4 has run since the last reset; otherwise init4 is set back to true and
	/// SkillEnd is reset through ResetAgent.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.SkillEnd, sender, string.Empty, 0f);
		rst4 = false;
	}
}
