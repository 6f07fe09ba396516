/*
 * Android bridge that invokes a static method by name with string arguments, optionally returning
 * RT.
 */
namespace Jalrizo.Unity
{
    internal interface IAndroidCaller
    {
        void CallStatic (string methodName, params string[] args);

        RT CallStatic<RT> (string methodName, params string[] args);
    }
}
