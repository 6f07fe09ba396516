using System.Collections;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using BestHTTP;
using Brarovik;
using Brarovik.Net;
using UnityEngine;

namespace Dpuzzle.Net
{
    /// <summary>
    /// Sends the game's api calls to the game server and hands each reply to the api's callbacks
    /// on the main thread.
    /// </summary>
    public class NetworkManager : Singleton<NetworkManager>
    {
        static readonly HttpClient client = new HttpClient();

        /// <summary>The game server's address: a setting, this machine unless set otherwise.</summary>
        public string serverUrl = "http://localhost:8080";

        public void Request<TReq, TRes, TErr>(Api<TReq, TRes, TErr> api) where TReq : Model where TRes : Model, new()
        {
            StartCoroutine(Send(api));
        }

        IEnumerator Send<TReq, TRes, TErr>(Api<TReq, TRes, TErr> api) where TReq : Model where TRes : Model, new()
        {
            if (api.onBeforeSend != null)
            {
                api.onBeforeSend();
            }

            // GET carries the request as the query string, the other methods as the packed body.
            string url = serverUrl.TrimEnd('/') + api.Path;
            string query = api.Method == HTTPMethods.Get ? api.Param.BuildQuery() : string.Empty;
            var request = new HttpRequestMessage(new HttpMethod(api.Method.ToString().ToUpperInvariant()), query.Length > 0 ? url + "?" + query : url);
            if (api.Method != HTTPMethods.Get)
            {
                request.Content = new ByteArrayContent(api.Param.Pack());
            }
            Task<HttpResponseMessage> sending = client.SendAsync(request);
            while (!sending.IsCompleted)
            {
                yield return null;
            }

            if (sending.IsCompletedSuccessfully && sending.Result.IsSuccessStatusCode)
            {
                var response = new TRes();
                response.Unpack(sending.Result.Content.ReadAsByteArrayAsync().Result);
                if (api.onSuccess != null)
                {
                    api.onSuccess(response);
                }
            }
            else if (!api.ignoreError)
            {
                string reason = sending.IsCompletedSuccessfully
                    ? (int)sending.Result.StatusCode + " " + Encoding.UTF8.GetString(sending.Result.Content.ReadAsByteArrayAsync().Result)
                    : sending.Exception.GetBaseException().Message;
                Debug.LogError(api.Method + " " + api.Path + " failed: " + reason);
            }

            if (api.onComplete != null)
            {
                api.onComplete();
            }
        }
    }
}
