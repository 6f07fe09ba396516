/*
 * Purchase result with order id, product id and purchase time, all strings.
 */
namespace Jalrizo.Unity
{
    public interface IPurchaseResponse : IResponse
    {
        string orderId { get; }

        string productId { get; }

        string purchaseTime { get; }
    }
}
