// Stand-in for UnityEngine.Material (Unity engine stand-in, see README.md): no shader or
// rendering, an object the code holds, shares, copies and destroys.
namespace UnityEngine
{
    public class Material : Object
    {
        public Material()
        {
        }

        /// <summary>A copy of the source material.</summary>
        public Material(Material source)
        {
            name = source.name;
        }
    }
}
