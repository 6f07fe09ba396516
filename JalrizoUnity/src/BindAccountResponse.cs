/*
 * Adds the old and new member ids and the access token of an account binding to the shared
 * response fields.
 */
namespace Jalrizo.Unity
{
    class BindAccountResponse : BaseResponse, IBindAccountResponse
    {
        public string oldMemberId { get; private set; }

        public string newMemberId { get; private set; }

        public string accessToken { get; private set; }

        /// <summary>
        /// Reads accessToken through response.data, so both response and its data must be non-null.
        /// </summary>
        public BindAccountResponse(WGResponse response)
            : base(response)
        {
            oldMemberId = response.oldId;
            newMemberId = response.newId;
            accessToken = response.data.accessToken;
        }

        internal BindAccountResponse(JsonContainer jsonContainer)
            : base(jsonContainer)
        {
            // The JSON reply uses the keys oldId and newId for oldMemberId and newMemberId.
            oldMemberId = jsonContainer.GetValueOrDefault<string>("oldId");
            newMemberId = jsonContainer.GetValueOrDefault<string>("newId");
            accessToken = jsonContainer.GetValueOrDefault<string>("accessToken");
        }
    }
}
