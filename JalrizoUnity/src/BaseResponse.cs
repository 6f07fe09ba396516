/*
 * Holds the fields every response shares and derives its error text from either a WGResponse or a
 * parsed JSON reply.
 */
using System.Collections.Generic;

namespace Jalrizo.Unity
{
    class BaseResponse : ICallbackResponse
    {
        #region ICallbackResponse
        public string callbackId { get; protected set; }

        public string error { get; protected set; }

        public string rawJson { get; protected set; }

        public IDictionary<string, object> resultDictionary { get; protected set; }
        #endregion

        /// <summary>
        /// A status of 0 marks a failed reply, and error then takes error, else msg, else an empty
        /// string. Any other status, or a null response, leaves error null. callbackId, rawJson and
        /// resultDictionary are not set by this constructor.
        /// </summary>
        public BaseResponse(WGResponse response)
        {
            if ((response != null) && (response.status == 0))
            {
                error = (response.error == null) ? ((response.msg == null) ? string.Empty : response.msg) : response.error;
            }
        }

        internal BaseResponse(JsonContainer jsonContainer)
        {
            // error is filled only when status reads as 0, taken from the first key present among
            // error, message and msg, else an empty string; for example, {"status":0,"msg":"x"}
            // gives "x".
            var status = jsonContainer.GetValueOrDefault<long>("status");
            if (status == 0)
            {
                error = jsonContainer.ContainsKey("error") ? jsonContainer.GetValueOrDefault<string>("error") :
                    (jsonContainer.ContainsKey("message") ? jsonContainer.GetValueOrDefault<string>("message") :
                    (jsonContainer.ContainsKey("msg") ? jsonContainer.GetValueOrDefault<string>("msg") : string.Empty));
            }
            // These three are copied whatever the status, so dispatch by id works for failures
            // too.
            callbackId = jsonContainer.GetValueOrDefault<string>("callbackId");
            rawJson = jsonContainer.RawJson;
            resultDictionary = jsonContainer.JsonDictionary;
        }
    }
}
