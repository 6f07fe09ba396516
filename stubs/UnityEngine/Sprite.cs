// Stand-in for UnityEngine.Sprite (Unity engine stand-in, see README.md): no texture; the host
// sets its rect and border.
namespace UnityEngine
{
    public class Sprite : Object
    {
        public Rect rect { get; set; }

        public Vector4 border { get; set; }
    }
}
