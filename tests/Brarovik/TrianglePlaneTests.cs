/*
 * Checks the mesh that ParametricTrianglePlane writes into its MeshFilter. On the first frame it
 * is a flat unit plane with upward normals and one triangle, and later frames rebuild it only when
 * one of its fields has changed. Setting an invalid triangle index makes the rebuild fall back to
 * the triangle 1, 0, 3 and writes 1 back to the first index field.
 */
using UnityEngine;
using Xunit;

namespace Tests.Brarovik
{
    /// <summary>The triangle plane builds its mesh from its fields as frames pass.</summary>
    public class TrianglePlaneTests
    {
        readonly ParametricTrianglePlane plane;
        readonly MeshFilter filter;

        public TrianglePlaneTests()
        {
            Host.Reset();
            var go = new GameObject("Plane", typeof(MeshFilter));
            filter = go.GetComponent<MeshFilter>();
            plane = go.AddComponent<ParametricTrianglePlane>();
        }

        [Fact]
        public void TheFirstFrameBuildsTheMesh()
        {
            Host.Step();

            var mesh = filter.mesh;
            // With default fields the corners sit at ±0.5 on x and z with y = 0, the z = 0.5 pair
            // first, and the UVs follow the same order.
            Assert.Equal(new[] { new Vector3(-0.5f, 0f, 0.5f), new Vector3(0.5f, 0f, 0.5f), new Vector3(-0.5f, 0f, -0.5f), new Vector3(0.5f, 0f, -0.5f) }, mesh.vertices);
            Assert.All(mesh.normals, n => Assert.Equal(new Vector3(0f, 1f, 0f), n));
            Assert.Equal(new[] { new Vector2(0f, 1f), new Vector2(1f, 1f), new Vector2(0f, 0f), new Vector2(1f, 0f) }, mesh.uv);
            Assert.Equal(new[] { 1, 0, 3 }, mesh.triangles);
        }

        [Fact]
        public void RebuildsOnlyWhenAFieldChangesAndResetsBadIndices()
        {
            Host.Step();
            var built = filter.mesh.vertices;
            Host.Step();
            // The same array reference shows that no rebuild happened while nothing changed.
            Assert.Same(built, filter.mesh.vertices);

            plane._subdivisionsWidth = 2;
            plane._invertNormal = true;
            plane._firstTriangleIndex = 7;
            plane._secondTriangleIndex = -1;
            plane._thirdTriangleIndex = 5;
            Host.Step();
            // Two subdivisions across the width give 3 by 2 = 6 vertices, and inverting the normal
            // turns every normal to -y.
            Assert.Equal(6, filter.mesh.vertices.Length);
            Assert.All(filter.mesh.normals, n => Assert.Equal(new Vector3(0f, -1f, 0f), n));
            Assert.Equal(new[] { 1, 0, 3 }, filter.mesh.triangles);
            Assert.Equal(1, plane._firstTriangleIndex);
        }
    }
}
