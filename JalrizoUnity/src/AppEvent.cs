using System.Collections.Generic;

namespace Jalrizo.Unity
{
    /// <summary>
    /// Base for loggable events; Properties is the exact dictionary serialized to native.
    /// </summary>
    public abstract class AppEvent : IPropertyInfo
    {
        public IDictionary<string, object> Properties { get; private set; }

        public string modelName
        {
            get
            {
                return Properties["modelName"] as string;
            }
        }

        public string gameCode
        {
            get
            {
                return Properties["gameCode"] as string;
            }
        }

        /// <summary>
        /// Both keys are always present, so the getters above never hit a missing key.
        /// </summary>
        public AppEvent(string modelName, string gameCode = "")
        {
            Properties = new Dictionary<string, object>();
            Properties["modelName"] = modelName;
            Properties["gameCode"] = gameCode;
        }
    }
}
