using UnityEngine;

/// <summary>
/// The result screen: runs its states, one at a time, and shows each state's panel.
/// </summary>
public class UIResultControl : MonoBehaviour
{
    public enum State
    {
        TotalScoreEvent,
    }

    /// <summary>
    /// The states' panels, each at the index of its state.
    /// </summary>
    [SerializeField]
    private GameObject[] panels;

    private IState currentState;

    /// <summary>
    /// Set when the player taps to skip the running state's show.
    /// </summary>
    public bool IsSkip { get; set; }

    public void SetActivePanel(State state, bool active)
    {
        panels[(int)state].SetActiveCheck(active);
    }

    /// <summary>
    /// Leaves the running state and enters the next (null ends the flow).
    /// </summary>
    public void ChangeState(IState nextState)
    {
        var prevState = currentState;
        if (prevState != null)
            prevState.OnExit(nextState);
        currentState = nextState;
        if (nextState != null)
            nextState.OnEnter(prevState);
    }

    private void Update()
    {
        if (currentState == null)
            return;
        var nextState = currentState.Update();
        if (nextState != currentState)
            ChangeState(nextState);
    }
}
