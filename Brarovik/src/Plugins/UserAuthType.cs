namespace Brarovik.Plugins
{
    /// <summary>
    /// The permissions the game asks the user for.
    /// </summary>
    public enum UserAuthType
    {
        WriteExternalStrage,
        ReadExternalStrage,
        Camera,
        Location,
        LocationCoarse,
    }
}
