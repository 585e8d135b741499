/*
 * Holds per-file detail records that a report uses to show why a localized file failed a check,
 * with one class per check category. Each report-based constructor reads the flags on a
 * LocalizedFileReport. Only for a flag that is set does it copy the matching reference value from
 * the FileReport and the localized value beside it. Values for unset flags keep their defaults of
 * false, zero or null. DetailTimingData also reads the project's timing settings to choose between
 * a seconds text and a percentage text for each variation, so Globals.Project must be loaded
 * before it is built.
 */
using System;
using System.Globalization;
using System.IO;
using Alto.Data;

namespace Alto.Publishing
{
    /// <summary>
    /// Base for the detail records. Each derived constructor sets m_fileName, and FileName returns
    /// it unchanged.
    /// </summary>
    public abstract class DetailData
    {
        /// <summary>
        /// Assigned only by derived constructors; the base never sets it.
        /// </summary>
        protected string m_fileName;
        public string FileName { get { return m_fileName; } }
    }

    /// <summary>
    /// Detail data for files check result.
    /// </summary>
    public class DetailFilesData : DetailData
    {
        private bool m_bIsExtra;
        public bool IsExtra
        {
            get { return m_bIsExtra; }
        }

        private bool m_bIsMissing;
        public bool IsMissing
        {
            get { return m_bIsMissing; }
        }

        /// <summary>
        /// Both flags are stored as given, and nothing here stops a caller from passing true for
        /// both.
        /// </summary>
        public DetailFilesData(string fileName, bool isExtra, bool isMissing)
        {
            m_fileName = fileName;
            m_bIsExtra = isExtra;
            m_bIsMissing = isMissing;
        }
    }

    /// <summary>
    /// Detail data for format check result.
    /// </summary>
    public class DetailFormatData : DetailData
    {
        /// <summary>
        /// Each Wrong flag and its Ref and Loc pair are only ever assigned together, in the
        /// constructor below.
        /// </summary>
        private bool m_bWrongBitDepth;
        public bool WrongBitDepth
        {
            get { return m_bWrongBitDepth; }
        }

        private BitDepthType m_refBitDepth;
        public BitDepthType RefBitDepth
        {
            get { return m_refBitDepth; }
        }

        private BitDepthType m_locBitDepth;
        public BitDepthType LocBitDepth
        {
            get { return m_locBitDepth; }
        }

        private bool m_bWrongChannel;
        public bool WrongChannel
        {
            get { return m_bWrongChannel; }
        }

        private uint m_refChannel;
        public uint RefChannel
        {
            get { return m_refChannel; }
        }

        private uint m_locChannel;
        public uint LocChannel
        {
            get { return m_locChannel; }
        }

        private bool m_bWrongFileType;
        public bool WrongFileType
        {
            get { return m_bWrongFileType; }
        }

        private string m_refFileType;
        public string RefFileType
        {
            get { return m_refFileType; }
        }

        private string m_locFileType;
        public string LocFileType
        {
            get { return m_locFileType; }
        }

        private bool m_bWrongSampleRate;
        public bool WrongSampleRate
        {
            get { return m_bWrongSampleRate; }
        }

        private float m_refSampleRate;
        public float RefSampleRate
        {
            get { return m_refSampleRate; }
        }

        private float m_locSampleRate;
        public float LocSampleRate
        {
            get { return m_locSampleRate; }
        }

        /// <summary>
        /// A file can fail several format checks at once, so the four blocks are independent and
        /// any mix of them may fill in. Pairs whose flag is false stay at their defaults. For
        /// example, a file with only a wrong sample rate leaves RefChannel and LocChannel at 0 and
        /// both file-type strings null.
        /// </summary>
        public DetailFormatData(string fileName, FileReport refFileReport, LocalizedFileReport locFileReport)
        {
            m_fileName = fileName;

            if (locFileReport.WrongBitDepth)
            {
                m_bWrongBitDepth = true;
                m_refBitDepth = refFileReport.BitDepth;
                m_locBitDepth = locFileReport.BitDepth;
            }

            if (locFileReport.WrongChannels)
            {
                m_bWrongChannel = true;
                m_refChannel = refFileReport.Channels;
                m_locChannel = locFileReport.Channels;
            }

            if (locFileReport.WrongFileType)
            {
                m_bWrongFileType = true;
                // File types come from path extensions, not from the format reports. The reference
                // type is read from the path in ReferenceFile and the localized type from
                // ExtraName, both upper-cased with the dot kept. So ref.wav against loc.ogg gives
                // ".WAV" and ".OGG". A name with no extension gives an empty string.
                m_refFileType = Path.GetExtension(locFileReport.ReferenceFile).ToUpper();
                m_locFileType = Path.GetExtension(locFileReport.ExtraName).ToUpper();
            }

            if (locFileReport.WrongSampleRate)
            {
                m_bWrongSampleRate = true;
                m_refSampleRate = refFileReport.SampleRate;
                m_locSampleRate = locFileReport.SampleRate;
            }
        }
    }

