using System;

namespace Dpuzzle
{
    /// <summary>A sound a resource names.</summary>
    [Serializable]
    public class AudioData
    {
    }
}
