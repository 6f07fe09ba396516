// The host's part of the Unity engine stand-in (see README.md): objects built as their prefab
// would hold them, since no prefab is written.
using System;
using System.Reflection;

namespace UnityEngine
{
    public static partial class Host
    {
        /// <summary>
        /// Builds T on an inactive GameObject of T's name, as its prefab would hold it: each empty
        /// serialized field that refers to a GameObject or a component gets a child object of the
        /// field's name (with a component of the field's type, itself built the same way), one
        /// that refers to an asset (a Sprite...) gets a blank asset of the field's name, and an
        /// array gets an empty one. The caller sets any other value, then activates the object.
        /// </summary>
        public static T Build<T>() where T : MonoBehaviour
        {
            var go = new GameObject(typeof(T).Name);
            go.SetActive(false);
            var component = go.AddComponent<T>();
            Fill(component);
            return component;
        }

        static void Fill(Component component)
        {
            for (var type = component.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!SerializeField.Saves(field) || field.GetValue(component) != null)
                    {
                        continue;
                    }
                    var fieldType = field.FieldType;
                    if (fieldType.IsArray)
                    {
                        field.SetValue(component, Array.CreateInstance(fieldType.GetElementType(), 0));
                    }
                    else if (fieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(fieldType))
                    {
                        var child = new GameObject(field.Name);
                        child.transform.SetParent(component.transform, false);
                        object value = child;
                        if (fieldType != typeof(GameObject))
                        {
                            var part = child.AddComponent(fieldType);
                            if (part is MonoBehaviour)
                            {
                                Fill(part);
                            }
                            value = part;
                        }
                        field.SetValue(component, value);
                    }
                    else if (typeof(Object).IsAssignableFrom(fieldType))
                    {
                        var asset = (Object)Activator.CreateInstance(fieldType, true);
                        asset.name = field.Name;
                        field.SetValue(component, asset);
                    }
                }
            }
        }
    }
}
