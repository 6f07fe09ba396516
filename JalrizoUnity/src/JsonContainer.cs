/*
 * Keeps a JSON reply both as raw text and as a parsed dictionary, and offers the typed lookups on
 * that dictionary that the response classes use.
 */
using System.Collections.Generic;
using Jalrizo.MiniJSON;

namespace Jalrizo.Unity
{
    class JsonContainer
    {
        public string RawJson { get; private set; }

        public IDictionary<string, object> JsonDictionary { get; set; }

        public JsonContainer(string json)
        {
            RawJson = json;
            // Null or empty text gives an empty dictionary, so key checks still work on blank
            // replies.
            if (string.IsNullOrEmpty(json))
            {
                JsonDictionary = new Dictionary<string, object>();
            }
            else
            {
                // The as cast yields null when the text parses to something other than an object,
                // such as an array; ContainsKey then throws.
                JsonDictionary = Json.Deserialize(json) as IDictionary<string, object>;
            }
        }

        public JsonContainer(IDictionary<string, object> jsonDict)
        {
            // RawJson is rebuilt from the dictionary so that both views describe the same data.
            RawJson = Json.Serialize(jsonDict);
            JsonDictionary = jsonDict;
        }

        public T GetValueOrDefault<T>(string key, bool logMessage = false)
        {
            return Utilities.GetValueOrDefault<T>(JsonDictionary, key, logMessage);
        }

        public bool TryGetValue<T>(string key, out T value)
        {
            return Utilities.TryGetValue<T>(JsonDictionary, key, out value);
        }

        public bool ContainsKey(string key)
        {
            return JsonDictionary.ContainsKey(key);
        }
    }
}
