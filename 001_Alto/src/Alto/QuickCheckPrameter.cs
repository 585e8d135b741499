/*
 * Describes audio sources and groups them with results and file names for a quick check.
 * QuickCheckSource wraps each setting in a plain property over a private field. QuickCheckPrameter
 * uses public fields that start as null.
 */
using Alto;
using System.Collections.Generic;

namespace Alto
{
    public class QuickCheckSource
    {
        /// <summary>
        /// Starts as an empty string rather than null, so reading FileName before it is set still
        /// gives a usable string.
        /// </summary>
        private string m_fileName = string.Empty;
        public string FileName {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        /// <summary>
        /// Starts at 0 until assigned, and the setter does no range check.
        /// </summary>
        private double m_sampleRate;
        public double SampleRate {
            get { return m_sampleRate; }
            set { m_sampleRate = value; }
        }
        
        /// <summary>
        /// Defaults to Signed16 when no bit depth is assigned.
        /// </summary>
        private BitDepthType m_bitDepth = BitDepthType.Signed16;
        public BitDepthType BitDepth {
            get { return m_bitDepth; }
            set { m_bitDepth = value; }
        }

        private uint m_channels;
        public uint Channels {
            get { return m_channels; }
            set { m_channels = value; }
        }

    }
    
    public class QuickCheckPrameter
    {
        public List<QuickCheckSource> SourceList;
        public List<QuickCheckResult> ResultList;
        public string SourceFileName;
        public string ResultFileName;
    }
}
