namespace Jalrizo.Unity
{
    public enum TrashGravity
    {
        TOP = 0,
        CENTER = 1,
        BOTTOM = 2,
        /// <summary>
        /// NONE is the last value; the values cross native calls as their lower-cased names.
        /// </summary>
        NONE = 3
    }
}
