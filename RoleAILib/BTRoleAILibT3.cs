/*
 * Runs a fixed behaviour tree called "Player" over one agent, one pass per Tick call. Tick enters
 * at the root node Tick7, which walks nested sequence and selector nodes down to leaf nodes. Each
 * leaf calls TickAgent with an action id. TickAgent sends each id to a forward delegate stored by
 * SetInitForward, SetTickForward or SetResetForward; if none is stored, it calls the agent's typed
 * method when the agent is a BARoleAILib_PlayerBP, and otherwise the agent's generic Tick.
 * Composites keep a child index and leaves keep an init flag between calls, so a Running child
 * resumes on the next Tick. The rst flags let Reset visit only nodes touched since their last
 * reset, and a Reset asked for during a tick waits until that tick ends.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Player
/// </summary>
public class BTRoleAILibT3 : Tree
{
	/// <summary>
	/// These three fields, together with activeAgent and activeData, hold call-scoped values. Tick
	/// and Reset set agent and data and set them back to null before returning; TickAgent and
	/// ResetAgent set the float parameter and clear it to 0 afterwards.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;

	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive is true only while Tick7 runs inside Tick. Reset checks it and, if set, only
	/// raises resetRequest; Tick then runs the real reset once the pass has unwound.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument from the most recent TickAgent call, exposed as TickInit; nothing
	/// in this class clears it.
	/// </summary>
	private bool init;
	
	/// <summary>
	/// Three delegates per action id: AIF is called on the first tick of a run, ATF on every tick,
	/// and ARF on reset. A null field means TickAgent and ResetAgent fall back to the agent's own
	/// methods, so storing null is how a forward is removed.
	/// </summary>
	private TickForward  AIFFindInviewTarget;
	private TickForward  ATFFindInviewTarget;
	private ResetForward ARFFindInviewTarget;
	private TickForward  AIFInAttackRange;
	private TickForward  ATFInAttackRange;
	private ResetForward ARFInAttackRange;
	private TickForward  AIFRunForTarget;
	private TickForward  ATFRunForTarget;
	private ResetForward ARFRunForTarget;
	private TickForward  AIFAutoAttack;
	private TickForward  ATFAutoAttack;
	private ResetForward ARFAutoAttack;
	private TickForward  AIFDoStartSkill;
	private TickForward  ATFDoStartSkill;
	private ResetForward ARFDoStartSkill;
	private TickForward  AIFDoBeginBattleSkill;
	private TickForward  ATFDoBeginBattleSkill;
	private ResetForward ARFDoBeginBattleSkill;
	private TickForward  AIFRunforBattle;
	private TickForward  ATFRunforBattle;
	private ResetForward ARFRunforBattle;
	private TickForward  AIFInBattle;
	private TickForward  ATFInBattle;
	private ResetForward ARFInBattle;

	#region Debug

	/// <summary>
	/// Debug state read back through the overridden properties. activeID is -1 whenever no
	/// TickAgent or ResetAgent call is in progress, and activeComponent holds the number of the
	/// node most recently entered.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLRoleAILib.ContextType activeContext = BLRoleAILib.ContextType.Unknown;
	private BLRoleAILib.ActionType lastTickedAction = BLRoleAILib.ActionType.Unknown;
	private BLRoleAILib.DecoratorType lastTickedDecorator = BLRoleAILib.DecoratorType.Unknown;

	#endregion

	/// <summary>
	/// Starts with debug state set to Unknown or -1 and every leaf ready to call its init step on
	/// its first tick. It sets up the runtime and then the agent, and only afterwards, if asked,
	/// binds forwards from the agent by reflection.
	/// </summary>
	internal BTRoleAILibT3(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID    = -1;
		activeStringParameter  = string.Empty;
		activeContext	= BLRoleAILib.ContextType.Unknown;
		lastTickedAction    = BLRoleAILib.ActionType.Unknown;
		lastTickedDecorator = BLRoleAILib.DecoratorType.Unknown;
		// These flags already default to true in their declarations; setting them here keeps every
		// leaf in its first-tick state when construction ends.
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init8 = true;
		init10 = true;
		init11 = true;
		init12 = true;
		init13 = true;
		Core.Init();
		Init(agent);
		// Reflection runs after Init(agent), so forwards are looked up on an agent that is already
		// set up.
		if ( reflectAgent )
		{	
			ReflectForwards(agent);
		}
	}
	
	internal BTRoleAILibT3(IAgent agent)
		: this( agent, true ) { }
	/// <summary>
	/// C# overload resolution picks this constructor for any BARoleAILib_PlayerBP argument, so such
	/// agents skip reflection. TickAgent and ResetAgent reach their typed methods directly through
	/// the type test.
	/// </summary>
	internal BTRoleAILibT3( BARoleAILib_PlayerBP agent )
		: this( agent, false ) { }
	/// <summary>
	/// Only sets up the runtime. No agent is set up and no forwards are bound, so these must be
	/// supplied later through the Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTRoleAILibT3() { Core.Init(); }

	#region Properties

	/// <summary>
	/// The enum type whose values are the action ids used in the TickAgent and ResetAgent switches.
	/// </summary>
	public override Type LibraryActions { get { return typeof(BLRoleAILib.ActionType); } }
	
	public override bool TickActive		{ get { return tickActive; } }
	public override int ActiveContext	
	{ 
		get { return (int)activeContext; }
		set { activeContext = (BLRoleAILib.ContextType)value; }
	}		
	
	/// <summary>
	/// Constant tick frequency reported to the runtime; nothing in this class reads it.
	/// </summary>
	public override float Frequency    { get { return 1f; } }
	public override int   ActiveID     { get { return this.activeID; } }
	public override string ActiveStringParameter { get { return this.activeStringParameter; } }
	public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return this.activeAgent; } }
	public override object ActiveData  { get { return this.activeData; } }

	public override int LastTicked        { get { return lastTicked; } }
	/// <summary>
	/// Both setters also overwrite lastTicked. LastTicked therefore returns whichever action or
	/// decorator id was set most recently, and the node methods set it after every leaf tick.
	/// </summary>
	public override int LastTickedAction    
	{ 
		get { return (int)lastTickedAction; } 
		set { lastTickedAction = (BLRoleAILib.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	public override int LastTickedDecorator 
	{ 
		get { return (int)lastTickedDecorator; }
		set { lastTickedDecorator = (BLRoleAILib.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	public override float LastTickTime    { get { return this.lastTickTime; } }
	public override string Name { get { return "Player"; } }
	public override string ToString() { return Name; }

	public override int ActiveComponent { get { return this.activeComponent; } }
	public override bool TickInit { get { return this.init; } }
	public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
	public override int DataSize { get { return 98; } }

	#region Pro specific

	/// <summary>
	/// This tree reports no debug support and no asset bytes. Plugged always reads true, and its
	/// setter discards the value.
	/// </summary>
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }
	#endregion
	
	#endregion

	#region Runtime evaluation


	/// <summary>
	/// Records which node is running, by its node number (0 to 13), and clears activeReferenceTree,
	/// so each node entry starts with no reference tree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Performs the actual tick.
	/// </summary>
	/// <param name="agent">Instance of a running agent</param>
	/// <param name="sender">Tree instance of this asset</param>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Marks the pass as active so that a Reset call from inside the agent's actions is
		// deferred instead of clearing nodes the pass is still using.
		tickActive = true;
		activeAgent = agent;
		activeData  = data;
		// Time stamp of the pass, read later through LastTickTime.
		lastTickTime = Resources.Time;
		// One pass from the root. Running nodes keep their child index, so the next Tick continues
		// at the same leaf instead of starting again at action 29.
		BehaveResult result = Tick7(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A reset requested during the pass runs here, after tickActive is false. The result
		// returned is still the one the pass produced before the reset.
		if ( resetRequest )	{ Reset(agent, sender, data); } 
		return result;
	}

	/// <summary>
	/// Resets the controls of this asset.
	/// </summary>
	/// <param name="agent">Instance of a running agent</param>
	/// <param name="sender">Tree instance of this asset</param>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Called while a tick is in progress, for example from an action, so it only records the
		// request; Tick runs this method again when the pass ends.
		if ( tickActive ) { resetRequest = true; return; }
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset7 cascades down the tree. Each node clears its own state only if its rst flag shows
		// it was ticked since its last reset, and only those leaves get ResetAgent calls.
		Reset7(sender);
		activeData = null;
		activeAgent = null;
		// Debug state returns to Unknown. lastTicked and lastTickTime keep their values.
		lastTickedAction = BLRoleAILib.ActionType.Unknown;
		lastTickedDecorator = BLRoleAILib.DecoratorType.Unknown;
		activeContext = BLRoleAILib.ContextType.Unknown;
	}


	/// <summary>
	/// Runs one leaf action for the given id and returns its result. On the first tick of a run
	/// (init true), the init step runs first; if it returns Failure, the case ends with Failure and
	/// the tick step is skipped. The tick step's result (Success, Failure or Running) is returned
	/// as is, and the leaf node decides what to do with it.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter  = stringParameter;
		activeFloatParameter = floatParameter;
	
		// Each case follows the same pattern, and break inside the nested ifs leaves the whole
		// switch. The agent is read from sender.ActiveAgent, which for this tree is the agent
		// stored by Tick.
		switch ( id )
		{

		case 19 /* FindInviewTargetAction */:
			if ( init )
			{
			// A stored init delegate is used first. Without one, only a BARoleAILib_PlayerBP agent
			// gets an init call; any other agent goes straight to its generic Tick with no init
			// step.
			if ( AIFFindInviewTarget != null)
			{
				if ( AIFFindInviewTarget( sender ) == BehaveResult.Failure) 
				{ 
					result = BehaveResult.Failure; 
					break; 
				}
			}
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP&&((BARoleAILib_PlayerBP)sender.ActiveAgent).InitFindInviewTargetAction( sender ) == BehaveResult.Failure) 
			{ 
				result = BehaveResult.Failure; 
				break; 
			}
			}
			// Tick step order: stored delegate, then the typed agent method, then the agent's
			// generic Tick as the last fallback.
			if ( ATFFindInviewTarget != null) result = ATFFindInviewTarget( sender );
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP)  result = ((BARoleAILib_PlayerBP)sender.ActiveAgent).TickFindInviewTargetAction( sender );
			else result =  sender.ActiveAgent.Tick( sender );
			break;

		case 22 /* InAttackRangeAction */:
			if ( init )
			{
			if ( AIFInAttackRange != null)
			{
				if ( AIFInAttackRange( sender ) == BehaveResult.Failure) 
				{ 
					result = BehaveResult.Failure; 
					break; 
				}
			}
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP&&((BARoleAILib_PlayerBP)sender.ActiveAgent).InitInAttackRangeAction( sender ) == BehaveResult.Failure) 
			{ 
				result = BehaveResult.Failure; 
				break; 
			}
			}
			if ( ATFInAttackRange != null) result = ATFInAttackRange( sender );
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP)  result = ((BARoleAILib_PlayerBP)sender.ActiveAgent).TickInAttackRangeAction( sender );
			else result =  sender.ActiveAgent.Tick( sender );
			break;

		case 30 /* RunForTargetAction */:
			if ( init )
			{
			if ( AIFRunForTarget != null)
			{
				if ( AIFRunForTarget( sender ) == BehaveResult.Failure) 
				{ 
					result = BehaveResult.Failure; 
					break; 
				}
			}
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP&&((BARoleAILib_PlayerBP)sender.ActiveAgent).InitRunForTargetAction( sender ) == BehaveResult.Failure) 
			{ 
				result = BehaveResult.Failure; 
				break; 
			}
			}
			if ( ATFRunForTarget != null) result = ATFRunForTarget( sender );
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP)  result = ((BARoleAILib_PlayerBP)sender.ActiveAgent).TickRunForTargetAction( sender );
			else result =  sender.ActiveAgent.Tick( sender );
			break;

		case 2 /* AutoAttackAction */:
			if ( init )
			{
			if ( AIFAutoAttack != null)
			{
				if ( AIFAutoAttack( sender ) == BehaveResult.Failure) 
				{ 
					result = BehaveResult.Failure; 
					break; 
				}
			}
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP&&((BARoleAILib_PlayerBP)sender.ActiveAgent).InitAutoAttackAction( sender ) == BehaveResult.Failure) 
			{ 
				result = BehaveResult.Failure; 
				break; 
			}
			}
			if ( ATFAutoAttack != null) result = ATFAutoAttack( sender );
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP)  result = ((BARoleAILib_PlayerBP)sender.ActiveAgent).TickAutoAttackAction( sender );
			else result =  sender.ActiveAgent.Tick( sender );
			break;

		case 15 /* DoStartSkillAction */:
			if ( init )
			{
			if ( AIFDoStartSkill != null)
			{
				if ( AIFDoStartSkill( sender ) == BehaveResult.Failure) 
				{ 
					result = BehaveResult.Failure; 
					break; 
				}
			}
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP&&((BARoleAILib_PlayerBP)sender.ActiveAgent).InitDoStartSkillAction( sender ) == BehaveResult.Failure) 
			{ 
				result = BehaveResult.Failure; 
				break; 
			}
			}
			if ( ATFDoStartSkill != null) result = ATFDoStartSkill( sender );
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP)  result = ((BARoleAILib_PlayerBP)sender.ActiveAgent).TickDoStartSkillAction( sender );
			else result =  sender.ActiveAgent.Tick( sender );
			break;

		case 13 /* DoBeginBattleSkillAction */:
			if ( init )
			{
			if ( AIFDoBeginBattleSkill != null)
			{
				if ( AIFDoBeginBattleSkill( sender ) == BehaveResult.Failure) 
				{ 
					result = BehaveResult.Failure; 
					break; 
				}
			}
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP&&((BARoleAILib_PlayerBP)sender.ActiveAgent).InitDoBeginBattleSkillAction( sender ) == BehaveResult.Failure) 
			{ 
				result = BehaveResult.Failure; 
				break; 
			}
			}
			if ( ATFDoBeginBattleSkill != null) result = ATFDoBeginBattleSkill( sender );
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP)  result = ((BARoleAILib_PlayerBP)sender.ActiveAgent).TickDoBeginBattleSkillAction( sender );
			else result =  sender.ActiveAgent.Tick( sender );
			break;

		case 29 /* RunforBattleAction */:
			if ( init )
			{
			if ( AIFRunforBattle != null)
			{
				if ( AIFRunforBattle( sender ) == BehaveResult.Failure) 
				{ 
					result = BehaveResult.Failure; 
					break; 
				}
			}
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP&&((BARoleAILib_PlayerBP)sender.ActiveAgent).InitRunforBattleAction( sender ) == BehaveResult.Failure) 
			{ 
				result = BehaveResult.Failure; 
				break; 
			}
			}
			if ( ATFRunforBattle != null) result = ATFRunforBattle( sender );
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP)  result = ((BARoleAILib_PlayerBP)sender.ActiveAgent).TickRunforBattleAction( sender );
			else result =  sender.ActiveAgent.Tick( sender );
			break;

		case 23 /* InBattleAction */:
			if ( init )
			{
			if ( AIFInBattle != null)
			{
				if ( AIFInBattle( sender ) == BehaveResult.Failure) 
				{ 
					result = BehaveResult.Failure; 
					break; 
				}
			}
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP&&((BARoleAILib_PlayerBP)sender.ActiveAgent).InitInBattleAction( sender ) == BehaveResult.Failure) 
			{ 
				result = BehaveResult.Failure; 
				break; 
			}
			}
			if ( ATFInBattle != null) result = ATFInBattle( sender );
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP)  result = ((BARoleAILib_PlayerBP)sender.ActiveAgent).TickInBattleAction( sender );
			else result =  sender.ActiveAgent.Tick( sender );
			break;

			// Only ids 2, 13, 15, 19, 22, 23, 29 and 30 are handled. Any other id is logged and
			// reported as Failure, and the calling node then resets and passes that Failure up its
			// composite.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;

		}
		
		// Parameters are cleared after every call. The id and parameters are therefore visible to
		// debug readers only while the action runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		return result;
	}

	/// <summary>
	/// Resets one leaf action. A stored reset delegate takes the place of all other reset handling:
	/// it is called, activeID is cleared, and the method returns at once without calling the
	/// agent's generic Reset. Without a delegate, a BARoleAILib_PlayerBP gets its typed reset, and
	/// then every agent, including those with unknown ids, gets the generic Reset below.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter  = stringParameter;
		activeFloatParameter = floatParameter;
	
		switch ( id )
		{

		case 19 /* FindInviewTargetAction */:
			// Early return: the string and float parameters set above keep their values on this
			// path, because only activeID is cleared.
			if ( ARFFindInviewTarget != null) { ARFFindInviewTarget( sender ); activeID = -1; return; }
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP) ((BARoleAILib_PlayerBP)sender.ActiveAgent).ResetFindInviewTargetAction( sender );
			break;

		case 22 /* InAttackRangeAction */:
			if ( ARFInAttackRange != null) { ARFInAttackRange( sender ); activeID = -1; return; }
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP) ((BARoleAILib_PlayerBP)sender.ActiveAgent).ResetInAttackRangeAction( sender );
			break;

		case 30 /* RunForTargetAction */:
			if ( ARFRunForTarget != null) { ARFRunForTarget( sender ); activeID = -1; return; }
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP) ((BARoleAILib_PlayerBP)sender.ActiveAgent).ResetRunForTargetAction( sender );
			break;

		case 2 /* AutoAttackAction */:
			if ( ARFAutoAttack != null) { ARFAutoAttack( sender ); activeID = -1; return; }
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP) ((BARoleAILib_PlayerBP)sender.ActiveAgent).ResetAutoAttackAction( sender );
			break;

		case 15 /* DoStartSkillAction */:
			if ( ARFDoStartSkill != null) { ARFDoStartSkill( sender ); activeID = -1; return; }
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP) ((BARoleAILib_PlayerBP)sender.ActiveAgent).ResetDoStartSkillAction( sender );
			break;

		case 13 /* DoBeginBattleSkillAction */:
			if ( ARFDoBeginBattleSkill != null) { ARFDoBeginBattleSkill( sender ); activeID = -1; return; }
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP) ((BARoleAILib_PlayerBP)sender.ActiveAgent).ResetDoBeginBattleSkillAction( sender );
			break;

		case 29 /* RunforBattleAction */:
			if ( ARFRunforBattle != null) { ARFRunforBattle( sender ); activeID = -1; return; }
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP) ((BARoleAILib_PlayerBP)sender.ActiveAgent).ResetRunforBattleAction( sender );
			break;

		case 23 /* InBattleAction */:
			if ( ARFInBattle != null) { ARFInBattle( sender ); activeID = -1; return; }
			else if ( sender.ActiveAgent is BARoleAILib_PlayerBP) ((BARoleAILib_PlayerBP)sender.ActiveAgent).ResetInBattleAction( sender );
			break;

			default:
				break;

		}

		// Reached for typed agents, other agents and unknown ids alike, so the generic agent Reset
		// runs after any typed reset.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter  = 0f;
	}


	#region Agent Init / Tick / Reset methods

	/// <summary>
	/// Stores the init delegate for one action id, replacing any earlier one. It returns false and
	/// stores nothing for ids outside the eight handled by TickAgent; a null init clears the
	/// forward, so TickAgent falls back to the agent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch ( id )
		{

		case 19 /* FindInviewTargetAction */:
			AIFFindInviewTarget = init;
			break;

		case 22 /* InAttackRangeAction */:
			AIFInAttackRange = init;
			break;

		case 30 /* RunForTargetAction */:
			AIFRunForTarget = init;
			break;

		case 2 /* AutoAttackAction */:
			AIFAutoAttack = init;
			break;

		case 15 /* DoStartSkillAction */:
			AIFDoStartSkill = init;
			break;

		case 13 /* DoBeginBattleSkillAction */:
			AIFDoBeginBattleSkill = init;
			break;

		case 29 /* RunforBattleAction */:
			AIFRunforBattle = init;
			break;

		case 23 /* InBattleAction */:
			AIFInBattle = init;
			break;

			default:
				return false;

		}
		return true;
	}
	

	/// <summary>
	/// Same id mapping as SetInitForward, for the delegate called on every tick of the action.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch ( id )
		{

		case 19 /* FindInviewTargetAction */:
			ATFFindInviewTarget = tick;
			break;

		case 22 /* InAttackRangeAction */:
			ATFInAttackRange = tick;
			break;

		case 30 /* RunForTargetAction */:
			ATFRunForTarget = tick;
			break;

		case 2 /* AutoAttackAction */:
			ATFAutoAttack = tick;
			break;

		case 15 /* DoStartSkillAction */:
			ATFDoStartSkill = tick;
			break;

		case 13 /* DoBeginBattleSkillAction */:
			ATFDoBeginBattleSkill = tick;
			break;

		case 29 /* RunforBattleAction */:
			ATFRunforBattle = tick;
			break;

		case 23 /* InBattleAction */:
			ATFInBattle = tick;
			break;

			default:
				return false;

		}
		return true;
	}
	
	
	/// <summary>
	/// Same id mapping as SetInitForward, for the delegate ResetAgent calls, which replaces the
	/// agent's own reset calls for that id.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch ( id )
		{

		case 19 /* FindInviewTargetAction */:
			ARFFindInviewTarget = reset;
			break;

		case 22 /* InAttackRangeAction */:
			ARFInAttackRange = reset;
			break;

		case 30 /* RunForTargetAction */:
			ARFRunForTarget = reset;
			break;

		case 2 /* AutoAttackAction */:
			ARFAutoAttack = reset;
			break;

		case 15 /* DoStartSkillAction */:
			ARFDoStartSkill = reset;
			break;

		case 13 /* DoBeginBattleSkillAction */:
			ARFDoBeginBattleSkill = reset;
			break;

		case 29 /* RunforBattleAction */:
			ARFRunforBattle = reset;
			break;

		case 23 /* InBattleAction */:
			ARFInBattle = reset;
			break;

			default:
				return false;

		}
		return true;
	}


	public override void ReflectForwards(object target)
	{
		if ( target != null )
		{
			// Each call passes the target, an action id and the action name to the base class
			// overload, which does the per-action lookup; a null target binds nothing.
			ReflectForwards(target, 19, "FindInviewTargetAction");
			ReflectForwards(target, 22, "InAttackRangeAction");
			ReflectForwards(target, 30, "RunForTargetAction");
			ReflectForwards(target, 2, "AutoAttackAction");
			ReflectForwards(target, 15, "DoStartSkillAction");
			ReflectForwards(target, 13, "DoBeginBattleSkillAction");
			ReflectForwards(target, 29, "RunforBattleAction");
			ReflectForwards(target, 23, "InBattleAction");
		}
	}

	/// <summary>
	/// Each of the 24 forward fields is passed by reference to Resources.ClearDelegate together
	/// with the target, so every init, tick and reset slot of all eight actions is handled in one
	/// call.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFFindInviewTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFFindInviewTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFindInviewTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFInAttackRange, target);
		Resources.ClearDelegate<TickForward>(ref ATFInAttackRange, target);
		Resources.ClearDelegate<ResetForward>(ref ARFInAttackRange, target);
		Resources.ClearDelegate<TickForward>(ref AIFRunForTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFRunForTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFRunForTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFAutoAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAutoAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAutoAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFDoStartSkill, target);
		Resources.ClearDelegate<TickForward>(ref ATFDoStartSkill, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDoStartSkill, target);
		Resources.ClearDelegate<TickForward>(ref AIFDoBeginBattleSkill, target);
		Resources.ClearDelegate<TickForward>(ref ATFDoBeginBattleSkill, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDoBeginBattleSkill, target);
		Resources.ClearDelegate<TickForward>(ref AIFRunforBattle, target);
		Resources.ClearDelegate<TickForward>(ref ATFRunforBattle, target);
		Resources.ClearDelegate<ResetForward>(ref ARFRunforBattle, target);
		Resources.ClearDelegate<TickForward>(ref AIFInBattle, target);
		Resources.ClearDelegate<TickForward>(ref ATFInBattle, target);
		Resources.ClearDelegate<ResetForward>(ref ARFInBattle, target);
	}
	#endregion

	#endregion

	#region Nodes



		/// <summary>
		/// idx0 is the sequence's current child (0 = Tick1, 1 = Tick11) and survives between
		/// passes. rst0 marks that the node has run since its last reset.
		/// </summary>
		private int idx0;
		private bool rst0;
		/// <summary>
		/// Sequence over Tick1 (action 22) then Tick11 (action 2). It is reached only as the second
		/// choice of the Tick6 selector. Success moves to the next child within the same pass,
		/// Failure resets and fails, and Running is returned with idx0 unchanged.
		/// </summary>
		private BehaveResult Tick0(Tree sender)
		{
			rst0 = true;
			
			SetActiveComponent(0);

			BehaveResult result;

			// The child index picks which child resumes. An index past the last child, which a
			// reset normally prevents, is treated as a finished sequence.
			switch ( idx0 )
			{
			case 0: { result = Tick1(sender); break; }
			case 1: { result = Tick11(sender); break; }
			default: Reset0(sender); return BehaveResult.Success;
			}

			switch ( result )
			{
			case BehaveResult.Success:
				// Example: Tick1 succeeds, so idx0 becomes 1 and Tick0 calls itself to run Tick11
				// in the same pass. If Tick11 also succeeds, idx0 becomes 2, and the node resets
				// and reports Success.
				++idx0;
				if ( idx0 >= 2 )
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				else
				{
					switch ( idx0 )
					{
					case 1: { return Tick0(sender); }
					case 2: { return Tick0(sender); }
					}
				}
				break;
			// A failed child ends the sequence. Reset0 sets idx0 back to 0, so the next entry
			// starts again at Tick1.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			}

			// Reached for Running, which is passed up so the parent keeps its own index pointing
			// at this node.
			return result;
		}

// Clear the internal state of this node and all of its children
		private void Reset0(Tree sender)
		{
			// The rst guard makes repeated resets cheap and stops ResetAgent being sent to leaves
			// that were never ticked, or that already reset themselves after finishing.
			if ( !rst0 ) return;
			idx0 = 0;
			Reset1(sender);
			Reset11(sender);
			rst0 = false;
		}


		/// <summary>
		/// True means the next TickAgent call for action 22 runs the init step. It stays false only
		/// while the action keeps returning Running.
		/// </summary>
		private bool init1 = true;
		private bool rst1;
		/// <summary>
		/// Leaf for action 22 in the Tick0 sequence. It passes the action's result up unchanged,
		/// and it resets itself when the action finishes, so ResetAgent runs once per completed
		/// run.
		/// </summary>
		private BehaveResult Tick1(Tree sender)
		{
			rst1 = true;
			
			SetActiveComponent(1); 

			// The call goes through sender rather than this, so TickAgent and LastTickedAction run
			// on whichever Tree was passed down from Tick.
			BehaveResult result = sender.TickAgent(22, init1, sender, string.Empty, 0 ); 

			sender.LastTickedAction = 22;
			// Example: the action returns Running, so init1 becomes false and the next pass only
			// ticks it. When it later returns Success, init1 returns to true, so a new run starts
			// with init again.
			init1 = result == BehaveResult.Running ? false : true;
			
			if ( result == BehaveResult.Success )
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			else if ( result == BehaveResult.Failure )
			{
				Reset1(sender);
				return BehaveResult.Failure;
			}
			return result;
		}

		/// <summary>
		/// Sets the leaf back to its first-tick state and sends ResetAgent for action 22, only if
		/// the leaf ran since its last reset.
		/// </summary>
		private void Reset1(Tree sender)
		{
			if ( !rst1 ) return;
			init1 = true;
			sender.ResetAgent(22, sender, string.Empty, 0 ); 

			rst1 = false;
		}


		private bool init2 = true;
		private bool rst2;
		/// <summary>
		/// Leaf for action 30, the second step of the Tick9 sequence. It runs only after the
		/// inverted check in Tick10 succeeds, which means action 22 reported Failure.
		/// </summary>
		private BehaveResult Tick2(Tree sender)
		{
			rst2 = true;
			
			SetActiveComponent(2); 

			BehaveResult result = sender.TickAgent(30, init2, sender, string.Empty, 0 ); 

			sender.LastTickedAction = 30;
			init2 = result == BehaveResult.Running ? false : true;
			
			if ( result == BehaveResult.Success )
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			else if ( result == BehaveResult.Failure )
			{
				Reset2(sender);
				return BehaveResult.Failure;
			}
			return result;
		}

		private void Reset2(Tree sender)
		{
			if ( !rst2 ) return;
			init2 = true;
			sender.ResetAgent(30, sender, string.Empty, 0 ); 

			rst2 = false;
		}


		private bool init3 = true;
		private bool rst3;
		/// <summary>
		/// Leaf for action 29, the first child of the root sequence. Until it succeeds, nothing in
		/// Tick5 runs.
		/// </summary>
		private BehaveResult Tick3(Tree sender)
		{
			rst3 = true;
			
			SetActiveComponent(3); 

			BehaveResult result = sender.TickAgent(29, init3, sender, string.Empty, 0 ); 

			sender.LastTickedAction = 29;
			init3 = result == BehaveResult.Running ? false : true;
			
			if ( result == BehaveResult.Success )
			{
				Reset3(sender);
				return BehaveResult.Success;
			}
			else if ( result == BehaveResult.Failure )
			{
				Reset3(sender);
				return BehaveResult.Failure;
			}
			return result;
		}

		private void Reset3(Tree sender)
		{
			if ( !rst3 ) return;
			init3 = true;
			sender.ResetAgent(29, sender, string.Empty, 0 ); 

			rst3 = false;
		}


		private bool init4 = true;
		private bool rst4;
		/// <summary>
		/// Leaf for action 23, the first child of the Tick5 sequence.
		/// </summary>
		private BehaveResult Tick4(Tree sender)
		{
			rst4 = true;
			
			SetActiveComponent(4); 

			BehaveResult result = sender.TickAgent(23, init4, sender, string.Empty, 0 ); 

			sender.LastTickedAction = 23;
			init4 = result == BehaveResult.Running ? false : true;
			
			if ( result == BehaveResult.Success )
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			else if ( result == BehaveResult.Failure )
			{
				Reset4(sender);
				return BehaveResult.Failure;
			}
			return result;
		}

		private void Reset4(Tree sender)
		{
			if ( !rst4 ) return;
			init4 = true;
			sender.ResetAgent(23, sender, string.Empty, 0 ); 

			rst4 = false;
		}


		private int idx5;
		private bool rst5;
		/// <summary>
		/// Sequence of five children: actions 23, 19, 15 and 13, then the Tick6 selector. Each
		/// success advances idx5 and re-enters within the same pass, so one pass can run all five
		/// if none returns Running.
		/// </summary>
		private BehaveResult Tick5(Tree sender)
		{
			rst5 = true;
			
			SetActiveComponent(5);

			BehaveResult result;

			switch ( idx5 )
			{
			case 0: { result = Tick4(sender); break; }
			case 1: { result = Tick8(sender); break; }
			case 2: { result = Tick12(sender); break; }
			case 3: { result = Tick13(sender); break; }
			case 4: { result = Tick6(sender); break; }
			default: Reset5(sender); return BehaveResult.Success;
			}

			switch ( result )
			{
			case BehaveResult.Success:
				++idx5;
				// Example: Tick6 succeeds with idx5 at 4, so idx5 becomes 5, the node resets, and
				// Success goes to the root, which then finishes and resets too.
				if ( idx5 >= 5 )
				{
					Reset5(sender);
					return BehaveResult.Success;
				}
				else
				{
					switch ( idx5 )
					{
					case 1: { return Tick5(sender); }
					case 2: { return Tick5(sender); }
					case 3: { return Tick5(sender); }
					case 4: { return Tick5(sender); }
					}
				}
				break;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			}

			return result;
		}

// Clear the internal state of this node and all of its children
		private void Reset5(Tree sender)
		{
			// Resets the children in child order. Each child's own rst guard skips the ones that
			// were not reached or that already reset themselves.
			if ( !rst5 ) return;
			idx5 = 0;
			Reset4(sender);
			Reset8(sender);
			Reset12(sender);
			Reset13(sender);
			Reset6(sender);
			rst5 = false;
		}


		private int idx6;
		private bool rst6;
		/// <summary>
		/// Selector: it tries Tick9 and, if that fails, Tick0. The first success wins and resets
		/// the node; failure of both children returns Failure. Running keeps idx6, so the same
		/// branch resumes next pass.
		/// </summary>
		private BehaveResult Tick6(Tree sender)
		{
			rst6 = true;
			
			SetActiveComponent(6);

			BehaveResult result;

			switch ( idx6 )
			{
			case 0: { result = Tick9(sender); break; }
			case 1: { result = Tick0(sender); break; }
			// An index past both children means no branch succeeded, so the node reports Failure,
			// the opposite of the sequences' default.
			default: Reset6(sender); return BehaveResult.Failure;
			}

			switch ( result )
			{
			// Failure moves to the next choice within the same pass. Example: Tick9 fails because
			// action 22 succeeded, so idx6 becomes 1 and Tick6 calls itself to run Tick0.
			case BehaveResult.Failure:
				++idx6;
				if ( idx6 >= 2 )
				{
					Reset6(sender);
					return BehaveResult.Failure;
				}
				else
				{
					switch ( idx6 )
					{
					case 1: { return Tick6(sender); }
					case 2: { return Tick6(sender); }
					}
				}
				break;
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
			}

			return result;
		}

// Clear the internal state of this node and all of its children
		private void Reset6(Tree sender)
		{
			if ( !rst6 ) return;
			idx6 = 0;
			Reset9(sender);
			Reset0(sender);
			rst6 = false;
		}


		private int idx7;
		private bool rst7;
		/// <summary>
		/// Root sequence entered by Tick: action 29, then Tick5. In full, the tree is sequence(29,
		/// sequence(23, 19, 15, 13, selector(sequence(not 22, 30), sequence(22, 2)))), so action 30
		/// runs when action 22 fails and action 2 runs when action 22 succeeds.
		/// </summary>
		private BehaveResult Tick7(Tree sender)
		{
			rst7 = true;
			
			SetActiveComponent(7);

			BehaveResult result;

			switch ( idx7 )
			{
			// Once action 29 succeeds, idx7 stays at 1 while Tick5 returns Running, so later
			// passes skip action 29 until the root resets.
			case 0: { result = Tick3(sender); break; }
			case 1: { result = Tick5(sender); break; }
			default: Reset7(sender); return BehaveResult.Success;
			}

			switch ( result )
			{
			case BehaveResult.Success:
				++idx7;
				if ( idx7 >= 2 )
				{
					Reset7(sender);
					return BehaveResult.Success;
				}
				else
				{
					switch ( idx7 )
					{
					case 1: { return Tick7(sender); }
					case 2: { return Tick7(sender); }
					}
				}
				break;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			}

			return result;
		}

// Clear the internal state of this node and all of its children
		private void Reset7(Tree sender)
		{
			if ( !rst7 ) return;
			idx7 = 0;
			Reset3(sender);
			Reset5(sender);
			rst7 = false;
		}


		private bool init8 = true;
		private bool rst8;
		/// <summary>
		/// Leaf for action 19, the second child of the Tick5 sequence.
		/// </summary>
		private BehaveResult Tick8(Tree sender)
		{
			rst8 = true;
			
			SetActiveComponent(8); 

			BehaveResult result = sender.TickAgent(19, init8, sender, string.Empty, 0 ); 

			sender.LastTickedAction = 19;
			init8 = result == BehaveResult.Running ? false : true;
			
			if ( result == BehaveResult.Success )
			{
				Reset8(sender);
				return BehaveResult.Success;
			}
			else if ( result == BehaveResult.Failure )
			{
				Reset8(sender);
				return BehaveResult.Failure;
			}
			return result;
		}

		private void Reset8(Tree sender)
		{
			if ( !rst8 ) return;
			init8 = true;
			sender.ResetAgent(19, sender, string.Empty, 0 ); 

			rst8 = false;
		}


		private int idx9;
		private bool rst9;
		/// <summary>
		/// Sequence: the inverted action 22 check in Tick10, then action 30 in Tick2. It fails as
		/// soon as action 22 succeeds, which passes control to the Tick0 branch of the selector.
		/// </summary>
		private BehaveResult Tick9(Tree sender)
		{
			rst9 = true;
			
			SetActiveComponent(9);

			BehaveResult result;

			switch ( idx9 )
			{
			case 0: { result = Tick10(sender); break; }
			case 1: { result = Tick2(sender); break; }
			default: Reset9(sender); return BehaveResult.Success;
			}

			switch ( result )
			{
			case BehaveResult.Success:
				++idx9;
				if ( idx9 >= 2 )
				{
					Reset9(sender);
					return BehaveResult.Success;
				}
				else
				{
					switch ( idx9 )
					{
					case 1: { return Tick9(sender); }
					case 2: { return Tick9(sender); }
					}
				}
				break;
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
			}

			return result;
		}

// Clear the internal state of this node and all of its children
		private void Reset9(Tree sender)
		{
			if ( !rst9 ) return;
			idx9 = 0;
			Reset10(sender);
			Reset2(sender);
			rst9 = false;
		}


		private bool init10 = true;
		private bool rst10;
		/// <summary>
		/// Leaf for action 22 with its result inverted. It uses its own init10 flag and node number
		/// 10, so it runs the init step separately from Tick1, even though both tick the same
		/// action id.
		/// </summary>
		private BehaveResult Tick10(Tree sender)
		{
			rst10 = true;
			
			SetActiveComponent(10); 

			BehaveResult result = sender.TickAgent(22, init10, sender, string.Empty, 0 ); 

			sender.LastTickedAction = 22;
			init10 = result == BehaveResult.Running ? false : true;
			
			// Inversion: the action's Success becomes Failure here, which fails Tick9 and sends
			// the Tick6 selector on to Tick0.
			if ( result == BehaveResult.Success )
			{
				Reset10(sender);
				return BehaveResult.Failure;
			}
			else if ( result == BehaveResult.Failure )
			{
				// The action's Failure becomes Success, so Tick9 goes on to action 30. Running is
				// passed up unchanged.
				Reset10(sender);
				return BehaveResult.Success;
			}
			return result;
		}

		private void Reset10(Tree sender)
		{
			if ( !rst10 ) return;
			init10 = true;
			sender.ResetAgent(22, sender, string.Empty, 0 ); 

			rst10 = false;
		}


		private bool init11 = true;
		private bool rst11;
		/// <summary>
		/// Leaf for action 2, the second child of Tick0. It runs only after action 22 has returned
		/// Success in Tick1.
		/// </summary>
		private BehaveResult Tick11(Tree sender)
		{
			rst11 = true;
			
			SetActiveComponent(11); 

			BehaveResult result = sender.TickAgent(2, init11, sender, string.Empty, 0 ); 

			sender.LastTickedAction = 2;
			init11 = result == BehaveResult.Running ? false : true;
			
			if ( result == BehaveResult.Success )
			{
				Reset11(sender);
				return BehaveResult.Success;
			}
			else if ( result == BehaveResult.Failure )
			{
				Reset11(sender);
				return BehaveResult.Failure;
			}
			return result;
		}

		private void Reset11(Tree sender)
		{
			if ( !rst11 ) return;
			init11 = true;
			sender.ResetAgent(2, sender, string.Empty, 0 ); 

			rst11 = false;
		}


		private bool init12 = true;
		private bool rst12;
		/// <summary>
		/// Leaf for action 15, the third child of the Tick5 sequence.
		/// </summary>
		private BehaveResult Tick12(Tree sender)
		{
			rst12 = true;
			
			SetActiveComponent(12); 

			BehaveResult result = sender.TickAgent(15, init12, sender, string.Empty, 0 ); 

			sender.LastTickedAction = 15;
			init12 = result == BehaveResult.Running ? false : true;
			
			if ( result == BehaveResult.Success )
			{
				Reset12(sender);
				return BehaveResult.Success;
			}
			else if ( result == BehaveResult.Failure )
			{
				Reset12(sender);
				return BehaveResult.Failure;
			}
			return result;
		}

		private void Reset12(Tree sender)
		{
			if ( !rst12 ) return;
			init12 = true;
			sender.ResetAgent(15, sender, string.Empty, 0 ); 

			rst12 = false;
		}


		private bool init13 = true;
		private bool rst13;
		/// <summary>
		/// Leaf for action 13, the fourth child of the Tick5 sequence, ticked just before the Tick6
		/// selector.
		/// </summary>
		private BehaveResult Tick13(Tree sender)
		{
			rst13 = true;
			
			SetActiveComponent(13); 

			BehaveResult result = sender.TickAgent(13, init13, sender, string.Empty, 0 ); 

			sender.LastTickedAction = 13;
			init13 = result == BehaveResult.Running ? false : true;
			
			if ( result == BehaveResult.Success )
			{
				Reset13(sender);
				return BehaveResult.Success;
			}
			else if ( result == BehaveResult.Failure )
			{
				Reset13(sender);
				return BehaveResult.Failure;
			}
			return result;
		}

		private void Reset13(Tree sender)
		{
			if ( !rst13 ) return;
			init13 = true;
			sender.ResetAgent(13, sender, string.Empty, 0 ); 

			rst13 = false;
		}

	#endregion
}
