/*
 * Flattens the parameters of a log context and all of its ancestors into one snapshot, which can
 * be read by position through the key array or by name.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brarovik.Logging
{
    public class Params
    {
        private static readonly string[] emptyKeys = new string[0];

        private string[] m_Keys;
        private Dictionary<string, object> m_Params = new Dictionary<string, object>();

        public string this[int i] => m_Keys[i];

        public object this[string key] => m_Params[key];

        public int Count => m_Keys.Length;

        public void Capture(LogContext context)
        {
            m_Params.Clear();

            // Walks from the given context up through Parent, adding a key only when it is absent,
            // so the nearest context wins and, within one context, Params beat TempParams; for
            // example, if a child has a=1 and its parent a=2, the result is a=1.
            for (var c = context; c != null; c = c.Parent)
            {
                if (c.Params.Count > 0)
                {
                    foreach (var kvp in c.Params)
                    {
                        if (!m_Params.ContainsKey(kvp.Key))
                            m_Params[kvp.Key] = kvp.Value;
                    }
                }

                if (c.TempParams.Count > 0)
                {
                    foreach (var kvp in c.TempParams)
                    {
                        if (!m_Params.ContainsKey(kvp.Key))
                            m_Params[kvp.Key] = kvp.Value;
                    }
                }
            }

            // Capture must run before Count or the int indexer is used, because m_Keys starts out
            // null.
            m_Keys = m_Params.Count > 0 ? m_Params.Keys.ToArray() : emptyKeys;
        }
    }
}
