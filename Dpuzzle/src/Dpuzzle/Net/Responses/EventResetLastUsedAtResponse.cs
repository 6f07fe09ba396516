/*
 * Adds no fields to Brarovik.Net.Model; its default constructor satisfies NetworkManager's new()
 * constraint.
 */
namespace Dpuzzle.Net
{
    public class EventResetLastUsedAtResponse : Brarovik.Net.Model
    {
    }
}
