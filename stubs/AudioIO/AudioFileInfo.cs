// Replaces the audio I/O library's tsugi.Io types (formats, bit depths, progress callbacks and the
// header description of a file) that the main program calls through AudioUtils and AudioFile.
namespace tsugi.Io
{
    public enum AudioFormat { Wave, Aiff, Mp3, Ogg, Flac, Raw }

    public enum UncompressedBitDepth { Unsigned8, Signed16, Signed24, Signed32, Float, Double }

    /// <summary>MP3 channel mode an encoder is asked for. No MP3 encoder is available here.</summary>
    public enum Mp3Modes { Stereo, Mono }

    /// <summary>Variable bit rate setting an encoder is asked for. No lossy encoder is available here.</summary>
    public enum VbrModes { Off, On }

    /// <summary>Reports progress in percent (0..100); returning true cancels the task.</summary>
    public delegate bool Progress(uint progress, string taskDescriptor);

    /// <summary>Reports progress in percent (0..100); returning true cancels the task.</summary>
    public delegate bool AudioFileProgress(uint progress, string taskDescriptor);

    /// <summary>
    /// Header of an audio file: read from a file by AudioFileReader, or filled in by the caller to
    /// tell AudioFileWriter what to write.
    /// </summary>
    public class AudioFileInfo
    {
        public AudioFileInfo(AudioFormat format)
        {
            Format = format;
        }

        public AudioFormat Format { get; set; }
        public float SampleRate { get; set; }
        public uint NumChannels { get; set; }
        public long NumFrames { get; set; }
        public UncompressedBitDepth BitDepth { get; set; } = UncompressedBitDepth.Signed16;
        /// <summary>Bits per second; for PCM formats the uncompressed rate.</summary>
        public float BitRate { get; set; }
        public float OggLowerBitRate { get; set; }
        public float OggUpperBitRate { get; set; }
        public Mp3Modes Mp3Mode { get; set; }
        public VbrModes VbrMode { get; set; }
    }
}
