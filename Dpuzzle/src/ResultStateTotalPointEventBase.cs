using System.Collections;

/// <summary>
/// The result screen's state for a total-point event: the event gauge fills up to the points
/// the stage earned; the state ends once it is full or the player skips.
/// </summary>
public abstract class ResultStateTotalPointEventBase : IState
{
    protected UIResultControl owner;

    protected UIEventResultGaugeBase uiEventResultGaugeBase;

    private bool finished;

    public ResultStateTotalPointEventBase(UIResultControl owner, UIEventResultGaugeBase uiEventResultGauge)
    {
        this.owner = owner;
        uiEventResultGaugeBase = uiEventResultGauge;
    }

    public abstract int GetStateID();

    public abstract void OnEnter(IState prev_state);

    public abstract void OnExit(IState next_state);

    /// <summary>
    /// Stays until the sequence (Proc) has finished, then ends the flow.
    /// </summary>
    public virtual IState Update()
    {
        return finished ? null : this;
    }

    /// <summary>
    /// Waits for the gauge to fill, or for a skip.
    /// </summary>
    protected virtual IEnumerator Proc()
    {
        finished = false;
        while (!uiEventResultGaugeBase.IsFilled && !owner.IsSkip)
            yield return null;
        finished = true;
    }
}
