/*
 * Guest login click response whose only own member, guestId, is write-only, so the handler
 * supplies the id.
 */
namespace Jalrizo.Unity
{
    public interface IGuestClickResponse : IResponse
    {
        string guestId { set; }
    }
}
