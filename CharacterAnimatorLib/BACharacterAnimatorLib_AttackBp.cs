/*
 * Supplies a base agent for a Behave behaviour tree whose action hooks all have working defaults,
 * so a subclass overrides only what it needs. Each action name has Init, Tick and Reset hooks.
 * Init returns Success, and Tick and Reset pass through to the general Tick and Reset. Overriding
 * those two general methods therefore changes every action at once, while overriding one named
 * hook changes only that action.
 */
#pragma warning disable 649

using Behave.Runtime;

#pragma warning disable 219, 168, 162

public abstract class BACharacterAnimatorLib_AttackBp : IAgent
{
    protected BACharacterAnimatorLib_AttackBp()
    {
    }

    /// <summary>
    /// Default result for every action Tick hook that is not overridden, so an untouched tree
    /// reports Success on each tick.
    /// </summary>
    public virtual BehaveResult Tick(Tree sender)
    {
        return BehaveResult.Success;
    }

    /// <summary>
    /// Shared reset target for all action Reset hooks; it does nothing, so an override here clears
    /// state for every action together.
    /// </summary>
    public virtual void Reset(Tree sender)
    {
    }

    /// <summary>
    /// Always picks the first id passed, so the argument order sets the priority:
    /// SelectTopPriority(t, 3, 7) returns 3. With no ids the empty array makes ids[0] throw
    /// IndexOutOfRangeException, and an explicit null array throws NullReferenceException.
    /// </summary>
    public virtual int SelectTopPriority(Tree sender, params int[] ids)
    {
        return ids[0];
    }

    /// <summary>
    /// Init hooks take no part in the forwarding; each one returns Success directly and ignores the
    /// sender.
    /// </summary>
    public virtual BehaveResult InitIsChantAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    /// <summary>
    /// Tick hooks go through the virtual Tick, so an override of Tick in a subclass also decides
    /// this result.
    /// </summary>
    public virtual BehaveResult TickIsChantAction(Tree sender)
    {
        return Tick(sender);
    }

    /// <summary>
    /// Reset goes through the virtual Reset, so per-action cleanup and shared cleanup can be
    /// overridden apart.
    /// </summary>
    public virtual void ResetIsChantAction(Tree sender)
    {
        Reset(sender);
    }

    public virtual BehaveResult InitChantBeginAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public virtual BehaveResult TickChantBeginAction(Tree sender)
    {
        return Tick(sender);
    }

    public virtual void ResetChantBeginAction(Tree sender)
    {
        Reset(sender);
    }

    public virtual BehaveResult InitRunningCheckAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public virtual BehaveResult TickRunningCheckAction(Tree sender)
    {
        return Tick(sender);
    }

    public virtual void ResetRunningCheckAction(Tree sender)
    {
        Reset(sender);
    }

    public virtual BehaveResult InitChantLoopAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public virtual BehaveResult TickChantLoopAction(Tree sender)
    {
        return Tick(sender);
    }

    public virtual void ResetChantLoopAction(Tree sender)
    {
        Reset(sender);
    }

    public virtual BehaveResult InitChantLoopCheckAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public virtual BehaveResult TickChantLoopCheckAction(Tree sender)
    {
        return Tick(sender);
    }

    public virtual void ResetChantLoopCheckAction(Tree sender)
    {
        Reset(sender);
    }

    public virtual BehaveResult InitChantReleaseAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public virtual BehaveResult TickChantReleaseAction(Tree sender)
    {
        return Tick(sender);
    }

    public virtual void ResetChantReleaseAction(Tree sender)
    {
        Reset(sender);
    }

    public virtual BehaveResult InitSkillEndAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public virtual BehaveResult TickSkillEndAction(Tree sender)
    {
        return Tick(sender);
    }

    public virtual void ResetSkillEndAction(Tree sender)
    {
        Reset(sender);
    }

    /// <summary>
    /// The normal-attack hooks follow the same Init, Tick and Reset pattern as the chant group
    /// above.
    /// </summary>
    public virtual BehaveResult InitIsNormalAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public virtual BehaveResult TickIsNormalAction(Tree sender)
    {
        return Tick(sender);
    }

    public virtual void ResetIsNormalAction(Tree sender)
    {
        Reset(sender);
    }

    public virtual BehaveResult InitNormalReleaseAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public virtual BehaveResult TickNormalReleaseAction(Tree sender)
    {
        return Tick(sender);
    }

    public virtual void ResetNormalReleaseAction(Tree sender)
    {
        Reset(sender);
    }

    /// <summary>
    /// The guide group repeats the chant group's stages: check, begin, loop, loop check and
    /// release.
    /// </summary>
    public virtual BehaveResult InitIsGuideAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public virtual BehaveResult TickIsGuideAction(Tree sender)
    {
        return Tick(sender);
    }

    public virtual void ResetIsGuideAction(Tree sender)
    {
        Reset(sender);
    }

    public virtual BehaveResult InitGuideBeginAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public virtual BehaveResult TickGuideBeginAction(Tree sender)
    {
        return Tick(sender);
    }

    public virtual void ResetGuideBeginAction(Tree sender)
    {
        Reset(sender);
    }

    public virtual BehaveResult InitGuideLoopAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public virtual BehaveResult TickGuideLoopAction(Tree sender)
    {
        return Tick(sender);
    }

    public virtual void ResetGuideLoopAction(Tree sender)
    {
        Reset(sender);
    }

    public virtual BehaveResult InitGuideLoopCheckAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public virtual BehaveResult TickGuideLoopCheckAction(Tree sender)
    {
        return Tick(sender);
    }

    public virtual void ResetGuideLoopCheckAction(Tree sender)
    {
        Reset(sender);
    }

    public virtual BehaveResult InitGuideReleaseAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public virtual BehaveResult TickGuideReleaseAction(Tree sender)
    {
        return Tick(sender);
    }

    /// <summary>
    /// The last hook also falls back to the shared Reset, like every other Reset hook in the class.
    /// </summary>
    public virtual void ResetGuideReleaseAction(Tree sender)
    {
        Reset(sender);
    }
}

#pragma warning restore 219, 168
