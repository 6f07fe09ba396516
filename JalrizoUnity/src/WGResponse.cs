/*
 * Plain serializable records for a response and its data block, each with a ToString that lists
 * every field on its own line.
 */
using System;

namespace Jalrizo.Unity
{
    /// <summary>
    /// Public fields on a [Serializable] class are what field-based serializers fill, matched by
    /// field name.
    /// </summary>
    [Serializable]
    public class WGResponse
    {
        public string callbackId;
        public string uid;
        public string oldId;
        public string newId;
        public string type;
        public string error;
        /// <summary>
        /// status and errcode are int here, while the JSON path reads them as long.
        /// </summary>
        public int status;
        public string msg;
        public int errcode;
        public WGResponseData data;

        /// <summary>
        /// data.ToString() is called without a check, so data must be non-null.
        /// </summary>
        public override string ToString()
        {
            return "callbackId: " + callbackId + "\n" +
                   "uid: " + uid + "\n" +
                   "oldId: " + oldId + "\n" +
                   "newId: " + newId + "\n" +
                   "type:" + type + "\n" +
                   "error: " + error + "\n" +
                   "status: " + status + "\n" +
                   "msg: " + msg + "\n" +
                   "errcode: " + errcode + "\n" +
                   data.ToString();
        }
    }

    [Serializable]
    public class WGResponseData
    {
        public bool exist;
        public string platform_uid;
        public bool existThisGame;
        public bool first_login;
        public string guest_id;
        public string password;
        public string username;
        public string accessToken;

        /// <summary>
        /// The password field is labelled guest_password in this text.
        /// </summary>
        public override string ToString()
        {
            return "exist: " + exist + "\n" +
                   "platform_uid: " + platform_uid + "\n" +
                   "existThisGame: " + existThisGame + "\n" +
                   "first_login: " + first_login + "\n" +
                   "guest_id: " + guest_id + "\n" +
                   "guest_password: " + password + "\n" +
                   "username: " + username + "\n" +
                   "accessToken: " + accessToken;
        }
    }
}
