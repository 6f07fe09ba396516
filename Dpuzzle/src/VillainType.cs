/// <summary>
/// Holds three named int constants in a static class, so they compare directly with plain int
/// values without casts.
/// </summary>
public static class VillainType
{
    public const int MELEFICENT = 154;
    public const int URSULA = 152;
    public const int HADES = 153;
}
