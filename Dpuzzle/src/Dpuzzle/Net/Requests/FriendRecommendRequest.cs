/*
 * Request model that adds no fields of its own to Brarovik.Net.Model.
 */
namespace Dpuzzle.Net
{
    public class FriendRecommendRequest : Brarovik.Net.Model
    {
    }
}
