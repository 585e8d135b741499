using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Marshal = Alto.InteropMarshal;

namespace Alto.Data
{
    /// <summary>
    /// Source project backed by an Excel workbook; its shared state is the per-language path
    /// dictionaries, whose lists are kept parallel so that position i in any language list
    /// corresponds to position i in the reference list, which GetLocalizedPath relies on.
    /// </summary>
    public class ExcelProject : SourceProject
    {
        #region Public Properties

        /// <summary>
        /// Workbook file path given to the constructor; its folder is also the base for resolving
        /// sound paths that do not exist as written.
        /// </summary>
        public string Path
        {
            get { return m_path;  }
        }

        /// <summary>
        /// Names of visible worksheets, filled once by the constructor; in per-sheet mode each name
        /// is a language.
        /// </summary>
        public List<string> PerSheetLanguages
        {
            get { return m_listPerSheetLanguage; }
        }

        /// <summary>
        /// Non-empty cell texts of row 1 of the first worksheet, the language headers when no row
        /// is skipped.
        /// </summary>
        public List<string> PerColumnLanguages
        {
            get { return m_listPerColumnLanguage; }
        }

        /// <summary>
        /// Non-empty cell texts of row 2 of the first worksheet, the headers to offer when the
        /// first row is ignored.
        /// </summary>
        public List<string> PerColumnIgnoreFirstRowLanguageList
        {
            get { return m_listPerColumnIgnoreFirstRowLanguage; }
        }

        /// <summary>
        /// Selects which dictionary GetReferencePaths, GetLocalizedPath and
        /// AddingDummyFileNameForEachLanguage use; true unless changed.
        /// </summary>
        public bool UsePerSheet
        {
            get { return m_bUsePerSheet; }
            set { m_bUsePerSheet = value; }
        }

        /// <summary>
        /// Per language, maps a resolved path or placeholder to its character name and script line;
        /// filled only by the per-sheet path, and null until GetPerSheetPathDictionary runs.
        /// </summary>
        public Dictionary<string, Dictionary<string, FileExtraData> > FileExtraDataDictionary
        {
            get { return m_dicFileExtraData; }
        }

        #endregion Public Properties

        /// <summary>
        /// Opens the workbook twice through Excel, once for each language list, so construction
        /// needs Excel installed and the file readable.
        /// </summary>
        public ExcelProject(string path)
             : base()
        {
            m_path = path;

            m_type = SourceProjectType.Excel;

            GetPerSheetLanguageList();
            GetPerColumnLanguageList();
        }

        /// <summary>
        /// Filter string for a file dialog: pairs of description and semicolon-separated patterns
        /// joined by '|'.
        /// </summary>
        public static string GetFilter()
        {
            return "Excel Files|*.xl;*.xlsx;*.xlsm;*.xlsb;*.xls" + "|" + "All files|*.*";
        }

        /// <summary>
        /// The extension comparison is exact and case-sensitive, so "lines.xlsx" is accepted while
        /// "lines.XLSX" is rejected.
        /// </summary>
        public static bool IsValidProject(string fileName)
        {
            if (false == m_availableExtensions.Contains(System.IO.Path.GetExtension(fileName)))
            {
                return false;
            }
            return true;
        }

        #region Public Methods

