/*
 * Wraps native gift-click and guest-click payloads. GiftClickResponse copies four string fields
 * from the JsonContainer when it is built, while result and guestId are write-only setters that
 * pass the value straight to the platform implementation reached through WG.WGGameObject.
 */
using System.Collections.Generic;

namespace Jalrizo.Unity
{
	class GiftClickResponse : BaseResponse, IGiftClickResponse
	{
		public  string serverCode{ get; private set; }
		public  string roleId{ get; private set; }
		public  string roleName{ get; private set; }
		public  string giftCode{ get; private set; }
		/// <summary>
		/// Nothing is stored here, so the value can't be read back; assigning it is how a handler
		/// replies to the platform.
		/// </summary>
		public  string result{ 
			set
			{
				WG.WGGameObject.JalriZo.SetGiftResult(value);
			}
		}

		internal GiftClickResponse(JsonContainer jsonContainer) : base (jsonContainer)
		{ 
				serverCode = jsonContainer.GetValueOrDefault<string> ("serverCode");
				roleId = jsonContainer.GetValueOrDefault<string> ("roleId");
				roleName = jsonContainer.GetValueOrDefault<string> ("roleName");
				giftCode = jsonContainer.GetValueOrDefault<string> ("giftCode");
		}
	}

	class GuestClickResponse : BaseResponse, IGuestClickResponse
	{
		public string guestId {
			set {
				WG.WGGameObject.JalriZo.SetGuestId (value);
			}
		}

		internal GuestClickResponse(JsonContainer jsonContainer) : base (jsonContainer)
		{}
	}
}
