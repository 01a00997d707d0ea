/*
 * Runs a fixed behaviour tree named AutoAttack on the Behave runtime. Tick enters the root
 * sequence (component 5), which runs a CheckHold/DoHold selector, then AddCDCount, CheckCommonCD
 * and Retarget, then a selector over five attack actions, and finally ResetCommonCD. Each action
 * node passes its action ID to sender.TickAgent. TickAgent sends that ID to a registered forward
 * delegate if there is one, else to the matching method of a BARoleAILib_AutoAttackAgentBp agent,
 * else to the agent's generic Tick. Per-node index, init and rst fields carry progress between
 * ticks, so a Running node resumes on the next Tick. Reset rewinds those fields, and it is
 * postponed while a Tick runs.
 */
using System;
using Behave.Runtime;


/// <summary>
/// Component numbers and their action IDs are: 0 SkillAttack (31), 1 NormalAttack (25), 3
/// AddCDCount (1), 4 CheckCommonCD (7), 6 ResetCommonCD (27), 7 EventTrigger (18), 8 CheckHold (9),
/// 9 DoHold (14), 10 Retarget (28), 11 AutoUniqueSkill (4) and 12 AutoMagic (3). Components 2, 5
/// and 13 are composites. Component numbers name the private TickN/ResetN pairs and go to
/// SetActiveComponent. Action IDs are what TickAgent, ResetAgent and the Set*Forward methods switch
/// on, so the two numberings must not be swapped.
/// </summary>
public class BTRoleAILibT0 : Behave.Runtime.Tree
{
    /// <summary>
    /// Holds the float parameter only while TickAgent or ResetAgent runs. TickAgent sets it back to
    /// 0 before returning, and so does ResetAgent on its path without a reset forward.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Non-null only while Tick or Reset is running. Inside TickAgent, sender.ActiveAgent reads
    /// this field when the sender is this tree, so a TickAgent call made outside a Tick would see
    /// null here.
    /// </summary>
    private IAgent activeAgent;
    /// <summary>
    /// Data object passed to Tick or Reset. It is cleared to null as soon as the root node returns,
    /// so callbacks must read it during the tick.
    /// </summary>
    private object activeData;
    /// <summary>
    /// Within this class it is only ever assigned null, by SetActiveComponent, so
    /// ActiveReferenceTree reports no subtree for this tree.
    /// </summary>
    private Tree activeReferenceTree;
    /// <summary>
    /// Set from Resources.Time at the start of every Tick, before any node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Mirrors whichever of the LastTickedAction or LastTickedDecorator setters ran most recently.
    /// In this tree only action nodes set it, so after a tick it holds an action ID such as 31.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only for the span of Tick. Reset reads it to tell whether it was called from inside a
    /// running tick.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset arrives while tickActive is true. Tick checks it after the root returns and
    /// performs the postponed reset then.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// The init flag of the TickAgent call in progress, exposed through TickInit so callbacks can
    /// tell a first tick from a continuation.
    /// </summary>
    private bool init;
    /// <summary>
    /// Each of the 11 actions has three delegate slots. TickAgent calls the AIF slot when init is
    /// true and the ATF slot on every tick, and ResetAgent calls the ARF slot. A null slot makes
    /// the call fall back to the agent's own methods.
    /// </summary>
    private TickForward AIFSkillAttack;
    private TickForward ATFSkillAttack;
    private ResetForward ARFSkillAttack;
    private TickForward AIFNormalAttack;
    private TickForward ATFNormalAttack;
    private ResetForward ARFNormalAttack;
    private TickForward AIFAddCDCount;
    private TickForward ATFAddCDCount;
    private ResetForward ARFAddCDCount;
    private TickForward AIFCheckCommonCD;
    private TickForward ATFCheckCommonCD;
    private ResetForward ARFCheckCommonCD;
    private TickForward AIFResetCommonCD;
    private TickForward ATFResetCommonCD;
    private ResetForward ARFResetCommonCD;
    private TickForward AIFEventTrigger;
    private TickForward ATFEventTrigger;
    private ResetForward ARFEventTrigger;
    private TickForward AIFCheckHold;
    private TickForward ATFCheckHold;
    private ResetForward ARFCheckHold;
    private TickForward AIFDoHold;
    private TickForward ATFDoHold;
    private ResetForward ARFDoHold;
    private TickForward AIFRetarget;
    private TickForward ATFRetarget;
    private ResetForward ARFRetarget;
    private TickForward AIFAutoUniqueSkill;
    private TickForward ATFAutoUniqueSkill;
    private ResetForward ARFAutoUniqueSkill;
    private TickForward AIFAutoMagic;
    private TickForward ATFAutoMagic;
    private ResetForward ARFAutoMagic;
    /// <summary>
    /// Starts at -1 and afterwards holds the component number of the last node entered. Parents set
    /// it before their children run, so a deeper node overwrites it.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action ID of the TickAgent or ResetAgent call in progress, and -1 otherwise.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Changed only through the ActiveContext setter and set back to Unknown by Reset.
    /// </summary>
    private BLRoleAILib.ContextType activeContext = BLRoleAILib.ContextType.Unknown;
    private BLRoleAILib.ActionType lastTickedAction = BLRoleAILib.ActionType.Unknown;
    private BLRoleAILib.DecoratorType lastTickedDecorator = BLRoleAILib.DecoratorType.Unknown;
    /// <summary>
    /// There is one init flag per action node (0, 1, 3, 4, 6 to 12); composites have none. True
    /// means the next TickAgent call for that node is a first tick. The node sets it false while it
    /// keeps returning Running.
    /// </summary>
    bool init0 = true;
    bool init1 = true;
    bool init3 = true;
    bool init4 = true;
    bool init6 = true;
    bool init7 = true;
    bool init8 = true;
    bool init9 = true;
    bool init10 = true;
    bool init11 = true;
    bool init12 = true;
    /// <summary>
    /// The node's tick sets its rst flag to true. Its reset method does nothing while the flag is
    /// false, so ResetAgent is called only for nodes entered since their last reset, and resetting
    /// twice costs nothing.
    /// </summary>
    bool rst0 = false;
    bool rst1 = false;
    /// <summary>
    /// Child of selector 2 to tick next, from 0 to 4. It survives between ticks, so a child that
    /// returned Running is resumed instead of re-running the earlier children.
    /// </summary>
    int idx2 = 0;
    bool rst2 = false;
    bool rst3 = false;
    bool rst4 = false;
    /// <summary>
    /// Child of sequence 5 to tick next, from 0 to 5. It is kept across ticks so the sequence
    /// resumes at a Running child.
    /// </summary>
    int idx5 = 0;
    bool rst5 = false;
    bool rst6 = false;
    bool rst7 = false;
    bool rst8 = false;
    bool rst9 = false;
    bool rst10 = false;
    bool rst11 = false;
    bool rst12 = false;
    /// <summary>
    /// Child of selector 13 to tick next: 0 for CheckHold, 1 for DoHold.
    /// </summary>
    int idx13 = 0;
    bool rst13 = false;

