/*
 * Billing product kind for RequestPurchase: a one-time in-app item or a subscription.
 */
namespace Jalrizo.Unity
{
    public enum SkuType
    {
        INAPP = 0,
        SUBS = 1
    }
}
