/*
 * Sets up the finish-order call for NetworkManager. It is an authorized POST, so the
 * CharaQuestFinishOrderRequest the caller fills is sent packed as the body, and a success is
 * unpacked into a new CharaQuestFinishOrderResponse.
 */
using BestHTTP;

namespace Dpuzzle.Net {
    public class CharaQuestFinishOrderApi : Brarovik.Net.Api<CharaQuestFinishOrderRequest, CharaQuestFinishOrderResponse, Error>
    {
        public CharaQuestFinishOrderApi() : base()
        {
            this.Method = HTTPMethods.Post;
            this.Path = "/api/chara-quest/finish-order";
            this.Param = new CharaQuestFinishOrderRequest();
            this.authorize = true;
            this.checkAssetBundleManifest = false;
            this.ignoreVerify = false;
            this.ignoreError = false;
        }
    }
}
