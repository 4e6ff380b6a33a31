// Stand-in for NAudio's Windows part: Core Audio endpoints. The real one needs Windows DLLs
// (MMDevAPI.dll) that are not available under Mono.
namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// The per-channel volumes of the stand-in endpoint.
    /// </summary>
    public class AudioEndpointVolumeChannels
    {
        private readonly AudioEndpointVolumeChannel[] channels;

        internal AudioEndpointVolumeChannels(int count)
        {
            channels = new AudioEndpointVolumeChannel[count];
            for (int i = 0; i < count; i++)
            {
                channels[i] = new AudioEndpointVolumeChannel();
            }
        }

        public AudioEndpointVolumeChannel this[int index]
        {
            get { return channels[index]; }
        }
    }
}
