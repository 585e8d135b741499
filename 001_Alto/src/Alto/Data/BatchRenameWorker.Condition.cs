/*
 * Decides whether a file path passes one renaming condition, and stores the settings for every
 * condition kind as XML. Name conditions look at the file name without its directory or extension.
 * Audio conditions look up the full path in RenameToolForm.AudioMetaInfoDictionary and compare
 * sample rate, channel count, bit count or duration. Each predicate keeps a comparison method and
 * a target set in its constructor, and any method value it does not handle returns false.
 * ConditionRuleSettings holds the selected condition and one detail object per kind; each detail's
 * XElement constructor reads back the element and "Checking" attribute that its GetXmlElement and
 * the extension methods write.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace Alto.Data
{
    #region ConditionFileNameFunc
    /// <summary>
    /// Compares text against the bare file name, so "C:\a\kick_01.wav" is tested as "kick_01".
    /// String.Contains(string) is ordinal and case-sensitive, while StartsWith and EndsWith with a
    /// single string argument use the current culture.
    /// </summary>
    public class ConditionFileNameFunc : BatchRenameWorker.ConditionFuncBase
    {
        public ConditionFileNameFunc(BatchRenameWorker.ConditionTextCheckMethod checkMethod, string targetText)
        {
            m_checkMethod = checkMethod;
            m_targetText = targetText;
        }

        public override bool CheckCondition(string filePath)
        {
            var ret = false;
            // Only the last extension is stripped: "loop.v2.wav" becomes "loop.v2", so text before
            // the final dot still takes part in the check.
            var fileName = System.IO.Path.GetFileNameWithoutExtension(filePath);

            switch (m_checkMethod)
            {
                case BatchRenameWorker.ConditionTextCheckMethod.Contains:
                    ret = fileName.Contains(m_targetText);
                    break;
                // This is the exact negation of Contains. Contains("") is true, so an empty target
                // makes every name fail this check and pass the Contains check.
                case BatchRenameWorker.ConditionTextCheckMethod.DoesNotContaions:
                    ret = fileName.Contains(m_targetText) == false;
                    break;
                case BatchRenameWorker.ConditionTextCheckMethod.EndWith:
                    // A name shorter than the target cannot end with it, so the result is false
                    // without calling EndsWith. For example, "ab" against target "abc" gives
                    // false.
                    if (fileName.Length < m_targetText.Length)
                    {
                        ret = false;
                        break;
                    }
                    ret = fileName.EndsWith(m_targetText);
                    break;
                case BatchRenameWorker.ConditionTextCheckMethod.StartWith:
                    if (fileName.Length < m_targetText.Length)
                    {
                        ret = false;
                        break;
                    }
                    ret = fileName.StartsWith(m_targetText);
                    break;
                // Any other method value leaves ret at its initial false, so the file does not
                // match.
                default:
                    break;
            }

            return ret;
        }

        private BatchRenameWorker.ConditionTextCheckMethod m_checkMethod;
        private string m_targetText;
    }
    #endregion

    #region ConditionFileNameLengthFunc
    /// <summary>
    /// Compares the character count of the name without extension against the target. "kick_01.wav"
    /// has a length of 7, so Greater than 10 gives false and Smaller than 10 gives true.
    /// </summary>
    public class ConditionFileNameLengthFunc : BatchRenameWorker.ConditionFuncBase
    {
        public ConditionFileNameLengthFunc(BatchRenameWorker.ConditionCheckMethod checkMethod, int targetLength)
        {
            m_checkMethod = checkMethod;
            m_targetLength = targetLength;
        }

        public override bool CheckCondition(string filePath)
        {
            // The result starts as false, and only a handled ConditionCheckMethod value can change
            // it.
            var ret = false;
            var fileName = System.IO.Path.GetFileNameWithoutExtension(filePath);

            switch (m_checkMethod)
            {
                case BatchRenameWorker.ConditionCheckMethod.Different:
                    ret = fileName.Length != m_targetLength;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Equal:
                    ret = fileName.Length == m_targetLength;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Greater:
                    ret = fileName.Length > m_targetLength;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Smaller:
                    ret = fileName.Length < m_targetLength;
                    break;
                default:
                    break;
            }

            return ret;
        }

        private BatchRenameWorker.ConditionCheckMethod m_checkMethod;
        private int m_targetLength;
    }
    #endregion

    #region ConditionSamapleRateFunc
    /// <summary>
    /// The metadata lookup uses the full path string as the key, not the bare name. The metadata
    /// must therefore be stored under exactly the string that is later passed to CheckCondition.
    /// </summary>
    public class ConditionSampleRateFunc : BatchRenameWorker.ConditionFuncBase
    {
        public ConditionSampleRateFunc(BatchRenameWorker.ConditionCheckMethod checkMethod, uint samapleRate)
        {
            m_checkMethod = checkMethod;
            m_smapleRate = samapleRate;
        }

        public override bool CheckCondition(string filePath)
        {
            var ret = false;
            var info = RenameToolForm.AudioMetaInfoDictionary[filePath];

            switch (m_checkMethod)
            {
                case BatchRenameWorker.ConditionCheckMethod.Different:
                    // This is a uint comparison against the stored SampleRate. With the default
                    // target of 44100, a 48000 Hz file matches Greater and Different.
                    ret = info.SampleRate != m_smapleRate;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Equal:
                    ret = info.SampleRate == m_smapleRate;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Greater:
                    ret = info.SampleRate > m_smapleRate;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Smaller:
                    ret = info.SampleRate < m_smapleRate;
                    break;
                default:
                    break;
            }

            return ret;
        }

        private BatchRenameWorker.ConditionCheckMethod m_checkMethod;
        private uint m_smapleRate;
    }
    #endregion

    #region ConditionChannlesFunc
    /// <summary>
    /// Works like the sample-rate predicate, but compares the Channels value from the same metadata
    /// entry.
    /// </summary>
    public class ConditionChannlesFunc : BatchRenameWorker.ConditionFuncBase
    {
        public ConditionChannlesFunc(BatchRenameWorker.ConditionCheckMethod checkMethod, uint channles)
        {
            m_checkMethod = checkMethod;
            m_channels = channles;
        }

        public override bool CheckCondition(string filePath)
        {
            var ret = false;
            var info = RenameToolForm.AudioMetaInfoDictionary[filePath];

            switch (m_checkMethod)
            {
                case BatchRenameWorker.ConditionCheckMethod.Different:
                    ret = info.Channels != m_channels;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Equal:
                    ret = info.Channels == m_channels;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Greater:
                    ret = info.Channels > m_channels;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Smaller:
                    ret = info.Channels < m_channels;
                    break;
                default:
                    break;
            }

            return ret;
        }

        private BatchRenameWorker.ConditionCheckMethod m_checkMethod;
        private uint m_channels;
    }
    #endregion

    #region ConditionBitDepthFunc
    /// <summary>
    /// The stored BitDepth is first converted with ToNumberOfBits, so the ushort target is a bit
    /// count and not a BitDepthType value.
    /// </summary>
    public class ConditionBitDepthFunc : BatchRenameWorker.ConditionFuncBase
    {
        public ConditionBitDepthFunc(BatchRenameWorker.ConditionCheckMethod checkMethod, ushort bitDepth)
        {
            m_checkMethod = checkMethod;
            m_bitDepth = bitDepth;
        }

        public override bool CheckCondition(string filePath)
        {
            var ret = false;
            var info = RenameToolForm.AudioMetaInfoDictionary[filePath];

            switch (m_checkMethod)
            {
                case BatchRenameWorker.ConditionCheckMethod.Different:
                    ret = info.BitDepth.ToNumberOfBits() != m_bitDepth;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Equal:
                    ret = info.BitDepth.ToNumberOfBits() == m_bitDepth;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Greater:
                    ret = info.BitDepth.ToNumberOfBits() > m_bitDepth;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Smaller:
                    ret = info.BitDepth.ToNumberOfBits() < m_bitDepth;
                    break;
                default:
                    break;
            }

            return ret;
        }

        private BatchRenameWorker.ConditionCheckMethod m_checkMethod;
        private ushort m_bitDepth;
    }
    #endregion

    #region ConditionDurationFunc
    public class ConditionDurationFunc : BatchRenameWorker.ConditionFuncBase
    {
        public ConditionDurationFunc(BatchRenameWorker.ConditionCheckMethod checkMethod, float duration)
        {
            m_checkMethod = checkMethod;
            m_duration = duration;
        }

        public override bool CheckCondition(string filePath)
        {
            var ret = false;
            var info = RenameToolForm.AudioMetaInfoDictionary[filePath];

            // Duration in seconds is frames divided by sample rate, rounded to three decimals. For
            // example, 100000 frames at 44100 Hz is 2.26757…, which becomes 2.268, so a target of
            // 2.268 matches Equal. A SampleRate of 0 gives infinity, or NaN when Frames is also 0;
            // NaN matches only Different.
            var duration = (float)Math.Round((float)info.Frames / (float)info.SampleRate, 3);
            switch (m_checkMethod)
            {
                case BatchRenameWorker.ConditionCheckMethod.Different:
                    // Equal and Different compare floats exactly. The rounding above is what lets
                    // a three-decimal target such as 5.000 match 220500 frames at 44100 Hz.
                    ret = duration != m_duration;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Equal:
                    ret = duration == m_duration;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Greater:
                    ret = duration > m_duration;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Smaller:
                    ret = duration < m_duration;
                    break;
                default:
                    break;
            }

            return ret;
        }

        private BatchRenameWorker.ConditionCheckMethod m_checkMethod;
        private float m_duration;
    }
    #endregion

    #region ConditionRuleSettings
    /// <summary>
    /// The Condition value picks the active kind. Every detail object is kept and serialized
    /// whatever Condition is selected.
    /// </summary>
    [Serializable]
    public class ConditionRuleSettings : RenamingRuleSettingsBase
    {
        /// <summary>
        /// Each field starts at the defaults defined in its detail class, so a parameterless
        /// instance is ready for editing without loading XML.
        /// </summary>
        private BatchRenameWorker.Conditions m_conditions = BatchRenameWorker.Conditions.FileName;
        private ConditionCheckingDateDetals m_createdDateDetail = new ConditionCheckingDateDetals();
        private ConditionCheckingDateDetals m_lastEditDateDetail = new ConditionCheckingDateDetals();
        private ConditionFileSizeDetails m_fileSizeDetail = new ConditionFileSizeDetails();
        private ConditionFileNameDetails m_fileNameDetail = new ConditionFileNameDetails();
        private ConditionFileNameLengthDetail m_fileNameLengthDetail = new ConditionFileNameLengthDetail();
        private ConditionSampleRateDetail m_sampleRateDetail = new ConditionSampleRateDetail();
        private ConditionChannlesDetail m_channelDetial = new ConditionChannlesDetail();
        private ConditionBitDepthDetail m_bitDepthDetail = new ConditionBitDepthDetail();
        private ConditionDurationDetail m_durationDetail = new ConditionDurationDetail();

        public BatchRenameWorker.Conditions Condition
        {
            get { return m_conditions; }
            set { m_conditions = value; }
        }

        public ConditionCheckingDateDetals CreatedDateDetail
        {
            get { return m_createdDateDetail; }
            set { m_createdDateDetail = value; }
        }

        public ConditionCheckingDateDetals LastEditDateDetail
        {
            get { return m_lastEditDateDetail; }
            set { m_lastEditDateDetail = value; }
        }

        public ConditionFileSizeDetails FileSizeDetail
        {
            get { return m_fileSizeDetail; }
            set { m_fileSizeDetail = value; }
        }

        public ConditionFileNameDetails FileNameDetail
        {
            get { return m_fileNameDetail; }
            set { m_fileNameDetail = value; }
        }

        public ConditionFileNameLengthDetail FileNameLengthDetail
        {
            get { return m_fileNameLengthDetail; }
            set { m_fileNameLengthDetail = value; }
        }

        public ConditionSampleRateDetail SampleRateDetail
        {
            get { return m_sampleRateDetail; }
            set { m_sampleRateDetail = value; }
        }

        public ConditionChannlesDetail ChannlesDetail
        {
            get { return m_channelDetial; }
            set { m_channelDetial = value; }
        }

        public ConditionBitDepthDetail BitDepthDetail
        {
            get { return m_bitDepthDetail; }
            set { m_bitDepthDetail = value; }
        }

        public ConditionDurationDetail DurationDetail
        {
            get { return m_durationDetail; }
            set { m_durationDetail = value; }
        }
        
        public ConditionRuleSettings() { }

        /// <summary>
        /// Requires a Mode element and a Details element containing all nine children.
        /// XElement.Element returns null for a missing name, so a missing child fails when its
        /// .Value or Attribute is read. Enum.Parse is case-sensitive and throws on an unknown mode
        /// name.
        /// </summary>
        public ConditionRuleSettings(XElement settings)
        {
            var type = settings.Element("Mode").Value;
            // Mode holds the enum member name written by Enum.GetName in GetXmlElement, so a
            // rename of a Conditions member breaks loading of saved settings.
            m_conditions = (BatchRenameWorker.Conditions)Enum.Parse(typeof(BatchRenameWorker.Conditions), type);

            var detail = settings.Element("Details");
            m_createdDateDetail = new ConditionCheckingDateDetals(detail.Element("CreatedDate"));
            m_lastEditDateDetail = new ConditionCheckingDateDetals(detail.Element("LastEditDate"));
            m_fileSizeDetail = new ConditionFileSizeDetails(detail.Element("FileSize"));
            m_fileNameDetail = new ConditionFileNameDetails(detail.Element("FileName"));
            m_fileNameLengthDetail = new ConditionFileNameLengthDetail(detail.Element("FileNameLength"));
            m_sampleRateDetail = new ConditionSampleRateDetail(detail.Element("SampleRate"));
            m_channelDetial = new ConditionChannlesDetail(detail.Element("Channels"));
            m_bitDepthDetail = new ConditionBitDepthDetail(detail.Element("BitDepth"));
            m_durationDetail = new ConditionDurationDetail(detail.Element("Duration"));
        }
        
        /// <summary>
        /// Builds a Settings element with Mode and Details. The constructor looks up children by
        /// name, so the order in which they are written here does not matter to it.
        /// </summary>
        public override XElement GetXmlElement()
        {
            var element = new XElement("Settings");

            var mode = new XElement("Mode");
            mode.SetValue(Enum.GetName(typeof(BatchRenameWorker.Conditions), m_conditions));
            element.Add(mode);

            var detail = new XElement("Details");
            detail.Add(m_fileSizeDetail.GetXmlElement());
            detail.Add(m_fileNameDetail.GetXmlElement());
            detail.Add(m_fileNameLengthDetail.GetXmlElement());
            detail.Add(m_sampleRateDetail.GetXmlElement());
            detail.Add(m_channelDetial.GetXmlElement());
            detail.Add(m_bitDepthDetail.GetXmlElement());
            detail.Add(m_durationDetail.GetXmlElement());

            // Both date details write an element named "Date". Renaming them here to CreatedDate
            // and LastEditDate keeps them apart and matches the names the constructor reads.
            var createdDate = m_createdDateDetail.GetXmlElement();
            createdDate.Name = "CreatedDate";
            detail.Add(createdDate);

            var lastEditDate = m_lastEditDateDetail.GetXmlElement();
            lastEditDate.Name = "LastEditDate";
            detail.Add(lastEditDate);

            element.Add(detail);

            return element;
        }
    }
    #endregion

    #region XmlExtensoin
    /// <summary>
    /// Writes the comparison method as a "Checking" attribute holding the enum member name. Every
    /// numeric or date detail constructor parses that attribute back with Enum.Parse.
    /// </summary>
    public static class ConditionCheckMethodExtension
    {
        public static XAttribute GetXmlAttribute(this BatchRenameWorker.ConditionCheckMethod me)
        {
            return new XAttribute("Checking", Enum.GetName(typeof(BatchRenameWorker.ConditionCheckMethod), me));
        }
    }
    #endregion

    #region XmlExtensoin
    /// <summary>
    /// Uses the same "Checking" attribute name for text methods, which ConditionFileNameDetails
    /// parses back into ConditionTextCheckMethod.
    /// </summary>
    public static class ConditionTextCheckMethodExtension
    {
        public static XAttribute GetXmlAttribute(this BatchRenameWorker.ConditionTextCheckMethod me)
        {
            return new XAttribute("Checking", Enum.GetName(typeof(BatchRenameWorker.ConditionTextCheckMethod), me));
        }
    }
    #endregion

    #region Conditions
    /// <summary>
    /// The default compares with Greater against today's local date at midnight, fixed when the
    /// instance is created.
    /// </summary>
    [Serializable]
    public class ConditionCheckingDateDetals : RenamingRuleSettingsDetailBase
    {
        private BatchRenameWorker.ConditionCheckMethod m_checking = BatchRenameWorker.ConditionCheckMethod.Greater;
        /// <summary>
        /// Only year, month and day are kept, so the time part is always midnight. This matches the
        /// Year, Month and Day attributes used in the XML.
        /// </summary>
        private DateTime m_date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        public BatchRenameWorker.ConditionCheckMethod CheckMethod
        {
            get { return m_checking; }
            set { m_checking = value; }
        }

        public DateTime Date
        {
            get { return m_date; }
            set { m_date = value; }
        }

        public ConditionCheckingDateDetals() { }

        /// <summary>
        /// Sets defaults first and then replaces them with the parsed attributes. Any missing
        /// attribute or failed parse throws out of the constructor, so no partly loaded object is
        /// returned.
        /// </summary>
        public ConditionCheckingDateDetals(XElement elem)
        {
            var nowDate = DateTime.Now;
            m_checking = BatchRenameWorker.ConditionCheckMethod.Greater;
            m_date = new DateTime(nowDate.Year, nowDate.Month, nowDate.Day);

            m_checking = (BatchRenameWorker.ConditionCheckMethod)Enum.Parse(typeof(BatchRenameWorker.ConditionCheckMethod), elem.Attribute("Checking").Value);
            var year = Int32.Parse(elem.Attribute("Year").Value);
            var month = Int32.Parse(elem.Attribute("Month").Value);
            var day = Int32.Parse(elem.Attribute("Day").Value);
            // The DateTime constructor throws ArgumentOutOfRangeException for an impossible date,
            // such as Month 13 or Day 31 in February.
            m_date = new DateTime(year, month, day);
        }
        
        /// <summary>
        /// The element name "Date" is a placeholder that ConditionRuleSettings.GetXmlElement
        /// renames for each use.
        /// </summary>
        public override XElement GetXmlElement()
        {
            var element = new XElement("Date");
            element.Add(m_checking.GetXmlAttribute());
            element.Add(new XAttribute("Year", m_date.Year));
            element.Add(new XAttribute("Month", m_date.Month));
            element.Add(new XAttribute("Day", m_date.Day));
            return element;
        }
    }

    [Serializable]
    public class ConditionFileSizeDetails : RenamingRuleSettingsDetailBase
    {
        private BatchRenameWorker.ConditionCheckMethod m_checking = BatchRenameWorker.ConditionCheckMethod.Greater;
        private long m_fileSizeByte = 1048576;

        public BatchRenameWorker.ConditionCheckMethod CheckMethod
        {
            get { return m_checking; }
            set { m_checking = value; }
        }

        public long FileSizeByte
        {
            get { return m_fileSizeByte; }
            set { m_fileSizeByte = value; }
        }

        public ConditionFileSizeDetails() { }

        public ConditionFileSizeDetails(XElement elem)
        {
            m_checking = (BatchRenameWorker.ConditionCheckMethod)Enum.Parse(typeof(BatchRenameWorker.ConditionCheckMethod), elem.Attribute("Checking").Value);
            // The threshold is read as a long number of bytes from the Target attribute.
            m_fileSizeByte = Int64.Parse(elem.Attribute("Target").Value);
        }
        
        public override XElement GetXmlElement()
        {
            var element = new XElement("FileSize");
            element.Add(m_checking.GetXmlAttribute());
            element.Add(new XAttribute("Target", FileSizeByte));
            return element;
        }
    }

    [Serializable]
    public class ConditionFileNameDetails : RenamingRuleSettingsDetailBase
    {
        private BatchRenameWorker.ConditionTextCheckMethod m_checkMethod;
        private string m_targetString = string.Empty;

        public BatchRenameWorker.ConditionTextCheckMethod CheckMethod
        {
            get { return m_checkMethod; }
            set { m_checkMethod = value; }
        }

        public string TargetString
        {
            get { return m_targetString; }
            set { m_targetString = value; }
        }

        public ConditionFileNameDetails() { }

        /// <summary>
        /// Attributes are read by name, so the Target-then-Checking order used in GetXmlElement is
        /// not a problem.
        /// </summary>
        public ConditionFileNameDetails(XElement elem)
        {
            m_checkMethod = (BatchRenameWorker.ConditionTextCheckMethod)Enum.Parse(typeof(BatchRenameWorker.ConditionTextCheckMethod), elem.Attribute("Checking").Value);
            // The target string is kept verbatim. An empty Target attribute gives an empty string,
            // which Contains matches in every name.
            m_targetString = elem.Attribute("Target").Value;
        }
        
        public override XElement GetXmlElement()
        {
            var element = new XElement("FileName");
            element.Add(new XAttribute("Target", m_targetString));
            element.Add(m_checkMethod.GetXmlAttribute());
            return element;
        }
    }

    [Serializable]
    public class ConditionFileNameLengthDetail : RenamingRuleSettingsDetailBase
    {
        private BatchRenameWorker.ConditionCheckMethod m_checkMethod = BatchRenameWorker.ConditionCheckMethod.Greater;
        /// <summary>
        /// The default target is 10 characters, compared against the name without its extension.
        /// </summary>
        private int m_targetLength = 10;

        public BatchRenameWorker.ConditionCheckMethod CheckMethod
        {
            get { return m_checkMethod; }
            set { m_checkMethod = value; }
        }

        public int TargetLength
        {
            get { return m_targetLength; }
            set { m_targetLength = value; }
        }

        public ConditionFileNameLengthDetail() { }

        public ConditionFileNameLengthDetail(XElement elem)
        {
            m_checkMethod = (BatchRenameWorker.ConditionCheckMethod)Enum.Parse(typeof(BatchRenameWorker.ConditionCheckMethod), elem.Attribute("Checking").Value);
            m_targetLength = Int32.Parse(elem.Attribute("Target").Value);
        }

        public override XElement GetXmlElement()
        {
            var element = new XElement("FileNameLength");
            element.Add(m_checkMethod.GetXmlAttribute());
            element.Add(new XAttribute("Target", m_targetLength));
            return element;
        }
    }

    [Serializable]
    public class ConditionSampleRateDetail : RenamingRuleSettingsDetailBase
    {
        private BatchRenameWorker.ConditionCheckMethod m_checkMethod = BatchRenameWorker.ConditionCheckMethod.Greater;
        /// <summary>
        /// The default target is 44100, compared in ConditionSampleRateFunc against the SampleRate
        /// from the metadata.
        /// </summary>
        private uint m_sampleRate = 44100;

        public BatchRenameWorker.ConditionCheckMethod CheckMethod
        {
            get { return m_checkMethod; }
            set { m_checkMethod = value; }
        }

        public uint SampleRate
        {
            get { return m_sampleRate; }
            set { m_sampleRate = value; }
        }

        public ConditionSampleRateDetail() { }

        public ConditionSampleRateDetail(XElement elem)
        {
            m_checkMethod = (BatchRenameWorker.ConditionCheckMethod)Enum.Parse(typeof(BatchRenameWorker.ConditionCheckMethod), elem.Attribute("Checking").Value);
            m_sampleRate = UInt32.Parse(elem.Attribute("Target").Value);
        }
        
        public override XElement GetXmlElement()
        {
            var element = new XElement("SampleRate");
            element.Add(m_checkMethod.GetXmlAttribute());
            element.Add(new XAttribute("Target", m_sampleRate));
            return element;
        }
    }

    [Serializable]
    public class ConditionChannlesDetail : RenamingRuleSettingsDetailBase
    {
        private BatchRenameWorker.ConditionCheckMethod m_checkMethod = BatchRenameWorker.ConditionCheckMethod.Greater;
        private uint m_channles = 2;

        public BatchRenameWorker.ConditionCheckMethod CheckMethod
        {
            get { return m_checkMethod; }
            set { m_checkMethod = value; }
        }

        public uint Channles
        {
            get { return m_channles; }
            set { m_channles = value; }
        }

        public ConditionChannlesDetail() { }

        public ConditionChannlesDetail(XElement elem)
        {
            m_checkMethod = (BatchRenameWorker.ConditionCheckMethod)Enum.Parse(typeof(BatchRenameWorker.ConditionCheckMethod), elem.Attribute("Checking").Value);
            m_channles = UInt32.Parse(elem.Attribute("Target").Value);
        }
        
        public override XElement GetXmlElement()
        {
            var element = new XElement("Channels");
            element.Add(m_checkMethod.GetXmlAttribute());
            element.Add(new XAttribute("Target", m_channles));
            return element;
        }
    }

    [Serializable]
    public class ConditionBitDepthDetail : RenamingRuleSettingsDetailBase
    {
        private BatchRenameWorker.ConditionCheckMethod m_checkMethod = BatchRenameWorker.ConditionCheckMethod.Greater;
        /// <summary>
        /// Stores a bit count rather than a BitDepthType, so it can be compared directly with the
        /// ToNumberOfBits result in ConditionBitDepthFunc.
        /// </summary>
        private ushort m_numberOfBitDepth = BitDepthType.Signed16.ToNumberOfBits();

        public BatchRenameWorker.ConditionCheckMethod CheckMethod
        {
            get { return m_checkMethod; }
            set { m_checkMethod = value; }
        }

        public ushort NumberOfBitDepth
        {
            get { return m_numberOfBitDepth; }
            set { m_numberOfBitDepth = value; }
        }

        public ConditionBitDepthDetail() { }

        public ConditionBitDepthDetail(XElement elem)
        {
            m_checkMethod = (BatchRenameWorker.ConditionCheckMethod)Enum.Parse(typeof(BatchRenameWorker.ConditionCheckMethod), elem.Attribute("Checking").Value);
            m_numberOfBitDepth = UInt16.Parse(elem.Attribute("Target").Value);
        }
        
        public override XElement GetXmlElement()
        {
            var element = new XElement("BitDepth");
            element.Add(m_checkMethod.GetXmlAttribute());
            element.Add(new XAttribute("Target", m_numberOfBitDepth));
            return element;
        }
    }

    [Serializable]
    public class ConditionDurationDetail : RenamingRuleSettingsDetailBase
    {
        private BatchRenameWorker.ConditionCheckMethod m_checkMethod = BatchRenameWorker.ConditionCheckMethod.Greater;
        /// <summary>
        /// The target is in seconds, the same unit as frames divided by sample rate in
        /// ConditionDurationFunc.
        /// </summary>
        private float m_duration = 5;

        public BatchRenameWorker.ConditionCheckMethod CheckMethod
        {
            get { return m_checkMethod; }
            set { m_checkMethod = value; }
        }

        public float Duration
        {
            get { return m_duration; }
            set { m_duration = value; }
        }

        public ConditionDurationDetail() { }

        public ConditionDurationDetail(XElement elem)
        {
            m_checkMethod = (BatchRenameWorker.ConditionCheckMethod)Enum.Parse(typeof(BatchRenameWorker.ConditionCheckMethod), elem.Attribute("Checking").Value);
            // Parsing uses InvariantCulture, so the attribute must use a dot as the decimal
            // separator: "2.5" parses, while "2,5" does not parse as 2.5.
            m_duration = Single.Parse(elem.Attribute("Target").Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public override XElement GetXmlElement()
        {
            var element = new XElement("Duration");
            element.Add(m_checkMethod.GetXmlAttribute());
            element.Add(new XAttribute("Target", m_duration));
            return element;
        }
    }
    #endregion
}
