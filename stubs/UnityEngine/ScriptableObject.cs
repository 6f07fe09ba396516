// Stand-in for UnityEngine.ScriptableObject and CreateAssetMenuAttribute (Unity engine stand-in,
// see README.md): a data asset with no scene object, and the editor menu entry that creates one.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
    }
}
