/// <summary>
/// Whether the street takes the player's taps.
/// </summary>
public class StreetInput
{
    public bool IsBlocked { get; private set; }

    public void Block()
    {
        IsBlocked = true;
    }

    public void BlockEnd()
    {
        IsBlocked = false;
    }
}
