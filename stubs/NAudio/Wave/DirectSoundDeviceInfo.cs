// Stand-in for NAudio's Windows part: DirectSound output. The real one, which NAudio.Core itself
// also defines, needs Windows DLLs (dsound.dll) that are not available under Mono.
using System;

namespace NAudio.Wave
{
    /// <summary>
    /// Describes a DirectSound output device. The stand-in lists only its own output.
    /// </summary>
    public class DirectSoundDeviceInfo
    {
        internal DirectSoundDeviceInfo(Guid guid, string description)
        {
            Guid = guid;
            Description = description;
        }

        public Guid Guid { get; }

        public string Description { get; }
    }
}
