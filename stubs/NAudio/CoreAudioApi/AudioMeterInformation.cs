// Stand-in for NAudio's Windows part: Core Audio endpoints. The real one needs Windows DLLs
// (MMDevAPI.dll) that are not available under Mono.
using NAudio.CoreAudioApi.Interfaces;

namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// Peak meter of the stand-in endpoint. It reads the peaks of the samples that the last
    /// started DirectSoundOut pulled, and 0 when nothing plays.
    /// </summary>
    public class AudioMeterInformation
    {
        private readonly AudioMeterInformationChannels peakValues;

        internal AudioMeterInformation()
        {
            peakValues = new AudioMeterInformationChannels(this);
        }

        public float MasterPeakValue
        {
            get
            {
                IAudioMeterInformation source = Source;
                return source == null ? 0 : source.GetPeakValue();
            }
        }

        public AudioMeterInformationChannels PeakValues
        {
            get { return peakValues; }
        }

        internal IAudioMeterInformation Source { get; set; }
    }
}