    #region Constructors

    /// <summary>
    /// Construct the instance and optionally ReflectForwards.
    /// </summary>
    internal BTRoleAILibT0(IAgent agent, bool reflectAgent) : base()
    {
        // The runtime core is set up before base.Init binds the agent to this tree.
        Behave.Runtime.Core.Init();
        base.Init(agent);
        // With reflectAgent false, all 33 forward slots stay null. TickAgent and ResetAgent then
        // reach a BARoleAILib_AutoAttackAgentBp agent through its direct Init/Tick/Reset methods,
        // which is the path the overload taking that type uses.
        if (reflectAgent)
        {
            // The agent object is handed to ReflectForwards, which pairs each action ID with its
            // action name for the base class.
            this.ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Construct the instance and ReflectForwards.
    /// </summary>
    internal BTRoleAILibT0(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Construct the instance without reflecting forwards.
    /// </summary>
    internal BTRoleAILibT0(BARoleAILib_AutoAttackAgentBp agent) : this(agent, false)
    {
    }

    #endregion

    #region Core Methods

    /// <summary>
    /// Construct the instance without initialising forwards.
    /// </summary>
    internal BTRoleAILibT0() : base()
    {
        // No agent is bound and no forwards are reflected here, so a caller must supply them
        // before ticking.
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Returns a list of available Actions.
    /// </summary>
    public override Type LibraryActions
    {
        get
        {
            // The action enum used by this library, so callers can list the actions this tree
            // knows.
            return typeof(BLRoleAILib.ActionType);
        }
    }

    /// <summary>
    /// Returns true if the tree is currently ticking.
    /// </summary>
    public override bool TickActive
    {
        get
        {
            // True only while Tick is between its first and last statements.
            return this.tickActive;
        }
    }

    /// <summary>
    /// Active Context Node to utilise in evaluation.
    /// </summary>
    public override int ActiveContext
    {
        set
        {
            // The int is cast to the enum without any range check, so any value is accepted.
            this.activeContext = (BLRoleAILib.ContextType)value;
        }
        get
        {
            return (int)this.activeContext;
        }
    }

    /// <summary>
    /// Returns the frequency of the tree (Default: 1).
    /// </summary>
    public override float Frequency
    {
        get
        {
            // Fixed at 1 for this tree.
            return 1.0f;
        }
    }

    /// <summary>
    /// Returns the ID of the active Action.
    /// </summary>
    public override int ActiveID
    {
        get
        {
            // Returns -1 outside TickAgent and ResetAgent.
            return this.activeID;
        }
    }

    /// <summary>
    /// Returns the string parameter which is set within the editor.
    /// </summary>
    public override string ActiveStringParameter
    {
        get
        {
            // Empty outside TickAgent and ResetAgent. Every node in this tree passes string.Empty
            // anyway.
            return this.activeStringParameter;
        }
    }

    /// <summary>
    /// Returns the float parameter which is set within the editor.
    /// </summary>
    public override float ActiveFloatParameter
    {
        get
        {
            // 0 outside TickAgent and ResetAgent. Every node in this tree passes 0f.
            return this.activeFloatParameter;
        }
    }

    /// <summary>
    /// Returns the active IAgent instance.
    /// </summary>
    public override IAgent ActiveAgent
    {
        get
        {
            // Returns null between ticks, because Tick and Reset clear the field on the way out.
            return this.activeAgent;
        }
    }

    /// <summary>
    /// Returns the data object from the last Tick.
    /// </summary>
    public override object ActiveData
    {
        get
        {
            // Returns null outside Tick and Reset.
            return this.activeData;
        }
    }

    /// <summary>
    /// Returns the ID of the last ticked Action or Decorator.
    /// </summary>
    public override int LastTicked
    {
        get
        {
            // Reports an action or decorator ID, whichever setter ran last.
            return this.lastTicked;
        }
    }

    /// <summary>
    /// Last ticked Action Node enum value.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            // Casts the incoming action ID to the enum without a range check.
            this.lastTickedAction = (BLRoleAILib.ActionType)value;
            // Copied into lastTicked as well, so LastTicked follows this value until a decorator
            // setter overwrites it.
            this.lastTicked = (int)this.lastTickedAction;
        }
        get
        {
            return (int)this.lastTickedAction;
        }
    }

    /// <summary>
    /// Last ticked Decorator Node enum value.
    /// </summary>
    public override int LastTickedDecorator
    {
        set
        {
            // Casts without a range check, as the action setter does.
            this.lastTickedDecorator = (BLRoleAILib.DecoratorType)value;
            // Overwrites lastTicked, so LastTicked then reports this decorator instead of the last
            // action.
            this.lastTicked = (int)this.lastTickedDecorator;
        }
        get
        {
            return (int)this.lastTickedDecorator;
        }
    }

    /// <summary>
    /// Returns the time of the last Tick.
    /// </summary>
    public override float LastTickTime
    {
        get
        {
            // Time recorded at the start of the most recent Tick; it is not updated by Reset.
            return this.lastTickTime;
        }
    }

    /// <summary>
    /// Returns the name of this Tree.
    /// </summary>
    public override string Name
    {
        get
        {
            // Constant name of the tree; ToString returns the same text.
            return "AutoAttack";
        }
    }

    /// <summary>
    /// Returns the string representation of this Tree.
    /// </summary>
    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Returns the active Component
    /// </summary>
    public override int ActiveComponent
    {
        get
        {
            // For example, a tick that enters root 5, then selector 13, then CheckHold leaves this
            // at 8 afterwards, because each node sets it on entry.
            return this.activeComponent;
        }
    }

    /// <summary>
    /// Returns the init value of this tree.
    /// </summary>
    public override bool TickInit
    {
        get
        {
            // Reflects the init argument of the latest TickAgent call, even after that call has
            // returned.
            return this.init;
        }
    }

    /// <summary>
    /// Returns the active subtree.
    /// </summary>
    public override Tree ActiveReferenceTree
    {
        get
        {
            // Always null for this tree, since SetActiveComponent is the only writer.
            return this.activeReferenceTree;
        }
    }

    /// <summary>
    /// Returns the size of the data storage.
    /// </summary>
    public override int DataSize
    {
        get
        {
            return 101;
        }
    }

    /// <summary>
    /// Returns if can sends debug details.
    /// </summary>
    public override bool DebugAvailable
    {
        get
        {
            // Debug output is off, and AssetData returns null to match.
            return false;
        }
    }

    /// <summary>
    /// Returns the binary data associated for debugging purposes.
    /// </summary>
    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Gets or sets if this tree is plugged return for successful connection.
    /// </summary>
    public override bool Plugged
    {
        get
        {
            // Always reports a plugged tree, whatever was assigned.
            return true;
        }

        // The assigned value is ignored.
        set
        {
            
        }
    }

    /// <summary>
    /// Sets the active context for this library.
    /// </summary>
    /// <param name="id">The ID of the Composite.</param>
    private void SetActiveComponent(int id)
    {
        // Every node tick calls this first, so the value tracks the deepest node entered most
        // recently.
        this.activeComponent = id;
        // Clears any subtree reference whenever a node of this tree becomes active.
        this.activeReferenceTree = null;
    }

    /// <summary>
    /// Tick wih an agent.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Marks the tick as running so a Reset requested by a callback during this tick is
        // postponed instead of rewinding the nodes mid-traversal.
        this.tickActive = true;
        // Agent and data are exposed through ActiveAgent and ActiveData only for the duration of
        // the root call.
        this.activeAgent = agent;
        this.activeData = data;
        // Recorded before the root runs, so callbacks see the time of the current tick.
        this.lastTickTime = Resources.Time;
        // Starts at the root sequence, component 5. Its stored indexes decide which child actually
        // runs first on this tick.
        BehaveResult res = this.Tick5(sender);
        // Clearing these before the postponed reset ensures no callback sees stale agent or data;
        // Reset sets them again for its own pass.
        this.activeData = null;
        this.activeAgent = null;
        // Must be cleared before the check below, otherwise the nested Reset would see tickActive
        // and postpone itself again.
        this.tickActive = false;
        if (this.resetRequest)
        {
            // Runs a reset requested during this tick, using the same agent, sender and data the
            // tick used.
            this.Reset(agent, sender, data);
        }
        // The root result is returned even when the postponed reset has just rewound the tree.
        return res;
    }

    /// <summary>
    /// Reset with an agent.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // A call from inside a running tick only records the request; Tick performs it after the
        // root returns.
        if (this.tickActive)
        {
            this.resetRequest = true;
            return;
        }
        // Clears the request first, so a reset performed here also satisfies any earlier postponed
        // request.
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        // Resets the whole tree from the root. Each ResetN does work only for nodes whose rst flag
        // is set, so untouched nodes do not reach ResetAgent.
        this.Reset5(sender);
        this.activeData = null;
        this.activeAgent = null;
        // Last-ticked values and the context go back to Unknown. The lastTicked number is not
        // changed here.
        this.lastTickedAction = BLRoleAILib.ActionType.Unknown;
        this.lastTickedDecorator = BLRoleAILib.DecoratorType.Unknown;
        this.activeContext = BLRoleAILib.ContextType.Unknown;
    }

