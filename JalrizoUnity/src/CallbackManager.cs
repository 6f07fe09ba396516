/*
 * Maps string ids to stored callbacks so that a native reply carrying an id reaches the callback
 * it was registered for. AddDelegate hands out ids from a per-instance counter. The Callback
 * overloads look the id up, invoke the stored delegate through its response type, and then either
 * drop the entry or keep it for later replies.
 */
using System;
using System.Collections.Generic;

namespace Jalrizo.Unity
{
    class CallbackManager
    {
        /// <summary>
        /// Last id handed out; ids start at 1, so "0" never names a stored callback.
        /// </summary>
        int delegateId;

        internal string AddDelegate<T>(Action<T> callback)
            where T : IResponse
        {
            // A null callback consumes no id and returns null, which callers pass on unchanged.
            if (callback == null)
            {
                return null;
            }
            // Pre-increment, so the first call stores and returns "1" and the next "2"; because
            // the counter only grows, Add never meets a duplicate key.
            delegates.Add((++delegateId).ToString(), callback);
            return delegateId.ToString();
        }

        internal void Callback(ICallbackResponse response)
        {
            // Replies without an id are ignored silently; otherwise the entry is removed after the
            // call, which makes the callback one-shot.
            if ((response == null) || (response.callbackId == null) || string.IsNullOrEmpty(response.callbackId))
            {
                return;
            }
            Callback(response, true);
        }

        /// <summary>
        /// response and its callbackId must be non-null here. Callers passing removeId false keep
        /// the entry, so a listener can receive repeated replies.
        /// </summary>
        internal void Callback(ICallbackResponse response, bool removeId)
        {
            // Skip no need to callback response.
            if (response.callbackId == "0")
            {
                return;
            }
            
            Object callback;
            if (delegates.TryGetValue(response.callbackId, out callback))
            {
                // The delegate runs before the entry is removed, so if it throws, the entry stays.
                CallCallback(callback, response);

                if (removeId)
                {
                    delegates.Remove(response.callbackId);
                }
            }
            else
            {
                // An unknown id throws, with the reply's own error text when it has one, and
                // otherwise with a message naming the id.
                string message = string.IsNullOrEmpty(response.error) ? "Failed to callback, missing callbackId: " + response.callbackId : response.error;
                throw new NotImplementedException(message);
            }
        }

        /// <summary>
        /// Tries each Action type in turn. Action&lt;IResponse&gt; comes last because it is the
        /// broadest form; being contravariant, it also matches each narrower check, so each check
        /// needs the response to be of its type too.
        /// </summary>
        private static void CallCallback(Object callback, IResponse response)
        {
            if ((callback == null) || (response == null))
            {
                return;
            }

            if (TryCallCallback<ILoginResponse>(callback, response))
            {
                return;
            }

            if (TryCallCallback<IBindAccountResponse>(callback, response))
            {
                return;
            }

            if (TryCallCallback<IEventResponse>(callback, response))
            {
                return;
            }

            if (TryCallCallback<IPurchaseResponse>(callback, response))
            {
                return;
            }

            if (TryCallCallback<IGuestClickResponse>(callback, response))
            {
                return;
            }

            if (TryCallCallback<IGiftClickResponse>(callback, response))
            {
                return;
            }

            if (TryCallCallback<IResponse>(callback, response))
            {
                return;
            }

            // Reached when the stored delegate fits none of the seven checks, or fits one but the
            // response is of another type.
            throw new NotSupportedException("Unexpected result type: " + callback.GetType().FullName);
        }

        private static bool TryCallCallback<T>(Object callback, IResponse response)
             where T : IResponse
        {
            // Both tests must pass before the call; once response is T, the cast to T cannot fail.
            var action = callback as Action<T>;
            if (action != null && response is T)
            {
                action((T)response);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shared by AddDelegate and both Callback overloads; values are the stored Action
        /// delegates held as objects.
        /// </summary>
        IDictionary<string, object> delegates = new Dictionary<string, object>();
    }
}
