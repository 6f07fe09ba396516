// Stand-in for UnityEngine.UI.LayoutElement (Unity engine stand-in, see README.md): no layout
// pass; it keeps the sizes the code sets.
namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class LayoutElement : MonoBehaviour
    {
        public float minWidth { get; set; } = -1f;

        public float minHeight { get; set; } = -1f;
    }
}
