/*
 * Tests the round trip of AudioUtils.GetAudioData and PutAudioData on WAVE, AIFF and raw files,
 * and their refusal of a file that is not audio. Each test writes into its own folder from
 * TestFiles.NewFolder, and Dispose deletes that folder with everything in it. The Read and Write
 * helpers pass null for the second argument and throw away the cancelled flag and the error type,
 * so a test sees only the returned AudioFile, or null, and the success flag.
 */
using System;
using System.IO;
using System.Linq;
using Alto;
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

        /// <summary>
        /// Writes a tone, reads it back, then writes the result again. Frames counts frames, not
        /// samples: 24000 frames at 48000 Hz is half a second, whatever the channel count.
        /// </summary>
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
            // Byte equality of the two files shows that the header and the 24-bit samples written
            // from a read file match the first write exactly.
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(copy));
        }

        [Fact]
        public void AnAiffFileKeepsItsSamples()
        {
            AudioFile original = TestFiles.Sine(44100, 1, BitDepthType.Float, 0.5f, 440);
            string path = Path.Combine(m_folder, "tone.aiff");
            Assert.True(Write(path, original));

            AudioFile read = Read(path);
            Assert.Equal(BitDepthType.Float, read.BitDepth);
            Assert.Equal(original.Data.Length, read.Data.Length);
            // Float samples may drift by at most 1/16384, about 0.000061, through the AIFF round
            // trip. The bit depth must still read back as Float.
            Assert.True(original.Data.Zip(read.Data, (a, b) => Math.Abs(a - b)).Max() <= 1.0 / 16384);
        }

        [Fact]
        public void RawIsHeaderlessLittleEndianPcm()
        {
            AudioFile original = TestFiles.Sine(44100, 2, BitDepthType.Signed24, 0.5f, 440);
            string path = Path.Combine(m_folder, "tone.raw");
            Assert.True(Write(path, original));

            byte[] bytes = File.ReadAllBytes(path);
            // Three bytes for each interleaved sample and not one byte more shows there is no
            // header. Data.Length counts the samples of all channels.
            Assert.Equal(original.Data.Length * 3, bytes.Length);
            // Bytes 3 to 5 hold the second sample, low byte first. Casting the top byte to sbyte
            // sign-extends it, so a negative sample stays negative once shifted.
            int second = bytes[3] | (bytes[4] << 8) | ((sbyte)bytes[5] << 16);   // first frame, right channel
            // 8388608 is 2^23, full scale for 24 bits, so a sample of 0.25 should read as 2097152.
            // A margin of ±1 allows for rounding when the sample is quantized.
            Assert.InRange(second, (int)Math.Round(original.Data[1] * 8388608.0) - 1, (int)Math.Round(original.Data[1] * 8388608.0) + 1);
        }

        [Fact]
        public void AFileThatIsNoAudioReadsAsNull()
        {
            string path = Path.Combine(m_folder, "notes.wav");
            File.WriteAllText(path, "these are not samples");

            // A text file with a .wav name and a file that does not exist both read as null rather
            // than throwing.
            Assert.Null(Read(path));
            Assert.Null(Read(Path.Combine(m_folder, "missing.wav")));
        }
    }
}
