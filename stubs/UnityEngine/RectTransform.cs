// Stand-in for UnityEngine.RectTransform (Unity engine stand-in, see README.md): the anchored
// position is the local x and y (anchors and pivot do not offset it); the rect is sizeDelta plus
// the anchors' share of a RectTransform parent's rect, centred on the pivot.
namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);

        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);

        public Rect rect
        {
            get
            {
                var size = sizeDelta;
                if (parent is RectTransform parentRect)
                {
                    var parentSize = parentRect.rect;
                    size += new Vector2((anchorMax.x - anchorMin.x) * parentSize.width, (anchorMax.y - anchorMin.y) * parentSize.height);
                }
                return new Rect(-size.x * 0.5f, -size.y * 0.5f, size.x, size.y);
            }
        }
    }
}
