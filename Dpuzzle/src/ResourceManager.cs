using Brarovik;

/// <summary>
/// Holds the resources the game's screens share.
/// </summary>
public class ResourceManager : Singleton<ResourceManager>
{
    public CharaSpriteHolder CharaSpriteHolder { get; } = new CharaSpriteHolder();
}
