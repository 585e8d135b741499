using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Represents a segment in spoken audio recording. The main reason of designing this class is to provide a similar
    /// interface to all our classes that store data with time information (such as syllabication and phonemation). This class is incomplete.
    /// </summary>
    /// <typeparam name="T">the data type</typeparam>
    public class Segment<T>
    {
        /// <summary>
        /// StartOffset and EndOffset are never checked against each other, so a segment whose end
        /// lies before its start can be built.
        /// </summary>
        private string m_label;
        private UInt32 m_startOffset;
        private UInt32 m_endOffset;
        private T m_data;

        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        public string Label
        {
            get { return m_label; }
            set { m_label = value; }
        }

        /// <summary>
        /// Gets or sets the starting offset.
        /// </summary>
        public UInt32 StartOffset
        {
            get { return m_startOffset; }
            set { m_startOffset = value; }
        }

        /// <summary>
        /// Gets or sets the ending offset.
        /// </summary>
        public UInt32 EndOffset
        {
            get { return m_endOffset; }
            set { m_endOffset = value; }
        }

        /// <summary>
        /// Gets or sets the data itself.
        /// </summary>
        public T Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        /// <summary>
        ///  Constructs a new instance of this class.
        /// </summary>
        /// <param name="label">the label.</param>
        /// <param name="startOffset">the starting offset.</param>
        /// <param name="endOffset">the ending offset.</param>
        /// <param name="data">the underlying data.</param>
        public Segment(string label, UInt32 startOffset, UInt32 endOffset, T data)
        {
            // Data is stored as given. For reference types the segment shares the object with the
            // caller, and Data can be null.
            m_label = label;
            m_startOffset = startOffset;
            m_endOffset = endOffset;
            m_data = data;
        }
    }
}
