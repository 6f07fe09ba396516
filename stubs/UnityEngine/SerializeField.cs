// Stand-in for UnityEngine.SerializeField (Unity engine stand-in, see README.md): a plain marker;
// the host sets serialized fields itself.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
