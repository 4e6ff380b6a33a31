// Stand-in for NAudio's Windows part: DirectSound output. The real one, which NAudio.Core itself
// also defines, needs Windows DLLs (dsound.dll) that are not available under Mono.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using NAudio.CoreAudioApi;
using NAudio.CoreAudioApi.Interfaces;

namespace NAudio.Wave
{
    /// <summary>
    /// Plays to nothing, but in real time: a background thread pulls the provider at the rate of
    /// its format, so a reader's CurrentTime advances as it would with real sound. Playback stops
    /// when the provider has no more data. The peaks of the 16-bit samples pulled are what the
    /// stand-in endpoint's meter shows.
    /// </summary>
    public class DirectSoundOut : IDisposable, IAudioMeterInformation
    {
        private const int ChunkMilliseconds = 50;

        private static readonly Guid StandInGuid = new Guid("d50fe3d0-3d0d-4585-91de-33bcb9e05d83");

        private readonly object peakLock = new object();
        private readonly float[] channelPeaks = new float[2];
        private float masterPeak;
        private IWaveProvider waveProvider;
        private Thread playbackThread;
        private volatile PlaybackState playbackState = PlaybackState.Stopped;

        public DirectSoundOut(Guid device, int latency)
        {
            // Every device Guid plays to the stand-in output, and there is no buffer for the
            // latency to size.
        }

        public static IEnumerable<DirectSoundDeviceInfo> Devices
        {
            get { return new[] { new DirectSoundDeviceInfo(StandInGuid, MMDevice.StandInName) }; }
        }

        public PlaybackState PlaybackState
        {
            get { return playbackState; }
        }

        public void Init(IWaveProvider waveProvider)
        {
            this.waveProvider = waveProvider;
        }

        public void Play()
        {
            if (waveProvider == null)
            {
                throw new InvalidOperationException("Init must be called before Play");
            }
            if (playbackState == PlaybackState.Playing)
            {
                return;
            }

            // A thread that ended by itself at the end of the data may still be finishing.
            EndThread();
            playbackState = PlaybackState.Playing;
            MMDevice.StandIn.AudioMeterInformation.Source = this;
            playbackThread = new Thread(PlaybackLoop);
            playbackThread.IsBackground = true;
            playbackThread.Name = "DirectSoundOut stand-in";
            playbackThread.Start();
        }

        public void Pause()
        {
            if (playbackState == PlaybackState.Playing)
            {
                playbackState = PlaybackState.Paused;
                EndThread();
            }
        }

        public void Stop()
        {
            playbackState = PlaybackState.Stopped;
            EndThread();
        }

        public void Dispose()
        {
            Stop();
            AudioMeterInformation meter = MMDevice.StandIn.AudioMeterInformation;
            if (meter.Source == this)
            {
                meter.Source = null;
            }
        }

        float IAudioMeterInformation.GetPeakValue()
        {
            lock (peakLock)
            {
                return playbackState == PlaybackState.Playing ? masterPeak : 0;
            }
        }

        float IAudioMeterInformation.GetChannelPeakValue(int channel)
        {
            lock (peakLock)
            {
                return playbackState == PlaybackState.Playing ? channelPeaks[channel] : 0;
            }
        }

        private void EndThread()
        {
            Thread thread = playbackThread;
            playbackThread = null;
            if (thread != null)
            {
                thread.Join();
            }
        }

        private void PlaybackLoop()
        {
            WaveFormat format = waveProvider.WaveFormat;
            int chunkBytes = format.AverageBytesPerSecond * ChunkMilliseconds / 1000;
            chunkBytes = Math.Max(chunkBytes - chunkBytes % format.BlockAlign, format.BlockAlign);
            byte[] buffer = new byte[chunkBytes];
            long bytesPlayed = 0;
            Stopwatch clock = Stopwatch.StartNew();

            try
            {
                while (playbackState == PlaybackState.Playing)
                {
                    int read = waveProvider.Read(buffer, 0, buffer.Length);
                    if (read <= 0)
                    {
                        playbackState = PlaybackState.Stopped;
                        break;
                    }
                    RecordPeaks(buffer, read, format);

                    // Sleep until the data pulled so far would have been played, measured from
                    // the start so that the timing does not drift.
                    bytesPlayed += read;
                    long due = bytesPlayed * 1000 / format.AverageBytesPerSecond;
                    long wait = due - clock.ElapsedMilliseconds;
                    if (wait > 0)
                    {
                        Thread.Sleep((int)wait);
                    }
                }
            }
            catch (Exception)
            {
                // A provider that fails, for example a reader that was closed, ends playback.
                playbackState = PlaybackState.Stopped;
            }
        }

        private void RecordPeaks(byte[] buffer, int count, WaveFormat format)
        {
            if (format.Encoding != WaveFormatEncoding.Pcm || format.BitsPerSample != 16)
            {
                return;
            }

            float[] peaks = new float[format.Channels];
            for (int i = 0; i + 1 < count; i += 2)
            {
                int channel = (i / 2) % format.Channels;
                float sample = Math.Abs(BitConverter.ToInt16(buffer, i) / 32768f);
                if (sample > peaks[channel])
                {
                    peaks[channel] = sample;
                }
            }

            lock (peakLock)
            {
                // A mono source is heard on both channels of the endpoint.
                channelPeaks[0] = peaks[0];
                channelPeaks[1] = peaks.Length > 1 ? peaks[1] : peaks[0];
                masterPeak = 0;
                foreach (float peak in peaks)
                {
                    masterPeak = Math.Max(masterPeak, peak);
                }
            }
        }
    }
}
