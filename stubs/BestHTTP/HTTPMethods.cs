// Small replacement for the BestHTTP library (see README.md): the called members only.
namespace BestHTTP
{
    public enum HTTPMethods : byte
    {
        Get,
        Post,
    }
}

namespace BestHTTP.Authentication
{
    public enum AuthenticationTypes
    {
        Unknown,
    }
}