    /// <summary>
    /// Detail data for Level check result.
    /// </summary>
    public class DetailLevelData : DetailData
    {
        private bool m_bBadAverage;
        public bool BadAverage
        {
            get { return m_bBadAverage; }
        }

        private float m_refAverage;
        public float RefAverage
        {
            get { return m_refAverage; }
        }

        private float m_locAverage;
        public float LocAverage
        {
            get { return m_locAverage; }
        }

        private float m_averageVariation;
        public float AverageVariation
        {
            get { return m_averageVariation; }
        }

        private bool m_bBadPeak;
        public bool BadPeak
        {
            get { return m_bBadPeak; }
        }

        private float m_refPeak;
        public float RefPeak
        {
            get { return m_refPeak; }
        }

        private float m_locPeak;
        public float LocPeak
        {
            get { return m_locPeak; }
        }

        private float m_peakVariation;
        /// <summary>
        /// Returns the absolute peak difference copied from the localized report; the property name
        /// stands as spelled.
        /// </summary>
        public float PeackVariation
        {
            get { return m_peakVariation; }
        }

        private bool m_bBadRange;
        public bool BadRange
        {
            get { return m_bBadRange; }
        }

        private float m_refRange;
        public float RefRange
        {
            get { return m_refRange; }
        }

        private float m_locRange;
        public float LocRange
        {
            get { return m_locRange; }
        }

        private float m_rangeVariation;
        public float RangeVariation
        {
            get { return m_rangeVariation; }
        }

        /// <summary>
        /// Follows the same pattern as the format record. Each of loudness average, peak and range
        /// fills its reference value, localized value and variation only when its Bad flag is set.
        /// The variation is copied from the report's absolute difference, not recomputed from the
        /// two levels here.
        /// </summary>
        public DetailLevelData(string fileName, FileReport refFileReport, LocalizedFileReport locFileReport)
        {
            m_fileName = fileName;

            if (locFileReport.BadLevelAverage)
            {
                m_bBadAverage = true;
                m_refAverage = refFileReport.LevelAverage;
                m_locAverage = locFileReport.LevelAverage;
                m_averageVariation = locFileReport.LevelAverageAbsDiff;
            }
            if (locFileReport.BadLevelPeak)
            {
                m_bBadPeak = true;
                m_refPeak = refFileReport.LevelPeak;
                m_locPeak = locFileReport.LevelPeak;
                m_peakVariation = locFileReport.LevelPeakAbsDiff;
            }
            if (locFileReport.BadLevelRange)
            {
                m_bBadRange = true;
                m_refRange = refFileReport.LevelRange;
                m_locRange = locFileReport.LevelRange;
                m_rangeVariation = locFileReport.LevelRangeAbsDiff;
            }
        }
    }

    /// <summary>
    /// Detail data for timing check result.
    /// </summary>
    public class DetailTimingData : DetailData
    {
        private bool m_bBadDuration;
        public bool BadDuration
        {
            get { return m_bBadDuration; }
        }

        private float m_refDuration;
        public float RefDuration
        {
            get { return m_refDuration; }
        }

        private float m_locDuration;
        public float LocDuration
        {
            get { return m_locDuration; }
        }

        /// <summary>
        /// Held as display text rather than a number because its unit depends on the timing
        /// settings: either a seconds string or a percentage.
        /// </summary>
        private string m_durationVariation;
        public string DurationVariation
        {
            get { return m_durationVariation; }
        }

        private bool m_bBadPaddingIn;
        public bool BadPaddingIn
        {
            get { return m_bBadPaddingIn; }
        }

        private float m_refPaddingIn;
        public float RefPaddingIn
        {
            get { return m_refPaddingIn; }
        }

        private float m_locPaddingIn;
        public float LocPaddingIn
        {
            get { return m_locPaddingIn; }
        }

        private string m_paddingInVariation;
        public string PaddingInVariation
        {
            get { return m_paddingInVariation; }
        }

