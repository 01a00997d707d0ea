// One short example of a game's part: an agent for a tree of each library, ticked once a frame until the tree stops running.
using System;
using Behave.Runtime;

//! Swings for three frames; every other action of the Attack tree succeeds.
class Swordsman : BACharacterAnimatorLib_AttackBp
{
	int swing;

	public override BehaveResult Tick(Tree sender)
	{
		return Program.Say(sender, BehaveResult.Success);
	}

	public override BehaveResult TickNormalReleaseAction(Tree sender)
	{
		return Program.Say(sender, ++swing < 3 ? BehaveResult.Running : BehaveResult.Success);
	}
}

//! Its target is two steps away: it runs for it until the target is in range.
class Hero : BARoleAILib_PlayerBP
{
	int distance = 2;

	public override BehaveResult Tick(Tree sender)
	{
		return Program.Say(sender, BehaveResult.Success);
	}

	public override BehaveResult TickInAttackRangeAction(Tree sender)
	{
		return Program.Say(sender, distance == 0 ? BehaveResult.Success : BehaveResult.Failure);
	}

	public override BehaveResult TickRunForTargetAction(Tree sender)
	{
		distance--;
		return Program.Say(sender, distance == 0 ? BehaveResult.Success : BehaveResult.Running);
	}
}

static class Program
{
	//! Prints the action that the tree asks of the agent, and the agent's answer.
	public static BehaveResult Say(Tree sender, BehaveResult result)
	{
		Console.WriteLine("  " + Enum.GetName(sender.LibraryActions, sender.ActiveID) + ": " + result);
		return result;
	}

	static void Run(Tree tree)
	{
		Console.WriteLine(tree.Name + " tree");
		BehaveResult result = BehaveResult.Running;
		for (int frame = 1; result == BehaveResult.Running; frame++)
		{
			result = tree.Tick();
			Console.WriteLine("frame " + frame + ": " + result);
		}
	}

	static void Main()
	{
		Run(BLCharacterAnimatorLib.InstantiateTree(BLCharacterAnimatorLib.TreeType.Attack, new Swordsman()));
		Run(BLRoleAILib.InstantiateTree(BLRoleAILib.TreeType.Player, new Hero()));
	}
}
