/*
 * Result of an account bind, with the member ids before and after the bind plus an access token.
 */
namespace Jalrizo.Unity
{
    public interface IBindAccountResponse : IResponse
    {
        string oldMemberId { get; }
        string newMemberId { get; }
        string accessToken { get; }
    }
}
