// Stand-in for NAudio's Windows part: Core Audio endpoints. The real one needs Windows DLLs
// (MMDevAPI.dll) that are not available under Mono.
using System.Collections.Generic;

namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// Lists the single stand-in output endpoint.
    /// </summary>
    public class MMDeviceEnumerator
    {
        public IEnumerable<MMDevice> EnumerateAudioEndPoints(DataFlow dataFlow, DeviceState stateMask)
        {
            var devices = new List<MMDevice>();
            if (dataFlow != DataFlow.Capture && (stateMask & DeviceState.Active) != 0)
            {
                devices.Add(MMDevice.StandIn);
            }
            return devices;
        }
    }
}
