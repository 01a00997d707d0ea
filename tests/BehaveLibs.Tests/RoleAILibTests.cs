/*
 * Tests each role-AI tree built by BLRoleAILib.InstantiateTree against an agent type scripted for
 * that tree. Each test asserts the result of every tick and the exact order of the Tick calls.
 * Unlike the animator tests, no Init or Reset names appear in the recorded calls. Answers queued
 * per call name steer which branch a tick takes, and unanswered calls succeed.
 */
using Behave.Runtime;
using Xunit;
using static Behave.Runtime.BehaveResult;
using TreeType = BLRoleAILib.TreeType;

public class RoleAILibTests
{
	[Fact]
	public void AutoAttackCastsTheFirstSkillThatIsReady()
	{
		var agent = new AutoAttackAgent();
		// Hold, AutoMagic, AutoUniqueSkill and EventTrigger all fail, so the choice falls through
		// to SkillAttack, which is followed by ResetCommonCD.
		agent.Script.Answer("TickCheckHold", Failure).Answer("TickAutoMagic", Failure).Answer("TickAutoUniqueSkill", Failure).Answer("TickEventTrigger", Failure);
		Tree tree = BLRoleAILib.InstantiateTree(TreeType.AutoAttack, agent);

		Assert.Equal(Success, tree.Tick());
		Assert.Equal(new[] { "TickCheckHold", "TickDoHold", "TickAddCDCount", "TickCheckCommonCD", "TickRetarget", "TickAutoMagic", "TickAutoUniqueSkill", "TickEventTrigger", "TickSkillAttack", "TickResetCommonCD" }, agent.Script.Take());
	}

	[Fact]
	public void EventTriggerCastsItsSkillOnlyWhenEveryCheckPasses()
	{
		var agent = new EventTriggerAgent();
		Tree tree = BLRoleAILib.InstantiateTree(TreeType.EventTrigger, agent);

		Assert.Equal(Success, tree.Tick());
		// With no answers queued every check passes, so the chain reaches ConditionPassed and then
		// casts UniqueSkill.
		Assert.Equal(new[] { "TickCheckLife", "TickCheckEnemyCount", "TickCheckTime", "TickConditionPassed", "TickUniqueSkill" }, agent.Script.Take());
		agent.Script.Answer("TickCheckTime", Failure);
		Assert.Equal(Failure, tree.Tick());
		// A failing CheckTime stops the chain at once, so ConditionPassed and UniqueSkill are
		// never ticked.
		Assert.Equal(new[] { "TickCheckLife", "TickCheckEnemyCount", "TickCheckTime" }, agent.Script.Take());
	}

	[Fact]
	public void NpcEntersOutOfBattleAndStopsWhenTheBattleIsFinished()
	{
		var agent = new NpcAgent();
		// On the first tick OutOfBattle succeeds and BattleFinish fails; on the second tick
		// OutOfBattle fails and BattleFinish succeeds.
		agent.Script.Answer("TickBattleFinish", Failure, Success).Answer("TickOutOfBattle", Success, Failure);
		Tree tree = BLRoleAILib.InstantiateTree(TreeType.Npc, agent);

		Assert.Equal(Success, tree.Tick());
		// InAttackRange is ticked twice before AutoAttack when the target is in range.
		Assert.Equal(new[] { "TickOutOfBattle", "TickHide", "TickFindInviewTarget", "TickEnter", "TickEnterFinish", "TickDoStartSkill", "TickDoBeginBattleSkill",
			"TickBattleFinish", "TickFindInviewTarget", "TickInAttackRange", "TickInAttackRange", "TickAutoAttack" }, agent.Script.Take());
		Assert.Equal(Failure, tree.Tick());
		// With OutOfBattle failing the entry steps are skipped, and a finished battle makes the
		// tree fail without attacking.
		Assert.Equal(new[] { "TickOutOfBattle", "TickBattleFinish" }, agent.Script.Take());
	}

	[Fact]
	public void PlayerRunsForATargetOutOfRangeAndAttacksOneInRange()
	{
		var agent = new PlayerAgent();
		// InAttackRange fails on the first tick and then succeeds; RunForTarget answers Running
		// and then Success.
		agent.Script.Answer("TickInAttackRange", Failure, Success).Answer("TickRunForTarget", Running, Success);
		Tree tree = BLRoleAILib.InstantiateTree(TreeType.Player, agent);

		Assert.Equal(Running, tree.Tick());
		Assert.Equal(new[] { "TickRunforBattle", "TickInBattle", "TickFindInviewTarget", "TickDoStartSkill", "TickDoBeginBattleSkill", "TickInAttackRange", "TickRunForTarget" }, agent.Script.Take());
		Assert.Equal(Success, tree.Tick());
		// The second tick resumes only the running RunForTarget.
		Assert.Equal(new[] { "TickRunForTarget" }, agent.Script.Take());
		Assert.Equal(Success, tree.Tick());
		// The third tick starts over from RunforBattle, and with the target now in range it
		// attacks instead of running.
		Assert.Equal(new[] { "TickRunforBattle", "TickInBattle", "TickFindInviewTarget", "TickDoStartSkill", "TickDoBeginBattleSkill", "TickInAttackRange", "TickInAttackRange", "TickAutoAttack" }, agent.Script.Take());
	}

	[Fact]
	public void PVPAttacksATargetInRangeAndFailsWithoutOne()
	{
		var agent = new PVPAgent();
		// A target is found on the first tick but not on the second.
		agent.Script.Answer("TickFindInviewTarget", Success, Failure);
		Tree tree = BLRoleAILib.InstantiateTree(TreeType.PVP, agent);

		Assert.Equal(Success, tree.Tick());
		Assert.Equal(new[] { "TickFindInviewTarget", "TickDoStartSkill", "TickDoBeginBattleSkill", "TickInAttackRange", "TickInAttackRange", "TickAutoAttack" }, agent.Script.Take());
		Assert.Equal(Failure, tree.Tick());
		// Without a target the tree fails right after the search.
		Assert.Equal(new[] { "TickFindInviewTarget" }, agent.Script.Take());
	}

	[Fact]
	public void RunSummonRunsForItsTargetUnlessDeadThenHides()
	{
		var agent = new RunSummonAgent();
		// IsDie fails, so the agent runs for its target and then finishes and hides.
		agent.Script.Answer("TickIsDie", Failure);
		Tree tree = BLRoleAILib.InstantiateTree(TreeType.RunSummon, agent);

		Assert.Equal(Success, tree.Tick());
		Assert.Equal(new[] { "TickCheck", "TickIsDie", "TickRunForTarget", "TickFinish", "TickHide" }, agent.Script.Take());
	}
}
