// Stand-in for UnityEngine.Sprite (Unity engine stand-in, see README.md): a blank placeholder.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
