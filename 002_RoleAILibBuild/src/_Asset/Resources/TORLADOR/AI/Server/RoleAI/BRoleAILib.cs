using System;
using Behave;
using Behave.Runtime;

public class BLRoleAILib
{
	/// <summary>
	/// Types of Action Node contexts.
	/// </summary>
	public enum ContextType
	{
		Unknown,
		Auto,
	}
	/// <summary>
	/// Types of Actions.
	/// </summary>
	public enum ActionType
	{
		Unknown = 0,
		SkillAttackAction = 31,
		NormalAttackAction = 25,
		AddCDCountAction = 1,
		CheckCommonCDAction = 7,
		ResetCommonCDAction = 27,
		EventTriggerAction = 18,
		CheckHoldAction = 9,
		DoHoldAction = 14,
		RetargetAction = 28,
		AutoUniqueSkillAction = 4,
		AutoMagicAction = 3,
	}
	/// <summary>
	/// Types of Decorators.
	/// </summary>
	public enum DecoratorType
	{
		Unknown,
	}
}
