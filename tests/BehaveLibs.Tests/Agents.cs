/*
 * Records which agent methods a behaviour tree calls, in order, and feeds back results a test sets
 * in advance. Every agent class here owns one Script, and each overridden method passes straight
 * to Script.Act. Act takes the caller's name from the CallerMemberName attribute, so no override
 * has to name its own key. A test sets answers with Answer before ticking the tree, then reads and
 * empties the log with Take. Keys are method names without a trailing Action, such as
 * TickNormalRelease or ResetRun.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Behave.Runtime;

//! Records the agent methods that a tree calls, and answers them as a test scripts it.
public class Script
{
	/// <summary>
	/// Keys are stored in call order, in the form Act builds them, and kept until Take copies and
	/// clears them.
	/// </summary>
	readonly List<string> log = new List<string>();
	/// <summary>
	/// Holds one queue per call key; Answer replaces any earlier queue for the same key rather than
	/// adding to it.
	/// </summary>
	readonly Dictionary<string, Queue<BehaveResult>> answers = new Dictionary<string, Queue<BehaveResult>>();

	//! A method's answers in turn, the last one staying; a method with none answers Success.
	public Script Answer(string call, params BehaveResult[] results)
	{
		// Answer("TickNormalRelease", Running, Success) gives Running on the first call and
		// Success on the second and every later one. Pass at least one result, because Act's Peek
		// on an empty Queue throws InvalidOperationException. Returning this lets a test chain
		// several Answer calls.
		answers[call] = new Queue<BehaveResult>(results);
		return this;
	}

	/// <summary>
	/// CallerMemberName fills method with the overriding member's name, so agents call Act() with
	/// no argument; an explicit string takes its place.
	/// </summary>
	public BehaveResult Act([CallerMemberName] string method = "")
	{
		// "TickRunForTargetAction" becomes "TickRunForTarget", while an agent's own Tick has no
		// Action suffix and stays "Tick".
		string call = method.EndsWith("Action") ? method.Substring(0, method.Length - "Action".Length) : method;
		// The call is logged before its answer is looked up, so calls with no scripted answer
		// still show in Take.
		log.Add(call);
		Queue<BehaveResult> queue;
		if (!answers.TryGetValue(call, out queue))
			return BehaveResult.Success;
		// Dequeues while more than one answer remains, then peeks so the last answer repeats:
		// [Running, Running, Failure] gives Running, Running, Failure, Failure and so on.
		return queue.Count > 1 ? queue.Dequeue() : queue.Peek();
	}

	//! The calls since the last Take.
	public string[] Take()
	{
		// ToArray copies the log before Clear, so later calls leave the returned array unchanged.
		string[] calls = log.ToArray();
		log.Clear();
		return calls;
	}
}

/// <summary>
/// Overrides the Attack blueprint's Tick and the action methods listed here, each recording through
/// Script; a method not overridden here never reaches the Script.
/// </summary>
public class Animator : BACharacterAnimatorLib_AttackBp
{
	/// <summary>
	/// Each agent instance has its own Script, so trees given separate agents keep separate logs
	/// and answers.
	/// </summary>
	public readonly Script Script = new Script();
	public override BehaveResult Tick(Tree sender) { return Script.Act(); }
	public override BehaveResult InitIsNormalAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickIsNormalAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickNormalReleaseAction(Tree sender) { return Script.Act(); }
	/// <summary>
	/// A Reset forward returns nothing, so any answer scripted for ResetNormalRelease is read and
	/// discarded; only the log entry counts.
	/// </summary>
	public override void ResetNormalReleaseAction(Tree sender) { Script.Act(); }
	public override BehaveResult TickRunningCheckAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickSkillEndAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickIsChantAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickChantBeginAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickChantLoopAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickChantLoopCheckAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickChantReleaseAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickIsGuideAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickGuideBeginAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickGuideLoopAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickGuideLoopCheckAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickGuideReleaseAction(Tree sender) { return Script.Act(); }
}

/// <summary>
/// Covers Init, Tick and Reset for Run, UniqueSkill and AutoSkill, so a test can check the order of
/// all three phases of each action.
/// </summary>
public class Character : BACharacterAnimatorLib_AgentBp
{
	public readonly Script Script = new Script();
	public override BehaveResult Tick(Tree sender) { return Script.Act(); }
	public override BehaveResult InitRunAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickRunAction(Tree sender) { return Script.Act(); }
	public override void ResetRunAction(Tree sender) { Script.Act(); }
	public override BehaveResult InitUniqueSkillAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickUniqueSkillAction(Tree sender) { return Script.Act(); }
	public override void ResetUniqueSkillAction(Tree sender) { Script.Act(); }
	public override BehaveResult InitAutoSkillAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickAutoSkillAction(Tree sender) { return Script.Act(); }
	public override void ResetAutoSkillAction(Tree sender) { Script.Act(); }
}

/// <summary>
/// Unlike Animator and Character, no Tick of the agent itself is overridden here, so this log holds
/// action keys alone.
/// </summary>
public class AutoAttackAgent : BARoleAILib_AutoAttackAgentBp
{
	public readonly Script Script = new Script();
	public override BehaveResult TickCheckHoldAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickDoHoldAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickAddCDCountAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickCheckCommonCDAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickRetargetAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickAutoMagicAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickAutoUniqueSkillAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickEventTriggerAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickSkillAttackAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickNormalAttackAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickResetCommonCDAction(Tree sender) { return Script.Act(); }
}

/// <summary>
/// TickUniqueSkill here is keyed the same as in Character, but the two instances keep separate
/// answer tables.
/// </summary>
public class EventTriggerAgent : BARoleAILib_EventTriggerBP
{
	public readonly Script Script = new Script();
	public override BehaveResult TickCheckLifeAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickCheckEnemyCountAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickCheckTimeAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickConditionPassedAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickUniqueSkillAction(Tree sender) { return Script.Act(); }
}

/// <summary>
/// NpcAgent, PlayerAgent and PVPAgent share names such as TickInAttackRange and TickRunForTarget; a
/// key set on one agent's Script has no effect on another's.
/// </summary>
public class NpcAgent : BARoleAILib_NpcBP
{
	public readonly Script Script = new Script();
	public override BehaveResult TickOutOfBattleAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickHideAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickFindInviewTargetAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickEnterAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickEnterFinishAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickDoStartSkillAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickDoBeginBattleSkillAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickBattleFinishAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickInAttackRangeAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickRunForTargetAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickAutoAttackAction(Tree sender) { return Script.Act(); }
}

public class PlayerAgent : BARoleAILib_PlayerBP
{
	public readonly Script Script = new Script();
	/// <summary>
	/// Keys match case-sensitively, so this action is scripted as TickRunforBattle, with a
	/// lowercase f.
	/// </summary>
	public override BehaveResult TickRunforBattleAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickInBattleAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickFindInviewTargetAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickDoStartSkillAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickDoBeginBattleSkillAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickInAttackRangeAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickRunForTargetAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickAutoAttackAction(Tree sender) { return Script.Act(); }
}

public class PVPAgent : BARoleAILib_PVPBP
{
	public readonly Script Script = new Script();
	public override BehaveResult TickFindInviewTargetAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickDoStartSkillAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickDoBeginBattleSkillAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickInAttackRangeAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickRunForTargetAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickAutoAttackAction(Tree sender) { return Script.Act(); }
}

/// <summary>
/// TickCheckAction becomes the key TickCheck, and TickFinishAction becomes TickFinish.
/// </summary>
public class RunSummonAgent : BARoleAILib_RunSummonBP
{
	public readonly Script Script = new Script();
	public override BehaveResult TickCheckAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickIsDieAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickRunForTargetAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickFinishAction(Tree sender) { return Script.Act(); }
	public override BehaveResult TickHideAction(Tree sender) { return Script.Act(); }
}
