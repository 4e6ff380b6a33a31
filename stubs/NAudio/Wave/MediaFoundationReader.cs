// Stand-in for NAudio's Windows part: Media Foundation reader. The real one needs Windows DLLs
// (mfplat.dll, mfreadwrite.dll) that are not available under Mono.
using System;
using System.IO;
using NLayer;

namespace NAudio.Wave
{
    /// <summary>
    /// Decodes .mp3 files with NLayer and .wav files with NAudio.Core's WaveFileReader, to 16-bit
    /// PCM at the file's sample rate and channels. Any other file, or one that cannot be decoded,
    /// throws in the constructor.
    /// </summary>
    public class MediaFoundationReader : WaveStream
    {
        private readonly object readLock = new object();
        private readonly MpegFile mpegFile;
        private readonly WaveFileReader waveFileReader;
        private readonly ISampleProvider waveFileSamples;
        private readonly WaveFormat waveFormat;
        private readonly long length;
        private long position;
        private bool disposed;
        private float[] samples = new float[0];

        public MediaFoundationReader(string file)
        {
            string extension = Path.GetExtension(file).ToLowerInvariant();
            if (extension == ".mp3")
            {
                mpegFile = new MpegFile(file);
                try
                {
                    if (mpegFile.SampleRate <= 0 || mpegFile.Length <= 0)
                    {
                        throw new InvalidDataException("No MPEG audio found in " + file);
                    }
                    waveFormat = new WaveFormat(mpegFile.SampleRate, 16, mpegFile.Channels);

                    // NLayer counts 4-byte float samples; each becomes a 2-byte sample here.
                    length = mpegFile.Length / 2;
                }
                catch
                {
                    mpegFile.Dispose();
                    throw;
                }
            }
            else if (extension == ".wav")
            {
                waveFileReader = new WaveFileReader(file);
                try
                {
                    var plain = new RawSourceWaveStream(waveFileReader, PlainFormat(waveFileReader.WaveFormat));
                    waveFileSamples = plain.ToSampleProvider();
                    waveFormat = new WaveFormat(waveFileReader.WaveFormat.SampleRate, 16, waveFileReader.WaveFormat.Channels);
                    length = waveFileReader.Length / waveFileReader.BlockAlign * waveFormat.BlockAlign;
                }
                catch
                {
                    waveFileReader.Dispose();
                    throw;
                }
            }
            else
            {
                throw new NotSupportedException("Only .mp3 and .wav files can be read: " + file);
            }
        }

        public override WaveFormat WaveFormat
        {
            get { return waveFormat; }
        }

        public override long Length
        {
            get { return length; }
        }

        public override long Position
        {
            get
            {
                lock (readLock)
                {
                    return position;
                }
            }
            set
            {
                lock (readLock)
                {
                    long frame = Math.Max(0, Math.Min(value, length)) / waveFormat.BlockAlign;
                    if (disposed)
                    {
                        // A closed reader only keeps the position, as a caller may still seek it.
                    }
                    else if (mpegFile != null)
                    {
                        // NLayer seeks to the start of an MPEG frame, so the samples before the
                        // wanted one are decoded and dropped.
                        mpegFile.Position = frame * waveFormat.Channels * 4;
                        SkipSamples(frame * waveFormat.Channels - mpegFile.Position / 4);
                    }
                    else
                    {
                        waveFileReader.Position = frame * waveFileReader.BlockAlign;
                    }
                    position = frame * waveFormat.BlockAlign;
                }
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            lock (readLock)
            {
                // The stream gives exactly Length bytes. After a seek NLayer can run out a frame
                // early or late, so a short end is filled with silence and a long one cut off.
                count = (int)Math.Min(count, length - position);
                int sampleCount = count / waveFormat.BlockAlign * waveFormat.Channels;
                if (samples.Length < sampleCount)
                {
                    samples = new float[sampleCount];
                }
                int read = 0;
                int n;
                while (read < sampleCount && (n = ReadSamples(read, sampleCount - read)) > 0)
                {
                    read += n;
                }
                Array.Clear(samples, read, sampleCount - read);

                for (int i = 0; i < sampleCount; i++)
                {
                    float sample = Math.Max(-1f, Math.Min(1f, samples[i]));
                    short value = (short)(sample * short.MaxValue);
                    buffer[offset + 2 * i] = (byte)value;
                    buffer[offset + 2 * i + 1] = (byte)(value >> 8);
                }
                position += sampleCount * 2;
                return sampleCount * 2;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                disposed = true;
                if (mpegFile != null)
                {
                    mpegFile.Dispose();
                }
                if (waveFileReader != null)
                {
                    waveFileReader.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private static WaveFormat PlainFormat(WaveFormat format)
        {
            // NAudio.Core's converters do not take the extensible format, which 24-bit and
            // multichannel files often use. Its sub-format starts with the plain format tag.
            var extra = format as WaveFormatExtraData;
            if (format.Encoding != WaveFormatEncoding.Extensible || extra == null || extra.ExtraData.Length < 8)
            {
                return format;
            }
            if (BitConverter.ToUInt16(extra.ExtraData, 6) == (ushort)WaveFormatEncoding.IeeeFloat)
            {
                return WaveFormat.CreateIeeeFloatWaveFormat(format.SampleRate, format.Channels);
            }
            return new WaveFormat(format.SampleRate, format.BitsPerSample, format.Channels);
        }

        private int ReadSamples(int offset, int count)
        {
            if (mpegFile != null)
            {
                return mpegFile.ReadSamples(samples, offset, count);
            }
            return waveFileSamples.Read(samples, offset, count);
        }

        private void SkipSamples(long count)
        {
            if (samples.Length < 8192)
            {
                samples = new float[8192];
            }
            int n;
            while (count > 0 && (n = ReadSamples(0, (int)Math.Min(count, 8192))) > 0)
            {
                count -= n;
            }
        }
    }
}
