/*
 * Adds the raw status, message and error code of a reply to the shared response fields.
 */
namespace Jalrizo.Unity
{
    class EventResponse : BaseResponse, IEventResponse
    {
        public long status { get; private set; }

        public string message { get; private set; }

        public long errcode { get; private set; }

        public EventResponse(WGResponse response)
            : base(response)
        {
            this.status = response.status;
            this.message = response.msg;
            this.errcode = response.errcode;
        }

        internal EventResponse(JsonContainer jsonContainer)
            : base(jsonContainer)
        {
            status = jsonContainer.GetValueOrDefault<long>("status");
            // Reads the message key, not msg, although the base class falls back to msg for error.
            message = jsonContainer.GetValueOrDefault<string>("message");
            errcode = jsonContainer.GetValueOrDefault<long>("errcode");
        }
    }
}
