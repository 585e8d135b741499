/*
 * Holds the measured properties of one audio file (format, levels, timing, spectral centroid)
 * under its path and writes them as a FileReport XML element. WriteXML is virtual, so a subclass
 * can wrap these values with its own data. Clone copies a report for reuse.
 */
using System;

namespace Alto.Data
{
    public class FileReport
    {
        public string Path { get; set; }
        public bool Missing { get; set; }

        public UInt32 FileSize { get; set; }
        public UInt32 FileType { get; set; }

        public float SampleRate { get; set; }
        public BitDepthType BitDepth { get; set; }
        public UInt32 Channels { get; set; }

        public float LevelAverage { get; set; }
        public float LevelRange { get; set; }
        public float LevelPeak { get; set; }

        public float Duration { get; set; }
        public float PaddingIn { get; set; }
        public float PaddingOut { get; set; }
        public float Centroid { get; set; }

        /// <summary>
        /// Missing starts false in both constructors; in this one Path stays null until it is
        /// assigned.
        /// </summary>
        public FileReport()
        {
            Missing = false;
        }

        public FileReport(string path)
        {
            Missing = false;
            this.Path = path;
        }

        /// <summary>
        /// MemberwiseClone keeps the runtime type, so cloning a LocalizedFileReport through this
        /// method still yields a LocalizedFileReport with all its fields. The copy is independent
        /// because every member is a value or a string.
        /// </summary>
        public FileReport Clone()
        {
            return (FileReport)this.MemberwiseClone();
        }

        /// <summary>
        /// Path is written as an attribute and each measurement as a child element. Missing is not
        /// written here.
        /// </summary>
        public virtual void WriteXML(ref System.Xml.XmlTextWriter writer)
        {
            writer.WriteStartElement("FileReport");
                writer.WriteAttributeString("Path", this.Path);
                XmlUtils.WriteElement("FileSize", this.FileSize.ToString());
                XmlUtils.WriteElement("FileType", this.FileType.ToString());
                XmlUtils.WriteElement("SampleRate", this.SampleRate.ToString());
                XmlUtils.WriteElement("BitDepth", this.BitDepth.ToFriendlyString());
                XmlUtils.WriteElement("Channels", this.Channels.ToString());
                XmlUtils.WriteElement("LevelAverage", this.LevelAverage.ToString());
                XmlUtils.WriteElement("LevelRange", this.LevelRange.ToString());
                XmlUtils.WriteElement("LevelPeak", this.LevelPeak.ToString());
                XmlUtils.WriteElement("Duration", this.Duration.ToString());
                XmlUtils.WriteElement("PaddingIn", this.PaddingIn.ToString());
                XmlUtils.WriteElement("PadingOut", this.PaddingOut.ToString());
                XmlUtils.WriteElement("Centroid", this.Centroid.ToString());
            writer.WriteEndElement();
        }
    }
}
