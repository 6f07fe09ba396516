// Stand-in for the SDK's native side on iOS (sign-in and billing), see README.md: the C functions
// the Jalrizo.Unity.IOS plug-in imports from "__Internal", built as the library libJalriZoIOS
// beside the program. Each call is recorded, one line a call with its arguments after tabs. A
// call carrying a callback id is answered through UnitySendMessage with the matching
// OnSYMETRO... message, built from the call's input. Billing answers unpaid: nothing is bought.
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef void (*SendMessageFunc)(const char *gameObject, const char *method, const char *message);

static const char *Receiver = "JalriZo";
static SendMessageFunc UnitySendMessage;
static char *calls;
static size_t callsLength;
static char knownUids[4096];
static int beforePurchaseListener;

static void Append(const char *text)
{
    size_t length = strlen(text);
    calls = realloc(calls, callsLength + length + 1);
    memcpy(calls + callsLength, text, length + 1);
    callsLength += length;
}

// Records the method and its count string arguments (NULL is recorded as empty).
static void Record(const char *method, int count, ...)
{
    va_list args;
    va_start(args, count);
    Append(method);
    for (int i = 0; i < count; i++)
    {
        const char *arg = va_arg(args, const char *);
        Append("\t");
        Append(arg ? arg : "");
    }
    va_end(args);
    Append("\n");
}

// An int argument as text, for one call's record.
static const char *Number(int value)
{
    static char text[16];
    snprintf(text, sizeof text, "%d", value);
    return text;
}

// Sends {"callbackId":"<id>","status":<status>,<fields>} to the receiver.
static void Reply(const char *method, int callbackId, int status, const char *fields)
{
    char message[1024];
    snprintf(message, sizeof message, "{\"callbackId\":\"%d\",\"status\":%d%s%s}", callbackId, status, *fields ? "," : "", fields);
    if (UnitySendMessage)
    {
        UnitySendMessage(Receiver, method, message);
    }
}

// The host's part: Unity's UnitySendMessage, and what was called so far.
void JalriZoSetSendMessage(SendMessageFunc sendMessage)
{
    UnitySendMessage = sendMessage;
}

const char *JalriZoCalls(void)
{
    return calls ? calls : "";
}

void _JalriZoInit(const char *gameCode, const char *secret)
{
    Record("Init", 2, gameCode, secret);
}

void _JalriZoLogin(int callbackId, const char *imageName, const char *account, const char *password)
{
    char uid[256], key[260], fields[768];
    Record("Login", 4, Number(callbackId), imageName, account, password);
    int guest = !account || !*account;
    snprintf(uid, sizeof uid, guest ? "guest" : "uid_%s", account);
    snprintf(key, sizeof key, "\n%s\n", uid);
    int known = strstr(knownUids, key) != NULL;
    if (!known && strlen(knownUids) + strlen(key) < sizeof knownUids)
    {
        strcat(knownUids, key);
    }
    snprintf(fields, sizeof fields, "\"uid\":\"%s\",\"type\":\"%s\",\"existThisGame\":%s,\"firstLogin\":%s,\"accessToken\":\"token_%s\"",
        uid, guest ? "guest" : "account", known ? "true" : "false", known ? "false" : "true", uid);
    Reply("OnSYMETROLoginComplete", callbackId, 1, fields);
}

void _JalriZoLogOut(void)
{
    Record("LogOut", 0);
    if (UnitySendMessage)
    {
        UnitySendMessage(Receiver, "OnSYMETROLogOutComplete", "{\"status\":1}");
    }
}

void _JalriZoAddWidget(int ratio, const char *gravity, const char *trashGravity)
{
    Record("AddWidget", 3, Number(ratio), gravity, trashGravity);
}

void _JalriZoRemoveWidget(void)
{
    Record("RemoveWidget", 0);
}

void _JalriZoAddBindAccountCallback(int callbackId)
{
    Record("AddBindAccountCallback", 1, Number(callbackId));
}

