// Replaces Microsoft.Speech.AudioFormat (Microsoft Speech Platform SDK): the wave format a voice
// can write, as used by the speech synthesizer below.
namespace Microsoft.Speech.AudioFormat
{
    public enum AudioBitsPerSample
    {
        Eight = 8,
        Sixteen = 16
    }

    public enum AudioChannel
    {
        Mono = 1,
        Stereo = 2
    }

    /// <summary>
    /// PCM wave format: sample rate, bits per sample and channel count.
    /// </summary>
    public class SpeechAudioFormatInfo
    {
        public SpeechAudioFormatInfo(int samplesPerSecond, AudioBitsPerSample bitsPerSample, AudioChannel channel)
        {
            SamplesPerSecond = samplesPerSecond;
            BitsPerSample = (int)bitsPerSample;
            ChannelCount = (int)channel;
        }

        public int SamplesPerSecond { get; private set; }

        public int BitsPerSample { get; private set; }

        public int ChannelCount { get; private set; }
    }
}