        private bool m_bBadPaddingOut;
        public bool BadPaddingOut
        {
            get { return m_bBadPaddingOut; }
        }

        private float m_refPaddingOut;
        public float RefPaddingOut
        {
            get { return m_refPaddingOut; }
        }

        private float m_locPaddingOut;
        public float LocPaddingOut
        {
            get { return m_locPaddingOut; }
        }

        private string m_paddingOutVariation;
        public string PaddingOutVariation
        {
            get { return m_paddingOutVariation; }
        }

        public DetailTimingData(string fileName, FileReport refFileReport, LocalizedFileReport locFileReport)
        {
            m_fileName = fileName;
            // Read once from the global project. The mode for each of the three measures decides
            // how that measure's variation text is written.
            AnalysisSettings.TimingSettings timingSettings = Globals.Project.ComparativeAnalysisSettings.Timing;

            if (locFileReport.BadDuration)
            {
                m_bBadDuration = true;
                m_refDuration = refFileReport.Duration;
                m_locDuration = locFileReport.Duration;
                // Absolute mode formats the absolute difference with StringUtils.SecondsToString.
                // Any other mode rounds the relative difference to two decimals in the current
                // culture and appends " %". So 4.567 becomes "4.57 %", or "4,57 %" under a
                // comma-decimal culture.
                if (timingSettings.DurationMode == AnalysisSettings.VariationMode.Absolute)
                {
                    m_durationVariation = StringUtils.SecondsToString(locFileReport.DurationAbsDiff);
                }
                else
                {
                    m_durationVariation = Math.Round(locFileReport.DurationRelDiff, 2).ToString(CultureInfo.CurrentCulture) + " %";
                }
            }
            // Padding in and padding out repeat the duration logic, each with its own mode from
            // the settings. One file may therefore show seconds for one measure and a percentage
            // for another.
            if (locFileReport.BadPaddingInDuration)
            {
                m_bBadPaddingIn = true;
                m_refPaddingIn = refFileReport.PaddingIn;
                m_locPaddingIn = locFileReport.PaddingIn;
                if (timingSettings.PaddingInMode == AnalysisSettings.VariationMode.Absolute)
                {
                    m_paddingInVariation = StringUtils.SecondsToString(locFileReport.PaddingInAbsDiff);
                }
                else
                {
                    m_paddingInVariation = Math.Round(locFileReport.PaddingInRelDiff, 2).ToString(CultureInfo.CurrentCulture) + " %";
                }
            }
            if (locFileReport.BadPaddingOutDuration)
            {
                m_bBadPaddingOut = true;
                m_refPaddingOut = refFileReport.PaddingOut;
                m_locPaddingOut = locFileReport.PaddingOut;
                if (timingSettings.PaddingOutMode == AnalysisSettings.VariationMode.Absolute)
                {
                    m_paddingOutVariation = StringUtils.SecondsToString(locFileReport.PaddingOutAbsDiff);
                }
                else
                {
                    m_paddingOutVariation = Math.Round(locFileReport.PaddingOutRelDiff, 2).ToString(CultureInfo.CurrentCulture) + " %";
                }
            }
        }
    }

    /// <summary>
    /// Detail data for Spectral check result.
    /// </summary>
    public class DetailSpectralData : DetailData
    {
        private float m_refCentroid;
        public float RefCentroid
        {
            get { return m_refCentroid; }
        }

        private float m_locCentroid;
        public float LocCentroid
        {
            get { return m_locCentroid; }
        }

        private float m_centroidVariation;
        public float CentroidVariation
        {
            get { return m_centroidVariation; }
        }

        /// <summary>
        /// Unlike the other records, this one has no flag. When BadCentroid is false the three
        /// values stay at 0, and that is the only trace of a passing centroid check.
        /// </summary>
        public DetailSpectralData(string fileName, FileReport refFileReport, LocalizedFileReport locFileReport)
        {
            m_fileName = fileName;

            if (locFileReport.BadCentroid)
            {
                m_fileName = fileName;
                m_refCentroid = refFileReport.Centroid;
                m_locCentroid = locFileReport.Centroid;
                m_centroidVariation = locFileReport.CentroidDiff;
            }
        }
    }
    
    /// <summary>
    /// Record for a file with no failing checks; it carries only the file name.
    /// </summary>
    public class DetailNoErrorData : DetailData
    {
        public DetailNoErrorData(string fileName)
        {
            m_fileName = fileName;
        }
    }
}
