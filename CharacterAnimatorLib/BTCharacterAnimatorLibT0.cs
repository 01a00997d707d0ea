/*
 * Runs a tree named "Attack" whose root is a sequence of three child trees, ticked in the order
 * ref2, ref1, ref3, and maps fourteen numeric action ids to init, tick and reset handlers through
 * TickAgent and ResetAgent. Tick and Reset wrap the internal Tick0 and Reset0, publishing the
 * agent, data and start time only for the length of that pass. For each action id, a delegate
 * stored through SetInitForward, SetTickForward or SetResetForward is used first; otherwise the
 * matching method on a BACharacterAnimatorLib_AttackBp agent is called, and last the agent's
 * generic Tick or Reset. A reset asked for while a tick is running is held back and run when that
 * tick returns. The rst flags stop a child from being reset unless it has been ticked since its
 * last reset.
 */
using System;



public class BTCharacterAnimatorLibT0 : Behave.Runtime.Tree 
{
    /// <summary>
    /// Float argument of the action currently inside TickAgent or ResetAgent; TickAgent sets it
    /// back to 0 when it finishes.
    /// </summary>
    private float activeFloatParameter;
    
    /// <summary>
    /// Agent of the pass in progress; set only while Tick or Reset runs and null at all other
    /// times.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    
    /// <summary>
    /// Set and cleared together with activeAgent, so it is null outside Tick and Reset.
    /// </summary>
    private object activeData;
    
    /// <summary>
    /// Child tree of the component being ticked, chosen by SetActiveComponent; null while the root
    /// sequence itself (component 0) is active.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    
    /// <summary>
    /// Value of Resources.Time taken at the start of each Tick, before Tick0 runs.
    /// </summary>
    private float lastTickTime;
    
    /// <summary>
    /// Code of whichever of LastTickedAction or LastTickedDecorator was assigned most recently.
    /// </summary>
    private int lastTicked;
    
    /// <summary>
    /// True only while Tick is inside Tick0; Reset checks it to decide whether to run now or defer.
    /// </summary>
    private bool tickActive;
    
    /// <summary>
    /// Set when Reset is called during a tick; Tick then runs the reset itself once Tick0 has
    /// returned and tickActive is false again.
    /// </summary>
    private bool resetRequest;
    
    /// <summary>
    /// Init flag of the most recent TickAgent call; unlike the other per-call values it is not
    /// cleared when TickAgent returns.
    /// </summary>
    private bool init;
    
    /// <summary>
    /// Each action has an AIF, ATF and ARF delegate, filled by SetInitForward, SetTickForward and
    /// SetResetForward; while one is null, TickAgent and ResetAgent fall back to the typed agent's
    /// method for that step.
    /// </summary>
    private Behave.Runtime.TickForward AIFIsChant;
    
    
    /// <summary>
    /// When set, replaces the whole tick step for id 19, including the fallback to the agent's
    /// generic Tick.
    /// </summary>
    private Behave.Runtime.TickForward ATFIsChant;
    
    
    /// <summary>
    /// When set, ResetAgent calls only this for id 19 and returns before sender.ActiveAgent.Reset
    /// is reached.
    /// </summary>
    private Behave.Runtime.ResetForward ARFIsChant;
    
    
    private Behave.Runtime.TickForward AIFChantBegin;
    
    
    private Behave.Runtime.TickForward ATFChantBegin;
    
    
    private Behave.Runtime.ResetForward ARFChantBegin;
    
    
    private Behave.Runtime.TickForward AIFRunningCheck;
    
    
    private Behave.Runtime.TickForward ATFRunningCheck;
    
    
    private Behave.Runtime.ResetForward ARFRunningCheck;
    
    
    private Behave.Runtime.TickForward AIFChantLoop;
    
    
    private Behave.Runtime.TickForward ATFChantLoop;
    
    
    private Behave.Runtime.ResetForward ARFChantLoop;
    
    
    private Behave.Runtime.TickForward AIFChantLoopCheck;
    
    
    private Behave.Runtime.TickForward ATFChantLoopCheck;
    
    
    private Behave.Runtime.ResetForward ARFChantLoopCheck;
    
    
    private Behave.Runtime.TickForward AIFChantRelease;
    
    
    private Behave.Runtime.TickForward ATFChantRelease;
    
    
    private Behave.Runtime.ResetForward ARFChantRelease;
    
    
    private Behave.Runtime.TickForward AIFSkillEnd;
    
    
    private Behave.Runtime.TickForward ATFSkillEnd;
    
    
    private Behave.Runtime.ResetForward ARFSkillEnd;
    
    
    private Behave.Runtime.TickForward AIFIsNormal;
    
    
    private Behave.Runtime.TickForward ATFIsNormal;
    
    
    private Behave.Runtime.ResetForward ARFIsNormal;
    
    
    private Behave.Runtime.TickForward AIFNormalRelease;
    
    
    private Behave.Runtime.TickForward ATFNormalRelease;
    
    
    private Behave.Runtime.ResetForward ARFNormalRelease;
    
    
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

