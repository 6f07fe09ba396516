// Stand-in for UnityEngine.SerializeField (Unity engine stand-in, see README.md): marks a private
// field that the engine saves and loads (JsonUtility reads it).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
