using UnityEngine;

namespace Dpuzzle
{
    /// <summary>
    /// Values the game shares instead of making them again.
    /// </summary>
    public static class Constant
    {
        public static readonly Vector3 VECTOR3_ONE = Vector3.one;

        public static readonly Vector3 VECTOR3_ZERO = Vector3.zero;
    }
}
