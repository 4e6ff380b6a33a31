// Stand-in for NAudio's Windows part: Core Audio endpoints. The real one needs Windows DLLs
// (MMDevAPI.dll) that are not available under Mono.
using System;

namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// Volume levels of the stand-in endpoint. They are only stored: no sound is played, so they
    /// are not applied to samples.
    /// </summary>
    public class AudioEndpointVolume
    {
        // Windows steps a typical endpoint in 50 steps, which is 0.02 of the scalar range.
        private const int StepCount = 50;

        private readonly AudioEndpointVolumeChannels channels = new AudioEndpointVolumeChannels(2);
        private float masterVolumeLevelScalar = 1.0f;

        internal AudioEndpointVolume()
        {
        }

        public float MasterVolumeLevelScalar
        {
            get { return masterVolumeLevelScalar; }
            set { masterVolumeLevelScalar = CheckScalar(value); }
        }

        public AudioEndpointVolumeChannels Channels
        {
            get { return channels; }
        }

        public void VolumeStepUp()
        {
            Step(1);
        }

        public void VolumeStepDown()
        {
            Step(-1);
        }

        internal static float CheckScalar(float value)
        {
            // Windows refuses levels outside 0..1.
            if (value < 0 || value > 1)
            {
                throw new ArgumentOutOfRangeException("value", "Volume must be between 0 and 1");
            }
            return value;
        }

        private void Step(int direction)
        {
            int step = (int)Math.Round(masterVolumeLevelScalar * StepCount) + direction;
            step = Math.Max(0, Math.Min(StepCount, step));
            masterVolumeLevelScalar = (float)step / StepCount;
        }
    }
}
