using System;
using System.Collections.Generic;

namespace Alto.Data
{
    /// <summary>
    /// Keeps track of statistics for a report.
    /// Summary of analysis.
    /// </summary>
    public class ReportStatistics
    {
        /// <summary>
        /// How many reference files were selected?
        /// </summary>
        public uint NumReferenceFiles { get; set; }

        /// <summary>
        /// How many localized files were analysed?
        /// </summary>
        public uint NumLocalizedFiles { get; set; }

        /// <summary>
        /// Total size in bytes of all compared files.
        /// </summary>
        public Int64 TotalSizeFiles { get; set; }

        /// <summary>
        /// The total audio duration of all reference audio files.
        /// </summary>
        public float TotalDurationFiles { get; set; }

        /// <summary>
        /// The time in seconds needed to perform the analysis and generate the report. 
        /// </summary>
        public float DurationAnalysis { get; set; }

        /// <summary>
        /// Statistics containing all languages.
        /// </summary>
        public ErrorStatistics m_errorAllLanguages { get; set; }

        /// <summary>
        /// Keeps track of statistics per language.
        /// Keys are the language codes.
        /// </summary>
        public Dictionary<string, ErrorStatistics> m_errorPerLanguage { get; set; }


        /// <summary>
        /// Creates a new object.
        /// </summary>
        public ReportStatistics()
        {
            // Reset here ensures the error objects are never null once the object exists.
            Reset();
        }

        /// <summary>
        /// Returns a copy of the current object.
        /// </summary>
        public ReportStatistics Clone()
        {
            // MemberwiseClone copies the counters but shares the error objects, so the lines below
            // replace them with copies to keep the clone independent of later changes.
            ReportStatistics clone = (ReportStatistics)MemberwiseClone();
            clone.m_errorAllLanguages = m_errorAllLanguages.Clone();
            clone.m_errorPerLanguage = new Dictionary<string, ErrorStatistics>();

            foreach (KeyValuePair<string, ErrorStatistics> entry in m_errorPerLanguage)
            {
                clone.m_errorPerLanguage.Add(entry.Key, entry.Value.Clone());
            }
            return clone;
        }


        /// <summary>
        /// Reinitializes the statistics data.
        /// </summary>
        public void Reset()
        {
            NumReferenceFiles = 0;
            NumLocalizedFiles = 0;
            TotalSizeFiles = 0;
            TotalDurationFiles = 0;
            DurationAnalysis = 0;

            // New objects are created rather than cleared, so a clone taken earlier keeps its
            // figures.
            m_errorAllLanguages = new ErrorStatistics("All");
            m_errorPerLanguage = new Dictionary<string, ErrorStatistics>();
        }


        /// <summary>
        /// Initializes the statistics data with all required languages.
        /// </summary>
        public void InitializeStatistics()
        {
            // Clearing first lets this run more than once. A language code listed twice makes Add
            // throw an ArgumentException.
            m_errorPerLanguage.Clear();
            foreach (string lang in Globals.Project.ComparativeAnalysisSettings.Languages)
            {
                m_errorPerLanguage.Add(lang, new ErrorStatistics(lang));
            }
        }


        /// <summary>
        /// Performs the last moves before the statistics data can be exported.
        /// </summary>
        public void FinalizeStatistics()
        {
            // The overall entry is finalized first, against its own ErrorTotal. Call this only
            // after the file counts and errors have all been collected.
            m_errorAllLanguages.FinalizeStatistics(NumReferenceFiles, m_errorAllLanguages.ErrorTotal);
            foreach (string lang in m_errorPerLanguage.Keys)
            {
                // Each language is finalized against the same reference file count and the overall
                // ErrorTotal.
                m_errorPerLanguage[lang].FinalizeStatistics(NumReferenceFiles, m_errorAllLanguages.ErrorTotal);
            }
        }

        /// <summary>
        /// Creates an XML report out of all information stored in this object.
        /// </summary>
        /// <param name="writer">
        /// The XML writer object that is used to write an XML node to.
        /// </param>
        public void WriteXML(ref System.Xml.XmlTextWriter writer)
        {
            writer.WriteStartElement("Statistics");

            XmlUtils.WriteElement("NumReferenceFiles", NumReferenceFiles.ToString());
            XmlUtils.WriteElement("NumLocalizedFiles", NumLocalizedFiles.ToString());
            XmlUtils.WriteElement("TotalSizeFiles", TotalSizeFiles.ToString());
            XmlUtils.WriteElement("TotalDurationFiles", TotalDurationFiles.ToString());
            XmlUtils.WriteElement("DurationAnalysis", DurationAnalysis.ToString());

            // Write error statistics
            writer.WriteStartElement("ErrorsPerLanguage");
            // Inside ErrorsPerLanguage, the "All" entry is always written before the per-language
            // entries.
            m_errorAllLanguages.WriteXML(ref writer);
            foreach (string lang in m_errorPerLanguage.Keys)
            {
                m_errorPerLanguage[lang].WriteXML(ref writer);
            }
            // The first end closes ErrorsPerLanguage and the second closes Statistics.
            writer.WriteEndElement();
            
            writer.WriteEndElement();
        }
    }
}
