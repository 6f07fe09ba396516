// Stand-in for UnityEngine.Mathf (Unity engine stand-in, see README.md).
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Max(float a, float b) => a > b ? a : b;

        public static int Max(int a, int b) => a > b ? a : b;
    }
}