    /// <summary>
    /// Tick an action, to be used within a CustomCAction.
    /// </summary>
    /// <param name="id">Callback ID.</param>
    /// <param name="init">First tick indicator.</param>
    /// <param name="sender">Owner of this tree.</param>
    /// <param name="stringParameter">String parameter (set via editor).</param>
    /// <param name="floatParameter">Float parameter (set via editor).</param>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Each case below overwrites this value, so the initial Success is never what is returned.
        BehaveResult result = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // Dispatches on the action ID, not the component number. Every case follows one pattern:
        // on a first tick, run the init step and stop with Failure if it fails; then run the tick
        // step and return its result.
        switch (id)
        {
            // SkillAttack, ticked by component 0.
            case 31:
                // The init step runs only when the calling node passes init true, which happens on
                // entry and after its previous run ended in Success or Failure.
                if (init)
                {
                    // A registered init forward takes precedence over the agent's own init method;
                    // only one of them runs.
                    if (this.AIFSkillAttack != null)
                    {
                        // Only Failure from the init step matters. Success or Running falls
                        // through to the tick step in this same call.
                        if (this.AIFSkillAttack(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            // Breaking here skips the tick step, so a failed init returns Failure
                            // without ticking the action.
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp && ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).InitSkillAttackAction(sender) == BehaveResult.Failure)
                    {
                        // Reached only when no init forward is set and the agent is a
                        // BARoleAILib_AutoAttackAgentBp. Agents of other types skip the init step
                        // entirely.
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                // The tick step prefers the forward, then the typed agent method, then the agent's
                // generic Tick. Its result becomes the node's result.
                if (this.ATFSkillAttack != null)
                {
                    result = this.ATFSkillAttack(sender);
                }
                else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    result = ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).TickSkillAttackAction(sender);
                }
                else
                {
                    // Agents that are not BARoleAILib_AutoAttackAgentBp and have no tick forward
                    // end up here for every action ID, so one generic Tick serves all actions.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // NormalAttack, ticked by component 1, with the same init-then-tick pattern.
            case 25:
                if (init)
                {
                    if (this.AIFNormalAttack != null)
                    {
                        if (this.AIFNormalAttack(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp && ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).InitNormalAttackAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFNormalAttack != null)
                {
                    result = this.ATFNormalAttack(sender);
                }
                else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    result = ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).TickNormalAttackAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // AddCDCount, ticked by component 3, the second child of the root sequence.
            case 1:
                if (init)
                {
                    if (this.AIFAddCDCount != null)
                    {
                        if (this.AIFAddCDCount(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp && ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).InitAddCDCountAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFAddCDCount != null)
                {
                    result = this.ATFAddCDCount(sender);
                }
                else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    result = ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).TickAddCDCountAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // CheckCommonCD, ticked by component 4. A Failure here fails the root sequence before
            // Retarget or any attack runs.
            case 7:
                if (init)
                {
                    if (this.AIFCheckCommonCD != null)
                    {
                        if (this.AIFCheckCommonCD(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp && ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).InitCheckCommonCDAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFCheckCommonCD != null)
                {
                    result = this.ATFCheckCommonCD(sender);
                }
                else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    result = ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).TickCheckCommonCDAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // ResetCommonCD, ticked by component 6, the last child of the root sequence. It is
            // reached only if every earlier child succeeded.
            case 27:
                if (init)
                {
                    if (this.AIFResetCommonCD != null)
                    {
                        if (this.AIFResetCommonCD(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp && ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).InitResetCommonCDAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFResetCommonCD != null)
                {
                    result = this.ATFResetCommonCD(sender);
                }
                else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    result = ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).TickResetCommonCDAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // CheckHold, ticked by component 8, the first choice of selector 13.
            case 9:
                if (init)
                {
                    if (this.AIFCheckHold != null)
                    {
                        if (this.AIFCheckHold(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp && ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).InitCheckHoldAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFCheckHold != null)
                {
                    result = this.ATFCheckHold(sender);
                }
                else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    result = ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).TickCheckHoldAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Retarget, ticked by component 10, which runs just before the attack selector.
            case 28:
                if (init)
                {
                    if (this.AIFRetarget != null)
                    {
                        if (this.AIFRetarget(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp && ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).InitRetargetAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFRetarget != null)
                {
                    result = this.ATFRetarget(sender);
                }
                else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    result = ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).TickRetargetAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // AutoUniqueSkill, ticked by component 11, the second choice of the attack selector.
            case 4:
                if (init)
                {
                    if (this.AIFAutoUniqueSkill != null)
                    {
                        if (this.AIFAutoUniqueSkill(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp && ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).InitAutoUniqueSkillAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFAutoUniqueSkill != null)
                {
                    result = this.ATFAutoUniqueSkill(sender);
                }
                else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    result = ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).TickAutoUniqueSkillAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // AutoMagic, ticked by component 12, the first choice tried by the attack selector.
            case 3:
                if (init)
                {
                    if (this.AIFAutoMagic != null)
                    {
                        if (this.AIFAutoMagic(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp && ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).InitAutoMagicAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFAutoMagic != null)
                {
                    result = this.ATFAutoMagic(sender);
                }
                else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    result = ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).TickAutoMagicAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // EventTrigger, ticked by component 7, the third choice of the attack selector.
            case 18:
                if (init)
                {
                    if (this.AIFEventTrigger != null)
                    {
                        if (this.AIFEventTrigger(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp && ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).InitEventTriggerAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFEventTrigger != null)
                {
                    result = this.ATFEventTrigger(sender);
                }
                else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    result = ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).TickEventTriggerAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // DoHold, ticked by component 9, tried only after CheckHold fails.
            case 14:
                if (init)
                {
                    if (this.AIFDoHold != null)
                    {
                        if (this.AIFDoHold(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp && ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).InitDoHoldAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFDoHold != null)
                {
                    result = this.ATFDoHold(sender);
                }
                else if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    result = ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).TickDoHoldAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            default:
                // Every ID the tree's own nodes pass has a case above, so this branch is reached
                // only when a caller passes some other ID. It logs the ID and fails.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
                result = BehaveResult.Failure;
                break;
        }
        // Clears the per-call state, so ActiveID, ActiveStringParameter and ActiveFloatParameter
        // read -1, empty and 0 between calls.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// Reset an action, to be used within a CustomCAction.
    /// </summary>
    /// <param name="id">Callback ID.</param>
    /// <param name="sender">Owner of this tree.</param>
    /// <param name="stringParameter">String parameter (set via editor).</param>
    /// <param name="floatParameter">Float parameter (set via editor).</param>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        // Sets the parameters as TickAgent does, so reset callbacks can read the same active
        // values.
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // For each action, a registered reset forward replaces all other reset work. Without one,
        // the typed agent's reset runs (if the agent has that type) and then the generic agent
        // Reset.
        switch (id)
        {
            case 31:
                // SkillAttack reset, called from Reset0.
                if (this.ARFSkillAttack != null)
                {
                    this.ARFSkillAttack(sender);
                    this.activeID = -1;
                    // The early return skips sender.ActiveAgent.Reset and leaves the string and
                    // float parameters set; only activeID goes back to -1.
                    return;
                }
                // After the typed reset, control still falls out of the switch, so the generic
                // Reset also runs for this agent.
                if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).ResetSkillAttackAction(sender);
                }
                break;
            // NormalAttack reset, called from Reset1, with the same forward-or-agent pattern.
            case 25:
                if (this.ARFNormalAttack != null)
                {
                    this.ARFNormalAttack(sender);
                    this.activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).ResetNormalAttackAction(sender);
                }
                break;
            // AddCDCount reset, called from Reset3.
            case 1:
                if (this.ARFAddCDCount != null)
                {
                    this.ARFAddCDCount(sender);
                    this.activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).ResetAddCDCountAction(sender);
                }
                break;
            // CheckCommonCD reset, called from Reset4.
            case 7:
                if (this.ARFCheckCommonCD != null)
                {
                    this.ARFCheckCommonCD(sender);
                    this.activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).ResetCheckCommonCDAction(sender);
                }
                break;
            // ResetCommonCD reset, called from Reset6.
            case 27:
                if (this.ARFResetCommonCD != null)
                {
                    this.ARFResetCommonCD(sender);
                    this.activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).ResetResetCommonCDAction(sender);
                }
                break;
            // CheckHold reset, called from Reset8.
            case 9:
                if (this.ARFCheckHold != null)
                {
                    this.ARFCheckHold(sender);
                    this.activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).ResetCheckHoldAction(sender);
                }
                break;
            // Retarget reset, called from Reset10.
            case 28:
                if (this.ARFRetarget != null)
                {
                    this.ARFRetarget(sender);
                    this.activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).ResetRetargetAction(sender);
                }
                break;
            // AutoUniqueSkill reset, called from Reset11.
            case 4:
                if (this.ARFAutoUniqueSkill != null)
                {
                    this.ARFAutoUniqueSkill(sender);
                    this.activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).ResetAutoUniqueSkillAction(sender);
                }
                break;
            // AutoMagic reset, called from Reset12.
            case 3:
                if (this.ARFAutoMagic != null)
                {
                    this.ARFAutoMagic(sender);
                    this.activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).ResetAutoMagicAction(sender);
                }
                break;
            // EventTrigger reset, called from Reset7.
            case 18:
                if (this.ARFEventTrigger != null)
                {
                    this.ARFEventTrigger(sender);
                    this.activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).ResetEventTriggerAction(sender);
                }
                break;
            // DoHold reset, called from Reset9.
            case 14:
                if (this.ARFDoHold != null)
                {
                    this.ARFDoHold(sender);
                    this.activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BARoleAILib_AutoAttackAgentBp)
                {
                    ((BARoleAILib_AutoAttackAgentBp)sender.ActiveAgent).ResetDoHoldAction(sender);
                }
                break;
        }
        // Runs for every ID that has no reset forward, including IDs with no case, since the
        // switch has no default branch.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }

    /// <summary>
    /// Registers an InitForward action extension.
    /// </summary>
    /// <param name="id">Callback ID.</param>
    /// <param name="init">Callback method.</param>
    public override bool SetInitForward(int id, TickForward init)
    {
        // Stores the delegate in the init slot for the action ID. A later call replaces the
        // earlier delegate, and passing null empties the slot so TickAgent falls back to the
        // agent. The result is false for IDs this library has no action for.
        switch (id)
        {
            // SkillAttack init slot.
            case 31:
                this.AIFSkillAttack = init;
                return true;
            // NormalAttack init slot.
            case 25:
                this.AIFNormalAttack = init;
                return true;
            // AddCDCount init slot.
            case 1:
                this.AIFAddCDCount = init;
                return true;
            // CheckCommonCD init slot.
            case 7:
                this.AIFCheckCommonCD = init;
                return true;
            // ResetCommonCD init slot.
            case 27:
                this.AIFResetCommonCD = init;
                return true;
            // CheckHold init slot.
            case 9:
                this.AIFCheckHold = init;
                return true;
            // Retarget init slot.
            case 28:
                this.AIFRetarget = init;
                return true;
            // AutoUniqueSkill init slot.
            case 4:
                this.AIFAutoUniqueSkill = init;
                return true;
            // AutoMagic init slot.
            case 3:
                this.AIFAutoMagic = init;
                return true;
            // EventTrigger init slot.
            case 18:
                this.AIFEventTrigger = init;
                return true;
            // DoHold init slot.
            case 14:
                this.AIFDoHold = init;
                return true;
            default:
                // Unknown IDs store nothing; the false result lets the caller detect that.
                return false;
        }
    }

    /// <summary>
    /// Registers a TickForward action extension.
    /// </summary>
    /// <param name="id">Callback ID.</param>
    /// <param name="tick">Callback method.</param>
    public override bool SetTickForward(int id, TickForward tick)
    {
        // Same ID-to-slot mapping as SetInitForward, for the delegate TickAgent calls on every
        // tick. A stored delegate's result becomes the node's result.
        switch (id)
        {
            case 31:
                this.ATFSkillAttack = tick;
                return true;
            case 25:
                this.ATFNormalAttack = tick;
                return true;
            case 1:
                this.ATFAddCDCount = tick;
                return true;
            case 7:
                this.ATFCheckCommonCD = tick;
                return true;
            case 27:
                this.ATFResetCommonCD = tick;
                return true;
            case 9:
                this.ATFCheckHold = tick;
                return true;
            case 28:
                this.ATFRetarget = tick;
                return true;
            case 4:
                this.ATFAutoUniqueSkill = tick;
                return true;
            case 3:
                this.ATFAutoMagic = tick;
                return true;
            case 18:
                this.ATFEventTrigger = tick;
                return true;
            case 14:
                this.ATFDoHold = tick;
                return true;
            default:
                // Unknown IDs store nothing and return false.
                return false;
        }
    }

    /// <summary>
    /// Registers a ResetForward action extension.
    /// </summary>
    /// <param name="id">Callback ID.</param>
    /// <param name="reset">Callback method.</param>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        // Same mapping again, for the delegate ResetAgent calls. A stored reset delegate makes
        // ResetAgent skip both the typed and the generic agent reset.
        switch (id)
        {
            case 31:
                this.ARFSkillAttack = reset;
                return true;
            case 25:
                this.ARFNormalAttack = reset;
                return true;
            case 1:
                this.ARFAddCDCount = reset;
                return true;
            case 7:
                this.ARFCheckCommonCD = reset;
                return true;
            case 27:
                this.ARFResetCommonCD = reset;
                return true;
            case 9:
                this.ARFCheckHold = reset;
                return true;
            case 28:
                this.ARFRetarget = reset;
                return true;
            case 4:
                this.ARFAutoUniqueSkill = reset;
                return true;
            case 3:
                this.ARFAutoMagic = reset;
                return true;
            case 18:
                this.ARFEventTrigger = reset;
                return true;
            case 14:
                this.ARFDoHold = reset;
                return true;
            default:
                // Unknown IDs store nothing and return false.
                return false;
        }
    }


