/*
 * An empty response model for posting an opinion; everything it has comes from Brarovik.Net.Model.
 */
namespace Dpuzzle.Net
{
    public class OpinionPostResponse : Brarovik.Net.Model
    {
    }
}
