// Stand-in for NAudio's Windows part: Core Audio endpoints. The real one needs Windows DLLs
// (MMDevAPI.dll) that are not available under Mono.
using System;

namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// Endpoint states, with the same flag values as Windows.
    /// </summary>
    [Flags]
    public enum DeviceState
    {
        Active = 1,
        Disabled = 2,
        NotPresent = 4,
        Unplugged = 8,
        All = 15
    }
}
