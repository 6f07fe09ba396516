/// <summary>
/// Requires an int id from a GetId() method, unlike IUniqueIdCheck's GetId property.
/// </summary>
public interface UniqueIdMarkerInterface
{
    int GetId();
}
