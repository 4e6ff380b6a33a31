// Stand-in for NAudio's Windows part: Core Audio endpoints. The real one needs Windows DLLs
// (MMDevAPI.dll) that are not available under Mono.
namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// The volume of one channel of the stand-in endpoint.
    /// </summary>
    public class AudioEndpointVolumeChannel
    {
        private float volumeLevelScalar = 1.0f;

        internal AudioEndpointVolumeChannel()
        {
        }

        public float VolumeLevelScalar
        {
            get { return volumeLevelScalar; }
            set { volumeLevelScalar = AudioEndpointVolume.CheckScalar(value); }
        }
    }
}
