/*
 * Maps each TreeType value to a new tree bound to an agent, and maps a tree back to its TreeType
 * by its runtime class. Each typed overload builds its own kind of tree directly and passes any
 * other kind to the IAgent overload, which switches over every kind. The enums' integer values
 * also set the ranges IsAction and IsDecorator test.
 */
using Behave.Runtime;

public class BLRoleAILib {
	public enum TreeType {
		AutoAttack,
		EventTrigger,
		Npc,
		Player,
		PVP,
		RunSummon,
		Unknown
	}

	public enum ContextType {
		Unknown=1
	}

	public enum PriorityType {
		Unknown
	}

	/// <summary>
	/// Numbering starts at 1, so AddCDCount is 1 and Unknown is 33.
	/// </summary>
	public enum ActionType {
		AddCDCount=1,
		AutoAttack,
		AutoMagic,
		AutoUniqueSkill,
		BattleFinish,
		Check,
		CheckCommonCD,
		CheckEnemyCount,
		CheckHold,
		CheckLife,
		CheckTime,
		ConditionPassed,
		DoBeginBattleSkill,
		DoHold,
		DoStartSkill,
		Enter,
		EnterFinish,
		EventTrigger,
		FindInviewTarget,
		Finish,
		Hide,
		InAttackRange,
		InBattle,
		IsDie,
		NormalAttack,
		OutOfBattle,
		ResetCommonCD,
		Retarget,
		RunforBattle,
		RunForTarget,
		SkillAttack,
		UniqueSkill,
		Unknown
	}

	public enum DecoratorType {
		Unknown=34
	}

	/// <summary>
	/// Accepts ids 1 through 33 inclusive; 0 and 34 return false. Unknown must stay the last
	/// member, or members added after it fall outside this range.
	/// </summary>
	public static bool IsAction(int id) {
		return (id>=(int)ActionType.AddCDCount && id<=(int)ActionType.Unknown);
	}
	/// <summary>
	/// 34 sits just past the action range, so no id passes both tests.
	/// </summary>
	public static bool IsDecorator(int id) {
		return (id==(int)DecoratorType.Unknown);
	}

	/// <summary>
	/// The cast to IAgent is what makes the fallback call bind to the general overload; without it
	/// the call would pick this same overload again and recurse without end.
	/// </summary>
	public static Tree InstantiateTree(TreeType treeType,BARoleAILib_AutoAttackAgentBp agent) {
		switch(treeType) {
		case TreeType.AutoAttack:
			return new BTRoleAILibT0(agent);
		}
		return InstantiateTree(treeType,(IAgent)agent);
	}
	public static Tree InstantiateTree(TreeType treeType,BARoleAILib_EventTriggerBP agent) {
		switch(treeType) {
		case TreeType.EventTrigger:
			return new BTRoleAILibT1(agent);
		}
		return InstantiateTree(treeType,(IAgent)agent);
	}
	public static Tree InstantiateTree(TreeType treeType,BARoleAILib_NpcBP agent) {
		switch(treeType) {
		case TreeType.Npc:
			return new BTRoleAILibT2(agent);
		}
		return InstantiateTree(treeType,(IAgent)agent);
	}
	public static Tree InstantiateTree(TreeType treeType,BARoleAILib_PlayerBP agent) {
		switch(treeType) {
		case TreeType.Player:
			return new BTRoleAILibT3(agent);
		}
		return InstantiateTree(treeType,(IAgent)agent);
	}
	public static Tree InstantiateTree(TreeType treeType,BARoleAILib_PVPBP agent) {
		switch(treeType) {
		case TreeType.PVP:
			return new BTRoleAILibT4(agent);
		}
		return InstantiateTree(treeType,(IAgent)agent);
	}
	public static Tree InstantiateTree(TreeType treeType,BARoleAILib_RunSummonBP agent) {
		switch(treeType) {
		case TreeType.RunSummon:
			return new BTRoleAILibT5(agent);
		}
		return InstantiateTree(treeType,(IAgent)agent);
	}

	/// <summary>
	/// Returns null for Unknown or any value outside the listed cases.
	/// </summary>
	public static Tree InstantiateTree(TreeType treeType,IAgent agent) {
		switch(treeType) {
		case TreeType.AutoAttack:
			return new BTRoleAILibT0(agent);
		case TreeType.EventTrigger:
			return new BTRoleAILibT1(agent);
		case TreeType.Npc:
			return new BTRoleAILibT2(agent);
		case TreeType.Player:
			return new BTRoleAILibT3(agent);
		case TreeType.PVP:
			return new BTRoleAILibT4(agent);
		case TreeType.RunSummon:
			return new BTRoleAILibT5(agent);
		default:
			return null;
		}
	}

	/// <summary>
	/// A null tree fails every is test and yields Unknown.
	/// </summary>
	public static TreeType Type(Tree tree) {
		if (tree is BTRoleAILibT0) {
			return TreeType.AutoAttack;
		} else if (tree is BTRoleAILibT1) {
			return TreeType.EventTrigger;
		} else if (tree is BTRoleAILibT2) {
			return TreeType.Npc;
		} else if (tree is BTRoleAILibT3) {
			return TreeType.Player;
		} else if (tree is BTRoleAILibT4) {
			return TreeType.PVP;
		} else if (tree is BTRoleAILibT5) {
			return TreeType.RunSummon;
		}
		return TreeType.Unknown;
	}
}
