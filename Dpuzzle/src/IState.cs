/// <summary>
/// A state of a screen's flow: entered, updated each frame until it names the next, then left.
/// </summary>
public interface IState
{
    int GetStateID();

    void OnEnter(IState prev_state);

    void OnExit(IState next_state);

    /// <summary>
    /// Returns itself to stay, another state to move on, or null to end the flow.
    /// </summary>
    IState Update();
}
