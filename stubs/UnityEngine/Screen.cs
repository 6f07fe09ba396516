// Stand-in for UnityEngine.Screen (Unity engine stand-in, see README.md): the device's safe area,
// which the host chooses; by default it starts at the screen's bottom edge (no inset).
namespace UnityEngine
{
    public static class Screen
    {
        public static Rect safeArea { get; set; }
    }
}
