/*
 * Runs a fixed behaviour tree for one agent: a sequence that first ticks the check action, then a
 * selector that tries the is-die action and falls back to the run-for-target action, then a
 * sequence of the finish action followed by the hide action. Tick enters the tree through Tick0,
 * and each node method Tick0 to Tick7 keeps its progress in idx and rst fields between calls. Each
 * leaf reaches its action by calling TickAgent with a numeric id on the sender tree. TickAgent and
 * ResetAgent route each id to a registered delegate when one is set, else to the matching method
 * of a BARoleAILib_RunSummonBP agent, else to the agent's generic Tick or Reset. A Reset made
 * during a tick is held until the tick finishes.
 */
using System;
using Behave.Runtime;

public class BTRoleAILibT5 : Tree
{
	private float activeFloatParameter;
	/// <summary>
	/// activeAgent and activeData hold the arguments of the Tick or Reset in progress and are set
	/// back to null when it returns, so they are null between calls.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive is true only while Tick0 runs; Reset checks it and, instead of resetting
	/// mid-traversal, sets resetRequest so that Tick performs the reset once the traversal has
	/// unwound.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Holds the init argument of the TickAgent call in progress and is exposed through TickInit.
	/// </summary>
	private bool init;
	
	/// <summary>
	/// The delegates come in threes per action: the first is called on an action's first tick, the
	/// second on every tick, the third on reset. A null field makes TickAgent and ResetAgent fall
	/// back to the agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFRunForTarget;
	private Behave.Runtime.TickForward ATFRunForTarget;
	private Behave.Runtime.ResetForward ARFRunForTarget;
	private Behave.Runtime.TickForward AIFHide;
	private Behave.Runtime.TickForward ATFHide;
	private Behave.Runtime.ResetForward ARFHide;
	private Behave.Runtime.TickForward AIFFinish;
	private Behave.Runtime.TickForward ATFFinish;
	private Behave.Runtime.ResetForward ARFFinish;
	private Behave.Runtime.TickForward AIFCheck;
	private Behave.Runtime.TickForward ATFCheck;
	private Behave.Runtime.ResetForward ARFCheck;
	private Behave.Runtime.TickForward AIFIsDie;
	private Behave.Runtime.TickForward ATFIsDie;
	private Behave.Runtime.ResetForward ARFIsDie;
	/// <summary>
	/// idx0, idx3 and idx7 are the child index that the composite nodes Tick0, Tick3 and Tick7
	/// resume at on the next tick. Each rst flag is true from a node's tick until its reset, so
	/// resetting a node that was not ticked does nothing.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private int idx3;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private int idx7;
	private bool rst7;
	
