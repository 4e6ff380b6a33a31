// Stand-in for NAudio's Windows part: Core Audio endpoints. The real one needs Windows DLLs
// (MMDevAPI.dll) that are not available under Mono.
using System;
using NAudio.CoreAudioApi.Interfaces;

namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// The per-channel peaks of the stand-in endpoint, which has two channels.
    /// </summary>
    public class AudioMeterInformationChannels
    {
        private readonly AudioMeterInformation meter;

        internal AudioMeterInformationChannels(AudioMeterInformation meter)
        {
            this.meter = meter;
        }

        public float this[int index]
        {
            get
            {
                if (index < 0 || index > 1)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                IAudioMeterInformation source = meter.Source;
                return source == null ? 0 : source.GetChannelPeakValue(index);
            }
        }
    }
}
