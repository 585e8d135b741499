/*
 * Adds to a file report a reference file path, an extra-file marker, pass/fail flags for format,
 * level, timing and centroid checks, and absolute and relative difference values. Code that uses
 * the class sets all of these as plain properties. The class itself only initialises, copies and
 * serialises them. Its XML output wraps the base measurements in a LocalizedFileReport element,
 * followed by the added fields.
 */
namespace Alto.Data
{
    public class LocalizedFileReport : FileReport
    {
        public string ReferenceFile { get; set; }
        public bool Extra { get; set; }
        public string ExtraName { get; set;}

        public bool WrongFileType { get; set; }
        public bool WrongSampleRate { get; set; }
        public bool WrongBitDepth { get; set; }
        public bool WrongChannels { get; set; }

        public bool BadLevelAverage { get; set; }
        /// <summary>
        /// Difference values are stored as given; nothing in this class derives them from the flags
        /// or from the reference file.
        /// </summary>
        public float LevelAverageAbsDiff { get; set; }
        public float LevelAverageRelDiff { get; set; }

        public bool BadLevelRange { get; set; }
        public float LevelRangeAbsDiff { get; set; }
        public float LevelRangeRelDiff { get; set; }

        public bool BadLevelPeak { get; set; }
        public float LevelPeakAbsDiff { get; set; }
        public float LevelPeakRelDiff { get; set; }

        public bool BadDuration { get; set; }
        public float DurationAbsDiff { get; set; }
        public float DurationRelDiff { get; set; }

        public bool BadPaddingInDuration { get; set; }
        public float PaddingInAbsDiff { get; set; }
        public float PaddingInRelDiff { get; set; }

        public bool BadPaddingOutDuration { get; set; }
        public float PaddingOutAbsDiff { get; set; }
        public float PaddingOutRelDiff { get; set; }

        public bool BadCentroid { get; set; }
        public float CentroidDiff { get; set; }

        /// <summary>
        /// Being private, this constructor keeps outside code from creating a report without a
        /// path.
        /// </summary>
        private LocalizedFileReport()
        {
        }

        /// <summary>
        /// The base FileReport() runs first and sets Missing to false. ReferenceFile and ExtraName
        /// stay null until assigned.
        /// </summary>
        public LocalizedFileReport(string path)
        {
            this.Path = path;

            Extra = false;

            WrongFileType = false;
            WrongSampleRate = false;
            WrongBitDepth = false;
            WrongChannels = false;

            BadLevelAverage = false;
            BadLevelRange = false;
            BadLevelPeak = false;

            BadDuration = false;
            BadPaddingInDuration = false;
            BadPaddingOutDuration = false;

            BadCentroid = false;
        }

        /// <summary>
        /// 'new' hides FileReport.Clone, so this typed result is returned only when the call goes
        /// through a LocalizedFileReport variable. Through a FileReport variable, the base Clone
        /// still returns a copy of this runtime type.
        /// </summary>
        public new LocalizedFileReport Clone()
        {
            return (LocalizedFileReport)this.MemberwiseClone();
        }

        /// <summary>
        /// The output nests elements: the FileReport element that base.WriteXML opens and closes
        /// sits inside this LocalizedFileReport element, ahead of the fields below. Booleans print
        /// as True or False, and floats print in the current culture.
        /// </summary>
        public override void WriteXML(ref System.Xml.XmlTextWriter writer)
        {
            writer.WriteStartElement("LocalizedFileReport");
            base.WriteXML(ref writer);

            XmlUtils.WriteElement("ReferenceFile", this.ReferenceFile);
            // Missing is declared in the base class but written only here.
            XmlUtils.WriteElement("Missing", this.Missing.ToString());
            XmlUtils.WriteElement("Extra", this.Extra.ToString());
            XmlUtils.WriteElement("ExtraName", this.ExtraName);
            XmlUtils.WriteElement("WrongFileType", this.WrongFileType.ToString());
            XmlUtils.WriteElement("WrongSampleRate", this.WrongSampleRate.ToString());
            XmlUtils.WriteElement("WrongBitDepth", this.WrongBitDepth.ToString());
            XmlUtils.WriteElement("WrongChannels", this.WrongChannels.ToString());
            XmlUtils.WriteElement("BadLevelAverage", this.BadLevelAverage.ToString());
            XmlUtils.WriteElement("LevelAverageAbsDiff", this.LevelAverageAbsDiff.ToString());
            XmlUtils.WriteElement("LevelAverageRelDiff", this.LevelAverageRelDiff.ToString());
            XmlUtils.WriteElement("BadLevelRange", this.BadLevelRange.ToString());
            XmlUtils.WriteElement("LevelRangeAbsDiff", this.LevelRangeAbsDiff.ToString());
            XmlUtils.WriteElement("LevelRangeRelDiff", this.LevelRangeRelDiff.ToString());
            XmlUtils.WriteElement("BadLevelPeak", this.BadLevelPeak.ToString());
            XmlUtils.WriteElement("LevelPeakAbsDiff", this.LevelPeakAbsDiff.ToString());
            XmlUtils.WriteElement("LevelPeakRelDiff", this.LevelPeakRelDiff.ToString());
            XmlUtils.WriteElement("BadDuration", this.BadDuration.ToString());
            XmlUtils.WriteElement("DurationAbsDiff", this.DurationAbsDiff.ToString());
            XmlUtils.WriteElement("DurationRelDiff", this.DurationRelDiff.ToString());
            XmlUtils.WriteElement("BadPaddingInDuration", this.BadPaddingInDuration.ToString());
            XmlUtils.WriteElement("PaddingInAbsDiff", this.PaddingInAbsDiff.ToString());
            XmlUtils.WriteElement("PaddingInRelDiff", this.PaddingInRelDiff.ToString());
            XmlUtils.WriteElement("BadPaddingOutDuration", this.BadPaddingOutDuration.ToString());
            XmlUtils.WriteElement("PaddingOutAbsDiff", this.PaddingOutAbsDiff.ToString());
            XmlUtils.WriteElement("PaddingOutRelDiff", this.PaddingOutRelDiff.ToString());

            writer.WriteEndElement();
        }
    }
}
