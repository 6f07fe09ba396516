using UnityEngine;

/// <summary>
/// A chara walking the street: what it is doing, and what its last shopping gave it, shown once
/// it is back.
/// </summary>
public class StreetTsum : MonoBehaviour
{
    public enum State
    {
        Default,
        Shopping,
        GoingOutFriend,
    }

    /// <summary>
    /// The street's layer, drawn under the blur, and the layer above it a focused chara is on.
    /// </summary>
    public const int BlurLayer = 0;

    public const int FocusLayer = 5;

    public int addExp;

    public int paradePoint;

    public int prevLevel;

    public int nextLevel;

    /// <summary>
    /// How many of its quest's categories the shop it went to sells, 0 to 3.
    /// </summary>
    public int matchPoint;

    public Dpuzzle.Net.Chara Chara { get; set; }

    public int CharaId
    {
        get { return Chara.Id; }
    }

    public State CurrentState { get; private set; }

    /// <summary>
    /// The building it went shopping at.
    /// </summary>
    public StreetBuilding ShoppingBuilding { get; private set; }

    public void SetDefaultState()
    {
        CurrentState = State.Default;
        ShoppingBuilding = null;
    }

    public void DoShopping(StreetBuilding building)
    {
        CurrentState = State.Shopping;
        ShoppingBuilding = building;
    }

    public void DoGoingOutFriend()
    {
        CurrentState = State.GoingOutFriend;
    }

    public void SetTsumFocusLayer()
    {
        gameObject.SetLayerRecursively(FocusLayer);
    }

    public void SetTsumBlurLayer()
    {
        gameObject.SetLayerRecursively(BlurLayer);
    }
}
