// Stand-in for UnityEngine.UI.Graphic, Image and Text (Unity engine stand-in, see README.md): no
// rendering; they keep what the code sets, on a RectTransform as in Unity.
namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);

        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
        public enum Type
        {
            Simple = 0,
            Sliced = 1,
        }

        public Sprite sprite { get; set; }

        public Type type { get; set; }

        /// <summary>Sizes the image to its sprite's rect.</summary>
        public void SetNativeSize()
        {
            if (sprite != null)
            {
                rectTransform.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
            }
        }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = string.Empty;
    }
}
