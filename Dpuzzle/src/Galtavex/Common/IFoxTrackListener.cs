/*
 * Declares one callback, LoadTrackComplete, taking no arguments and returning nothing.
 */
namespace Galtavex.Common
{
    public interface IFoxTrackListener
    {
        void LoadTrackComplete();
    }
}
