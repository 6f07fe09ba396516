// Stand-in for UnityEngine.Camera (Unity engine stand-in, see README.md): no rendering, a
// behaviour with its transform.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }
}
