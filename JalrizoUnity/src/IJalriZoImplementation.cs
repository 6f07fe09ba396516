namespace Jalrizo.Unity
{
    /// <summary>
    /// A platform implementation: the SDK calls and the handlers of the native replies.
    /// </summary>
    internal interface IJalriZoImplementation : IJalriZo, IJalriZoCallbackHandler
    {
    }
}
