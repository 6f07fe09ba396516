/*
 * Result of logging an event, adding a numeric status, a message and an error code.
 */
namespace Jalrizo.Unity
{
    public interface IEventResponse : IResponse
    {
        long status { get; }

        string message { get; }

        long errcode { get; }
    }
}
