/*
 * Holds the settings for renaming by a spreadsheet mapping: the workbook path, sheet name, the
 * columns holding the original and mapped paths, the starting row, and an optional root for
 * relative paths. These settings are read from and written to XML. The mapping dictionary and list
 * exist only in memory and are neither read nor written here. MappingData splits one original and
 * mapped path pair into a destination directory and a new base name. It reports whether the file
 * ends up in a different directory.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO;

namespace Alto.Data
{
    #region MappingRuleSettings
    [Serializable]
    public class MappingRuleSettings : RenamingRuleSettingsBase
    {
        private string m_strExcelFilePath = string.Empty;
        private string m_strSheetName = string.Empty;
        /// <summary>
        /// Column indexes and the starting row are kept as the raw strings entered and are not
        /// parsed or validated here.
        /// </summary>
        private string m_strIdxColumnOfFilePath = string.Empty;
        private string m_strIdxColumnOfMappedFilePath = string.Empty;
        private string m_strIdxStartingRow = string.Empty;
        private string m_strRelativePathRoot = string.Empty;

        private bool m_bIsRelativePath;

        private Dictionary<string, string> m_dicMappingData;
        private List<MappingData> m_listMappingData;

        public string ExcelFilePath
        {
            get { return m_strExcelFilePath; }
            set { m_strExcelFilePath = value; }
        }

        public string SheetName
        {
            get { return m_strSheetName; }
            set { m_strSheetName = value; }
        }

        public string ColumnIndexOfOriginFilePath
        {
            get { return m_strIdxColumnOfFilePath; }
            set { m_strIdxColumnOfFilePath = value; }
        }

        public string ColumnIndexOfMappedFilePath
        {
            get { return m_strIdxColumnOfMappedFilePath; }
            set { m_strIdxColumnOfMappedFilePath = value; }
        }

        public string StartingRow
        {
            get { return m_strIdxStartingRow; }
            set { m_strIdxStartingRow = value; }
        }

        public bool IsRelativePath
        {
            get { return m_bIsRelativePath; }
            set { m_bIsRelativePath = value; }
        }

        public string RelativePathRoot
        {
            get { return m_strRelativePathRoot; }
            set { m_strRelativePathRoot = value; }
        }

        public Dictionary<string, string> MappingDataDictionary
        {
            get { return m_dicMappingData; }
            set { m_dicMappingData = value; }
        }

        public List<MappingData> MappingDataList
        {
            get { return m_listMappingData; }
            set {m_listMappingData = value; }
        }

        public MappingRuleSettings() { }

        /// <summary>
        /// ExcelFilePath, SheetName and both column index elements must be present, or reading
        /// .Value on a null element throws. StartingRow, IsRelativePath and RelativePathRoot are
        /// optional and keep their defaults (empty, false, empty) when absent.
        /// </summary>
        public MappingRuleSettings(XElement settings)
        {
            var elem = settings.Element("ExcelFilePath");
            m_strExcelFilePath = elem.Value;

            elem = settings.Element("SheetName");
            m_strSheetName = elem.Value;

            elem = settings.Element("OriginFilePathColumnIndex");
            m_strIdxColumnOfFilePath = elem.Value;

            elem = settings.Element("MappedFilePathColumnIndex");
            m_strIdxColumnOfMappedFilePath = elem.Value;

            elem = settings.Element("StartingRow");
            if (elem != null)
            {
                m_strIdxStartingRow = elem.Value;
            }

            elem = settings.Element("IsRelativePath");
            if (elem != null)
            {
                bool outIsRelative = false;
                // Boolean.TryParse accepts "True" or "false" in any letter case. Any other text,
                // such as "yes", leaves relative mode off.
                if (Boolean.TryParse(elem.Value, out outIsRelative))
                {
                    m_bIsRelativePath = outIsRelative;
                }
                else
                {
                    m_bIsRelativePath = false;
                }
            }

            // This is read after IsRelativePath so that it can override it. A root that does not
            // exist on disk at load time, such as "D:\gone", is cleared and relative mode is
            // switched off.
            elem = settings.Element("RelativePathRoot");
            if (elem != null)
            {
                m_strRelativePathRoot = elem.Value;
                if (Directory.Exists(m_strRelativePathRoot) == false)
                {
                    m_strRelativePathRoot = string.Empty;
                    m_bIsRelativePath = false;
                }
            }
        }

        public override XElement GetXmlElement()
        {
            var element = new XElement("Settings");

            var excelFilePath = new XElement("ExcelFilePath");
            excelFilePath.SetValue(m_strExcelFilePath);
            element.Add(excelFilePath);

            var sheetName = new XElement("SheetName");
            sheetName.SetValue(m_strSheetName);
            element.Add(sheetName);

            var originFilePathColumn = new XElement("OriginFilePathColumnIndex");
            originFilePathColumn.SetValue(m_strIdxColumnOfFilePath);
            element.Add(originFilePathColumn);

            var mappedFilePathColumn = new XElement("MappedFilePathColumnIndex");
            mappedFilePathColumn.SetValue(m_strIdxColumnOfMappedFilePath);
            element.Add(mappedFilePathColumn);

            var startingRow = new XElement("StartingRow");
            startingRow.SetValue(m_strIdxStartingRow);
            element.Add(startingRow);
            
            // bool.ToString writes "True" or "False", which the TryParse call in the constructor
            // reads back.
            element.Add(new XElement("IsRelativePath", m_bIsRelativePath.ToString()));
            element.Add(new XElement("RelativePathRoot", m_strRelativePathRoot));

            return element;
        }
    }
    #endregion

    #region MappingData
    public class MappingData
    {
        public string OriginalPath { get; private set; }
        public string DestinationDirectory { get; private set; }
        public string NewFileName { get; private set; }
        /// <summary>
        /// Compares directory strings with ordinal, case-sensitive Equals. As a result, "C:\In" and
        /// "c:\in" count as different directories and NeedCopy is true.
        /// </summary>
        public bool NeedCopy { get { return Path.GetDirectoryName(this.OriginalPath).Equals(this.DestinationDirectory) == false; } }

        /// <summary>
        /// For original "C:\in\a.wav" and mapped "C:\out\b.wav", DestinationDirectory is "C:\out",
        /// NewFileName is "b" and NeedCopy is true.
        /// </summary>
        public MappingData(string originalPath, string mappedPath)
        {
            this.OriginalPath = originalPath;
            // The mapped path's extension is dropped, so NewFileName is a bare name without any
            // extension.
            this.NewFileName = Path.GetFileNameWithoutExtension(mappedPath);
            this.DestinationDirectory = Path.GetDirectoryName(mappedPath);
        }
    }
    #endregion
}