    /// <summary>
    /// ReflectForwards callbacks from a target object.
    /// </summary>
    /// <param name="target">Target object.</param>
    public override void ReflectForwards(object target)
    {
        // A null target leaves every slot untouched.
        if (target != null)
        {
            // Each ID must match the action name used for it in TickAgent, such as 31 with
            // SkillAttackAction. All 11 actions are listed, in an order different from the field
            // order.
            base.ReflectForwards(target, 31, "SkillAttackAction");
            base.ReflectForwards(target, 25, "NormalAttackAction");
            base.ReflectForwards(target, 1, "AddCDCountAction");
            base.ReflectForwards(target, 7, "CheckCommonCDAction");
            base.ReflectForwards(target, 27, "ResetCommonCDAction");
            base.ReflectForwards(target, 18, "EventTriggerAction");
            base.ReflectForwards(target, 9, "CheckHoldAction");
            base.ReflectForwards(target, 14, "DoHoldAction");
            base.ReflectForwards(target, 28, "RetargetAction");
            base.ReflectForwards(target, 4, "AutoUniqueSkillAction");
            base.ReflectForwards(target, 3, "AutoMagicAction");
        }
    }

    /// <summary>
    /// ResetForwards callbacks from a target object.
    /// </summary>
    /// <param name="target">Target object.</param>
    public override void ResetForwards(object target)
    {
        // Covers all 33 slots (three per action). Each is passed by ref with the target, so the
        // helper can replace the stored delegate.
        Resources.ClearDelegate<TickForward>(ref this.AIFSkillAttack, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFSkillAttack, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFSkillAttack, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFNormalAttack, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFNormalAttack, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFNormalAttack, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFAddCDCount, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFAddCDCount, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFAddCDCount, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFCheckCommonCD, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFCheckCommonCD, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFCheckCommonCD, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFResetCommonCD, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFResetCommonCD, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFResetCommonCD, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFEventTrigger, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFEventTrigger, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFEventTrigger, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFCheckHold, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFCheckHold, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFCheckHold, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFDoHold, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFDoHold, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFDoHold, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFRetarget, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFRetarget, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFRetarget, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFAutoUniqueSkill, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFAutoUniqueSkill, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFAutoUniqueSkill, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFAutoMagic, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFAutoMagic, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFAutoMagic, target);
    }

