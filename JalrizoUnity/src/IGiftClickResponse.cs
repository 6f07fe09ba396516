/*
 * Gift click details for the game to read, plus a write-only result property through which the
 * game answers back.
 */
namespace Jalrizo.Unity
{
    public interface IGiftClickResponse : IResponse
    {
        string serverCode { get; }

        string roleId { get; }

        string roleName { get; }

        string giftCode { get; }

        string result { set; }
    }
}
