/*
 * Checks the lookup helpers of both generated libraries. Each TreeType value round-trips through
 * InstantiateTree and Type, and each tree's Name matches its enum name. Action ids and decorator
 * ids are kept apart by IsAction and IsDecorator. The last test collects every non-null tree from
 * both libraries and expects an unknown action id to fail on each.
 */
using System;
using System.Collections.Generic;
using Behave.Runtime;
using Xunit;

public class LibraryTests
{
	[Fact]
	public void CharacterAnimatorLibLooksUpItsTreesAndIds()
	{
		foreach (BLCharacterAnimatorLib.TreeType type in Enum.GetValues(typeof(BLCharacterAnimatorLib.TreeType)))
		{
			Tree tree = BLCharacterAnimatorLib.InstantiateTree(type, (IAgent)new Animator());
			Assert.Equal(type, BLCharacterAnimatorLib.Type(tree));
			// Unknown yields a null tree, so its Name is null, and the assertion above also
			// requires Type(null) to give back Unknown.
			Assert.Equal(type == BLCharacterAnimatorLib.TreeType.Unknown ? null : type.ToString(), tree?.Name);
		}
		// DecoratorType.Unknown acts as the top of the id range, so one past it must be neither an
		// action nor a decorator.
		int action = (int)BLCharacterAnimatorLib.ActionType.Attack, decorator = (int)BLCharacterAnimatorLib.DecoratorType.Unknown;
		Assert.True(BLCharacterAnimatorLib.IsAction(action) && !BLCharacterAnimatorLib.IsDecorator(action));
		Assert.True(BLCharacterAnimatorLib.IsDecorator(decorator) && !BLCharacterAnimatorLib.IsAction(decorator));
		Assert.False(BLCharacterAnimatorLib.IsAction(decorator + 1) || BLCharacterAnimatorLib.IsDecorator(decorator + 1));
	}

	[Fact]
	public void RoleAILibLooksUpItsTreesAndIds()
	{
		foreach (BLRoleAILib.TreeType type in Enum.GetValues(typeof(BLRoleAILib.TreeType)))
		{
			Tree tree = BLRoleAILib.InstantiateTree(type, (IAgent)new PlayerAgent());
			Assert.Equal(type, BLRoleAILib.Type(tree));
			Assert.Equal(type == BLRoleAILib.TreeType.Unknown ? null : type.ToString(), tree?.Name);
		}
		int action = (int)BLRoleAILib.ActionType.AddCDCount, decorator = (int)BLRoleAILib.DecoratorType.Unknown;
		Assert.True(BLRoleAILib.IsAction(action) && !BLRoleAILib.IsDecorator(action));
		Assert.True(BLRoleAILib.IsDecorator(decorator) && !BLRoleAILib.IsAction(decorator));
		Assert.False(BLRoleAILib.IsAction(decorator + 1) || BLRoleAILib.IsDecorator(decorator + 1));
	}

	[Fact]
	public void EveryTreeFailsAnUnknownActionId()
	{
		var trees = new List<Tree>();
		foreach (BLCharacterAnimatorLib.TreeType type in Enum.GetValues(typeof(BLCharacterAnimatorLib.TreeType)))
			trees.Add(BLCharacterAnimatorLib.InstantiateTree(type, (IAgent)new Animator()));
		foreach (BLRoleAILib.TreeType type in Enum.GetValues(typeof(BLRoleAILib.TreeType)))
			trees.Add(BLRoleAILib.InstantiateTree(type, (IAgent)new PlayerAgent()));
		trees.RemoveAll(tree => tree == null);

		// The non-null trees from both enums together number 11; an Unknown value contributes
		// nothing because it was removed as null.
		Assert.Equal(11, trees.Count);
		// Id 999 is passed straight to TickAgent with the tree as its own sender, an empty string
		// and 0f, and every tree must return Failure.
		Assert.All(trees, tree => Assert.Equal(BehaveResult.Failure, tree.TickAgent(999, true, tree, string.Empty, 0f)));
	}
}
