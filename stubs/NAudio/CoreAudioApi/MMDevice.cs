// Stand-in for NAudio's Windows part: Core Audio endpoints. The real one needs Windows DLLs
// (MMDevAPI.dll) that are not available under Mono.
namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// The stand-in output endpoint. There is only one, shared by every enumeration, so volume
    /// levels set through one enumeration are read back through another.
    /// </summary>
    public class MMDevice
    {
        internal const string StandInName = "Stand-in Output (no sound device)";

        internal static readonly MMDevice StandIn = new MMDevice();

        private readonly AudioEndpointVolume audioEndpointVolume = new AudioEndpointVolume();
        private readonly AudioMeterInformation audioMeterInformation = new AudioMeterInformation();

        private MMDevice()
        {
        }

        public string FriendlyName
        {
            get { return StandInName; }
        }

        public AudioEndpointVolume AudioEndpointVolume
        {
            get { return audioEndpointVolume; }
        }

        public AudioMeterInformation AudioMeterInformation
        {
            get { return audioMeterInformation; }
        }

        public override string ToString()
        {
            return FriendlyName;
        }
    }
}
