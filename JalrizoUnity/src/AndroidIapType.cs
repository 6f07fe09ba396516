/*
 * Selects which of two Android billing back ends is passed to IJalriZo.Init, numbered 0 and 1.
 */
namespace Jalrizo.Unity
{
    public enum AndroidIapType
    {
        GOOGLE = 0,
        ONESTORE = 1
    }
}
