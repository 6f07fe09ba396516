// Stand-in for UnityEngine.SerializeField (Unity engine stand-in, see README.md): marks a private
// field that the engine saves and loads (JsonUtility, Instantiate and Host.Build read it).
using System;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
        /// <summary>Whether the engine saves the field: a public one not [NonSerialized], or a private [SerializeField] one.</summary>
        internal static bool Saves(FieldInfo field)
        {
            return !field.IsInitOnly && (field.IsPublic ? !field.IsNotSerialized : field.IsDefined(typeof(SerializeField)));
        }
    }
}
