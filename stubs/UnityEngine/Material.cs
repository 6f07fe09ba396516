// Stand-in for UnityEngine.Material (Unity engine stand-in, see README.md): no shader or
// rendering, an object the code holds, shares and destroys.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
