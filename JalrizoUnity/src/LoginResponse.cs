/*
 * Adds the user id, login type, game flags and access token of a login reply to the shared
 * response fields, with fixed defaults for flags the reply lacks.
 */
using System.Collections.Generic;

namespace Jalrizo.Unity
{
    class LoginResponse : BaseResponse, ILoginResponse
    {
        public string uid { get; private set; }

        public string type { get; private set; }

        public bool existThisGame { get; private set; }

        public bool firstLogin { get; private set; }

        public string accessToken { get; private set; }

        /// <summary>
        /// Reads the flags and the token through response.data, so data must be non-null.
        /// </summary>
        public LoginResponse(WGResponse response)
            : base(response)
        {
            uid = response.uid;
            type = response.type;
            existThisGame = response.data.existThisGame;
            firstLogin = response.data.first_login;
            accessToken = response.data.accessToken;
        }

        internal LoginResponse(JsonContainer jsonContainer)
            : base(jsonContainer)
        {
            uid = jsonContainer.GetValueOrDefault<string>("uid");
            type = jsonContainer.GetValueOrDefault<string>("type");
            // The boolean flags go through their own readers rather than GetValueOrDefault, so a
            // missing flag does not simply become false.
            existThisGame = GetExistThisGameValue(jsonContainer.JsonDictionary);
            firstLogin = GetFirstLoginValue(jsonContainer.JsonDictionary);
            accessToken = jsonContainer.GetValueOrDefault<string>("accessToken");
        }

        /// <summary>
        /// Returns the flag only when the stored value is a boxed bool; a missing key or another
        /// type, such as the string "false", gives true.
        /// </summary>
        static bool GetExistThisGameValue(IDictionary<string, object> result)
        {
            // Default return true.
            object value;
            if (result.TryGetValue("existThisGame", out value))
            {
                var retValue = value as bool?;
                if (retValue != null && retValue.HasValue)
                {
                    return retValue.Value;
                }
            }
            return true;
        }

        /// <summary>
        /// Same rule with a default of false; the JSON key is firstLogin, while WGResponseData
        /// names the field first_login.
        /// </summary>
        static bool GetFirstLoginValue(IDictionary<string, object> result)
        {
            object value;
            if (result.TryGetValue("firstLogin", out value))
            {
                var retValue = value as bool?;
                if (retValue != null && retValue.HasValue)
                {
                    return retValue.Value;
                }
            }
            return false;
        }
    }
}