        /// <summary>
        /// Builds per-sheet path lists where each worksheet name is a language and columnOfFilePath
        /// is a column reference converted by ExcelUtils.GetColumnNumberIndex. The arguments are
        /// stored in fields first so that GetReferencePaths and ReadSpecific can replay the call
        /// and WriteSpecific can save them.
        /// </summary>
        public Dictionary<string, List<string> > GetPerSheetPathDictionary(string columnOfFilePath, bool bIgnoreFirstRow,
                                                                                                    string columnOfCharacterName, string columnOfDialgoueLine)
        {
            m_columnOfFilePath = columnOfFilePath;
            m_bIgnoreFirstRow = bIgnoreFirstRow;

            m_columnOfCharacterName = columnOfCharacterName;
            m_columnOfDialogueLine = columnOfDialgoueLine;

            Microsoft.Office.Interop.Excel.Application excelApplication = null;
            Workbook excelWorkbook = null;

            try
            {
                excelApplication = new Microsoft.Office.Interop.Excel.Application();
                excelApplication.Visible = false;
                excelApplication.ShowStartupDialog = false;

                // Opening read-only avoids taking a write lock on the file, and Close(false) in
                // the finally block discards any change.
                excelWorkbook = excelApplication.Workbooks.Open(m_path, ReadOnly: true);

                // Both dictionaries are recreated on every call, so earlier results and extra data
                // are replaced rather than merged.
                m_dicPerSheetPath = new Dictionary<string, List<string>>();
                m_dicFileExtraData = new Dictionary<string, Dictionary<string, FileExtraData>>();
                // All sheet data is pulled into memory first so the reference sheet can be
                // processed before the others whatever the sheet order.
                Dictionary<string, Object[,]> dicSheetToData = new Dictionary<string, object[,]>();

                foreach (Worksheet worksheet in excelWorkbook.Worksheets)
                {
                    // A1 to the last used cell covers the whole used area in one COM call; Value
                    // then yields a 1-based two-dimensional array, or a non-array value for a
                    // single cell, which the as-cast turns into null.
                    Range last = worksheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing);
                    Range range = worksheet.Range["A1", last];
                    Object[,] objectArray = range.Value as Object[,];
                    dicSheetToData.Add(worksheet.Name, objectArray);

                    // Each COM wrapper is released inside the loop so Excel can exit when Quit is
                    // called.
                    Marshal.ReleaseComObject(range);
                    Marshal.ReleaseComObject(last);
                    Marshal.ReleaseComObject(worksheet);
                }

                // Rows are 1-based, so starting at 2 skips a header row.
                int startRowIndex = (bIgnoreFirstRow == true) ? 2 : 1;
                // The reference sheet goes first because other sheets build placeholder names from
                // m_dicPerSheetPath[m_referenceLanguage]; a workbook with no sheet named after the
                // reference language makes this indexer throw KeyNotFoundException. All worksheets
                // are read here, including hidden ones that PerSheetLanguages leaves out.
                m_dicPerSheetPath.Add(m_referenceLanguage, GetSheetPathList(m_referenceLanguage, dicSheetToData[m_referenceLanguage], startRowIndex));
                foreach (KeyValuePair<string, Object[,]> kvPair in dicSheetToData)
                {
                    if(kvPair.Key != m_referenceLanguage)
                    {
                        m_dicPerSheetPath.Add(kvPair.Key, GetSheetPathList(kvPair.Key, dicSheetToData[kvPair.Key], startRowIndex));
                    }
                }
            }
            finally
            {
                if(excelWorkbook != null)
                {
                    excelWorkbook.Close(false);
                    Marshal.ReleaseComObject(excelWorkbook);
                }

                if(excelApplication != null)
                {
                    // Alerts are turned off before Quit so Excel does not stop on a prompt.
                    excelApplication.DisplayAlerts = false;
                    excelApplication.Quit();
                    Marshal.ReleaseComObject(excelApplication);
                }
            }

            return m_dicPerSheetPath;
        }