	/// <summary>
	/// Sets the same defaults as the field initializers below, then initializes Core and the base
	/// tree with the agent. When reflectAgent is true, ReflectForwards is given the agent for the
	/// five action ids.
	/// </summary>
	internal BTRoleAILibT5(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLRoleAILib.ContextType.Unknown;
		lastTickedAction = BLRoleAILib.ActionType.Unknown;
		lastTickedDecorator = BLRoleAILib.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	internal BTRoleAILibT5(Behave.Runtime.IAgent agent):this(agent, true) { }
	
	/// <summary>
	/// A BARoleAILib_RunSummonBP agent skips ReflectForwards. With no delegates set, TickAgent and
	/// ResetAgent reach its Init, Tick and Reset methods through their type checks instead.
	/// </summary>
	internal BTRoleAILibT5(BARoleAILib_RunSummonBP agent):this(agent, false) { }
	
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLRoleAILib.ContextType activeContext = BLRoleAILib.ContextType.Unknown;
	private BLRoleAILib.ActionType lastTickedAction = BLRoleAILib.ActionType.Unknown;
	private BLRoleAILib.DecoratorType lastTickedDecorator = BLRoleAILib.DecoratorType.Unknown;
	/// <summary>
	/// Each init flag belongs to the leaf with the same number and is passed as TickAgent's init
	/// argument. It starts true so that a leaf's first tick runs the init step.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	
	/// <summary>
	/// Builds the tree without an agent: only Core is initialized, base.Init is not called and no
	/// forwards are set.
	/// </summary>
	internal BTRoleAILibT5()
	{
		Core.Init();
	}
	
	public override Type LibraryActions
	{
		get { return typeof(BLRoleAILib.ActionType); }
	}
	
	public override bool TickActive
	{
		get { return this.tickActive; }
	}
	
	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLRoleAILib.ContextType)value; }
	}
	
	public override float Frequency
	{
		get { return 1; }
	}
	
	public override int ActiveID
	{
		get { return this.activeID; }
	}
	
	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}
	
	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}
	
	public override Behave.Runtime.IAgent ActiveAgent
	{
		get { return activeAgent; }
	}
	
	public override object ActiveData
	{
		get { return activeData; }
	}
	
	public override int LastTicked
	{
		get { return lastTicked; }
	}
	
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		// Setting the last ticked action also overwrites lastTicked, so LastTicked reports
		// whichever of action or decorator was set last.
		set { lastTickedAction = (BLRoleAILib.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set { lastTickedDecorator = (BLRoleAILib.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	
	public override float LastTickTime
	{
		get { return lastTickTime; }
	}
	
	public override string Name
	{
		get { return "RunSummon"; }
	}
	
	public override string ToString()
	{
		return this.Name;
	}
	
	public override int ActiveComponent
	{
		get { return activeComponent; }
	}
	
	public override bool TickInit
	{
		get { return init; }
	}
	
	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}
	
	public override int DataSize
	{
		get { return 71; }
	}
	
	public override bool DebugAvailable
	{
		get { return false; }
	}
	
	public override byte[] AssetData
	{
		get { return null; }
	}
	
	public override bool Plugged
	{
		get
		{ return true; }
		// The setter discards its value, so Plugged stays true.
		set { }
	}
	
	/// <summary>
	/// Each node method Tick0 to Tick7 passes its own number here, so ActiveComponent names the
	/// node most recently entered and any reference tree is cleared.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// Entry point for one pass over the tree: stores agent and data for the duration of the pass,
	/// ticks the root and returns its result.
	/// </summary>
	public override BehaveResult Tick(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		// Set before Tick0 so that a Reset triggered from inside an action is deferred, rather
		// than clearing idx and init state while nodes are still using it.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult returnResult = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A reset requested during the traversal runs now, with the same agent and data, after the
		// result has been computed; the value returned is still the one from Tick0.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return returnResult;
	}
	
	public override void Reset(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		// While a tick is running, only the request is recorded; the flag is cleared here when the
		// reset actually happens.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		else
			resetRequest = false;
		
		activeAgent = agent;
		activeData = data;
		// Reset0 cascades through every node ticked since its last reset and calls ResetAgent for
		// each such leaf; the tree-level state is then set back to Unknown.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLRoleAILib.ActionType.Unknown;
		lastTickedDecorator = BLRoleAILib.DecoratorType.Unknown;
		activeContext = BLRoleAILib.ContextType.Unknown;
	}
	
	/// <summary>
	/// Runs one action by id for a leaf. With init true, the action's init step runs first, and a
	/// Failure from it ends the call with Failure without ticking. Otherwise the result of the tick
	/// step is returned. Ids other than 30, 6, 21, 20 and 24 are logged and fail.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult returnResult = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
			case 30:
			{
				// A registered init delegate replaces the agent's InitRunForTargetAction; the
				// agent's method is tried only when the delegate is null. With neither, init is
				// skipped and the tick still runs.
				if (init)
				{
					if (AIFRunForTarget != null)
					{
						if (AIFRunForTarget(sender) == BehaveResult.Failure)
						{
							returnResult = BehaveResult.Failure; break;
						}
					}
					else if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
					{
						if (((BARoleAILib_RunSummonBP)sender.ActiveAgent).InitRunForTargetAction(sender) == BehaveResult.Failure)
						{
							returnResult = BehaveResult.Failure; break;
						}
					}
				}
					
				if (ATFRunForTarget != null)
				{
					returnResult = ATFRunForTarget(sender); break;
				}
				if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
				{
					returnResult = ((BARoleAILib_RunSummonBP)sender.ActiveAgent).TickRunForTargetAction(sender); break;
				}
				// Fallback when neither a delegate nor a BARoleAILib_RunSummonBP agent is
				// available: the agent's generic Tick decides the result.
				returnResult = sender.ActiveAgent.Tick(sender); break;
			}
			// Ids 6, 21, 20 and 24 follow the same init-then-tick order as id 30, each with its
			// own delegates and agent methods.
			case 6:
			{
				if (init)
				{
					if (AIFCheck != null)
					{
						if (AIFCheck(sender) == BehaveResult.Failure)
						{
							returnResult = BehaveResult.Failure; break;
						}
					}
					else if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
					{
						if (((BARoleAILib_RunSummonBP)sender.ActiveAgent).InitCheckAction(sender) == BehaveResult.Failure)
						{
							returnResult = BehaveResult.Failure; break;
						}
					}
				}
					
				if (ATFCheck != null)
				{
					returnResult = ATFCheck(sender); break;
				}
				if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
				{
					returnResult = ((BARoleAILib_RunSummonBP)sender.ActiveAgent).TickCheckAction(sender); break;
				}
				returnResult = sender.ActiveAgent.Tick(sender); break;
			}
			case 21:
			{
				if (init)
				{
					if (AIFHide != null)
					{
						if (AIFHide(sender) == BehaveResult.Failure)
						{
							returnResult = BehaveResult.Failure; break;
						}
					}
					else if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
					{
						if (((BARoleAILib_RunSummonBP)sender.ActiveAgent).InitHideAction(sender) == BehaveResult.Failure)
						{
							returnResult = BehaveResult.Failure; break;
						}
					}
				}
					
				if (ATFHide != null)
				{
					returnResult = ATFHide(sender); break;
				}
				if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
				{
					returnResult = ((BARoleAILib_RunSummonBP)sender.ActiveAgent).TickHideAction(sender); break;
				}
				returnResult = sender.ActiveAgent.Tick(sender); break;
			}
			case 20:
			{
				if (init)
				{
					if (AIFFinish != null)
					{
						if (AIFFinish(sender) == BehaveResult.Failure)
						{
							returnResult = BehaveResult.Failure; break;
						}
					}
					else if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
					{
						if (((BARoleAILib_RunSummonBP)sender.ActiveAgent).InitFinishAction(sender) == BehaveResult.Failure)
						{
							returnResult = BehaveResult.Failure; break;
						}
					}
				}
					
				if (ATFFinish != null)
				{
					returnResult = ATFFinish(sender); break;
				}
				if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
				{
					returnResult = ((BARoleAILib_RunSummonBP)sender.ActiveAgent).TickFinishAction(sender); break;
				}
				returnResult = sender.ActiveAgent.Tick(sender); break;
			}
			case 24:
			{
				if (init)
				{
					if (AIFIsDie != null)
					{
						if (AIFIsDie(sender) == BehaveResult.Failure)
						{
							returnResult = BehaveResult.Failure; break;
						}
					}
					else if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
					{
						if (((BARoleAILib_RunSummonBP)sender.ActiveAgent).InitIsDieAction(sender) == BehaveResult.Failure)
						{
							returnResult = BehaveResult.Failure; break;
						}
					}
				}
					
				if (ATFIsDie != null)
				{
					returnResult = ATFIsDie(sender); break;
				}
				if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
				{
					returnResult = ((BARoleAILib_RunSummonBP)sender.ActiveAgent).TickIsDieAction(sender); break;
				}
				returnResult = sender.ActiveAgent.Tick(sender); break;
			}
			default:
			{
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				
				returnResult = BehaveResult.Failure; break;
			}
		}
		
		// Each case leaves the switch by break, so the per-call parameters are cleared after every
		// case, including the logged failure.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return returnResult;
	}
	
	/// <summary>
	/// Resets one action by id. A registered reset delegate takes over the whole call: it returns
	/// after clearing activeID, so sender.ActiveAgent.Reset is not reached. Otherwise a
	/// BARoleAILib_RunSummonBP agent's specific reset method runs first, followed by the agent's
	/// generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
			case 30:
			{
				if (ARFRunForTarget != null)
				{
					ARFRunForTarget(sender);
					activeID = -1; return;
				}
				if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
				{
					((BARoleAILib_RunSummonBP)sender.ActiveAgent).ResetRunForTargetAction(sender); break;
				}
				break;
			}
			case 6:
			{
				if (ARFCheck != null)
				{
					ARFCheck(sender);
					activeID = -1; return;
				}
				if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
				{
					((BARoleAILib_RunSummonBP)sender.ActiveAgent).ResetCheckAction(sender); break;
				}
				break;
			}
			case 21:
			{
				if (ARFHide != null)
				{
					ARFHide(sender);
					activeID = -1; return;
				}
				if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
				{
					((BARoleAILib_RunSummonBP)sender.ActiveAgent).ResetHideAction(sender); break;
				}
				break;
			}
			case 20:
			{
				if (ARFFinish != null)
				{
					ARFFinish(sender);
					activeID = -1; return;
				}
				if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
				{
					((BARoleAILib_RunSummonBP)sender.ActiveAgent).ResetFinishAction(sender); break;
				}
				break;
			}
			case 24:
			{
				if (ARFIsDie != null)
				{
					ARFIsDie(sender);
					activeID = -1; return;
				}
				if (sender.ActiveAgent is BARoleAILib_RunSummonBP)
				{
					((BARoleAILib_RunSummonBP)sender.ActiveAgent).ResetIsDieAction(sender); break;
				}
				break;
			}
			default:
			{
				break;
			}
		}
		
		// Reached after the type-checked path, the plain fallback and unknown ids alike, so the
		// agent's general Reset follows any specific reset.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Stores the delegate for a known id and returns true; for any other id nothing is stored and
	/// false is returned. Passing null clears the slot, which restores the agent fallback in
	/// TickAgent.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			case 30: { AIFRunForTarget = init; break; }
			case 21: { AIFHide = init; break; }
			case 20: { AIFFinish = init; break; }
			case 6: { AIFCheck = init; break; }
			case 24: { AIFIsDie = init; break; }
			default: { return false; }
		}
		return true;
	}
	
	/// <summary>
	/// Same id handling and return values as SetInitForward, for the delegate that TickAgent calls
	/// on every tick.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			case 30: { ATFRunForTarget = tick; break; }
			case 21: { ATFHide = tick; break; }
			case 20: { ATFFinish = tick; break; }
			case 6: { ATFCheck = tick; break; }
			case 24: { ATFIsDie = tick; break; }
			default: { return false; }
		}
		return true;
	}
	
	/// <summary>
	/// Same id handling and return values as SetInitForward, for the delegate that ResetAgent calls
	/// in place of the agent's reset methods.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			case 30: { ARFRunForTarget = reset; break; }
			case 21: { ARFHide = reset; break; }
			case 20: { ARFFinish = reset; break; }
			case 6: { ARFCheck = reset; break; }
			case 24: { ARFIsDie = reset; break; }
			default: { return false; }
		}
		return true;
	}
	
	public override void ReflectForwards(object target)
	{
		// A null target is ignored. Otherwise base.ReflectForwards is called once per action,
		// pairing each id with the name its Init, Tick and Reset agent methods share, for example
		// 30 with RunForTargetAction.
		if (target != null)
		{
			base.ReflectForwards(target, 30, "RunForTargetAction");
			base.ReflectForwards(target, 21, "HideAction");
			base.ReflectForwards(target, 20, "FinishAction");
			base.ReflectForwards(target, 6, "CheckAction");
			base.ReflectForwards(target, 24, "IsDieAction");
		}
	}
	
	/// <summary>
	/// Passes all fifteen delegate fields by reference to Resources.ClearDelegate, together with
	/// target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFRunForTarget, target);
		Resources.ClearDelegate(ref ATFRunForTarget, target);
		Resources.ClearDelegate(ref ARFRunForTarget, target);
		Resources.ClearDelegate(ref AIFHide, target);
		Resources.ClearDelegate(ref ATFHide, target);
		Resources.ClearDelegate(ref ARFHide, target);
		Resources.ClearDelegate(ref AIFFinish, target);
		Resources.ClearDelegate(ref ATFFinish, target);
		Resources.ClearDelegate(ref ARFFinish, target);
		Resources.ClearDelegate(ref AIFCheck, target);
		Resources.ClearDelegate(ref ATFCheck, target);
		Resources.ClearDelegate(ref ARFCheck, target);
		Resources.ClearDelegate(ref AIFIsDie, target);
		Resources.ClearDelegate(ref ATFIsDie, target);
		Resources.ClearDelegate(ref ARFIsDie, target);
	}
	
	//............... Sequence: CheckAction .. selector .. sequence ............
	
	private BehaveResult Tick0(Tree sender)
	{
		// Root sequence over Tick5, Tick7 and Tick3 in that order. A Success advances idx0 and
		// ticks the next child in the same call by recursion, so several children can finish in
		// one tick. Running returns with idx0 kept, so the next tick resumes at that child.
		// Example: idx0 is 0 and the check succeeds, so idx0 becomes 1; the selector then returns
		// Running, and the next Tick starts directly at the selector.
		rst0 = true;
		SetActiveComponent(0);
		switch (idx0)
		{
			case 0: {
				switch (Tick5(sender))
				{
					case BehaveResult.Success: {
						idx0++;
						// When the third child succeeds, idx0 reaches 3, so the sequence resets
						// itself and reports Success; the next tick starts again at the check
						// action.
						if (idx0 >= 3) {Reset0(sender); return BehaveResult.Success;}
						switch (idx0)
						{
							case 1: {
								return Tick0(sender);
							}
							case 2: {
								return Tick0(sender);
							}
							case 3: {
								return Tick0(sender);
							}
						}
						return BehaveResult.Running;
					}
					// Any child's Failure resets the whole sequence, so the next tick begins again
					// at the check action.
					case BehaveResult.Failure: { Reset0(sender); return BehaveResult.Failure; }
					case BehaveResult.Running: { return BehaveResult.Running; }
				}
				break;
			}
			case 1: {
				switch (Tick7(sender))
				{
					case BehaveResult.Success: {
						idx0++;
						if (idx0 >= 3) {Reset0(sender); return BehaveResult.Success;}
						switch (idx0)
						{
							case 1: {
								return Tick0(sender);
							}
							case 2: {
								return Tick0(sender);
							}
							case 3: {
								return Tick0(sender);
							}
						}
						return BehaveResult.Running;
					}
					case BehaveResult.Failure: { Reset0(sender); return BehaveResult.Failure; }
					case BehaveResult.Running: { return BehaveResult.Running; }
				}
				break;
			}
			case 2: {
				switch (Tick3(sender))
				{
					case BehaveResult.Success: {
						idx0++;
						if (idx0 >= 3) {Reset0(sender); return BehaveResult.Success;}
						switch (idx0)
						{
							case 1: {
								return Tick0(sender);
							}
							case 2: {
								return Tick0(sender);
							}
							case 3: {
								return Tick0(sender);
							}
						}
						return BehaveResult.Running;
					}
					case BehaveResult.Failure: { Reset0(sender); return BehaveResult.Failure; }
					case BehaveResult.Running: { return BehaveResult.Running; }
				}
				break;
			}
			default: { Reset0(sender); return BehaveResult.Success; }
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Guarded by rst0, so a sequence that has not been ticked since its last reset is left alone.
	/// Otherwise the index returns to 0 and each child is reset, each child applying its own guard.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset5(sender);
		Reset7(sender);
		Reset3(sender);
		rst0 = false;
	}
	
	//............... Action: RunForTargetAction ............
	
	private BehaveResult Tick1(Tree sender)
	{
		// Leaf for action id 30. It calls TickAgent on the sender tree rather than on this object,
		// then records 30 as the last ticked action.
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult st = sender.TickAgent(30, init1, sender, string.Empty, 0);
		sender.LastTickedAction = 30;
		
		// init1 is false only while the action is Running, so TickAgent's init step runs on the
		// first tick and again after any finish or reset.
		init1 = (st != BehaveResult.Running);
		
		if (st == BehaveResult.Success)
		{
			// Reset1 runs on both Success and Failure, so the action's reset runs right after it
			// finishes and init1 is set back to true.
			Reset1(sender);
			return BehaveResult.Success;
		}
		else
		if (st == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset1(Tree sender)
	{
		// Does nothing unless Tick1 ran since the last reset, so ResetAgent is not called for an
		// action that never started.
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(30, sender, string.Empty, 0);
		rst1 = false;
	}
	
	//............... Action: FinishAction ............
	
	private BehaveResult Tick2(Tree sender)
	{
		// Leaf for action id 20, with the same init and reset handling as Tick1.
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult st = sender.TickAgent(20, init2, sender, string.Empty, 0);
		sender.LastTickedAction = 20;
		
		init2 = (st != BehaveResult.Running);
		
		if (st == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		else
		if (st == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(20, sender, string.Empty, 0);
		rst2 = false;
	}
	
	//............... Sequence: FinishAction .. HideAction ............
	
	private BehaveResult Tick3(Tree sender)
	{
		// Sequence of Tick2 then Tick4, with the same resume and recursion rules as Tick0 over two
		// children; idx3 reaching 2 means both succeeded. Example: Tick2 succeeds, idx3 becomes 1
		// and Tick4 is ticked in the same call. If Tick4 fails, Reset3 clears idx3 and the Failure
		// reaches Tick0, which resets the root.
		rst3 = true;
		SetActiveComponent(3);
		switch (idx3)
		{
			case 0: {
				switch (Tick2(sender))
				{
					case BehaveResult.Success: {
						idx3++;
						if (idx3 >= 2) {Reset3(sender); return BehaveResult.Success;}
						switch (idx3)
						{
							case 1: {
								return Tick3(sender);
							}
							case 2: {
								return Tick3(sender);
							}
						}
						return BehaveResult.Running;
					}
					case BehaveResult.Failure: { Reset3(sender); return BehaveResult.Failure; }
					case BehaveResult.Running: { return BehaveResult.Running; }
				}
				break;
			}
			case 1: {
				switch (Tick4(sender))
				{
					case BehaveResult.Success: {
						idx3++;
						if (idx3 >= 2) {Reset3(sender); return BehaveResult.Success;}
						switch (idx3)
						{
							case 1: {
								return Tick3(sender);
							}
							case 2: {
								return Tick3(sender);
							}
						}
						return BehaveResult.Running;
					}
					case BehaveResult.Failure: { Reset3(sender); return BehaveResult.Failure; }
					case BehaveResult.Running: { return BehaveResult.Running; }
				}
				break;
			}
			default: { Reset3(sender); return BehaveResult.Success; }
		}
		return BehaveResult.Running;
	}
	
	private void Reset3(Tree sender)
	{
		// Resets both children; each one's rst guard decides whether its ResetAgent call is made.
		if (!rst3)
		{
			return;
		}
		idx3 = 0;
		Reset2(sender);
		Reset4(sender);
		rst3 = false;
	}
	
	//............... Action: HideAction ............
	
	private BehaveResult Tick4(Tree sender)
	{
		// Leaf for action id 21, handled like Tick1.
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult st = sender.TickAgent(21, init4, sender, string.Empty, 0);
		sender.LastTickedAction = 21;
		
		init4 = (st != BehaveResult.Running);
		
		if (st == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		else
		if (st == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent(21, sender, string.Empty, 0);
		rst4 = false;
	}
	
	//............... Action: CheckAction ............
	
	private BehaveResult Tick5(Tree sender)
	{
		// Leaf for action id 6, the root's first child. While it returns Running, no other node is
		// ticked.
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult st = sender.TickAgent(6, init5, sender, string.Empty, 0);
		sender.LastTickedAction = 6;
		
		init5 = (st != BehaveResult.Running);
		
		if (st == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		else
		if (st == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(6, sender, string.Empty, 0);
		rst5 = false;
	}
	
	//............... Action: IsDieAction ............
	
	private BehaveResult Tick6(Tree sender)
	{
		// Leaf for action id 24, the first child of the selector in Tick7.
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult st = sender.TickAgent(24, init6, sender, string.Empty, 0);
		sender.LastTickedAction = 24;
		
		init6 = (st != BehaveResult.Running);
		
		if (st == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		else
		if (st == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent(24, sender, string.Empty, 0);
		rst6 = false;
	}
	
	//............... Selector: IsDieAction .. RunForTargetAction ............
	
	private BehaveResult Tick7(Tree sender)
	{
		// Selector, the reverse of a sequence: a Failure advances idx7 and tries the next child in
		// the same call, and the first Success ends the selector with Success. Example: Tick6
		// fails, idx7 becomes 1 and Tick1 runs at once. If Tick1 also fails, idx7 reaches 2,
		// Reset7 runs and Failure is returned, which makes Tick0 reset the root.
		rst7 = true;
		SetActiveComponent(7);
		switch (idx7)
		{
			case 0: {
				switch (Tick6(sender))
				{
					case BehaveResult.Failure: {
						idx7++;
						if (idx7 >= 2) {Reset7(sender); return BehaveResult.Failure;}
						switch (idx7)
						{
							case 1: {
								return Tick7(sender);
							}
							case 2: {
								return Tick7(sender);
							}
						}
						return BehaveResult.Running;
					}
					// When the first child succeeds, Tick1 is not ticked on this pass; Reset7
					// still calls Reset1, whose guard then skips it.
					case BehaveResult.Success: { Reset7(sender); return BehaveResult.Success; }
					case BehaveResult.Running: { return BehaveResult.Running; }
				}
				break;
			}
			case 1: {
				switch (Tick1(sender))
				{
					case BehaveResult.Failure: {
						idx7++;
						if (idx7 >= 2) {Reset7(sender); return BehaveResult.Failure;}
						switch (idx7)
						{
							case 1: {
								return Tick7(sender);
							}
							case 2: {
								return Tick7(sender);
							}
						}
						return BehaveResult.Running;
					}
					case BehaveResult.Success: { Reset7(sender); return BehaveResult.Success; }
					case BehaveResult.Running: { return BehaveResult.Running; }
				}
				break;
			}
			default: { Reset7(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}
	
	private void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		// Clearing idx7 makes the next pass try Tick6 again before Tick1.
		idx7 = 0;
		Reset6(sender);
		Reset1(sender);
		rst7 = false;
	}
}
