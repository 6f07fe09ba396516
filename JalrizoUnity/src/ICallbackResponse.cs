/*
 * Adds a callback id string to the common response fields from IResponse.
 */
namespace Jalrizo.Unity
{
    internal interface ICallbackResponse : IResponse
    {
        string callbackId { get; }
    }
}
