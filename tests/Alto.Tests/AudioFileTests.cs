using System;
using System.IO;
using System.Linq;
using Alto;
using tsugi.DSP;
using Xunit;

namespace Alto.Tests
{
    public class AudioFileTests : IDisposable
    {
        private readonly string m_folder = TestFiles.NewFolder();

        public void Dispose()
        {
            Directory.Delete(m_folder, true);
        }

        private static AudioFile Read(string path)
        {
            bool cancelled;
            return AudioUtils.GetAudioData(path, null, out cancelled);
        }

        private static bool Write(string path, AudioFile file)
        {
            bool cancelled;
            Type error;
            return AudioUtils.PutAudioData(path, file, null, out cancelled, out error);
        }

        [Fact]
        public void AStereo24BitWaveReadsAndWritesBackBitExact()
        {
            string source = Path.Combine(m_folder, "voice.wav");
            Assert.True(Write(source, TestFiles.Sine(48000, 2, BitDepthType.Signed24, 0.5f, 440)));

            AudioFile read = Read(source);
            Assert.Equal(48000u, read.SampleRate);
            Assert.Equal(2u, read.Channels);
            Assert.Equal(BitDepthType.Signed24, read.BitDepth);
            Assert.Equal(24000u, read.Frames);

            string copy = Path.Combine(m_folder, "copy.wav");
            Assert.True(Write(copy, read));
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(copy));
        }

        [Theory]
        [InlineData(".aif", BitDepthType.Signed16)]
        [InlineData(".aiff", BitDepthType.Float)]
        [InlineData(".wav", BitDepthType.Unsigned8)]
        [InlineData(".wav", BitDepthType.Signed32)]
        [InlineData(".wav", BitDepthType.Float)]
        public void EachFormatKeepsItsSamples(string extension, BitDepthType depth)
        {
            AudioFile original = TestFiles.Sine(44100, 1, depth, 0.5f, 440);
            string path = Path.Combine(m_folder, "tone" + extension);
            Assert.True(Write(path, original));

            AudioFile read = Read(path);
            Assert.Equal(depth, read.BitDepth);
            double step = depth == BitDepthType.Unsigned8 ? 1.0 / 64 : 1.0 / 16384;
            Assert.Equal(original.Data.Length, read.Data.Length);
            Assert.True(original.Data.Zip(read.Data, (a, b) => Math.Abs(a - b)).Max() <= step);
        }

        [Fact]
        public void RawIsHeaderlessLittleEndianPcm()
        {
            AudioFile original = TestFiles.Sine(44100, 2, BitDepthType.Signed24, 0.5f, 440);
            string path = Path.Combine(m_folder, "tone.raw");
            Assert.True(Write(path, original));

            byte[] bytes = File.ReadAllBytes(path);
            Assert.Equal(original.Data.Length * 3, bytes.Length);
            int second = bytes[3] | (bytes[4] << 8) | ((sbyte)bytes[5] << 16);   // first frame, right channel
            Assert.InRange(second, (int)Math.Round(original.Data[1] * 8388608.0) - 1, (int)Math.Round(original.Data[1] * 8388608.0) + 1);
        }

        [Fact]
        public void ConversionTo44100KeepsTheToneAndItsLevel()
        {
            AudioFile original = TestFiles.Sine(48000, 2, BitDepthType.Signed24, 0.5f, 1000);
            double ratio = 44100.0 / 48000;
            float[] data = new float[(int)Math.Ceiling(original.Data.Length * ratio)];
            bool cancelled;
            using (Src src = new Src(2, ratio))
            {
                src.Process(original.Data, 0, original.Data.Length, true, ref data, 0, data.Length, null, out cancelled);
            }

            int frames = data.Length / 2;
            Assert.InRange(frames, 22049, 22051);
            // a 1 kHz tone at 44.1 kHz: 2000 zero crossings a second, level 0.5 (RMS 0.354)
            int crossings = 0;
            double energy = 0;
            for (int i = 2000; i < 20000; i++)
            {
                energy += data[2 * i] * data[2 * i];
                if ((data[2 * i - 2] < 0) != (data[2 * i] < 0)) crossings++;
            }
            Assert.InRange(crossings / (18000 / 44100.0), 1990, 2010);
            Assert.InRange(Math.Sqrt(energy / 18000), 0.35, 0.36);
        }

        [Fact]
        public void AFileThatIsNoAudioReadsAsNull()
        {
            string path = Path.Combine(m_folder, "notes.wav");
            File.WriteAllText(path, "these are not samples");

            Assert.Null(Read(path));
            Assert.Null(Read(Path.Combine(m_folder, "missing.wav")));
        }
    }
}
