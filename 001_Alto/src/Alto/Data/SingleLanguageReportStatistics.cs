/*
 * Holds aggregate statistics over a set of audio files and writes them out as XML. Categorical
 * values (file type, sample rate, bit depth, channel count) are counted in dictionaries keyed by
 * the observed value. Continuous measures are accumulated in StatsRange structs as minimum,
 * maximum, running total and count. Reset, called from the constructor and from
 * InitializeStatistics, returns every collection and range to an empty state. WriteXML then emits
 * each part, in a fixed order, under a SingleLanguageStatistics element.
 */
using System.Collections.Generic;
using System.Xml;

namespace Alto.Data
{
    public class SingleLanguageReportStatistics
    {
        public List<string> MissingFiles { get; set; }

        /// <summary>
        /// Each dictionary maps an observed value to the number of files that had it.
        /// </summary>
        public Dictionary<string, uint> FileTypes { get; set; }
        public Dictionary<float, uint> SampleRates { get; set; }
        public Dictionary<BitDepthType, uint> BitDepths { get; set; }
        public Dictionary<uint, uint> Channels { get; set; }
        public StatsRange Loudness { get; set; }
        public StatsRange LoudnessRange { get; set; }
        public StatsRange Peak { get; set; }

        public StatsRange Duration { get; set; }

        public StatsRange SilenceIn { get; set; }
        public StatsRange SilenceOut { get; set; }
        public StatsRange Pitch { get; set; }

        public double DurationAnalysis { get; set; }
        public double TotalFileSize { get; set; }
        public double TotalAudioDuration { get; set; }




        /// <summary>
        /// Because StatsRange is a struct, reading a property such as Loudness yields a copy, so an
        /// update means copying it, changing the copy and assigning it back.
        /// </summary>
        public struct StatsRange
        {
            public double Minimum { get; set; }
            public double Maximum { get; set; }
            public double Total { get; set; }
            public double Average
            {
                // Count is converted to double, so with Count 0 this yields NaN instead of
                // throwing; for example, Total 12 over Count 4 gives 3.
                get { return Total / Count; }
            }
            
            public uint Count { get; set; }

            public string Unit { get; set; }
        }

        public SingleLanguageReportStatistics()
        {
            Reset();
        }

        public void Reset()
        {
            // Every collection is replaced with a new instance rather than cleared, so a clone
            // taken before Reset keeps the old collections.
            MissingFiles = new List<string>();
            FileTypes = new Dictionary<string, uint>();
            SampleRates = new Dictionary<float, uint>();
            BitDepths = new Dictionary<BitDepthType, uint>();
            Channels = new Dictionary<uint, uint>();
            // Minimum starts at double.MaxValue and Maximum at double.MinValue so that the first
            // value compared replaces both; a range that never receives a value keeps these
            // extremes and writes them out.
            Loudness = new StatsRange() { Count = 0, Maximum = double.MinValue, Minimum = double.MaxValue, Total = 0, Unit = "LUFS" };
            LoudnessRange = new StatsRange() { Count = 0, Maximum = double.MinValue, Minimum = double.MaxValue, Total = 0, Unit = "LU" };
            Peak = new StatsRange() { Count = 0, Maximum = double.MinValue, Minimum = double.MaxValue, Total = 0, Unit = "dBTP" };
            // Duration, SilenceIn and SilenceOut set no Unit, so it stays null.
            Duration = new StatsRange() { Count = 0, Maximum = double.MinValue, Minimum = double.MaxValue, Total = 0 };
            SilenceIn = new StatsRange() {Count = 0, Maximum = double.MinValue, Minimum = double.MaxValue, Total = 0};
            SilenceOut = new StatsRange() {Count = 0, Maximum = double.MinValue, Minimum = double.MaxValue, Total = 0};
            Pitch = new StatsRange() { Count = 0, Maximum = double.MinValue, Minimum = double.MaxValue, Total = 0, Unit = "Hz" };
        }

        public SingleLanguageReportStatistics Clone()
        {
            // This is a shallow copy: the list and dictionaries are shared with the original,
            // while the StatsRange structs and doubles are copied by value.
            return (SingleLanguageReportStatistics)MemberwiseClone();
        }
      
        public void InitializeStatistics()
        {
            Reset();
        }

        public void FinalizeStatistics()
        {
        }

        public void WriteXML(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("SingleLanguageStatistics");
            writer.WriteStartElement("MissingFiles");
            // Each missing file name becomes its own FileName element inside MissingFiles.
            foreach (var item in MissingFiles)
                XmlUtils.WriteElement("FileName", item);
            writer.WriteEndElement();


            WriteDictionaryToXml(ref writer, FileTypes, "FileTypes", "FileType");
            WriteDictionaryToXml(ref writer, SampleRates, "SampleRates", "SampleRate");
            WriteDictionaryToXml(ref writer, BitDepths, "BitDepths", "BitDepths");
            WriteDictionaryToXml(ref writer, Channels, "Channels", "Channel");
            WriteRangeToXml(ref writer, Loudness, "Loudness");
            WriteRangeToXml(ref writer, LoudnessRange, "LoudnessRange");
            WriteRangeToXml(ref writer, Peak, "Peak");
            WriteRangeToXml(ref writer, Duration, "Duration");
            WriteRangeToXml(ref writer, SilenceIn, "SilenceIn");
            WriteRangeToXml(ref writer, SilenceOut, "SilenceOut");
            WriteRangeToXml(ref writer, Pitch, "Pitch");
            XmlUtils.WriteElement("DurationOfAnalysis", DurationAnalysis.ToString());
            XmlUtils.WriteElement("TotalFileSize", TotalFileSize.ToString());
            XmlUtils.WriteElement("TotalAudioDuration", TotalAudioDuration.ToString());

            writer.WriteEndElement();
        }

        private void WriteDictionaryToXml<T>(ref XmlTextWriter writer, Dictionary<T, uint> dic, string elementName,
            string subElementName)
        {
            writer.WriteStartElement(elementName);
            foreach (var item in dic)
            {
                writer.WriteStartElement(subElementName);
                // Keys and counts are written as attributes through ToString, which follows the
                // current culture for the float sample-rate keys.
                writer.WriteAttributeString("value", item.Key.ToString());
                writer.WriteAttributeString("count", item.Value.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        private void WriteRangeToXml(ref XmlTextWriter writer, StatsRange range, string elementName)
        {
            // Writes Total, Maximum, Minimum and Average as child elements; Count and Unit are not
            // written.
            writer.WriteStartElement(elementName);
            XmlUtils.WriteElement("Total", range.Total.ToString());
            XmlUtils.WriteElement("Maximum", range.Maximum.ToString());
            XmlUtils.WriteElement("Minimum", range.Minimum.ToString());
            XmlUtils.WriteElement("Average", range.Average.ToString());
            writer.WriteEndElement();
        }
    }
}