    #region Private Ticks

    /// <summary>
    /// Action node (Action: SkillAttackAction, ID: 0) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick0(Tree sender) 
    {
        // Marks the node as entered, so Reset0 knows it has something to reset.
        this.rst0 = true;
        // Reports component 0 before the action runs, so callbacks see which node is ticking.
        this.SetActiveComponent(0);
        // Goes through the sender's TickAgent, which on this class is the switch above. init0
        // tells it whether to run the init step.
        BehaveResult res = sender.TickAgent(31, init0, sender, string.Empty, 0f);
        // The sender's setter records the action ID; on this class it also updates LastTicked.
        sender.LastTickedAction = 31;
        // A Running result makes the next call a continuation (init false). Success or Failure
        // makes the next entry a fresh start.
        this.init0 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            // A finished action is reset at once, so its ResetAgent work runs exactly once per
            // run. A later parent reset sees rst0 false and skips it.
            this.Reset0(sender);
            return BehaveResult.Success;
        }
        else if (res == BehaveResult.Failure)
        {
            this.Reset0(sender);
            return BehaveResult.Failure;
        }
        // Running leaves rst0 set, so a parent reset before completion still resets this action.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Action node (Action: SkillAttackAction, ID: 0) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset0(Tree sender) 
    {
        // Nothing to do if the node has not run since its last reset.
        if (!this.rst0)
        {
            return;
        }
        // Forces the next entry to pass init true to TickAgent, even if the action was left
        // Running.
        this.init0 = true;
        // Resets through the sender's ResetAgent with this node's action ID.
        sender.ResetAgent(31, sender, string.Empty, 0f);
        this.rst0 = false;
    }

