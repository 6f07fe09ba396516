/*
 * Login result: user id, login type, flags for an existing account in this game and for a first
 * login, and an access token.
 */
namespace Jalrizo.Unity
{
    public interface ILoginResponse : IResponse
    {
        string uid { get; }

        string type { get; }

        bool existThisGame { get; }

        bool firstLogin { get; }

        string accessToken { get; }
    }
}
