namespace Jalrizo.Unity
{
    public enum TrashGravity
    {
        TOP = 0,
        CENTER = 1,
        BOTTOM = 2,
        /// <summary>
        /// NONE is the last value; the numbers are fixed to stay stable across native calls.
        /// </summary>
        NONE = 3
    }
}