    /// <summary>
    /// Action node (Action: NormalAttackAction, ID: 1) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick1(Tree sender) 
    {
        // Marks NormalAttack, the last choice of the attack selector, as entered.
        this.rst1 = true;
        this.SetActiveComponent(1);
        // Same dispatch as Tick0, with action ID 25.
        BehaveResult res = sender.TickAgent(25, init1, sender, string.Empty, 0f);
        sender.LastTickedAction = 25;
        // Running keeps the next call a continuation; any finish restores a fresh start.
        this.init1 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            // Reset at once on completion, so a later Reset2 does not reset it a second time.
            this.Reset1(sender);
            return BehaveResult.Success;
        }
        else if (res == BehaveResult.Failure)
        {
            this.Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Action node (Action: NormalAttackAction, ID: 1) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset1(Tree sender) 
    {
        // Skipped unless component 1 ran since its last reset.
        if (!this.rst1)
        {
            return;
        }
        this.init1 = true;
        // Resets action ID 25 through the sender.
        sender.ResetAgent(25, sender, string.Empty, 0f);
        this.rst1 = false;
    }

    /// <summary>
    /// Composite node (Type: Selector, ID: 2) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick2(Tree sender) 
    {
        // Selector over the attack choices, in order AutoMagic, AutoUniqueSkill, EventTrigger,
        // SkillAttack, NormalAttack. It succeeds with the first choice that succeeds.
        this.rst2 = true;
        this.SetActiveComponent(2);
        BehaveResult res;
        // Resumes at the stored child. For example, if EventTrigger returned Running on the last
        // tick, idx2 is 2 and AutoMagic and AutoUniqueSkill are not retried.
        switch(this.idx2) 
        {
            case 0:        res = this.Tick12(sender);
        break;
            case 1:        res = this.Tick11(sender);
        break;
            case 2:        res = this.Tick7(sender);
        break;
            case 3:        res = this.Tick0(sender);
        break;
            case 4:        res = this.Tick1(sender);
        break;
            default:
                // An index past the last child resets the selector and reports Failure.
                this.Reset2(sender);
                return BehaveResult.Failure;
        }
        switch(res) 
        {
            case BehaveResult.Failure:            {
                // A failed child moves on to the next one within the same tick.
                this.idx2++;
                if(this.idx2 >= 5) 
                {
                    // Example: all five children fail, idx2 climbs from 0 to 5, and the selector
                    // resets and fails. The root sequence then fails before ResetCommonCD.
                    this.Reset2(sender);
                    return BehaveResult.Failure;
                }
                // At this point idx2 is between 1 and 4, and every case recurses, so the next
                // child is ticked immediately through this same method.
                switch(idx2 - 1) 
                {
                    case 0:                    {
                        return this.Tick2(sender);
                    }
                    case 1:                    {
                        return this.Tick2(sender);
                    }
                    case 2:                    {
                        return this.Tick2(sender);
                    }
                    case 3:                    {
                        return this.Tick2(sender);
                    }
                    case 4:                    {
                        return this.Tick2(sender);
                    }
                }
            break;
            }
            case BehaveResult.Success:            {
                // Success resets the selector, so the next entry starts again from AutoMagic.
                this.Reset2(sender);
                return BehaveResult.Success;
            }
        }
        // Running keeps idx2 and the children's state for the next tick.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Composite node (Type: Selector, ID: 2) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset2(Tree sender) 
    {
        if (!this.rst2)
        {
            return;
        }
        // Sends the selector back to its first child.
        this.idx2 = 0;
        // All five children are offered a reset. Only those with their rst flag set actually call
        // ResetAgent.
        this.Reset12(sender);
        this.Reset11(sender);
        this.Reset7(sender);
        this.Reset0(sender);
        this.Reset1(sender);
        this.rst2 = false;
    }

    /// <summary>
    /// Action node (Action: AddCDCountAction, ID: 3) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick3(Tree sender) 
    {
        // Marks AddCDCount as entered. It runs each time the root sequence gets past the hold
        // selector.
        this.rst3 = true;
        this.SetActiveComponent(3);
        // Dispatches action ID 1 with this node's init flag.
        BehaveResult res = sender.TickAgent(1, init3, sender, string.Empty, 0f);
        sender.LastTickedAction = 1;
        // Running keeps the next call a continuation.
        this.init3 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            // Reset on completion, so the next pass through the sequence starts this action fresh.
            this.Reset3(sender);
            return BehaveResult.Success;
        }
        else if (res == BehaveResult.Failure)
        {
            this.Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Action node (Action: AddCDCountAction, ID: 3) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset3(Tree sender) 
    {
        // Skipped unless component 3 ran since its last reset.
        if (!this.rst3)
        {
            return;
        }
        this.init3 = true;
        // Resets action ID 1 through the sender.
        sender.ResetAgent(1, sender, string.Empty, 0f);
        this.rst3 = false;
    }

    /// <summary>
    /// Action node (Action: CheckCommonCDAction, ID: 4) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick4(Tree sender) 
    {
        // Marks CheckCommonCD as entered.
        this.rst4 = true;
        this.SetActiveComponent(4);
        // Dispatches action ID 7. Its Failure stops the root sequence before Retarget.
        BehaveResult res = sender.TickAgent(7, init4, sender, string.Empty, 0f);
        sender.LastTickedAction = 7;
        // Running keeps the next call a continuation.
        this.init4 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            // Reset on completion so each pass starts fresh.
            this.Reset4(sender);
            return BehaveResult.Success;
        }
        else if (res == BehaveResult.Failure)
        {
            this.Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Action node (Action: CheckCommonCDAction, ID: 4) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset4(Tree sender) 
    {
        // Skipped unless component 4 ran since its last reset.
        if (!this.rst4)
        {
            return;
        }
        this.init4 = true;
        // Resets action ID 7 through the sender.
        sender.ResetAgent(7, sender, string.Empty, 0f);
        this.rst4 = false;
    }

    /// <summary>
    /// Composite node (Type: Sequence, ID: 5) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick5(Tree sender) 
    {
        // Root sequence. Its children must all succeed in order: hold selector, AddCDCount,
        // CheckCommonCD, Retarget, attack selector, ResetCommonCD.
        this.rst5 = true;
        this.SetActiveComponent(5);
        BehaveResult res;
        // Resumes at the stored child. For example, if Retarget returned Running, idx5 is 3 and
        // the next tick goes straight to Retarget, skipping the hold and cooldown checks.
        switch(this.idx5) 
        {
            case 0:        res = this.Tick13(sender);
        break;
            case 1:        res = this.Tick3(sender);
        break;
            case 2:        res = this.Tick4(sender);
        break;
            case 3:        res = this.Tick10(sender);
        break;
            case 4:        res = this.Tick2(sender);
        break;
            case 5:        res = this.Tick6(sender);
        break;
            default:
                this.Reset5(sender);
                // An index past the last child resets the sequence and reports Success.
                return BehaveResult.Success;
        }
        switch(res) 
        {
            case BehaveResult.Success:            {
                // A succeeded child advances the sequence, and the next child runs within the same
                // tick.
                this.idx5++;
                if(this.idx5 >= 6) 
                {
                    // After the sixth child (ResetCommonCD) succeeds, idx5 reaches 6, and the
                    // sequence resets and succeeds.
                    this.Reset5(sender);
                    return BehaveResult.Success;
                }
                // idx5 is between 1 and 5 here, and every case recurses into this method to tick
                // the next child.
                switch(idx5 - 1) 
                {
                    case 0:                    {
                        return this.Tick5(sender);
                    }
                    case 1:                    {
                        return this.Tick5(sender);
                    }
                    case 2:                    {
                        return this.Tick5(sender);
                    }
                    case 3:                    {
                        return this.Tick5(sender);
                    }
                    case 4:                    {
                        return this.Tick5(sender);
                    }
                    case 5:                    {
                        return this.Tick5(sender);
                    }
                }
            break;
            }
            case BehaveResult.Failure:            {
                // Any failing child fails the whole sequence at once and rewinds every child
                // entered so far.
                this.Reset5(sender);
                return BehaveResult.Failure;
            }
        }
        // Running keeps idx5 so the same child is ticked again next time.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Composite node (Type: Sequence, ID: 5) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset5(Tree sender) 
    {
        if (!this.rst5)
        {
            return;
        }
        // Sends the sequence back to the hold selector.
        this.idx5 = 0;
        // Children are reset in tick order. The composite resets cascade into their own children,
        // and the rst guards limit the work to nodes actually entered.
        this.Reset13(sender);
        this.Reset3(sender);
        this.Reset4(sender);
        this.Reset10(sender);
        this.Reset2(sender);
        this.Reset6(sender);
        this.rst5 = false;
    }

    /// <summary>
    /// Action node (Action: ResetCommonCDAction, ID: 6) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick6(Tree sender) 
    {
        // Marks ResetCommonCD as entered; the sequence reaches it only after a successful attack
        // choice.
        this.rst6 = true;
        this.SetActiveComponent(6);
        // Dispatches action ID 27.
        BehaveResult res = sender.TickAgent(27, init6, sender, string.Empty, 0f);
        sender.LastTickedAction = 27;
        // Running keeps the next call a continuation.
        this.init6 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            // Reset on completion; its Success then completes the root sequence.
            this.Reset6(sender);
            return BehaveResult.Success;
        }
        else if (res == BehaveResult.Failure)
        {
            this.Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Action node (Action: ResetCommonCDAction, ID: 6) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset6(Tree sender) 
    {
        // Skipped unless component 6 ran since its last reset.
        if (!this.rst6)
        {
            return;
        }
        this.init6 = true;
        // Resets action ID 27 through the sender.
        sender.ResetAgent(27, sender, string.Empty, 0f);
        this.rst6 = false;
    }

    /// <summary>
    /// Action node (Action: EventTriggerAction, ID: 7) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick7(Tree sender) 
    {
        // Marks EventTrigger, the third attack choice, as entered.
        this.rst7 = true;
        this.SetActiveComponent(7);
        // Dispatches action ID 18.
        BehaveResult res = sender.TickAgent(18, init7, sender, string.Empty, 0f);
        sender.LastTickedAction = 18;
        // Running keeps the next call a continuation.
        this.init7 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            // Reset on completion so a later Reset2 skips it.
            this.Reset7(sender);
            return BehaveResult.Success;
        }
        else if (res == BehaveResult.Failure)
        {
            this.Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Action node (Action: EventTriggerAction, ID: 7) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset7(Tree sender) 
    {
        // Skipped unless component 7 ran since its last reset.
        if (!this.rst7)
        {
            return;
        }
        this.init7 = true;
        // Resets action ID 18 through the sender.
        sender.ResetAgent(18, sender, string.Empty, 0f);
        this.rst7 = false;
    }

    /// <summary>
    /// Action node (Action: CheckHoldAction, ID: 8) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick8(Tree sender) 
    {
        // Marks CheckHold, the first choice of selector 13, as entered.
        this.rst8 = true;
        this.SetActiveComponent(8);
        // Dispatches action ID 9. Its Failure makes the selector try DoHold in the same tick.
        BehaveResult res = sender.TickAgent(9, init8, sender, string.Empty, 0f);
        sender.LastTickedAction = 9;
        // Running keeps the next call a continuation.
        this.init8 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            // Reset on completion.
            this.Reset8(sender);
            return BehaveResult.Success;
        }
        else if (res == BehaveResult.Failure)
        {
            this.Reset8(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Action node (Action: CheckHoldAction, ID: 8) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset8(Tree sender) 
    {
        // Skipped unless component 8 ran since its last reset.
        if (!this.rst8)
        {
            return;
        }
        this.init8 = true;
        // Resets action ID 9 through the sender.
        sender.ResetAgent(9, sender, string.Empty, 0f);
        this.rst8 = false;
    }

    /// <summary>
    /// Action node (Action: DoHoldAction, ID: 9) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick9(Tree sender) 
    {
        // Marks DoHold as entered. It is reached only after CheckHold fails.
        this.rst9 = true;
        this.SetActiveComponent(9);
        // Dispatches action ID 14. If it also fails, the selector fails, and so does the root
        // sequence.
        BehaveResult res = sender.TickAgent(14, init9, sender, string.Empty, 0f);
        sender.LastTickedAction = 14;
        // Running keeps the next call a continuation.
        this.init9 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            // Reset on completion.
            this.Reset9(sender);
            return BehaveResult.Success;
        }
        else if (res == BehaveResult.Failure)
        {
            this.Reset9(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Action node (Action: DoHoldAction, ID: 9) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset9(Tree sender) 
    {
        // Skipped unless component 9 ran since its last reset.
        if (!this.rst9)
        {
            return;
        }
        this.init9 = true;
        // Resets action ID 14 through the sender.
        sender.ResetAgent(14, sender, string.Empty, 0f);
        this.rst9 = false;
    }

    /// <summary>
    /// Action node (Action: RetargetAction, ID: 10) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick10(Tree sender) 
    {
        // Marks Retarget as entered.
        this.rst10 = true;
        this.SetActiveComponent(10);
        // Dispatches action ID 28; the sequence waits on it while it returns Running.
        BehaveResult res = sender.TickAgent(28, init10, sender, string.Empty, 0f);
        sender.LastTickedAction = 28;
        // Running keeps the next call a continuation.
        this.init10 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            // Reset on completion.
            this.Reset10(sender);
            return BehaveResult.Success;
        }
        else if (res == BehaveResult.Failure)
        {
            this.Reset10(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Action node (Action: RetargetAction, ID: 10) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset10(Tree sender) 
    {
        // Skipped unless component 10 ran since its last reset.
        if (!this.rst10)
        {
            return;
        }
        this.init10 = true;
        // Resets action ID 28 through the sender.
        sender.ResetAgent(28, sender, string.Empty, 0f);
        this.rst10 = false;
    }

    /// <summary>
    /// Action node (Action: AutoUniqueSkillAction, ID: 11) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick11(Tree sender) 
    {
        // Marks AutoUniqueSkill, the second attack choice, as entered.
        this.rst11 = true;
        this.SetActiveComponent(11);
        // Dispatches action ID 4.
        BehaveResult res = sender.TickAgent(4, init11, sender, string.Empty, 0f);
        sender.LastTickedAction = 4;
        // Running keeps the next call a continuation.
        this.init11 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            // Reset on completion.
            this.Reset11(sender);
            return BehaveResult.Success;
        }
        else if (res == BehaveResult.Failure)
        {
            this.Reset11(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Action node (Action: AutoUniqueSkillAction, ID: 11) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset11(Tree sender) 
    {
        // Skipped unless component 11 ran since its last reset.
        if (!this.rst11)
        {
            return;
        }
        this.init11 = true;
        // Resets action ID 4 through the sender.
        sender.ResetAgent(4, sender, string.Empty, 0f);
        this.rst11 = false;
    }

    /// <summary>
    /// Action node (Action: AutoMagicAction, ID: 12) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick12(Tree sender) 
    {
        // Marks AutoMagic, the first attack choice, as entered.
        this.rst12 = true;
        this.SetActiveComponent(12);
        // Dispatches action ID 3. Its Success ends the attack selector at once.
        BehaveResult res = sender.TickAgent(3, init12, sender, string.Empty, 0f);
        sender.LastTickedAction = 3;
        // Running keeps the next call a continuation.
        this.init12 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            // Reset on completion.
            this.Reset12(sender);
            return BehaveResult.Success;
        }
        else if (res == BehaveResult.Failure)
        {
            this.Reset12(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Action node (Action: AutoMagicAction, ID: 12) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset12(Tree sender) 
    {
        // Skipped unless component 12 ran since its last reset.
        if (!this.rst12)
        {
            return;
        }
        this.init12 = true;
        // Resets action ID 3 through the sender.
        sender.ResetAgent(3, sender, string.Empty, 0f);
        this.rst12 = false;
    }

    /// <summary>
    /// Composite node (Type: Selector, ID: 13) tick method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private BehaveResult Tick13(Tree sender) 
    {
        // Selector over CheckHold then DoHold. It is the root sequence's first child, so one of
        // the two must succeed before any cooldown or attack step runs.
        this.rst13 = true;
        this.SetActiveComponent(13);
        BehaveResult res;
        // Resumes at the stored child, so a Running DoHold is continued without re-running
        // CheckHold.
        switch(this.idx13) 
        {
            case 0:        res = this.Tick8(sender);
        break;
            case 1:        res = this.Tick9(sender);
        break;
            default:
                // An out-of-range index resets the selector and fails.
                this.Reset13(sender);
                return BehaveResult.Failure;
        }
        switch(res) 
        {
            case BehaveResult.Failure:            {
                // CheckHold failing moves on to DoHold in the same tick.
                this.idx13++;
                if(this.idx13 >= 2) 
                {
                    // Both children failed (idx13 reached 2), so the selector resets and fails,
                    // and the root sequence fails with it.
                    this.Reset13(sender);
                    return BehaveResult.Failure;
                }
                // idx13 is 1 here, so the method recurses to tick DoHold.
                switch(idx13 - 1) 
                {
                    case 0:                    {
                        return this.Tick13(sender);
                    }
                    case 1:                    {
                        return this.Tick13(sender);
                    }
                }
            break;
            }
            case BehaveResult.Success:            {
                // Either child succeeding resets the selector and lets the root sequence advance
                // to AddCDCount.
                this.Reset13(sender);
                return BehaveResult.Success;
            }
        }
        // Running keeps idx13 for the next tick.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Composite node (Type: Selector, ID: 13) reset method.
    /// </summary>
    /// <param name="sender">Owner of this tree.</param>
    private void Reset13(Tree sender) 
    {
        if (!this.rst13)
        {
            return;
        }
        // Sends the selector back to CheckHold.
        this.idx13 = 0;
        // Both children are offered a reset; the rst guards skip any that did not run.
        this.Reset8(sender);
        this.Reset9(sender);
        this.rst13 = false;
    }

    #endregion

    #endregion
}
