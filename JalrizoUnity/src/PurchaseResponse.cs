/*
 * Copies the order id, product id and purchase time out of a native JSON payload as strings, once,
 * in the constructor; nothing here changes them afterward.
 */
using System.Collections.Generic;

namespace Jalrizo.Unity
{
	class PurchaseResponse : BaseResponse, IPurchaseResponse
	{
		public  string orderId{ get; private set; }
		public  string productId{ get; private set; }
		public  string purchaseTime{ get; private set; }

		internal PurchaseResponse(JsonContainer jsonContainer) : base(jsonContainer) {
			orderId = jsonContainer.GetValueOrDefault<string> ("orderId");
			productId = jsonContainer.GetValueOrDefault<string> ("productId");
			purchaseTime = jsonContainer.GetValueOrDefault<string> ("purchaseTime");
		}
	}
}
