// Stand-in for UnityEngine.Sprite (Unity engine stand-in, see README.md): no image data.
namespace UnityEngine
{
    public class Sprite : Object { }
}
