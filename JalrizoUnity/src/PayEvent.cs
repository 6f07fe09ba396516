using System;

namespace Jalrizo.Unity
{
	public class PayEvent : AppEvent
	{
		public String serverCode
		{
			get{ return Properties ["serverCode"] as String; }
		}
		public String roleId
		{
			get{ return Properties ["roleId"] as String; }
		}
		public String roleName
		{
			get{ return Properties ["roleName"] as String; }
		}
		public String purchaseData
		{
			get{ return Properties ["purchaseData"] as String; }
		}
		public String signature
		{
			get{ return Properties ["signature"] as String; }
		}

		/// <summary>
		/// The event name is always SYMETROCallbackPurchaseEvent, and the game code is read from
		/// SYMETRO.GameCode at construction, so creating this before SYMETRO.Init leaves the game code
		/// unset.
		/// </summary>
		private PayEvent (String serverCode = "", String roleName = "", String purchaseData = "", String signature="", String roleId="")
            : base(SYMETRO.SYMETROCallbackPurchaseEvent, SYMETRO.GameCode)
		{
			Properties ["serverCode"] = serverCode;
			Properties ["roleName"] = roleName;
			Properties ["purchaseData"] = purchaseData;
			Properties ["signature"] = signature;
			Properties ["roleId"] = roleId;
		}

		/// <summary>
		/// Signature and role id default to empty strings, not null.
		/// </summary>
		public static PayEvent Create(String serverCode, String roleName, String purchaseData, String signature="", String roleId="")
		{
			return new PayEvent (serverCode, roleName, purchaseData, signature, roleId);
        }
	}
}
