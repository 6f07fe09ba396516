// Stand-in for UnityEngine.Object.Instantiate (Unity engine stand-in, see README.md): clones a
// GameObject with its children and components, as Unity does: a game component's serialized
// fields (public or [SerializeField]) are copied, the engine's own components keep their values,
// and a reference to an object inside the cloned hierarchy points at its clone. The clone wakes
// once whole, under its new parent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        public static GameObject Instantiate(GameObject original, Transform parent, bool instantiateInWorldSpace)
        {
            var clones = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var clone = CloneTree(original, clones);
            clone.name = original.name + "(Clone)";
            foreach (var pair in clones.Where(p => p.Key is Component).ToList())
            {
                CopyFields((Component)pair.Key, (Component)pair.Value, clones);
            }
            clone.transform.SetParent(parent, false);
            if (instantiateInWorldSpace)
            {
                clone.transform.position = original.transform.position;
            }
            clone.SetActive(original.activeSelf);
            return clone;
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> clones)
        {
            var clone = new GameObject(source.name);
            // Kept inactive until whole, so that no component wakes before its fields are copied.
            clone.SetActive(false);
            clone.layer = source.layer;
            clones[source] = clone;
            foreach (var component in source.components)
            {
                var type = component.GetType();
                // A component a [RequireComponent] already added is taken, not added twice.
                var added = clone.components.FirstOrDefault(c => c.GetType() == type && !clones.Values.Contains(c));
                clones[component] = added ?? clone.AddComponent(type);
            }
            foreach (Transform child in source.transform)
            {
                var childClone = CloneTree(child.gameObject, clones);
                childClone.transform.SetParent(clone.transform, false);
                childClone.SetActive(child.gameObject.activeSelf);
            }
            return clone;
        }

        static void CopyFields(Component source, Component clone, Dictionary<Object, Object> clones)
        {
            if (source is Behaviour behaviour)
            {
                ((Behaviour)clone).enabled = behaviour.enabled;
            }
            for (var type = source.GetType(); type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (SerializeField.Saves(field) || (!field.IsInitOnly && !field.IsNotSerialized && field.Name != "parentTransform" && IsEngineValue(field)))
                    {
                        field.SetValue(clone, CloneValue(field.GetValue(source), clones));
                    }
                }
            }
        }

        // The state of the engine's own components (UnityEngine, TextMeshPro) lies in their
        // properties' backing fields.
        static bool IsEngineValue(FieldInfo field)
        {
            var ns = field.DeclaringType.Namespace ?? "";
            return field.Name.StartsWith("<") && (ns.StartsWith("UnityEngine") || ns == "TMPro");
        }

        static object CloneValue(object value, Dictionary<Object, Object> clones)
        {
            if (value is Object obj)
            {
                return clones.TryGetValue(obj, out var clone) ? clone : value;
            }
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(CloneValue(copy.GetValue(i), clones), i);
                }
                return copy;
            }
            return value;
        }
    }
}
