// Stand-in for UnityEngine's ExecuteInEditMode and AddComponentMenu attributes (Unity engine
// stand-in, see README.md): editor markers only; there is no editor here.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
