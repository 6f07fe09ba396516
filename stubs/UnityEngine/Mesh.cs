// Stand-in for UnityEngine.Mesh and MeshFilter (Unity engine stand-in, see README.md): the mesh
// keeps the arrays it is given; nothing is rendered.
namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];

        public int[] triangles { get; set; } = new int[0];

        public Vector2[] uv { get; set; } = new Vector2[0];

        public Vector3[] normals { get; set; } = new Vector3[0];

        public void Clear()
        {
            vertices = new Vector3[0];
            triangles = new int[0];
            uv = new Vector2[0];
            normals = new Vector3[0];
        }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }
}