    /// <summary>
    /// Sets the same defaults as the field initializers, creates the three child trees, initialises
    /// the runtime core and the base tree for agent, and then, if asked, passes the agent to
    /// ReflectForwards. The child instances created here replace those from the field initializers,
    /// so these are the ones Tick1 to Tick3 drive.
    /// </summary>
    internal BTCharacterAnimatorLibT0(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        
        activeComponent = -1;
        activeID = -1;
        
        activeStringParameter = string.Empty;
        
        activeContext = BLCharacterAnimatorLib.ContextType.Unknown;
        lastTickedAction = BLCharacterAnimatorLib.ActionType.Unknown;
        
        lastTickedDecorator = BLCharacterAnimatorLib.DecoratorType.Unknown;
        
        
        ref1 = new BTCharacterAnimatorLibT2();
        ref2 = new BTCharacterAnimatorLibT4();
        ref3 = new BTCharacterAnimatorLibT3();
        Behave.Runtime.Core.Init();
        
        base.Init(agent);	
        // With reflectAgent false no delegates are stored here, so every action uses the typed
        // agent methods or the generic agent Tick until a Set...Forward call supplies one.
        if (reflectAgent == true)
        {
			ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Generic agent path: forwards are reflected from the agent.
    /// </summary>
    internal BTCharacterAnimatorLibT0(Behave.Runtime.IAgent agent):
            this(agent, true)
    {
    }

    /// <summary>
    /// For the typed agent reflection is skipped; TickAgent and ResetAgent reach its Init, Tick and
    /// Reset methods through the cast of sender.ActiveAgent instead.
    /// </summary>
    internal BTCharacterAnimatorLibT0(BACharacterAnimatorLib_AttackBp agent) :
            this(agent, false)
    {
    }
    
    /// <summary>
    /// Index last given to SetActiveComponent; -1 until the first tick.
    /// </summary>
    private int activeComponent = -1;
    
    /// <summary>
    /// Id of the action being handled by TickAgent or ResetAgent; both set it back to -1 before
    /// returning.
    /// </summary>
    private int activeID = -1;
    
    private string activeStringParameter = string.Empty;
    
    private BLCharacterAnimatorLib.ContextType activeContext = BLCharacterAnimatorLib.ContextType.Unknown;

    private BLCharacterAnimatorLib.ActionType lastTickedAction = BLCharacterAnimatorLib.ActionType.Unknown;
    
    private BLCharacterAnimatorLib.DecoratorType lastTickedDecorator = BLCharacterAnimatorLib.DecoratorType.Unknown;
    
    /// <summary>
    /// These initializer instances are replaced in the agent constructor; only the parameterless
    /// constructor keeps them.
    /// </summary>
    private BTCharacterAnimatorLibT2 ref1 = new BTCharacterAnimatorLibT2();
    
    private BTCharacterAnimatorLibT4 ref2 = new BTCharacterAnimatorLibT4();
    
    private BTCharacterAnimatorLibT3 ref3 = new BTCharacterAnimatorLibT3();

    /// <summary>
    /// Only initialises the runtime core; it neither calls base.Init nor reflects forwards, and
    /// keeps the child trees from the field initializers.
    /// </summary>
    internal BTCharacterAnimatorLibT0()
    {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Type of the action enum that LastTickedAction casts to and from.
    /// </summary>
    public override Type LibraryActions
    {
        get
        {
            
            return typeof(BLCharacterAnimatorLib.ActionType);
        }
    }

    /// <summary>
    /// True only for the span of Tick0 inside Tick.
    /// </summary>
    public override bool TickActive
    {
        get
        {
            return tickActive;
        }
    }

    /// <summary>
    /// Stored as the context enum; the setter casts any int without a range check, and Reset puts
    /// it back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }

        set
        {
            activeContext = (BLCharacterAnimatorLib.ContextType)value;
        }
    }

    public override float Frequency
    {
        get
        {
            return 1.00f;
        }
    }

    /// <summary>
    /// Reads -1 outside TickAgent and ResetAgent.
    /// </summary>
    public override int ActiveID
    {
        get
        {
            return activeID;
        }
    }

    /// <summary>
    /// Empty outside TickAgent, but ResetAgent's early return for a stored reset delegate leaves
    /// the last string and float arguments in place.
    /// </summary>
    public override string ActiveStringParameter
    {
        get
        {
            return activeStringParameter;
        }
    }

    /// <summary>
    /// Reads 0 after TickAgent returns; see ActiveStringParameter for the ResetAgent case.
    /// </summary>
    public override float ActiveFloatParameter
    {
        get
        {
            return activeFloatParameter;
        }
    }

    /// <summary>
    /// Null outside Tick and Reset, since both clear activeAgent before returning.
    /// </summary>
    public override Behave.Runtime.IAgent ActiveAgent
    {
        get
        {
            return activeAgent;
        }
    }

    public override object ActiveData
    {
        get
        {
            return activeData;
        }
    }
    
    /// <summary>
    /// Holds the action or decorator code assigned last through the two setters below.
    /// </summary>
    public override int LastTicked
    {
        get
        {
            return lastTicked;
        } 
    }

    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }

        // Writes both the typed value and the shared lastTicked; for example setting 7 makes
        // LastTickedAction and LastTicked both 7 until a decorator is assigned.
        set
        {
            lastTickedAction = (BLCharacterAnimatorLib.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }

        // Overwrites lastTicked in the same way, so LastTicked then reports the decorator code
        // instead of the action.
        set
        {
            lastTickedDecorator = (BLCharacterAnimatorLib.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    /// <summary>
    /// Start time of the latest Tick; Reset does not change it.
    /// </summary>
    public override float LastTickTime
    {
        get
        {
            return lastTickTime;
        }
    }

    /// <summary>
    /// Constant tree name, also returned by ToString.
    /// </summary>
    public override String Name
    {
        get
        {
            return "Attack";
        }
    }

    public override String ToString()
    {
        return Name;
    }

    /// <summary>
    /// 0 while the root sequence runs and 1 to 3 while the matching child is ticked; it keeps its
    /// last value after the tick returns.
    /// </summary>
    public override int ActiveComponent
    {
        get
        {
            return activeComponent;
        }
    }

    /// <summary>
    /// Reports the init flag from the last TickAgent call.
    /// </summary>
    public override bool TickInit
    {
        get
        {
            return init;
        }
    }

    public override Behave.Runtime.Tree ActiveReferenceTree
    {
        get
        {
            return activeReferenceTree;
        }
    }

    public override int DataSize 
    {
        get
        {
            
            return 316;
        }
    }

    public override bool DebugAvailable
    {
        get
        {
            return false;
        }
    }	

    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Always reports true; the setter discards the value given.
    /// </summary>
    public override bool Plugged
    {
        get
        {
            return true;
        }

        set
        {
        }
    }

    /// <summary>
    /// Records the component and points activeReferenceTree at its child: 1 selects ref1, 2 selects
    /// ref2, 3 selects ref3, and any other value, including 0 for the root, selects null.
    /// </summary>
    private void SetActiveComponent(int id) 
    {
        this.activeComponent = id; 
        switch(id)
        {
        
        case 1: activeReferenceTree = ref1; break;
        
        case 2: activeReferenceTree = ref2; break;
        
        case 3: activeReferenceTree = ref3; break;
        default: activeReferenceTree = null; break;
        }
    }

    /// <summary>
    /// Wraps one pass of Tick0. The agent, data and start time are published for the pass and
    /// cleared before returning. tickActive covers only Tick0, so a Reset called from code run
    /// during Tick0 only sets resetRequest, and is then run here with the same agent, sender and
    /// data after the pass.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) 
    {
        tickActive = true;
		activeAgent = agent;
		activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        var result = Tick0(sender);
		activeData = null;
		activeAgent = null;
        tickActive = false;
        // tickActive is already false here, so Reset runs fully and clears resetRequest itself.
        if (resetRequest) 
        {
            Reset(agent, sender, data);
        }
		return result;
    }

    /// <summary>
    /// Undoes the root sequence through Reset0 and sets the last-ticked action, decorator and
    /// context back to Unknown. During a tick it only sets resetRequest and returns, leaving all
    /// state for Tick to reset after Tick0.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) 
    {
        if (tickActive) 
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 does nothing when the root has not been ticked since its last reset, but the
        // Unknown values below are restored either way.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLCharacterAnimatorLib.ActionType.Unknown;
        lastTickedDecorator = BLCharacterAnimatorLib.DecoratorType.Unknown;
        activeContext = BLCharacterAnimatorLib.ContextType.Unknown;
    }

    /// <summary>
    /// Runs one action leaf: id picks the action, init asks for its init step first, and
    /// stringParameter and floatParameter are published through ActiveStringParameter and
    /// ActiveFloatParameter while it runs. result starts as Failure, so an unknown id or a failed
    /// init returns Failure.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) 
    {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
        
        
        activeID = id;
        
        
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
        
        // Every case has the same shape. With init true, the AIF delegate runs, or without one the
        // typed agent's Init method, and a Failure from it breaks out with Failure; any other init
        // result goes on to the tick step. The tick step prefers the ATF delegate, then the typed
        // agent's Tick method, then the agent's generic Tick.
        switch(id)
        {
        
        case 19: //IsChantAction
            // Example: id 19 with init true, no delegates and a BACharacterAnimatorLib_AttackBp
            // agent calls InitIsChantAction and then, unless that returned Failure,
            // TickIsChantAction, whose result is returned.
            if (init)
            {
                if (AIFIsChant != null) 
                {
					if (AIFIsChant(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					// When the agent is not the typed agent, no init step runs at all; only the
					// tick step below is reached.
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitIsChantAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFIsChant != null) 
            {
                result = ATFIsChant(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickIsChantAction(sender);
				}
				else 
				{	
					// Generic fallback for agents of any other type; its result is returned
					// unchanged.
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        
        // Id 4 follows the same init-then-tick order as id 19.
        case 4: //ChantBeginAction
            if (init)
            {
                if (AIFChantBegin != null) 
                {
					if (AIFChantBegin(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitChantBeginAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFChantBegin != null) 
            {
                result = ATFChantBegin(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickChantBeginAction(sender);
				}
				else 
				{	
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        
        // Ids are not in numeric order; the same id-to-action pairs appear in ResetAgent, the
        // three Set...Forward methods and ReflectForwards, so a change to an id has to be made in
        // all of them for stored delegates to be found.
        case 26: //RunningCheckAction
            if (init)
            {
                if (AIFRunningCheck != null) 
                {
					if (AIFRunningCheck(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitRunningCheckAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFRunningCheck != null) 
            {
                result = ATFRunningCheck(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickRunningCheckAction(sender);
				}
				else 
				{	
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        
        // Ids 5, 6 and 7 cover the chant loop, loop check and release steps, each with its own
        // AIF, ATF and ARF delegate set.
        case 5: //ChantLoopAction
            if (init)
            {
                if (AIFChantLoop != null) 
                {
					if (AIFChantLoop(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitChantLoopAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFChantLoop != null) 
            {
                result = ATFChantLoop(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickChantLoopAction(sender);
				}
				else 
				{	
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        
        case 6: //ChantLoopCheckAction
            if (init)
            {
                if (AIFChantLoopCheck != null) 
                {
					if (AIFChantLoopCheck(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitChantLoopCheckAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFChantLoopCheck != null) 
            {
                result = ATFChantLoopCheck(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickChantLoopCheckAction(sender);
				}
				else 
				{	
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        
        case 7: //ChantReleaseAction
            if (init)
            {
                if (AIFChantRelease != null) 
                {
					if (AIFChantRelease(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitChantReleaseAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFChantRelease != null) 
            {
                result = ATFChantRelease(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickChantReleaseAction(sender);
				}
				else 
				{	
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        
        // Id 27 is the highest id handled; like every case it leaves the switch with break, so no
        // case falls into the next.
        case 27: //SkillEndAction
            if (init)
            {
                if (AIFSkillEnd != null) 
                {
					if (AIFSkillEnd(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitSkillEndAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFSkillEnd != null) 
            {
                result = ATFSkillEnd(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickSkillEndAction(sender);
				}
				else 
				{	
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        
        // Ids 19, 20 and 21 are handled by separate cases with separate delegates, though their
        // names are alike.
        case 21: //IsNormalAction
            if (init)
            {
                if (AIFIsNormal != null) 
                {
					if (AIFIsNormal(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitIsNormalAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFIsNormal != null) 
            {
                result = ATFIsNormal(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickIsNormalAction(sender);
				}
				else 
				{	
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        
        case 23: //NormalReleaseAction
            if (init)
            {
                if (AIFNormalRelease != null) 
                {
					if (AIFNormalRelease(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitNormalReleaseAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFNormalRelease != null) 
            {
                result = ATFNormalRelease(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickNormalReleaseAction(sender);
				}
				else 
				{	
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        
        case 20: //IsGuideAction
            if (init)
            {
                if (AIFIsGuide != null) 
                {
					if (AIFIsGuide(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitIsGuideAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFIsGuide != null) 
            {
                result = ATFIsGuide(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickIsGuideAction(sender);
				}
				else 
				{	
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        
        // Ids 12 to 15 cover the guide steps and follow the same pattern as the chant steps.
        case 12: //GuideBeginAction
            if (init)
            {
                if (AIFGuideBegin != null) 
                {
					if (AIFGuideBegin(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitGuideBeginAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFGuideBegin != null) 
            {
                result = ATFGuideBegin(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickGuideBeginAction(sender);
				}
				else 
				{	
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        
        case 13: //GuideLoopAction
            if (init)
            {
                if (AIFGuideLoop != null) 
                {
					if (AIFGuideLoop(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitGuideLoopAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFGuideLoop != null) 
            {
                result = ATFGuideLoop(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickGuideLoopAction(sender);
				}
				else 
				{	
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        
        case 14: //GuideLoopCheckAction
            if (init)
            {
                if (AIFGuideLoopCheck != null) 
                {
					if (AIFGuideLoopCheck(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitGuideLoopCheckAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFGuideLoopCheck != null) 
            {
                result = ATFGuideLoopCheck(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickGuideLoopCheckAction(sender);
				}
				else 
				{	
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        
        case 15: //GuideReleaseAction
            if (init)
            {
                if (AIFGuideRelease != null) 
                {
					if (AIFGuideRelease(sender) == Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else 
				{
					var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
					if (generatedAgent != null)
					{
						if (generatedAgent.InitGuideReleaseAction(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
            }
            
            if (ATFGuideRelease != null) 
            {
                result = ATFGuideRelease(sender);
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
					result = generatedAgent.TickGuideReleaseAction(sender);
				}
				else 
				{	
					result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        // Unhandled id: the id is logged and Failure is returned without touching the agent or any
        // delegate.
        default:
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = Behave.Runtime.BehaveResult.Failure;
            break;
        }
        
        
        // Per-call values are cleared on every path, including the early breaks after a failed
        // init; init itself is kept for TickInit.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.00f;
        
        
        return result;
    }
    
    /// <summary>
    /// Resets one action leaf. A stored ARF delegate replaces everything: it runs, activeID goes
    /// back to -1, and the method returns without calling the agent's generic Reset and without
    /// clearing the string and float arguments. Without a delegate, the typed agent's Reset method
    /// runs when the agent has that type, and sender.ActiveAgent.Reset is then called for every id,
    /// unknown ids included.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) 
    {
        activeID = id;
        
        
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
        
        case 19: //IsChantAction
            if (ARFIsChant != null) 
            {
                ARFIsChant(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    // The case then breaks and sender.ActiveAgent.Reset still follows, so a typed
                    // agent receives both its specific and its generic reset.
                    generatedAgent.ResetIsChantAction(sender);
                }
            }
            break;
        case 4: //ChantBeginAction
            if (ARFChantBegin != null) 
            {
                ARFChantBegin(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    generatedAgent.ResetChantBeginAction(sender);
                }
            }
            break;
        case 26: //RunningCheckAction
            if (ARFRunningCheck != null) 
            {
                ARFRunningCheck(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    generatedAgent.ResetRunningCheckAction(sender);
                }
            }
            break;
        case 5: //ChantLoopAction
            if (ARFChantLoop != null) 
            {
                ARFChantLoop(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    generatedAgent.ResetChantLoopAction(sender);
                }
            }
            break;
        case 6: //ChantLoopCheckAction
            if (ARFChantLoopCheck != null) 
            {
                ARFChantLoopCheck(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    generatedAgent.ResetChantLoopCheckAction(sender);
                }
            }
            break;
        case 7: //ChantReleaseAction
            if (ARFChantRelease != null) 
            {
                ARFChantRelease(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    generatedAgent.ResetChantReleaseAction(sender);
                }
            }
            break;
        case 27: //SkillEndAction
            if (ARFSkillEnd != null) 
            {
                ARFSkillEnd(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    generatedAgent.ResetSkillEndAction(sender);
                }
            }
            break;
        case 21: //IsNormalAction
            if (ARFIsNormal != null) 
            {
                ARFIsNormal(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    generatedAgent.ResetIsNormalAction(sender);
                }
            }
            break;
        case 23: //NormalReleaseAction
            if (ARFNormalRelease != null) 
            {
                ARFNormalRelease(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    generatedAgent.ResetNormalReleaseAction(sender);
                }
            }
            break;
        case 20: //IsGuideAction
            if (ARFIsGuide != null) 
            {
                ARFIsGuide(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    generatedAgent.ResetIsGuideAction(sender);
                }
            }
            break;
        case 12: //GuideBeginAction
            if (ARFGuideBegin != null) 
            {
                ARFGuideBegin(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    generatedAgent.ResetGuideBeginAction(sender);
                }
            }
            break;
        case 13: //GuideLoopAction
            if (ARFGuideLoop != null) 
            {
                ARFGuideLoop(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    generatedAgent.ResetGuideLoopAction(sender);
                }
            }
            break;
        case 14: //GuideLoopCheckAction
            if (ARFGuideLoopCheck != null) 
            {
                ARFGuideLoopCheck(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    generatedAgent.ResetGuideLoopCheckAction(sender);
                }
            }
            break;
        case 15: //GuideReleaseAction
            if (ARFGuideRelease != null) 
            {
                ARFGuideRelease(sender);
                activeID = -1;
                return;
            }
            else
            {
                var generatedAgent = sender.ActiveAgent as BACharacterAnimatorLib_AttackBp;
                if (generatedAgent != null) 
                {
                    generatedAgent.ResetGuideReleaseAction(sender);
                }
            }
            break;
        }
        
        // Reached by every id with no stored reset delegate, including ids that match no case.
        sender.ActiveAgent.Reset(sender);
        
        
        // Unlike TickAgent, this path also clears the string and float arguments only here, after
        // the generic reset.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.00f;
    }

    /// <summary>
    /// Stores the init delegate for an action id, or clears it when init is null; the new delegate
    /// overwrites any earlier one. Returns false and stores nothing for an id with no case.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) 
    {
        switch(id)
        {
        
        case 19: //IsChantAction
            AIFIsChant = init;
            break;
        
        case 4: //ChantBeginAction
            AIFChantBegin = init;
            break;
        
        case 26: //RunningCheckAction
            AIFRunningCheck = init;
            break;
        
        case 5: //ChantLoopAction
            AIFChantLoop = init;
            break;
        
        case 6: //ChantLoopCheckAction
            AIFChantLoopCheck = init;
            break;
        
        case 7: //ChantReleaseAction
            AIFChantRelease = init;
            break;
        
        case 27: //SkillEndAction
            AIFSkillEnd = init;
            break;
        
        case 21: //IsNormalAction
            AIFIsNormal = init;
            break;
        
        case 23: //NormalReleaseAction
            AIFNormalRelease = init;
            break;
        
        case 20: //IsGuideAction
            AIFIsGuide = init;
            break;
        
        case 12: //GuideBeginAction
            AIFGuideBegin = init;
            break;
        
        case 13: //GuideLoopAction
            AIFGuideLoop = init;
            break;
        
        case 14: //GuideLoopCheckAction
            AIFGuideLoopCheck = init;
            break;
        
        case 15: //GuideReleaseAction
            AIFGuideRelease = init;
            break;
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping for the tick step; a stored delegate bypasses both the typed agent's Tick
    /// method and the generic agent Tick.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) 
    {
        switch(id)
        {
        
        case 19: //IsChantAction
            ATFIsChant = tick;
            break;
        
        case 4: //ChantBeginAction
            ATFChantBegin = tick;
            break;
        
        case 26: //RunningCheckAction
            ATFRunningCheck = tick;
            break;
        
        case 5: //ChantLoopAction
            ATFChantLoop = tick;
            break;
        
        case 6: //ChantLoopCheckAction
            ATFChantLoopCheck = tick;
            break;
        
        case 7: //ChantReleaseAction
            ATFChantRelease = tick;
            break;
        
        case 27: //SkillEndAction
            ATFSkillEnd = tick;
            break;
        
        case 21: //IsNormalAction
            ATFIsNormal = tick;
            break;
        
        case 23: //NormalReleaseAction
            ATFNormalRelease = tick;
            break;
        
        case 20: //IsGuideAction
            ATFIsGuide = tick;
            break;
        
        case 12: //GuideBeginAction
            ATFGuideBegin = tick;
            break;
        
        case 13: //GuideLoopAction
            ATFGuideLoop = tick;
            break;
        
        case 14: //GuideLoopCheckAction
            ATFGuideLoopCheck = tick;
            break;
        
        case 15: //GuideReleaseAction
            ATFGuideRelease = tick;
            break;
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping for the reset step; see ResetAgent for how a stored delegate skips the
    /// generic agent Reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) 
    {
        switch(id)
        {
        
        case 19: //IsChantAction
            ARFIsChant = reset;
            break;
        
        case 4: //ChantBeginAction
            ARFChantBegin = reset;
            break;
        
        case 26: //RunningCheckAction
            ARFRunningCheck = reset;
            break;
        
        case 5: //ChantLoopAction
            ARFChantLoop = reset;
            break;
        
        case 6: //ChantLoopCheckAction
            ARFChantLoopCheck = reset;
            break;
        
        case 7: //ChantReleaseAction
            ARFChantRelease = reset;
            break;
        
        case 27: //SkillEndAction
            ARFSkillEnd = reset;
            break;
        
        case 21: //IsNormalAction
            ARFIsNormal = reset;
            break;
        
        case 23: //NormalReleaseAction
            ARFNormalRelease = reset;
            break;
        
        case 20: //IsGuideAction
            ARFIsGuide = reset;
            break;
        
        case 12: //GuideBeginAction
            ARFGuideBegin = reset;
            break;
        
        case 13: //GuideLoopAction
            ARFGuideLoop = reset;
            break;
        
        case 14: //GuideLoopCheckAction
            ARFGuideLoopCheck = reset;
            break;
        
        case 15: //GuideReleaseAction
            ARFGuideRelease = reset;
            break;
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Passes each of the fourteen action ids with its name and target to the base overload; a null
    /// target returns at once and nothing is passed.
    /// </summary>
    public override void ReflectForwards(Object target) 
    {
        if (target == null) 
        {
            return;
        }
        
        // Each name stays paired with the same id as the case labels in TickAgent, for example 19
        // with IsChantAction.
        ReflectForwards(target, 19, "IsChantAction");
        
        ReflectForwards(target, 4, "ChantBeginAction");
        
        ReflectForwards(target, 26, "RunningCheckAction");
        
        ReflectForwards(target, 5, "ChantLoopAction");
        
        ReflectForwards(target, 6, "ChantLoopCheckAction");
        
        ReflectForwards(target, 7, "ChantReleaseAction");
        
        ReflectForwards(target, 27, "SkillEndAction");
        
        ReflectForwards(target, 21, "IsNormalAction");
        
        ReflectForwards(target, 23, "NormalReleaseAction");
        
        ReflectForwards(target, 20, "IsGuideAction");
        
        ReflectForwards(target, 12, "GuideBeginAction");
        
        ReflectForwards(target, 13, "GuideLoopAction");
        
        ReflectForwards(target, 14, "GuideLoopCheckAction");
        
        ReflectForwards(target, 15, "GuideReleaseAction");
    }

    /// <summary>
    /// Hands every AIF, ATF and ARF field, forty-two in all, by reference to
    /// Resources.ClearDelegate together with target, so each field can be changed in place by that
    /// call.
    /// </summary>
    public override void ResetForwards(Object target) 
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFIsChant, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFIsChant, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFIsChant, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFChantBegin, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFChantBegin, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFChantBegin, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFRunningCheck, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFRunningCheck, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFRunningCheck, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFChantLoop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFChantLoop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFChantLoop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFChantLoopCheck, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFChantLoopCheck, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFChantLoopCheck, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFChantRelease, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFChantRelease, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFChantRelease, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFSkillEnd, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFSkillEnd, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFSkillEnd, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFIsNormal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFIsNormal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFIsNormal, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFNormalRelease, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFNormalRelease, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFNormalRelease, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFIsGuide, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFIsGuide, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFIsGuide, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFGuideBegin, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFGuideBegin, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFGuideBegin, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFGuideLoop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFGuideLoop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFGuideLoop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFGuideLoopCheck, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFGuideLoopCheck, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFGuideLoopCheck, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFGuideRelease, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFGuideRelease, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFGuideRelease, target);
    }
    
    /// <summary>
    /// Position in the root sequence: 0 runs ref2, 1 runs ref1 and 2 runs ref3. It persists between
    /// ticks so a Running child is resumed, and Reset0 puts it back to 0.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// True once Tick0 has run since the last Reset0; Reset0 returns at once while it is false.
    /// </summary>
    private bool rst0 = false;
    
    /// <summary>
    /// Sequence over the three children. A Success moves idx0 on and recurses at once, so several
    /// children can finish in one Tick; a Failure resets the sequence and fails it; Running keeps
    /// idx0 and returns Running. Trace: ref2 succeeds so idx0 becomes 1, ref1 returns Running, so
    /// Tick0 returns Running and the next Tick starts at ref1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) 
    {
        // Set before any child runs, so the Reset0 calls made on Failure or completion actually
        // reset.
        rst0 = true;
		// Marks the root as active, which sets activeReferenceTree to null until a child is
		// entered.
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result_0;
		switch (idx0) {
		    case 0: result_0 = this.Tick2(sender); break;
		    case 1: result_0 = this.Tick1(sender); break;
		    case 2: result_0 = this.Tick3(sender); break;
		    // idx0 outside 0 to 2 is treated as a finished sequence: it is reset and Success is
		    // returned.
		    default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch (result_0) 
            {
			case Behave.Runtime.BehaveResult.Success:
			{
                idx0++;
				// After the third child succeeds idx0 reaches 3; the sequence resets to idx0 0 and
				// reports Success.
				if (idx0 >= 3) 
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
                
			    // idx0 is 1 or 2 here, so the recursion runs the next child within the same call.
			    switch (idx0 - 1)
			    {
			    
				case 0: return Tick0(sender);
				
				case 1: return Tick0(sender);
				
				case 2: return Tick0(sender);
			    default: return Behave.Runtime.BehaveResult.Running;
			    }
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				// Resetting on Failure puts idx0 back to 0 and resets each child ticked so far, so
				// the next Tick restarts from ref2.
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		// Reached when the child result is neither Success nor Failure.
		return Behave.Runtime.BehaveResult.Running;
	}

    /// <summary>
    /// Resets the children in the order they are ticked; each child reset is guarded by its own rst
    /// flag, so only children ticked since their last reset are touched.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) 
    {
		if (!rst0) 
		{
			return;
		}
		idx0 = 0;
        
	    Reset2(sender);
	    Reset1(sender);
	    Reset3(sender);
        // Cleared last, so a later Reset0 with no tick in between returns immediately.
        rst0 = false;
    }
    private bool rst1 = false;
    
    /// <summary>
    /// Runs ref1 as the second step of the sequence. A child that finishes with Success or Failure
    /// is reset straight away so it starts afresh next time, while Running leaves it as it is.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) 
    {
        rst1 = true;
		SetActiveComponent(1);
		// Agent and data come from sender, not from this tree's own activeAgent and activeData.
		switch (ref1.Tick(sender.ActiveAgent, sender, sender.ActiveData))
        {
		case Behave.Runtime.BehaveResult.Failure:
		    Reset1(sender);
		    return Behave.Runtime.BehaveResult.Failure;
		case Behave.Runtime.BehaveResult.Success:
		    Reset1(sender);
		    return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

    /// <summary>
    /// Passes the reset to ref1 only when Tick1 has run since ref1 was last reset.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) 
    {
		if (!rst1) 
		{
			return;
		}
		ref1.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst1 = false;
    }
    
    private bool rst2 = false;
    
    /// <summary>
    /// Runs ref2, the first step of the sequence (idx0 0), with the same reset-on-finish rule as
    /// Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) 
    {
        rst2 = true;
		SetActiveComponent(2);
		switch (ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData))
        {
		case Behave.Runtime.BehaveResult.Failure:
		    Reset2(sender);
		    return Behave.Runtime.BehaveResult.Failure;
		case Behave.Runtime.BehaveResult.Success:
		    Reset2(sender);
		    return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

    /// <summary>
    /// Same guard as Reset1, for ref2.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) 
    {
		if (!rst2) 
		{
			return;
		}
		ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst2 = false;
    }
    
    private bool rst3 = false;
    
    /// <summary>
    /// Runs ref3, the last step (idx0 2); its Success is what lets Tick0 complete the whole
    /// sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) 
    {
        rst3 = true;
		SetActiveComponent(3);
		switch (ref3.Tick(sender.ActiveAgent, sender, sender.ActiveData))
        {
		case Behave.Runtime.BehaveResult.Failure:
		    Reset3(sender);
		    return Behave.Runtime.BehaveResult.Failure;
		case Behave.Runtime.BehaveResult.Success:
		    Reset3(sender);
		    return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

    /// <summary>
    /// Same guard as Reset1 and Reset2, for ref3.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) 
    {
		if (!rst3) 
		{
			return;
		}
		ref3.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst3 = false;
    }
}
