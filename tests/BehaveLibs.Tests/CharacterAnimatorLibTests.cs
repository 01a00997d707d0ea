/*
 * Tests the character-animator trees from BLCharacterAnimatorLib.InstantiateTree by ticking each
 * against a scripted agent and comparing the recorded Init, Tick and Reset call names with the
 * order the tree should visit its actions. Answers are primed per call name on agent.Script before
 * the first tick. Script.Take is called between ticks so that each assertion sees the calls of one
 * tick only. The tests also cover resets from outside and inside a tick, and an agent whose named
 * handlers are no longer hooked.
 */
using Behave.Runtime;
using Xunit;
using static Behave.Runtime.BehaveResult;
using TreeType = BLCharacterAnimatorLib.TreeType;

public class CharacterAnimatorLibTests
{
	[Fact]
	public void BehaveTreeTicksItsActionsInTurnUntilOneDoesNotFail()
	{
		var agent = new Character();
		// Run and UniqueSkill fail, so the tree moves past them, while AutoSkill answers Running
		// on the first tick and Success on the second.
		agent.Script.Answer("TickRun", Failure).Answer("TickUniqueSkill", Failure).Answer("TickAutoSkill", Running, Success);
		Tree tree = BLCharacterAnimatorLib.InstantiateTree(TreeType.Behave, agent);

		Assert.Equal(Running, tree.Tick());
		Assert.Equal(new[] { "InitRun", "TickRun", "ResetRun", "InitUniqueSkill", "TickUniqueSkill", "ResetUniqueSkill", "InitAutoSkill", "TickAutoSkill" }, agent.Script.Take());
		// The second tick resumes at the running AutoSkill, with no Init and no earlier actions.
		Assert.Equal(Success, tree.Tick());
		Assert.Equal(new[] { "TickAutoSkill", "ResetAutoSkill" }, agent.Script.Take());
	}

	[Fact]
	public void BehaveTreeFailsWhenAllSeventeenActionsFail()
	{
		var agent = new Character();
		agent.Script.Answer("TickRun", Failure).Answer("TickUniqueSkill", Failure).Answer("TickAutoSkill", Failure).Answer("Tick", Failure);
		Tree tree = BLCharacterAnimatorLib.InstantiateTree(TreeType.Behave, agent);

		Assert.Equal(Failure, tree.Tick());
		string[] calls = agent.Script.Take();
		// The first three actions each record Init, Tick and Reset, which gives 9 calls; the
		// remaining fourteen of the seventeen actions record only a plain "Tick" each, so the
		// total is 9 + 14 = 23.
		Assert.Equal(9 + 14, calls.Length);
		Assert.All(calls[9..], call => Assert.Equal("Tick", call));
		Assert.Equal(Failure, tree.Tick());
		// After failing, the next tick starts again at the first action.
		Assert.Equal("InitRun", agent.Script.Take()[0]);
	}

	[Fact]
	public void AttackTreeRunsTheNormalSubTreeThenGoesOnIntoChant()
	{
		var agent = new Animator();
		agent.Script.Answer("TickNormalRelease", Running, Success).Answer("TickIsChant", Failure);
		Tree tree = BLCharacterAnimatorLib.InstantiateTree(TreeType.Attack, agent);

		Assert.Equal(Running, tree.Tick());
		Assert.Equal(new[] { "InitIsNormal", "TickIsNormal", "TickNormalRelease" }, agent.Script.Take());
		Assert.Equal(Failure, tree.Tick());
		// Once NormalRelease succeeds it is reset, and the tree goes on through RunningCheck and
		// SkillEnd into IsChant, whose failure fails the whole tree.
		Assert.Equal(new[] { "TickNormalRelease", "ResetNormalRelease", "TickRunningCheck", "TickSkillEnd", "TickIsChant" }, agent.Script.Take());
	}

