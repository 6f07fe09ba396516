using System;

namespace Brarovik.Plugins
{
    /// <summary>
    /// Receives the native side's answers on the main thread.
    /// </summary>
    public class NativeReceiver : Singleton<NativeReceiver>
    {
        /// <summary>
        /// Handler for the photo library check's answer; null when no answer was given.
        /// </summary>
        public Action<bool?> OnCheckReadPhotoLibraryAction { get; set; }
    }
}
