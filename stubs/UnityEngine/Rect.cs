// Stand-in for UnityEngine.Rect and Vector4 (Unity engine stand-in, see README.md).
namespace UnityEngine
{
    /// <summary>
    /// These are plain fields. There is no xMin, center or size as in Unity's Rect.
    /// </summary>
    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }
}
