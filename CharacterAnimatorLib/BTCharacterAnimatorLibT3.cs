/*
 * Runs a fixed behaviour tree named "Guide" for one agent. Tick enters a root sequence with four
 * children: an IsGuide action, a GuideBegin then RunningCheck sequence, a GuideLoop then
 * GuideLoopCheck sequence, and a GuideRelease, RunningCheck, SkillEnd sequence. Each action leaf
 * calls TickAgent on the sender tree. TickAgent runs that action's init delegate when the leaf
 * starts, then its tick delegate, and uses the agent's own Tick when no tick delegate is set. The
 * idx, rst and init fields keep their values between ticks, so a child that returns Running
 * resumes on the next Tick. Delegates are stored through the Set*Forward methods and cleared
 * through ResetForwards, and a Reset that arrives during Tick is deferred until Tick ends.
 */
using System;
using Behave.Runtime;
using Core = Behave.Runtime.Core;

public class BTCharacterAnimatorLibT3: Behave.Runtime.Tree
{
	/// <summary>
	/// Index of the component most recently entered, written by SetActiveComponent; it stays -1
	/// until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Action ID being handled by TickAgent or ResetAgent; both methods set it back to -1 before
	/// they return.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	private IAgent activeAgent;
	private System.Object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Value of Resources.Time captured at the start of the most recent Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// The LastTickedAction and LastTickedDecorator setters both write this field, so it holds
	/// whichever of the two was set last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is running; Reset reads it to decide whether to defer.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called during Tick; Tick then performs the reset after it has released its
	/// agent and data.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument of the current TickAgent call, exposed through TickInit.
	/// </summary>
	private bool init;

	private BLCharacterAnimatorLib.ContextType activeContext = BLCharacterAnimatorLib.ContextType.Unknown;
	private BLCharacterAnimatorLib.ActionType lastTickedAction = BLCharacterAnimatorLib.ActionType.Unknown;
	private BLCharacterAnimatorLib.DecoratorType lastTickedDecorator = BLCharacterAnimatorLib.DecoratorType.Unknown;

	/// <summary>
	/// One flag for each action leaf (components 1, 3, 4, 6, 7, 9, 10 and 11). True means the
	/// leaf's next TickAgent call is a fresh start, so its init delegate runs.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;

	#region Constructors
	internal BTCharacterAnimatorLibT3()
	{
		Core.Init();
	}

	/// <summary>
	/// Init(agent) runs first. ReflectForwards then receives the agent as its target only when
	/// reflectAgent is true.
	/// </summary>
	internal BTCharacterAnimatorLibT3(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		Init(agent);

		if (reflectAgent)
			ReflectForwards(agent);
	}

	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTCharacterAnimatorLibT3(IAgent agent): this(agent, true) {}
	#endregion

	#region Properties
	public override Type LibraryActions
	{
		get { return typeof(BLCharacterAnimatorLib.ActionType); }
	}

	public override bool TickActive
	{
		get { return tickActive; }
	}

	public override int ActiveContext
	{
		get { return (int)activeContext; }
		// The int is cast straight to the enum without a range check, so any value is stored and
		// read back unchanged.
		set { activeContext = (BLCharacterAnimatorLib.ContextType)value; }
	}

	public override float Frequency
	{
		get { return 1.0f; }
	}

