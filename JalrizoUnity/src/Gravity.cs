namespace Jalrizo.Unity
{
    /// <summary>
    /// Widget anchor positions; they cross the native boundary as their lower-cased names.
    /// </summary>
    public enum Gravity
    {
        LEFT_TOP = 0,
        CENTER_TOP = 1,
        RIGHT_TOP = 2,
        LEFT_CENTER = 3,
        RIGHT_CENTER = 4,
        LEFT_BOTTOM = 5,
        CENTER_BOTTOM = 6,
        RIGHT_BOTTOM = 7
    }
}
