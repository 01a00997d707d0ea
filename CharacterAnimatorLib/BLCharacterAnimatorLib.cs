/*
 * Maps tree kinds to tree instances and back, and classifies numeric node ids as actions or
 * decorators. The typed overloads build their own tree kind directly and pass any other kind to
 * the IAgent overload, which builds one of five tree classes or returns null; Type reverses that
 * mapping.
 */
using Behave.Runtime;

public class BLCharacterAnimatorLib {
	public BLCharacterAnimatorLib() { }

	/// <summary>
	/// For Behave this builds T1. Any other kind goes through the IAgent overload, so Attack with
	/// this agent still yields a T0.
	/// </summary>
	public static Tree InstantiateTree(TreeType treeType, BACharacterAnimatorLib_AgentBp agent) {
		switch (treeType) {
			case TreeType.Behave:
				return new BTCharacterAnimatorLibT1(agent);
		}

		// The cast to IAgent selects the general overload; without it this call would pick this
		// same overload again and recurse without end.
		return InstantiateTree(treeType, (IAgent) agent);
	}

	public static Tree InstantiateTree(TreeType treeType, BACharacterAnimatorLib_AttackBp agent) {
		switch (treeType) {
			case TreeType.Attack:
				return new BTCharacterAnimatorLibT0(agent);
		}

		return InstantiateTree(treeType, (IAgent) agent);
	}

	public static Tree InstantiateTree(TreeType treeType, IAgent agent)
	{
		switch (treeType)
		{
			case TreeType.Attack: return new BTCharacterAnimatorLibT0(agent);
			case TreeType.Behave: return new BTCharacterAnimatorLibT1(agent);
			case TreeType.Chant: return new BTCharacterAnimatorLibT2(agent);
			case TreeType.Guide: return new BTCharacterAnimatorLibT3(agent);
			case TreeType.Normal: return new BTCharacterAnimatorLibT4(agent);
			// Unknown, or any integer cast to TreeType outside 0–4, gives null, so callers must
			// check the result.
			default: return null;
		}
	}

	/// <summary>
	/// Checks run in order and the first match wins; any other tree, including null, gives Unknown.
	/// </summary>
	public static TreeType Type(Tree tree)
	{
		if (tree is BTCharacterAnimatorLibT0) return TreeType.Attack;
		if (tree is BTCharacterAnimatorLibT1) return TreeType.Behave;
		if (tree is BTCharacterAnimatorLibT2) return TreeType.Chant;
		if (tree is BTCharacterAnimatorLibT3) return TreeType.Guide;
		if (tree is BTCharacterAnimatorLibT4) return TreeType.Normal;
		return TreeType.Unknown;
	}

	/// <summary>
	/// Ids 1 through 32 are the ActionType values, including its Unknown = 32.
	/// </summary>
	public static bool IsAction(int id) { return id >= 1 && id <= 32; }

	/// <summary>
	/// The range holds only id 33, which is DecoratorType.Unknown.
	/// </summary>
	public static bool IsDecorator(int id) { return id >= 33 && id <= 33; }

	public enum TreeType {
		Attack = 0,
		Behave = 1,
		Chant = 2,
		Guide = 3,
		Normal = 4,
		Unknown = 5,
	}

	public enum PriorityType {
		Unknown = 0,
	}

	public enum ActionType {
		Attack = 1,
		AutoSkill = 2,
		BeginBattleSkill = 3,
		ChantBegin = 4,
		ChantLoop = 5,
		ChantLoopCheck = 6,
		ChantRelease = 7,
		Die = 8,
		Dismiss = 9,
		Enter = 10,
		ForcePlay = 11,
		GuideBegin = 12,
		GuideLoop = 13,
		GuideLoopCheck = 14,
		GuideRelease = 15,
		Hide = 16,
		Hurt = 17,
		Idle = 18,
		IsChant = 19,
		IsGuide = 20,
		IsNormal = 21,
		Magic = 22,
		NormalRelease = 23,
		Repeat = 24,
		Run = 25,
		RunningCheck = 26,
		SkillEnd = 27,
		StartSkill = 28,
		TransferCheck = 29,
		UniqueSkill = 30,
		Win = 31,
		Unknown = 32,
	}

	public enum DecoratorType {
		Unknown = 33,
	}

	public enum ContextType {
		Unknown = 1,
	}
}
