/*
 * Screen orientation choices passed to SetInterfaceOrientation.
 */
namespace Jalrizo.Unity
{
    public enum ScreenOrientation
    {
        DEFAULT = 0,
        PORTRAIT = 1,
        LANDSCAPE = 2
    }
}
