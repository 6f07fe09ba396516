// Small replacement for TextMeshPro's TextMeshProUGUI (see README.md): no rendering; a UI
// graphic that keeps its text.
using UnityEngine.UI;

namespace TMPro
{
    public class TextMeshProUGUI : Graphic
    {
        public string text { get; set; } = string.Empty;
    }
}