	public override int ActiveID
	{
		get { return activeID; }
	}

	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}

	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}

	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}

	public override System.Object ActiveData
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
		set
		{
			lastTickedAction = (BLCharacterAnimatorLib.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set
		{
			lastTickedDecorator = (BLCharacterAnimatorLib.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get { return lastTickTime; }
	}

	public override string Name
	{
		get { return "Guide"; }
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get { return activeComponent; }
	}

	public override bool TickInit
	{
		get { return init; }
	}

	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}

	public override int DataSize { get { return 88; } }

	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData { get { return null; } }

	/// <summary>
	/// Always reports true, and the setter ignores whatever value is assigned.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }
	#endregion

	#region Internals
	/// <summary>
	/// This is the only place activeReferenceTree is written, and it always sets null, so
	/// ActiveReferenceTree stays null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;

		activeReferenceTree = null;
	}
	#endregion

	#region Forwardable methods
	/// <summary>
	/// Agent and data are visible through ActiveAgent and ActiveData only while the root sequence
	/// runs. If a Reset was requested during that time, it runs afterwards with the same agent,
	/// sender and data.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		// Init data
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		// Tick components
		BehaveResult result = Tick0(sender);

		// Release data
		activeData = null;
		activeAgent = null;
		tickActive = false;

		if (resetRequest == true)
			Reset(agent, sender, data);

		return result;
	}

	public override void Reset(IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		// A reset during Tick only raises the flag, so the idx and rst state is not rewound
		// underneath Tick0 while it is still running.
		if (tickActive == true)
		{
			resetRequest = true;
			return;
		}

		resetRequest = false;
		activeAgent = agent;
		activeData = data;

		// Reset0 does nothing unless Tick0 has run since the last reset. Afterwards the last
		// action, decorator and context go back to Unknown.
		Reset0(sender);

		activeData = null;
		activeAgent = null;
		lastTickedAction = BLCharacterAnimatorLib.ActionType.Unknown;
		lastTickedDecorator = BLCharacterAnimatorLib.DecoratorType.Unknown;
		activeContext = BLCharacterAnimatorLib.ContextType.Unknown;
	}

	public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// Runs one action leaf by ID. When init is true and an init delegate is set, a Failure
		// from that delegate ends the call with Failure and the tick delegate is skipped.
		// Otherwise the result comes from the tick delegate, or from sender.ActiveAgent.Tick when
		// no tick delegate is set. Example: IsGuide with init true and no delegates returns the
		// agent's Tick result.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.RunningCheck:
			if (init == true && AIFRunningCheck != null)
			{
				if (AIFRunningCheck(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFRunningCheck != null)
				result = ATFRunningCheck(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case (int)BLCharacterAnimatorLib.ActionType.SkillEnd:
			if (init == true && AIFSkillEnd != null)
			{
				if (AIFSkillEnd(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFSkillEnd != null)
				result = ATFSkillEnd(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case (int)BLCharacterAnimatorLib.ActionType.IsGuide:
			if (init == true && AIFIsGuide != null)
			{
				if (AIFIsGuide(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFIsGuide != null)
				result = ATFIsGuide(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case (int)BLCharacterAnimatorLib.ActionType.GuideBegin:
			if (init == true && AIFGuideBegin != null)
			{
				if (AIFGuideBegin(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFGuideBegin != null)
				result = ATFGuideBegin(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case (int)BLCharacterAnimatorLib.ActionType.GuideLoop:
			if (init == true && AIFGuideLoop != null)
			{
				if (AIFGuideLoop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFGuideLoop != null)
				result = ATFGuideLoop(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case (int)BLCharacterAnimatorLib.ActionType.GuideLoopCheck:
			if (init == true && AIFGuideLoopCheck != null)
			{
				if (AIFGuideLoopCheck(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFGuideLoopCheck != null)
				result = ATFGuideLoopCheck(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case (int)BLCharacterAnimatorLib.ActionType.GuideRelease:
			if (init == true && AIFGuideRelease != null)
			{
				if (AIFGuideRelease(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFGuideRelease != null)
				result = ATFGuideRelease(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		// An ID that is not one of the seven actions is logged and the call fails.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}

		// Every case ends with break, so the ID and parameters are cleared on every path before
		// the result is returned.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// When a reset delegate is set for the action, it runs instead of the agent's Reset, and
		// the method returns right after clearing activeID. With no delegate, or with an ID that
		// matches no case, sender.ActiveAgent.Reset runs instead.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.RunningCheck:
			if (ARFRunningCheck != null)
			{
				ARFRunningCheck(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.SkillEnd:
			if (ARFSkillEnd != null)
			{
				ARFSkillEnd(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.IsGuide:
			if (ARFIsGuide != null)
			{
				ARFIsGuide(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.GuideBegin:
			if (ARFGuideBegin != null)
			{
				ARFGuideBegin(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.GuideLoop:
			if (ARFGuideLoop != null)
			{
				ARFGuideLoop(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.GuideLoopCheck:
			if (ARFGuideLoopCheck != null)
			{
				ARFGuideLoopCheck(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLCharacterAnimatorLib.ActionType.GuideRelease:
			if (ARFGuideRelease != null)
			{
				ARFGuideRelease(sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// Stores the init delegate for one action. It returns false and stores nothing for any
		// other ID. Storing null turns init handling off again, because TickAgent skips null
		// delegates.
		switch (id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.RunningCheck: AIFRunningCheck = init; return true;
		case (int)BLCharacterAnimatorLib.ActionType.SkillEnd: AIFSkillEnd = init; return true;
		case (int)BLCharacterAnimatorLib.ActionType.IsGuide: AIFIsGuide = init; return true;
		case (int)BLCharacterAnimatorLib.ActionType.GuideBegin: AIFGuideBegin = init; return true;
		case (int)BLCharacterAnimatorLib.ActionType.GuideLoop: AIFGuideLoop = init; return true;
		case (int)BLCharacterAnimatorLib.ActionType.GuideLoopCheck: AIFGuideLoopCheck = init; return true;
		case (int)BLCharacterAnimatorLib.ActionType.GuideRelease: AIFGuideRelease = init; return true;
		default: return false;
		}
	}

	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		// Same pattern for the tick delegate. When it is null, TickAgent falls back to the agent's
		// Tick.
		switch (id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.RunningCheck: ATFRunningCheck = tick; return true;
		case (int)BLCharacterAnimatorLib.ActionType.SkillEnd: ATFSkillEnd = tick; return true;
		case (int)BLCharacterAnimatorLib.ActionType.IsGuide: ATFIsGuide = tick; return true;
		case (int)BLCharacterAnimatorLib.ActionType.GuideBegin: ATFGuideBegin = tick; return true;
		case (int)BLCharacterAnimatorLib.ActionType.GuideLoop: ATFGuideLoop = tick; return true;
		case (int)BLCharacterAnimatorLib.ActionType.GuideLoopCheck: ATFGuideLoopCheck = tick; return true;
		case (int)BLCharacterAnimatorLib.ActionType.GuideRelease: ATFGuideRelease = tick; return true;
		default: return false;
		}
	}

	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		// Same pattern for the reset delegate that ResetAgent uses.
		switch (id)
		{
		case (int)BLCharacterAnimatorLib.ActionType.RunningCheck: ARFRunningCheck = reset; return true;
		case (int)BLCharacterAnimatorLib.ActionType.SkillEnd: ARFSkillEnd = reset; return true;
		case (int)BLCharacterAnimatorLib.ActionType.IsGuide: ARFIsGuide = reset; return true;
		case (int)BLCharacterAnimatorLib.ActionType.GuideBegin: ARFGuideBegin = reset; return true;
		case (int)BLCharacterAnimatorLib.ActionType.GuideLoop: ARFGuideLoop = reset; return true;
		case (int)BLCharacterAnimatorLib.ActionType.GuideLoopCheck: ARFGuideLoopCheck = reset; return true;
		case (int)BLCharacterAnimatorLib.ActionType.GuideRelease: ARFGuideRelease = reset; return true;
		default: return false;
		}
	}

	public override void ReflectForwards(System.Object target)
	{
		// For a non-null target, each of the seven action IDs is passed to the base
		// ReflectForwards overload together with a name made of the action name plus "Action".
		if (target == null)
			return;

		ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.RunningCheck, "RunningCheckAction");
		ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.SkillEnd, "SkillEndAction");
		ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.IsGuide, "IsGuideAction");
		ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.GuideBegin, "GuideBeginAction");
		ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.GuideLoop, "GuideLoopAction");
		ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.GuideLoopCheck, "GuideLoopCheckAction");
		ReflectForwards(target, (int)BLCharacterAnimatorLib.ActionType.GuideRelease, "GuideReleaseAction");
	}

	public override void ResetForwards(System.Object target)
	{
		// Each of the 21 delegate fields, three per action, is passed by reference to
		// Resources.ClearDelegate together with target.
		Resources.ClearDelegate(ref AIFRunningCheck, target);
		Resources.ClearDelegate(ref ATFRunningCheck, target);
		Resources.ClearDelegate(ref ARFRunningCheck, target);
		Resources.ClearDelegate(ref AIFSkillEnd, target);
		Resources.ClearDelegate(ref ATFSkillEnd, target);
		Resources.ClearDelegate(ref ARFSkillEnd, target);
		Resources.ClearDelegate(ref AIFIsGuide, target);
		Resources.ClearDelegate(ref ATFIsGuide, target);
		Resources.ClearDelegate(ref ARFIsGuide, target);
		Resources.ClearDelegate(ref AIFGuideBegin, target);
		Resources.ClearDelegate(ref ATFGuideBegin, target);
		Resources.ClearDelegate(ref ARFGuideBegin, target);
		Resources.ClearDelegate(ref AIFGuideLoop, target);
		Resources.ClearDelegate(ref ATFGuideLoop, target);
		Resources.ClearDelegate(ref ARFGuideLoop, target);
		Resources.ClearDelegate(ref AIFGuideLoopCheck, target);
		Resources.ClearDelegate(ref ATFGuideLoopCheck, target);
		Resources.ClearDelegate(ref ARFGuideLoopCheck, target);
		Resources.ClearDelegate(ref AIFGuideRelease, target);
		Resources.ClearDelegate(ref ATFGuideRelease, target);
		Resources.ClearDelegate(ref ARFGuideRelease, target);
	}
	#endregion
	
	#region Components
	/// <summary>
	/// Three delegates per action: the AIF field runs when a leaf starts, ATF runs on every tick,
	/// and ARF runs on reset. A null field makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFRunningCheck;
	private Behave.Runtime.TickForward ATFRunningCheck;
	private Behave.Runtime.ResetForward ARFRunningCheck;
	private Behave.Runtime.TickForward AIFSkillEnd;
	private Behave.Runtime.TickForward ATFSkillEnd;
	private Behave.Runtime.ResetForward ARFSkillEnd;
	private Behave.Runtime.TickForward AIFIsGuide;
	private Behave.Runtime.TickForward ATFIsGuide;
	private Behave.Runtime.ResetForward ARFIsGuide;
	private Behave.Runtime.TickForward AIFGuideBegin;
	private Behave.Runtime.TickForward ATFGuideBegin;
	private Behave.Runtime.ResetForward ARFGuideBegin;
	private Behave.Runtime.TickForward AIFGuideLoop;
	private Behave.Runtime.TickForward ATFGuideLoop;
	private Behave.Runtime.ResetForward ARFGuideLoop;
	private Behave.Runtime.TickForward AIFGuideLoopCheck;
	private Behave.Runtime.TickForward ATFGuideLoopCheck;
	private Behave.Runtime.ResetForward ARFGuideLoopCheck;
	private Behave.Runtime.TickForward AIFGuideRelease;
	private Behave.Runtime.TickForward ATFGuideRelease;
	private Behave.Runtime.ResetForward ARFGuideRelease;
	#endregion
	#region BehaveLibrary 'BLCharacterAnimatorLib' methods
	/// <summary>
	/// idxN is the position of the current child in sequence N. rstN records that component N has
	/// been ticked since its last reset, so ResetN only undoes components that actually started.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private bool rst1 = false;
	private int idx2 = 0;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private int idx5 = 0;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private int idx8 = 0;
	private bool rst8 = false;
	private bool rst9 = false;
	private bool rst10 = false;
	private bool rst11 = false;

	/// <summary>
	/// Sequence.
	/// </summary>
	private BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// Root sequence over Tick1, Tick2, Tick5 and Tick8. When a child returns Running, the
		// method returns Running and keeps idx0, so the next Tick resumes at that child. When a
		// child fails, the whole subtree is reset.
		rst0 = true;
		SetActiveComponent(0);

		// The chained conditional picks the child by idx0. Any idx0 past 3 counts as Success.
		var result = idx0 == 0 ? Tick1(sender) : idx0 == 1 ? Tick2(sender) : idx0 == 2 ? Tick5(sender) : idx0 == 3 ? Tick8(sender) : BehaveResult.Success;
		switch (result)
		{
		case BehaveResult.Success:
			idx0 ++;
			// idx0 reaches 4 only when all four children have succeeded. Reset0 then sets it back
			// to 0, so the next Tick starts again at IsGuide.
			if (idx0 >= 4)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			// At this point idx0 is between 1 and 3, so one of these tests matches and the next
			// child runs in the same call. Several children can therefore finish within a single
			// Tick.
			if ((idx0 - 1) == 0)
				return Tick0(sender);
			if ((idx0 - 1) == 1)
				return Tick0(sender);
			if ((idx0 - 1) == 2)
				return Tick0(sender);
			if ((idx0 - 1) == 3)
				return Tick0(sender);
			return BehaveResult.Running;
		case BehaveResult.Failure:
			// If any child fails, every component that ran since the last reset is rewound and the
			// root returns Failure.
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset0(Behave.Runtime.Tree sender)
	{
		// Returns early when Tick0 has not run since the last reset, so ResetAgent is never called
		// for leaves that never started.
		if (rst0 == false)
			return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset5(sender);
		Reset8(sender);
		rst0 = false;
	}

	/// <summary>
	/// Action.
	/// </summary>
	private BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		// Action leaf for IsGuide. init1 is passed as the init flag and becomes false while the
		// leaf returns Running, so the init delegate runs once per start. Success and Failure both
		// go through Reset1, which sets init1 back to true and calls ResetAgent.
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult result = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.IsGuide, init1, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.IsGuide;

		init1 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{	Reset1(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{	Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset1(Behave.Runtime.Tree sender)
	{
		// A leaf that completes resets itself and clears rst1, so a later Reset0 or Reset of its
		// parent does not call ResetAgent a second time.
		if (rst1 == false)
			return;
		init1 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.IsGuide, sender, string.Empty, 0.0f);
		rst1 = false;
	}

	/// <summary>
	/// Sequence.
	/// </summary>
	private BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		// Two-child sequence: GuideBegin, then RunningCheck. It follows the same resume and
		// failure rules as the root.
		rst2 = true;
		SetActiveComponent(2);

		// Example: GuideBegin succeeds, so idx2 becomes 1 and the recursive call runs
		// RunningCheck. If RunningCheck returns Running, Tick2 and the root both return Running
		// with idx0 = 1 and idx2 = 1, and the next Tick resumes at RunningCheck with init4 false.
		var result = idx2 == 0 ? Tick3(sender) : idx2 == 1 ? Tick4(sender) : BehaveResult.Success;
		switch (result)
		{
		case BehaveResult.Success:
			idx2 ++;
			// idx2 equal to 2 means both children have succeeded; the sequence rewinds itself
			// before reporting Success.
			if (idx2 >= 2)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			if ((idx2 - 1) == 0)
				return Tick2(sender);
			if ((idx2 - 1) == 1)
				return Tick2(sender);
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (rst2 == false)
			return;
		// Both children are passed on to their Reset methods, and each of those does nothing
		// unless its own leaf has run.
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		rst2 = false;
	}

	/// <summary>
	/// Action.
	/// </summary>
	private BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		// GuideBegin leaf, with the same init and reset handling as Tick1.
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult result = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.GuideBegin, init3, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.GuideBegin;

		init3 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{	Reset3(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{	Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (rst3 == false)
			return;
		init3 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.GuideBegin, sender, string.Empty, 0.0f);
		rst3 = false;
	}

	/// <summary>
	/// Action.
	/// </summary>
	private BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		// RunningCheck leaf. Tick10 ticks the same action ID, but this leaf keeps separate state
		// in init4 and rst4.
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult result = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.RunningCheck, init4, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.RunningCheck;

		init4 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{	Reset4(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{	Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (rst4 == false)
			return;
		init4 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.RunningCheck, sender, string.Empty, 0.0f);
		rst4 = false;
	}

	/// <summary>
	/// Sequence.
	/// </summary>
	private BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		// Two-child sequence: GuideLoop, then GuideLoopCheck. It stays on the current child across
		// ticks while that child returns Running, and it completes once both have succeeded.
		rst5 = true;
		SetActiveComponent(5);

		var result = idx5 == 0 ? Tick6(sender) : idx5 == 1 ? Tick7(sender) : BehaveResult.Success;
		switch (result)
		{
		case BehaveResult.Success:
			idx5 ++;
			if (idx5 >= 2)
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			if ((idx5 - 1) == 0)
				return Tick5(sender);
			if ((idx5 - 1) == 1)
				return Tick5(sender);
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets GuideLoop and GuideLoopCheck, then clears rst5 so this runs again only after another
	/// Tick5.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (rst5 == false)
			return;
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		rst5 = false;
	}

	/// <summary>
	/// Action.
	/// </summary>
	private BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		// GuideLoop leaf, with the same init and reset handling as Tick1.
		rst6 = true;
		SetActiveComponent(6);

		BehaveResult result = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.GuideLoop, init6, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.GuideLoop;

		init6 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{	Reset6(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{	Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (rst6 == false)
			return;
		init6 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.GuideLoop, sender, string.Empty, 0.0f);
		rst6 = false;
	}

	/// <summary>
	/// Action.
	/// </summary>
	private BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		// GuideLoopCheck leaf. A Failure here fails Tick5 and then the root, which rewinds the
		// whole tree to IsGuide.
		rst7 = true;
		SetActiveComponent(7);

		BehaveResult result = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.GuideLoopCheck, init7, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.GuideLoopCheck;

		init7 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{	Reset7(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{	Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (rst7 == false)
			return;
		init7 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.GuideLoopCheck, sender, string.Empty, 0.0f);
		rst7 = false;
	}

	/// <summary>
	/// Sequence.
	/// </summary>
	private BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		// Three-child sequence: GuideRelease, RunningCheck, SkillEnd. When it succeeds, the root
		// succeeds too, because this is the root's last child.
		rst8 = true;
		SetActiveComponent(8);

		var result = idx8 == 0 ? Tick9(sender) : idx8 == 1 ? Tick10(sender) : idx8 == 2 ? Tick11(sender) : BehaveResult.Success;
		switch (result)
		{
		case BehaveResult.Success:
			idx8 ++;
			// idx8 reaches 3 only after SkillEnd succeeds.
			if (idx8 >= 3)
			{
				Reset8(sender);
				return BehaveResult.Success;
			}
			// idx8 is 1 or 2 here, so the next child runs in the same call.
			if ((idx8 - 1) == 0)
				return Tick8(sender);
			if ((idx8 - 1) == 1)
				return Tick8(sender);
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (rst8 == false)
			return;
		// Rewinds idx8 and resets all three leaves; each leaf reset does nothing unless that leaf
		// has run.
		idx8 = 0;
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst8 = false;
	}

	/// <summary>
	/// Action.
	/// </summary>
	private BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		// GuideRelease leaf, with the same init and reset handling as Tick1.
		rst9 = true;
		SetActiveComponent(9);

		BehaveResult result = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.GuideRelease, init9, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.GuideRelease;

		init9 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{	Reset9(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{	Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (rst9 == false)
			return;
		init9 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.GuideRelease, sender, string.Empty, 0.0f);
		rst9 = false;
	}

	/// <summary>
	/// Action.
	/// </summary>
	private BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		// Second RunningCheck leaf with its own init10 and rst10. It shares the RunningCheck
		// delegates with Tick4, because TickAgent selects delegates by action ID.
		rst10 = true;
		SetActiveComponent(10);

		BehaveResult result = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.RunningCheck, init10, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.RunningCheck;

		init10 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{	Reset10(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{	Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (rst10 == false)
			return;
		init10 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.RunningCheck, sender, string.Empty, 0.0f);
		rst10 = false;
	}

	/// <summary>
	/// Action.
	/// </summary>
	private BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		// SkillEnd leaf, the last leaf in the tree. Its Success completes Tick8 and then the root,
		// whose Reset0 sends the next Tick back to IsGuide.
		rst11 = true;
		SetActiveComponent(11);

		BehaveResult result = sender.TickAgent((int)BLCharacterAnimatorLib.ActionType.SkillEnd, init11, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLCharacterAnimatorLib.ActionType.SkillEnd;

		init11 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{	Reset11(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{	Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset11(Behave.Runtime.Tree sender)
	{
		// Like the other leaf resets, it does nothing unless Tick11 has run, and then it restores
		// init11 and calls ResetAgent for SkillEnd.
		if (rst11 == false)
			return;
		init11 = true;
		sender.ResetAgent((int)BLCharacterAnimatorLib.ActionType.SkillEnd, sender, string.Empty, 0.0f);
		rst11 = false;
	}
	#endregion
}