	//! Attack hooks a blueprint agent directly, Normal a reflected one.
	[Theory]
	[InlineData(TreeType.Attack)]
	[InlineData(TreeType.Normal)]
	public void AnActionWhoseInitFailsFailsWithoutItsTick(TreeType type)
	{
		var agent = new Animator();
		agent.Script.Answer("InitIsNormal", Failure);
		Tree tree = BLCharacterAnimatorLib.InstantiateTree(type, agent);

		Assert.Equal(Failure, tree.Tick());
		// Only the Init is recorded: a failing Init skips both the Tick and the Reset of that
		// action.
		Assert.Equal(new[] { "InitIsNormal" }, agent.Script.Take());
	}

	[Theory]
	[InlineData(TreeType.Normal, "InitIsNormal TickIsNormal TickNormalRelease ResetNormalRelease TickRunningCheck TickSkillEnd")]
	[InlineData(TreeType.Chant, "TickIsChant TickChantBegin TickRunningCheck TickChantLoop TickChantLoopCheck TickChantRelease TickRunningCheck TickSkillEnd")]
	[InlineData(TreeType.Guide, "TickIsGuide TickGuideBegin TickRunningCheck TickGuideLoop TickGuideLoopCheck TickGuideRelease TickRunningCheck TickSkillEnd")]
	public void SkillTreesTickAReflectedAgentInTheirOrder(TreeType type, string order)
	{
		var agent = new Animator();
		// The agent is passed as IAgent, the reflected route that the test's name refers to.
		Tree tree = BLCharacterAnimatorLib.InstantiateTree(type, (IAgent)agent);

		Assert.Equal(Success, tree.Tick());
		Assert.Equal(order.Split(' '), agent.Script.Take());
		// A failing SkillEnd, the last step, leaves the visiting order unchanged and only turns
		// the result into Failure.
		agent.Script.Answer("TickSkillEnd", Failure);
		Assert.Equal(Failure, tree.Tick());
		Assert.Equal(order.Split(' '), agent.Script.Take());
	}

	[Fact]
	public void ResetInterruptsTheRunningActionAndTheTreeStartsAgain()
	{
		var agent = new Animator();
		agent.Script.Answer("TickNormalRelease", Running);
		Tree tree = BLCharacterAnimatorLib.InstantiateTree(TreeType.Normal, (IAgent)agent);
		Assert.Equal(Running, tree.Tick());
		agent.Script.Take();

		tree.Reset();
		// Only the action that was still running receives a Reset call; the actions that already
		// finished get none.
		Assert.Equal(new[] { "ResetNormalRelease" }, agent.Script.Take());
		Assert.Equal(Running, tree.Tick());
		Assert.Equal(new[] { "InitIsNormal", "TickIsNormal", "TickNormalRelease" }, agent.Script.Take());
	}

	/// <summary>
	/// Calls Reset on its own tree from inside the NormalRelease tick, to test a reset requested
	/// mid-tick.
	/// </summary>
	class ResettingAnimator : Animator
	{
		public override BehaveResult TickNormalReleaseAction(Tree sender)
		{
			sender.Reset();
			return base.TickNormalReleaseAction(sender);
		}
	}

	[Fact]
	public void ResetAskedForDuringATickTakesEffectWhenTheTickEnds()
	{
		var agent = new ResettingAnimator();
		agent.Script.Answer("TickNormalRelease", Running);
		Tree tree = BLCharacterAnimatorLib.InstantiateTree(TreeType.Normal, (IAgent)agent);

		Assert.Equal(Running, tree.Tick());
		// The Reset is recorded within the same tick, yet that tick still reports Running; the
		// restart shows only on the next tick.
		Assert.Equal(new[] { "InitIsNormal", "TickIsNormal", "TickNormalRelease", "ResetNormalRelease" }, agent.Script.Take());
		tree.Tick();
		Assert.Equal("InitIsNormal", agent.Script.Take()[0]);
	}

	[Fact]
	public void AnUnhookedAgentIsTickedThroughItsTick()
	{
		var agent = new Animator();
		Tree tree = BLCharacterAnimatorLib.InstantiateTree(TreeType.Normal, (IAgent)agent);

		// After ResetForwards, the Normal tree's four actions reach the agent only through its
		// plain Tick, and none of the named handlers are called.
		tree.ResetForwards(agent);
		Assert.Equal(Success, tree.Tick());
		Assert.Equal(new[] { "Tick", "Tick", "Tick", "Tick" }, agent.Script.Take());
	}
}
