namespace Dpuzzle.Net
{
    public class Friend
    {
    }
}