        /// <summary>
        /// Builds per-column path lists from the first worksheet, where a header cell (row 1, or
        /// row 2 when bIgnoreFirstRow is set) names the language and the cells below it hold paths.
        /// </summary>
        public Dictionary<string, List<string> > GetPerColumnPathDictionary(bool bIgnoreFirstRow)
        {
            m_bIgnoreFirstRow = bIgnoreFirstRow;

            Microsoft.Office.Interop.Excel.Application excelApplication = null;
            Workbook excelWorkbook = null;
            Worksheet firstWorksheet = null;

            try
            {
                excelApplication = new Microsoft.Office.Interop.Excel.Application();
                excelApplication.Visible = false;
                excelApplication.ShowStartupDialog = false;

                excelWorkbook = excelApplication.Workbooks.Open(m_path, ReadOnly: true);
                firstWorksheet = (Worksheet)excelWorkbook.Worksheets[1];

                m_dicPerColumnPath = new Dictionary<string, List<string>>();
                
                Range last = firstWorksheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell);
                Range range = firstWorksheet.Range["A1", last];
                Object[,] objectArray = (Object[,])range.Value;

                bool bRefLanguageFound = false;
                // Column indexes run from 1 to GetLength(1) because the array from Range.Value is
                // 1-based.
                for (int colIndex = 1; colIndex < objectArray.GetLength(1) + 1; ++colIndex)
                {
                    // rowIndex is reset for every column so it points at the header row.
                    int rowIndex = 1;
                    if (bIgnoreFirstRow)
                    {
                        ++rowIndex;
                    }

                    if (objectArray[rowIndex, colIndex] != null)
                    {
                        if (string.Empty != objectArray[rowIndex, colIndex].ToString())
                        {
                            String languageName = objectArray[rowIndex, colIndex].ToString();
                            // Two passes over the columns: the first accepts only the reference
                            // column and the second only the others, so the reference list exists
                            // before any other language's placeholders are built from it.
                            if (false == bRefLanguageFound && languageName == m_referenceLanguage
                                || (true == bRefLanguageFound && languageName != m_referenceLanguage))
                            {
                                // Path data starts one row below the header.
                                ++rowIndex;

                                // When header names repeat, only the first column with that name
                                // is read.
                                if (false == m_dicPerColumnPath.ContainsKey(languageName))
                                {
                                    m_dicPerColumnPath.Add(languageName, GetColumnPathList(firstWorksheet, colIndex, rowIndex, languageName));
                                }

                                if (languageName == m_referenceLanguage)
                                {
                                    bRefLanguageFound = true;
                                    // Setting colIndex to 0 restarts the loop at column 1 after
                                    // ++colIndex; because the reference language is now rejected,
                                    // it is not read twice. If no header matches the reference
                                    // language, no column is read and the dictionary stays empty.
                                    colIndex = 0;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                if(firstWorksheet != null)
                {
                    Marshal.ReleaseComObject(firstWorksheet);
                }

                if(excelWorkbook != null)
                {
                    excelWorkbook.Close(false);
                    Marshal.ReleaseComObject(excelWorkbook);
                }

                if(excelApplication != null)
                {
                    excelApplication.DisplayAlerts = false;
                    excelApplication.Quit();
                    Marshal.ReleaseComObject(excelApplication);
                }
            }

            return m_dicPerColumnPath;
        }

        public void AddingDummyFileNameForEachLanguage(string refLanguage)
        {
            // Uses the same mode switch as GetReferencePaths, so the matching Get…PathDictionary
            // call must have filled this dictionary first.
            var dic = m_bUsePerSheet ? m_dicPerSheetPath : m_dicPerColumnPath;

            var curList = dic[refLanguage];
            foreach (var pathList in dic)
            {
                if (pathList.Key != refLanguage)
                {
                    if (pathList.Value.Count < curList.Count)
                    {
                        for (int i = pathList.Value.Count; i < curList.Count; ++i)
                        {
                            string dummyName = System.IO.Path.GetFileName(curList[i]) + " in " + pathList.Key;
                            dic[pathList.Key].Add(dummyName);
                        }
                    }
                }
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Collects only visible worksheet names; hidden and very hidden sheets are left out of the
        /// language choice.
        /// </summary>
        private void GetPerSheetLanguageList()
        {
            Microsoft.Office.Interop.Excel.Application excelApplication = null;
            Workbook excelWorkbook = null;

            try
            {
                excelApplication = new Microsoft.Office.Interop.Excel.Application();
                excelApplication.Visible = false;
                excelApplication.ShowStartupDialog = false;

                excelWorkbook = excelApplication.Workbooks.Open(m_path, ReadOnly: true);

                m_listPerSheetLanguage = new List<string>();
                foreach (Worksheet worksheet in excelWorkbook.Worksheets)
                {
                    if(worksheet.Visible == XlSheetVisibility.xlSheetVisible)
                    {
                        m_listPerSheetLanguage.Add(worksheet.Name);
                    }
                }
            }
            finally
            {
                if (excelWorkbook != null)
                {
                    excelWorkbook.Close(false);
                    Marshal.ReleaseComObject(excelWorkbook);
                }

                if (excelApplication != null)
                {
                    excelApplication.DisplayAlerts = false;
                    excelApplication.Quit();
                    Marshal.ReleaseComObject(excelApplication);
                }
            }
        }

        /// <summary>
        /// Collects candidate language headers from rows 1 and 2 of the first worksheet, skipping
        /// empty cells, so the caller can choose which row holds the headers.
        /// </summary>
        private void GetPerColumnLanguageList()
        {
            Microsoft.Office.Interop.Excel.Application excelApplication = null;
            Workbook excelWorkbook = null;
            Worksheet firstWorksheet = null;

            try
            {
                excelApplication = new Microsoft.Office.Interop.Excel.Application();
                excelApplication.Visible = false;
                excelApplication.ShowStartupDialog = false;

                excelWorkbook = excelApplication.Workbooks.Open(m_path, ReadOnly: true);
                firstWorksheet = (Worksheet)excelWorkbook.Worksheets[1];

                m_listPerColumnLanguage = new List<string>();
                m_listPerColumnIgnoreFirstRowLanguage = new List<string>();
                Range range = firstWorksheet.Range["A1", firstWorksheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell)];
                Object[,] objectArray = (Object[,])range.Value;

                // A null Value, as an empty single cell gives, leaves both lists empty.
                if (null != objectArray)
                {
                    for (int colIndex = 1; colIndex < objectArray.GetLength(1) + 1; ++colIndex)
                    {
                        if(objectArray[1, colIndex] != null)
                        {
                            m_listPerColumnLanguage.Add(objectArray[1, colIndex].ToString());
                        }
                        // This guard avoids reading row 2 on a sheet whose used range has only one
                        // row.
                        if(objectArray.GetLength(0) >= 2)
                        {
                            if(objectArray[2, colIndex] != null)
                            {
                                m_listPerColumnIgnoreFirstRowLanguage.Add(objectArray[2, colIndex].ToString());
                            }
                        }
                    }
                }
            }
            finally
            {
                if (firstWorksheet != null)
                {
                    Marshal.ReleaseComObject(firstWorksheet);
                }

                if (excelWorkbook != null)
                {
                    excelWorkbook.Close(false);
                    Marshal.ReleaseComObject(excelWorkbook);
                }

                if (excelApplication != null)
                {
                    excelApplication.DisplayAlerts = false;
                    excelApplication.Quit();
                    Marshal.ReleaseComObject(excelApplication);
                }
            }
        }

        /// <summary>
        /// Reads paths from one sheet's data starting at rowStart and records character and
        /// dialogue extra data for each row with a non-empty path cell. A null sheetData returns an
        /// empty list and adds no extra-data entry for that language.
        /// </summary>
        private List<string> GetSheetPathList(string languageName, Object[,] sheetData, int rowStart)
        {
            List<string> filePaths = new List<string>();

            if (sheetData != null)
            {
                // Add would throw on a repeated language, which the fresh dictionary from
                // GetPerSheetPathDictionary and Excel's unique sheet names rule out.
                m_dicFileExtraData.Add(languageName, new Dictionary<string, FileExtraData>());
                for (int rowIndex = rowStart; rowIndex < sheetData.GetLength(0) + 1; ++rowIndex)
                {
                    // Adding 1 maps the index from ExcelUtils.GetColumnNumberIndex onto the
                    // 1-based array.
                    Object data = sheetData[rowIndex, ExcelUtils.GetColumnNumberIndex(m_columnOfFilePath) + 1];
                    if (data != null)
                    {
                        AddCorrectSoundFilePath(ref filePaths, data.ToString(), languageName, m_dicPerSheetPath);
                    }
                    else if(languageName != m_referenceLanguage)
                    {
                        // An empty path cell in a non-reference sheet adds a placeholder named
                        // after the reference entry at rowIndex when that index is inside the
                        // reference list; an empty cell in the reference sheet adds nothing.
                        if(rowIndex < m_dicPerSheetPath[m_referenceLanguage].Count)
                        {
                            filePaths.Add(System.IO.Path.GetFileName(m_dicPerSheetPath[m_referenceLanguage][rowIndex]) + " in " + languageName);
                        }
                    }

                    if (data != null)
                    { // Fill in FileExtraData
                        FileExtraData fileExtraData = new FileExtraData();
                        // "None" is the sentinel for no character column.
                        if (m_columnOfCharacterName != "None")
                        {
                            int columnOfCharacterName = ExcelUtils.GetColumnNumberIndex(m_columnOfCharacterName) + 1;
                            Object characterName = null;
                            // A column beyond the used range gives an empty string instead of an
                            // out-of-range read.
                            if (sheetData.GetLength(1) >= columnOfCharacterName)
                            {
                                characterName = sheetData[rowIndex, columnOfCharacterName];
                            }
                            fileExtraData.Character = (characterName != null) ? characterName.ToString() : string.Empty;
                        }

                        if (m_columnOfDialogueLine != "None")
                        {
                            int columnOfDialogueLine = ExcelUtils.GetColumnNumberIndex(m_columnOfDialogueLine) + 1;
                            Object dialogueLine = null;
                            if (sheetData.GetLength(1) >= columnOfDialogueLine)
                            {
                                dialogueLine = sheetData[rowIndex, columnOfDialogueLine];
                            }
                            fileExtraData.ScriptLine = (dialogueLine != null) ? dialogueLine.ToString() : string.Empty;
                        }
                        // Keyed by the entry just appended; when an unresolved reference row was
                        // removed, Last() is the previous row's path, and the ContainsKey check
                        // keeps the first data recorded for it.
                        if(filePaths.Count != 0 && false == m_dicFileExtraData[languageName].ContainsKey(filePaths.Last()))
                        {
                            m_dicFileExtraData[languageName].Add(filePaths.Last(), fileExtraData);
                        }
                    }
                }
            }

            return filePaths;
        }

        /// <summary>
        /// Reads one column from rowStart down, resolving each cell through
        /// AddCorrectSoundFilePath; for an empty cell in a non-reference column the placeholder
        /// uses the reference entry at i - rowStart, the offset from the first data row.
        /// </summary>
        private List<String> GetColumnPathList(Worksheet ws, int column, int rowStart, String langName)
        {
            List<string> filePaths = new List<string>();
            
            // The used range is read again on each call, once per accepted column.
            Range range = ws.Range["A1", ws.Cells.SpecialCells(XlCellType.xlCellTypeLastCell)];
            Object[,] objectArray = (Object[,])range.Value;

            if (objectArray != null)
            {
                for (int i = rowStart; i < objectArray.GetLength(0) + 1; ++i)
                {
                    Object data = objectArray[i, column];
                    if (data != null)
                    {
                        AddCorrectSoundFilePath(ref filePaths, data.ToString(), langName, m_dicPerColumnPath);
                    }
                    else if(langName != m_referenceLanguage)
                    {
                        if(i - rowStart < m_dicPerColumnPath[m_referenceLanguage].Count)
                        {
                            filePaths.Add(System.IO.Path.GetFileName(m_dicPerColumnPath[m_referenceLanguage][i - rowStart]) + " in " + langName);
                        }
                    }
                }
            }

            return filePaths;
        }

        /// <summary>
        /// Appends exactly one entry per cell: first a placeholder at position index, which is
        /// overwritten if the text resolves to an existing file with an audio extension.
        /// Non-reference placeholders are "&lt;reference file name at the same index&gt; in
        /// &lt;language&gt;", or the raw text when the reference list is shorter; the reference
        /// placeholder is "Missing" and is removed at the end, so reference lists hold only
        /// resolved audio files.
        /// </summary>
        private void AddCorrectSoundFilePath(ref List<string> filePaths, string filePath, string langName, Dictionary<string, List<string>> pathDic)
        {
            int index = filePaths.Count;
            if (langName != m_referenceLanguage)
            {
                // index equals the list length before the append, pairing this entry with the
                // reference entry at the same position.
                if (index < pathDic[m_referenceLanguage].Count)
                {
                    filePaths.Add(System.IO.Path.GetFileName(pathDic[m_referenceLanguage][index]) + " in " + langName);
                }
                else
                {
                    filePaths.Add(filePath);
                }
            }
            else
            {
                filePaths.Add("Missing");
            }

            // First attempt: the text as given, absolute or relative to the process current
            // directory.
            if (System.IO.File.Exists(filePath))
            {
                if (AudioUtils.HasAudioExtension(filePath))
                {
                    filePaths[index] = filePath;
                }
            }
            else
            {
                // Any exception from the path operations below is swallowed, leaving the
                // placeholder in place.
                try
                {
                    // Second attempt, only for text without invalid path characters: the file name
                    // alone inside the workbook's folder. Example: workbook C:\proj\lines.xlsx and
                    // cell "D:\old\hi.wav" tries C:\proj\hi.wav.
                    if(System.IO.Path.GetInvalidPathChars().ToList().TrueForAll(c => false == filePath.Contains(c)))
                    {
                        string projectPath = System.IO.Path.GetDirectoryName(m_path);
                        string newSoundFilePath = projectPath + @"\" + System.IO.Path.GetFileName(filePath);

                        if(System.IO.Path.GetInvalidFileNameChars().ToList().TrueForAll(c => false == System.IO.Path.GetFileName(filePath).Contains(c))
                            && System.IO.File.Exists(newSoundFilePath))
                        {
                            if (AudioUtils.HasAudioExtension(newSoundFilePath))
                            {
                                filePaths[index] = newSoundFilePath;
                            }
                        }
                        else
                        {
                            // Reached when that file is absent or the name has invalid characters;
                            // third attempt resolves the text relative to the workbook's folder,
                            // so "audio\hi.wav" becomes C:\proj\audio\hi.wav.
                            string fileName = System.IO.Path.GetFileName(filePath);
                            if (System.IO.Path.GetInvalidFileNameChars().ToList().TrueForAll(c => false == fileName.Contains(c)))
                            {
                                string cur = System.IO.Directory.GetCurrentDirectory();
                                // GetFullPath resolves against the process-wide current directory,
                                // so it is switched to the workbook folder and then set back.
                                System.IO.Directory.SetCurrentDirectory(System.IO.Path.GetDirectoryName(m_path));
                                String completeFilePath = System.IO.Path.GetFullPath(filePath);
                                System.IO.Directory.SetCurrentDirectory(cur);
                                if (System.IO.File.Exists(completeFilePath) && AudioUtils.HasAudioExtension(completeFilePath))
                                {
                                    filePaths[index] = completeFilePath;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            // Example: a reference cell "gone.wav" that resolves nowhere adds "Missing" and has it
            // removed here, so the reference list gets no entry for that row.
            if(langName == m_referenceLanguage)
            {
                if(filePaths.Last() == "Missing")
                {
                    // Remove deletes the first "Missing"; since each one is removed right after
                    // being added, that is the one just appended.
                    filePaths.Remove("Missing");
                }
            }
        }

        /// <summary>
        /// Reads both column settings only when both attributes are present; if either is absent,
        /// both fields keep their current values, "None" unless set earlier.
        /// </summary>
        private void GetIndecesOfCharacterNameAndDialogueLine(XmlNode excelNode)
        {
            bool bHasCharacterNameColumn = false;
            bool bHasDialogueLineColumn = false;
            foreach (XmlAttribute e in excelNode.Attributes)
            {
                if(e.Name == "ColumnOfCharacterName")
                {
                    bHasCharacterNameColumn = true;
                }
                if (e.Name == "ColumnOfDialogueLine")
                {
                    bHasDialogueLineColumn = true;
                }
            }

            if(bHasCharacterNameColumn)
            {
                if(bHasDialogueLineColumn)
                {
                    m_columnOfCharacterName = excelNode.Attributes["ColumnOfCharacterName"].Value;
                    m_columnOfDialogueLine = excelNode.Attributes["ColumnOfDialogueLine"].Value;
                }
            }
        }

        #endregion Private Methods

        #region Inherited Methods

        /// <summary>
        /// Rebuilds the path dictionary for the current mode from the stored settings and pads
        /// other languages. In per-sheet mode it then gives Globals.Project the reference
        /// language's extra-data map and a copy of the outer dictionary without the reference
        /// language.
        /// </summary>
        public override List<string> GetReferencePaths()
        {
            if (m_bUsePerSheet)
            {
                GetPerSheetPathDictionary(m_columnOfFilePath, m_bIgnoreFirstRow, m_columnOfCharacterName, m_columnOfDialogueLine);
            }
            else
            {
                GetPerColumnPathDictionary(m_bIgnoreFirstRow);
            }
            
            AddingDummyFileNameForEachLanguage(m_referenceLanguage);

            if (Globals.Project != null && m_bUsePerSheet)
			{
                Globals.Project.RefFilesExtraData = m_dicFileExtraData[m_referenceLanguage];
                // Copying keeps the Remove below from deleting the reference language from
                // m_dicFileExtraData; the inner maps are shared, not copied.
                Globals.Project.LocFilesExtraData = new Dictionary<string, Dictionary<string, FileExtraData>>(m_dicFileExtraData);
                Globals.Project.LocFilesExtraData.Remove(m_referenceLanguage);
            }

            if (m_bUsePerSheet)
            {
                // The key comes from Globals.Project.SourceProject.ReferenceLanguage rather than
                // m_referenceLanguage.
                return m_dicPerSheetPath[Globals.Project.SourceProject.ReferenceLanguage];
            }
            return m_dicPerColumnPath[Globals.Project.SourceProject.ReferenceLanguage];
        }

        /// <summary>
        /// Maps a reference path to a language's path by position: the index of refFilePath in the
        /// reference list picks the entry at the same index. If refFilePath is absent, IndexOf
        /// returns -1 and the list indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public override string GetLocalizedPath(string refFilePath, string language)
        {
            string refLanguage = Globals.Project.SourceProject.ReferenceLanguage;
            if (m_bUsePerSheet)
            {
                int refIndex = m_dicPerSheetPath[refLanguage].IndexOf(refFilePath);
                return m_dicPerSheetPath[language][refIndex];
            }

            return m_dicPerColumnPath[language][m_dicPerColumnPath[refLanguage].IndexOf(refFilePath)];
        }

        /// <summary>
        /// Returns an empty list on every call; localized files are reached only through
        /// GetLocalizedPath.
        /// </summary>
        public override List<string> GetLocalizedFiles(string language)
        {
            return new List<string>();
        }

        /// <summary>
        /// Writes the attributes ReadSpecific reads back; the column settings are written only in
        /// sheet mode.
        /// </summary>
        public override void WriteSpecific(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("ExcelSpecific");
            {
                if (m_bUsePerSheet)
                {
                    writer.WriteAttributeString("WriteType", "Sheet");
                    writer.WriteAttributeString("ColumnOfFilePath", m_columnOfFilePath);
                    writer.WriteAttributeString("IgnoreFirstRow", (m_bIgnoreFirstRow == true) ? "True" : "False");
                    writer.WriteAttributeString("ColumnOfCharacterName", m_columnOfCharacterName);
                    writer.WriteAttributeString("ColumnOfDialogueLine", m_columnOfDialogueLine);
                }
                else
                {
                    writer.WriteAttributeString("WriteType", "Column");
                    writer.WriteAttributeString("IgnoreFirstRow", (m_bIgnoreFirstRow == true) ? "True" : "False");
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Restores mode and settings from the ExcelSpecific element and rebuilds the paths at
        /// once, so the workbook must be readable when a project loads. An absent WriteType or
        /// IgnoreFirstRow attribute makes the Attributes indexer return null and the Value access
        /// throw.
        /// </summary>
        public override void ReadSpecific(ref XmlNode sourceProjectNode)
        {
            XmlNode excelNode = sourceProjectNode.SelectSingleNode(".//ExcelSpecific");
            m_bUsePerSheet = (excelNode.Attributes["WriteType"].Value == "Sheet");
            m_bIgnoreFirstRow = (excelNode.Attributes["IgnoreFirstRow"].Value == "True");

            if (m_bUsePerSheet)
            {
                m_columnOfFilePath = excelNode.Attributes["ColumnOfFilePath"].Value;
                GetIndecesOfCharacterNameAndDialogueLine(excelNode);
            }

            if (m_bUsePerSheet)
            {
                GetPerSheetPathDictionary(m_columnOfFilePath, m_bIgnoreFirstRow, m_columnOfCharacterName, m_columnOfDialogueLine);
            }
            else
            {
                GetPerColumnPathDictionary(m_bIgnoreFirstRow);
            }

            AddingDummyFileNameForEachLanguage(m_referenceLanguage);
            // Extra data is only gathered in per-sheet mode.
            if (Globals.Project != null && m_bUsePerSheet)
            {
                Globals.Project.RefFilesExtraData = m_dicFileExtraData[m_referenceLanguage];
                Globals.Project.LocFilesExtraData = new Dictionary<string, Dictionary<string, FileExtraData>>(m_dicFileExtraData);
                Globals.Project.LocFilesExtraData.Remove(m_referenceLanguage);
            }
        }

        #endregion Inherited Methods

        #region Private Data

        /// <summary>
        /// Compared as-is against Path.GetExtension, whose result includes the leading dot.
        /// </summary>
        static String[] m_availableExtensions = { ".xl", ".xlsx", ".xlsm", ".xlsb", ".xls" };
        
        // PerSheet
        private List<String> m_listPerSheetLanguage;

        // PerColumn
        private List<String> m_listPerColumnLanguage;
        private List<String> m_listPerColumnIgnoreFirstRowLanguage;
        private bool m_bUsePerSheet = true;

        /// <summary>
        /// Column reference for paths in sheet mode; empty until set by GetPerSheetPathDictionary
        /// or ReadSpecific.
        /// </summary>
        private string m_columnOfFilePath = string.Empty;
        /// <summary>
        /// Keyed by language; after padding, each list has at least as many entries as the
        /// reference list.
        /// </summary>
        private Dictionary<string, List<String> > m_dicPerSheetPath;
        private Dictionary<string, List<String> > m_dicPerColumnPath;
        private bool m_bIgnoreFirstRow;

        /// <summary>
        /// "None" means no column is read for this piece of extra data.
        /// </summary>
        private string m_columnOfCharacterName = "None";
        private string m_columnOfDialogueLine = "None";
        private Dictionary<string, Dictionary<string, FileExtraData> > m_dicFileExtraData;
        
        #endregion Private Data
    }
}
