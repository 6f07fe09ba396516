// Plain stand-in for the SDK's native Android side (sign-in and billing; see README.md), a fake
// Java class of the Android device stand-in. Every call is recorded in Calls. A call carrying a
// callback id is answered as the native side answers: UnitySendMessage to "JalriZo" with the
// matching OnSYMETRO... method and a JSON reply holding that id and status 1, built from the
// call's input. Listener registrations are answered when a test says that event happened; with
// no listener registered, nothing is sent.
// Billing is unpaid: no purchase completes and HasPurchaseCache is false.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using com.unity3d.player;

namespace com.jalrizo.unity
{
    public static class JalriZo
    {
        const string Receiver = "JalriZo";

        /// <summary>Each native call received: the method name, then its arguments.</summary>
        public static readonly List<string[]> Calls = new List<string[]>();

        static readonly Dictionary<string, string> listeners = new Dictionary<string, string>();
        static readonly HashSet<string> knownUids = new HashSet<string>();

        public static void Init(string json) => Record("Init", json);

        public static void Login(string json)
        {
            Record("Login", json);
            var input = JsonNode.Parse(json);
            string account = (string)input["wga"];
            string uid = string.IsNullOrEmpty(account) ? "guest" + (knownUids.Count + 1) : "uid_" + account;
            Reply("OnSYMETROLoginComplete", (string)input["callbackId"], new JsonObject
            {
                ["uid"] = uid,
                ["type"] = string.IsNullOrEmpty(account) ? "guest" : "account",
                ["existThisGame"] = knownUids.Contains(uid),
                ["firstLogin"] = knownUids.Add(uid),
                ["accessToken"] = "token_" + uid,
            });
        }

        public static void Logout(string unused)
        {
            Record("Logout", unused);
            UnityPlayer.UnitySendMessage(Receiver, "OnSYMETROLogOutComplete", "{\"status\":1}");
        }

        public static void AddWidget(string json) => Record("AddWidget", json);

        public static void RemoveWidget(string unused) => Record("RemoveWidget", unused);

        public static void LogEvent(string json, string callbackId)
        {
            Record("LogEvent", json, callbackId);
            var input = JsonNode.Parse(json);
            Reply("OnSYMETROLogEventComplete", callbackId, new JsonObject
            {
                ["message"] = "logged " + ((string)input["modelName"] ?? input.AsObject().Count + " parameters"),
                ["errcode"] = 0,
            });
        }

        public static void SetBindAccountListener(string callbackId) => Listen("SetBindAccountListener", callbackId);

        public static void SetShareClickCallback(string callbackId) => Listen("SetShareClickCallback", callbackId);

        public static void SetBeforePurchaseCallback(string callbackId) => Listen("SetBeforePurchaseCallback", callbackId);

        public static void SetPurchaseCallback(string callbackId) => Listen("SetPurchaseCallback", callbackId);

        public static void SetGuestLoginClickListener(string callbackId) => Listen("SetGuestLoginClickListener", callbackId);

        public static void SetGiftClickCallback(string callbackId) => Listen("SetGiftClickCallback", callbackId);

        public static void SetHomeClickListener(string callbackId) => Listen("SetHomeClickListener", callbackId);

        public static void SetCafeClickListener(string callbackId) => Listen("SetCafeClickListener", callbackId);

        public static void InitialPurchaseFlow(string serverCode, string roleId, string roleName, string skuId, string billingType)
        {
            Record("InitialPurchaseFlow", serverCode, roleId, roleName, skuId, billingType);
            Reply("OnSYMETROBeforePurchaseCallback", Listener("SetBeforePurchaseCallback"), new JsonObject { ["productId"] = skuId });
            Reply("OnSYMETROPurchaseCallback", Listener("SetPurchaseCallback"), new JsonObject { ["productId"] = skuId, ["error"] = "purchase not paid: " + skuId }, 0);
        }

        public static bool HasPurchaseCache()
        {
            Record("HasPurchaseCache");
            return false;
        }

        public static void SetGuestId(string guestId) => Record("SetGuestId", guestId);

        public static void SetGiftResult(string result) => Record("SetGiftResult", result);

        public static void LineShareMessage(string message) => Record("LineShareMessage", message);

        public static void LineSharePhoto(string image) => Record("LineSharePhoto", image);

        public static void Share(string json, string callbackId)
        {
            Record("Share", json, callbackId);
            Reply("OnSYMETROSimpleCallback", callbackId, new JsonObject { ["message"] = "shared " + (string)JsonNode.Parse(json)["modelName"] });
        }

        public static void ShareLink(string url, string callbackId)
        {
            Record("ShareLink", url, callbackId);
            Reply("OnSYMETROSimpleCallback", callbackId, new JsonObject { ["message"] = "shared " + url });
        }

        public static void ShareMedia(string json, string callbackId)
        {
            Record("ShareMedia", json, callbackId);
            Reply("OnSYMETROSimpleCallback", callbackId, new JsonObject { ["message"] = "shared " + JsonNode.Parse(json).AsArray().Count + " media" });
        }

        public static void SetHalfEnable(string enable) => Record("SetHalfEnable", enable);

        // The user's actions on the native screens, as a test or the host plays them.

        public static void BindAccount(string oldId, string newId)
        {
            Reply("OnSYMETROBindAccountComplete", Listener("SetBindAccountListener"), new JsonObject
            {
                ["oldId"] = oldId,
                ["newId"] = newId,
                ["accessToken"] = "token_" + newId,
            });
        }

        public static void ClickShare() => Reply("OnSYMETROSimpleCallback", Listener("SetShareClickCallback"), new JsonObject { ["message"] = "share" });

        public static void ClickHome() => Reply("OnSYMETROSimpleCallback", Listener("SetHomeClickListener"), new JsonObject { ["message"] = "home" });

        public static void ClickCafe() => Reply("OnSYMETROSimpleCallback", Listener("SetCafeClickListener"), new JsonObject { ["message"] = "cafe" });

        public static void ClickGuestLogin() => Reply("OnSYMETROGuestCallback", Listener("SetGuestLoginClickListener"), new JsonObject());

        public static void ClickGift(string serverCode, string roleId, string roleName, string giftCode)
        {
            Reply("OnSYMETROGiftCallback", Listener("SetGiftClickCallback"), new JsonObject
            {
                ["serverCode"] = serverCode,
                ["roleId"] = roleId,
                ["roleName"] = roleName,
                ["giftCode"] = giftCode,
            });
        }

        static void Record(string method, params string[] args)
        {
            Calls.Add(new[] { method }.Concat(args).ToArray());
        }

        static void Listen(string method, string callbackId)
        {
            Record(method, callbackId);
            listeners[method] = callbackId;
        }

        static string Listener(string method)
        {
            string id;
            return listeners.TryGetValue(method, out id) ? id : null;
        }

        static void Reply(string method, string callbackId, JsonObject reply, int status = 1)
        {
            if (callbackId == null)
            {
                // No listener is registered for this event: nothing is sent.
                return;
            }
            reply["callbackId"] = callbackId;
            reply["status"] = status;
            UnityPlayer.UnitySendMessage(Receiver, method, reply.ToJsonString());
        }
    }
}
