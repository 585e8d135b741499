/*
 * Collects one language's error counts by category (path, audio format, level, timing, spectral)
 * and their finer counters, then turns them into ratios and writes everything as a
 * LanguageStatistics XML element. Counters are plain public properties that callers set.
 * FinalizeStatistics reads those counters and fills every float field. It must therefore run after
 * counting is complete and before WriteXML, or the ratios written are stale or still zero. Clone
 * gives a detached snapshot of the current values.
 */
namespace Alto.Data
{
    public class ErrorStatistics
    {
        public string Language { get; set; }

        // general
        public uint ErrorTotal { get; set; }
        public float ErrorPercentage { get; set; }
        public float ErrorPercentageLanguage { get; set; }

        // specific
        public uint ErrorPath { get; set; }
        public uint ErrorMissingFiles { get; set; }
        public uint ErrorExtraFiles { get; set; }
        /// <summary>
        /// FinalizeStatistics fills this as ErrorPath / ErrorTotal, a fraction in 0..1 rather than
        /// a percent. The other group Percentage fields follow the same pattern with their own
        /// count.
        /// </summary>
        public float ErrorPathPercentage { get; set; }

        public uint ErrorAudioFormat { get; set; }
        public uint ErrorFileType { get; set; }
        public uint ErrorSampleRate { get; set; }
        public uint ErrorBitDepth { get; set; }
        public uint ErrorChannels { get; set; }
        public float ErrorAudioFormatPercentage { get; set; }

        public uint ErrorLevel { get; set; }
        public uint ErrorLevelAverage { get; set; }
        public uint ErrorLevelRange { get; set; }
        public uint ErrorLevelPeak { get; set; }
        public float ErrorLevelPercentage { get; set; }

        public uint ErrorTiming { get; set; }
        public uint ErrorDuration { get; set; }
        public uint ErrorPaddingIn { get; set; }
        public uint ErrorPaddingOut { get; set; }
        public float ErrorTimingPercentage { get; set; }

        public uint ErrorSpectral { get; set; }
        public uint ErrorCentroid { get; set; }
        public float ErrorSpectralPercentage { get; set; }

        /// <summary>
        /// Only Language is set here; every counter starts at 0 and every ratio at 0.0 until
        /// FinalizeStatistics runs.
        /// </summary>
        public ErrorStatistics(string language)
        {
            this.Language = language;
        }

        /// <summary>
        /// A member-wise copy is enough because every member is a number or an immutable string, so
        /// changing the copy never alters the source.
        /// </summary>
        public ErrorStatistics Clone()
        {
            return (ErrorStatistics)this.MemberwiseClone();
        }

        /// <summary>
        /// Each group ratio divides its count by ErrorTotal, e.g. ErrorPath 3 with ErrorTotal 12
        /// gives 0.25. The divisions are in float, so an ErrorTotal of 0 yields NaN instead of
        /// throwing. A numReferenceFiles or numTotalErrors of 0 likewise gives NaN or Infinity.
        /// </summary>
        public void FinalizeStatistics(uint numReferenceFiles, uint numTotalErrors)
        {
            this.ErrorPathPercentage = (float)ErrorPath / (float)ErrorTotal;
            this.ErrorAudioFormatPercentage = (float)ErrorAudioFormat / (float)ErrorTotal;
            this.ErrorLevelPercentage = (float)ErrorLevel / (float)ErrorTotal;
            this.ErrorTimingPercentage = (float)ErrorTiming / (float)ErrorTotal;
            this.ErrorSpectralPercentage = (float)ErrorSpectral / (float)ErrorTotal;
            // ErrorTotal 12 over 48 reference files gives 0.25. The next line divides by
            // numTotalErrors instead, e.g. 12 of 60 gives 0.2.
            this.ErrorPercentage = (float)ErrorTotal / (float)numReferenceFiles;
            this.ErrorPercentageLanguage = (float)ErrorTotal / (float)numTotalErrors;
        }

        /// <summary>
        /// Numbers are formatted with ToString() in the current culture, so 0.25 may appear as 0,25
        /// where the decimal separator is a comma. The element order differs from the property
        /// order: each group count comes first, then its percentage, then its sub-counts.
        /// </summary>
        public void WriteXML(ref System.Xml.XmlTextWriter writer)
        {
             writer.WriteStartElement("LanguageStatistics");
             writer.WriteAttributeString("Language", this.Language);
                XmlUtils.WriteElement("ErrorTotal", ErrorTotal.ToString());
                XmlUtils.WriteElement("ErrorPercentage", ErrorPercentage.ToString());
                XmlUtils.WriteElement("ErrorPercentageLanguage", ErrorPercentageLanguage.ToString());
                XmlUtils.WriteElement("ErrorPath", ErrorPath.ToString());
                XmlUtils.WriteElement("ErrorPathPercentage", ErrorPathPercentage.ToString());
                XmlUtils.WriteElement("ErrorMissingFiles", ErrorMissingFiles.ToString());
                XmlUtils.WriteElement("ErrorExtraFiles", ErrorExtraFiles.ToString());
                XmlUtils.WriteElement("ErrorAudioFormat", ErrorAudioFormat.ToString());
                XmlUtils.WriteElement("ErrorAudioFormatPercentage", ErrorAudioFormatPercentage.ToString());
                XmlUtils.WriteElement("ErrorFileType", ErrorFileType.ToString());
                XmlUtils.WriteElement("ErrorSampleRate", ErrorSampleRate.ToString());
                XmlUtils.WriteElement("ErrorBitDepth", ErrorBitDepth.ToString());
                XmlUtils.WriteElement("ErrorChannels", ErrorChannels.ToString());
                XmlUtils.WriteElement("ErrorLevel", ErrorLevel.ToString());
                XmlUtils.WriteElement("ErrorLevelPercentage", ErrorLevelPercentage.ToString());
                XmlUtils.WriteElement("ErrorLevelAverage", ErrorLevelAverage.ToString());
                XmlUtils.WriteElement("ErrorLevelRange", ErrorLevelRange.ToString());
                XmlUtils.WriteElement("ErrorLevelPeak", ErrorLevelPeak.ToString());
                XmlUtils.WriteElement("ErrorTiming", ErrorTiming.ToString());
                XmlUtils.WriteElement("ErrorTimingPercentage", ErrorTimingPercentage.ToString());
                XmlUtils.WriteElement("ErrorDuration", ErrorDuration.ToString());
                XmlUtils.WriteElement("ErrorPaddingIn", ErrorPaddingIn.ToString());
                XmlUtils.WriteElement("ErrorPaddingOut", ErrorPaddingOut.ToString());
                XmlUtils.WriteElement("ErrorSpectral", ErrorSpectral.ToString());
                XmlUtils.WriteElement("ErrorSpectralPercentage", ErrorSpectralPercentage.ToString());
                XmlUtils.WriteElement("ErrorCentroid", ErrorCentroid.ToString());
            writer.WriteEndElement();
        }
    }
}
