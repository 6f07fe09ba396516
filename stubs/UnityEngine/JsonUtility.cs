// Stand-in for UnityEngine.JsonUtility (Unity engine stand-in, see README.md): reads the fields
// Unity serializes (public ones not [NonSerialized], private ones marked [SerializeField]), enums
// as ints, lists and nested classes; System.Text.Json does the parsing. Like Unity's, it needs no
// parameterless constructor.
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { SerializedFields } },
        };

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }

        static void SerializedFields(JsonTypeInfo info)
        {
            if (info.Kind != JsonTypeInfoKind.Object)
            {
                return;
            }
            info.Properties.Clear();
            info.CreateObject ??= () => RuntimeHelpers.GetUninitializedObject(info.Type);
            for (var type = info.Type; type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!SerializeField.Saves(field))
                    {
                        continue;
                    }
                    var property = info.CreateJsonPropertyInfo(field.FieldType, field.Name);
                    property.Get = field.GetValue;
                    property.Set = field.SetValue;
                    info.Properties.Add(property);
                }
            }
        }
    }
}
