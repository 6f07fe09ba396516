/*
 * A plain class with no members, so it holds no data.
 */
namespace Dpuzzle.Net
{
    public class InGameData
    {
    }
}