// The reply's message names the event's modelName, or else counts its parameters (the keys of
// the JSON object), as the Android stand-in does.
void _JalriZoLogEvent(int callbackId, const char *eventString)
{
    char fields[512];
    const char *name = strstr(eventString, "\"modelName\":\"");
    int depth = 0, quoted = 0, count = 0;
    Record("LogEvent", 2, Number(callbackId), eventString);
    if (name)
    {
        name += strlen("\"modelName\":\"");
        snprintf(fields, sizeof fields, "\"message\":\"logged %.*s\",\"errcode\":0", (int)strcspn(name, "\""), name);
    }
    else
    {
        for (const char *c = eventString; *c; c++)
        {
            if (quoted && *c == '\\' && c[1])
            {
                c++;
            }
            else if (*c == '"')
            {
                quoted = !quoted;
            }
            else if (!quoted && (*c == '{' || *c == '['))
            {
                depth++;
            }
            else if (!quoted && (*c == '}' || *c == ']'))
            {
                depth--;
            }
            else if (!quoted && depth == 1 && *c == ':')
            {
                count++;
            }
        }
        snprintf(fields, sizeof fields, "\"message\":\"logged %d parameters\",\"errcode\":0", count);
    }
    Reply("OnSYMETROLogEventComplete", callbackId, 1, fields);
}

void _JalriZoSetShareClickCallback(int callbackId)
{
    Record("SetShareClickCallback", 1, Number(callbackId));
}

void _JalriZoSetBeforePurchaseCallback(int callbackId)
{
    Record("SetBeforePurchaseCallback", 1, Number(callbackId));
    beforePurchaseListener = callbackId;
}

void _JalriZoSetPurchaseCallback(int callbackId)
{
    Record("SetPurchaseCallback", 1, Number(callbackId));
}

// On iOS the purchase is completed in the app: only the before-purchase callback is answered, and
// nothing is paid.
void _JalriZoRequestPurchase(const char *serverCode, const char *roleId, const char *roleName, const char *skuId)
{
    char fields[512];
    Record("RequestPurchase", 4, serverCode, roleId, roleName, skuId);
    snprintf(fields, sizeof fields, "\"productId\":\"%s\"", skuId);
    Reply("OnSYMETROBeforePurchaseCallback", beforePurchaseListener, 1, fields);
}

void _JalriZoSetGuestLoginClickCallback(int callbackId)
{
    Record("SetGuestLoginClickCallback", 1, Number(callbackId));
}

void _JalriZoSetGuestId(const char *guestId)
{
    Record("SetGuestId", 1, guestId);
}

void _JalriZoSetGiftClickCallback(int callbackId)
{
    Record("SetGiftClickCallback", 1, Number(callbackId));
}

void _JalriZoSetGiftResult(const char *result)
{
    Record("SetGiftResult", 1, result);
}

void _JalriZoLineShareMessage(const char *message)
{
    Record("LineShareMessage", 1, message);
}

void _JalriZoLineSharePhoto(const char *image)
{
    Record("LineSharePhoto", 1, image);
}

void _JalriZoShareLink(const char *url, int callbackId)
{
    char fields[512];
    Record("ShareLink", 2, url, Number(callbackId));
    snprintf(fields, sizeof fields, "\"message\":\"shared %s\"", url);
    Reply("OnSYMETROSimpleCallback", callbackId, 1, fields);
}

void _JalriZoShareMedia(const char *jsonStr, int callbackId)
{
    Record("ShareMedia", 2, jsonStr, Number(callbackId));
    Reply("OnSYMETROSimpleCallback", callbackId, 1, "\"message\":\"shared media\"");
}

void _JalriZoSetInterfaceOrientation(int orientation)
{
    Record("SetInterfaceOrientation", 1, Number(orientation));
}

void _JalriZoSetHomeClickCallback(int callbackId)
{
    Record("SetHomeClickCallback", 1, Number(callbackId));
}

void _JalriZoSetCafeClickCallback(int callbackId)
{
    Record("SetCafeClickCallback", 1, Number(callbackId));
}

// Nothing is ever bought here, so no purchase is cached.
int _JalriZoHasPurchaseCache(void)
{
    Record("HasPurchaseCache", 0);
    return 0;
}

void _JalriZoSetHalfEnable(int enable)
{
    Record("SetHalfEnable", 1, enable ? "true" : "false");
}
