/*
 * Describes an audio clip in memory: float sample data plus channel count, frame count, sample
 * rate, bit depth, loudness, bit rates, format and a list of metadata entries. The extension class
 * converts bit depths to and from display labels and bit counts, and those two pairs of
 * conversions round-trip differently. Apart from the computed Samples, AudioFile's members only
 * store and return values, and nothing here checks that Data's length matches Samples or that the
 * fields agree with one another.
 */
using System;
using System.Collections.Generic;

namespace Alto
{
    public enum BitDepthType { Unsigned8, Signed16, Signed24, Signed32, Float, Double };    
    
    static public class BitDepthTypeExtensions
    {
        static public string ToFriendlyString(this BitDepthType me)
        {
            switch (me)
            {
                case BitDepthType.Unsigned8:
                    return "8-bit";
                case BitDepthType.Signed16:
                    return "16-bit";
                case BitDepthType.Signed24:
                    return "24-bit";
                case BitDepthType.Signed32:
                    return "32-bit";
                case BitDepthType.Float:
                    return "32-bit (float)";
                case BitDepthType.Double:
                    return "64-bit (double)";
                default:
                    return "unknown";
            }
        }

        /// <summary>
        /// Inverse of ToFriendlyString: each of its six labels maps back to the same value, so a
        /// label round-trips exactly. Matching is exact and case-sensitive, and any other string,
        /// including null or "unknown", falls back to Float.
        /// </summary>
        static public BitDepthType ToBitDepthType(string bitDepth)
        {
            switch (bitDepth)
            {
                case "8-bit":
                    return BitDepthType.Unsigned8;
                case "16-bit":
                    return BitDepthType.Signed16;
                case "24-bit":
                    return BitDepthType.Signed24;
                case "32-bit":
                    return BitDepthType.Signed32;                    
                case "32-bit (float)":
                    return BitDepthType.Float;
                case "64-bit (double)":
                    return BitDepthType.Double;
                default:
                    return BitDepthType.Float;
            }

        }

        /// <summary>
        /// Float and Signed32 both report 32 bits, so the bit count alone can't tell them apart; a
        /// value outside the enum yields 0.
        /// </summary>
        static public ushort ToNumberOfBits(this BitDepthType me)
        {
            switch (me)
            {
                case BitDepthType.Unsigned8:
                    return 8;
                case BitDepthType.Signed16:
                    return 16;
                case BitDepthType.Signed24:
                    return 24;
                case BitDepthType.Signed32:
                    return 32;
                case BitDepthType.Float:
                    return 32;
                case BitDepthType.Double:
                    return 64;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Not an exact inverse of ToNumberOfBits: 32 maps to Signed32, so Float gives 32 and comes
        /// back as Signed32, while Double (64) and the integer depths round-trip. Any other count,
        /// such as 0 or 12, returns Float.
        /// </summary>
        static public BitDepthType NumberOfBitsToBitDepth(ushort bits)
        {
            switch (bits)
            {
                case 8:
                    return BitDepthType.Unsigned8;
                case 16:
                    return BitDepthType.Signed16;
                case 24:
                    return BitDepthType.Signed24;
                case 32:
                    return BitDepthType.Signed32;
                case 64:                    
                    return BitDepthType.Double;
                default:
                    return BitDepthType.Float;
            }
        }
    }

    /// <summary>
    /// Fields start at their C# defaults: Data is null, BitDepth is Unsigned8 (the enum's first
    /// value), counts, rates and bit rates are zero, and Format holds its type's default.
    /// </summary>
    public class AudioFile
    {
        private string m_fileName = "";
        private float[] m_data;
        private uint m_channels;
        private BitDepthType m_bitDepth;
        private uint m_frames;
        private uint m_sampleRate;
        private tsugi.Io.AudioFormat m_audioFormat;
        private List<Metadata> m_metadata = new List<Metadata>();

        /// <summary>
        /// Starts at negative infinity rather than zero, so an unset loudness stays distinguishable
        /// from a measured 0 LUFS.
        /// </summary>
        private float m_lufs = float.NegativeInfinity;

        private float m_bitRate;
        private float m_oggLowerBitRate;
        private float m_oggUpperBitRate;

        public AudioFile()
        {            
        }

        public string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        public tsugi.Io.AudioFormat Format
        {
            get { return m_audioFormat; }
            set { m_audioFormat = value; }
        }

        public float[] Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        public BitDepthType BitDepth
        {
            get { return m_bitDepth; }
            set { m_bitDepth = value; }
        }

        public uint Channels
        {
            get { return m_channels; }
            set { m_channels = value; }
        }

        public uint Frames
        {
            get { return m_frames; }
            set { m_frames = value; }
        }

        /// <summary>
        /// Computed on each read as frames times channels, e.g. 44100 frames of stereo give 88200.
        /// The uint product wraps silently on overflow in an unchecked context.
        /// </summary>
        public uint Samples
        {
            get { return m_frames * m_channels; }
        }

        public uint SampleRate
        {
            get { return m_sampleRate; }
            set { m_sampleRate = value; }
        }

        public float LUFS
        {
            get { return m_lufs; }
            set { m_lufs = value; }
        }

        /// <summary>
        /// The getter hands out the list itself, so callers can add or remove entries in place; the
        /// setter replaces the whole list.
        /// </summary>
        public List<Metadata> MetaData
        {
            get { return m_metadata; }
            set { m_metadata = value; }            
        }

        public float BitRate
        {
            get { return m_bitRate; }
            set { m_bitRate = value; }
        }

        public float OggLowerBitRate
        {
            get { return m_oggLowerBitRate; }
            set { m_oggLowerBitRate = value; }
        }

        public float OggUpperBitRate
        {
            get { return m_oggUpperBitRate; }
            set { m_oggUpperBitRate = value; }
        }

        /// <summary>
        /// Base entry keyed by Name. Mode defaults to Set, the first enum value, so an entry meant
        /// to clear must set Clear explicitly; the two sealed subclasses carry either raw bytes or
        /// text.
        /// </summary>
        public class Metadata
        {
            public string Name = "";            
            public enum UpdateMode { Set, Clear };            
            public UpdateMode Mode;
        }        

        public sealed class MetadataBinary : Metadata
        {            
            public byte[] Data;
        }

        public sealed class MetadataText : Metadata
        {            
            public string Text = "";
        }                   
    }
}
