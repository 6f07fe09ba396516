// Stand-in for UnityEngine.Canvas and CanvasGroup (Unity engine stand-in, see README.md): no
// rendering; they keep what the code sets.
namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;

        public bool interactable { get; set; } = true;
    }
}
