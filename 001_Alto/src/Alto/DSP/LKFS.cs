/*
 * Runs CalculateLufs over every file in a fixed local test directory, using ITU channel mapping
 * and a work buffer the size of the input. Each loudness result is computed and then dropped, so
 * the method only exercises the measurement path.
 */
using System.IO;
using ChannelMapping = AltoPlugIns.ChannelMapping;

namespace Alto.DSP
{
    public class LKFS
    {
        public static void Test()
        {
            string[] files = Directory.GetFiles(@"T:\Projects\Alto\Test Data\LKFS");

            foreach (var file in files)
            {
                bool convertedFromOtherFormat = false;
                AudioFile audio = AudioUtils.GetAudioData(file, null, out convertedFromOtherFormat);

                float[] work = new float[audio.Data.Length];
                float[] momentaryLoudness = null;
                EbuR128 r128 = new EbuR128(audio.Channels, (float)audio.SampleRate, ChannelMapping.ITU);
                float result = r128.CalculateLufs(audio.Data, work, 0, audio.Frames, out momentaryLoudness);
            }
        }
    }
}
