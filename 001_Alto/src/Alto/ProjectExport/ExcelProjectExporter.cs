/*
 * Writes lists of file paths into a new Excel workbook through COM interop, either as one sheet
 * per language or as one sheet with a column per language, and saves it to m_path. Export starts a
 * hidden Excel instance and lets one of the two sheet builders fill the workbook. It then deletes
 * every sheet the builder did not create and saves only when building succeeded and the form
 * reports no abort or failure. COM wrappers are released as soon as they are done with, and the
 * workbook and Excel are closed in finally blocks so an error still ends the Excel instance.
 */
using System;
using tsugiLog;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Linq;
using Marshal = Alto.InteropMarshal;

namespace Alto.ProjectExport
{
    public class ExcelProjectExporter : ProjectExporter
    {
        private ProgressForm m_form;
        private string m_referenceLanguageKey = string.Empty;
        private Dictionary<string, List<string>> m_filePathListDictionary;
        private bool m_bLanguagePerPage;
        private bool m_bOpenExcel;

        public ExcelProjectExporter(string path, Dictionary<string, List<string>> filePathListDictionary, string referenceLanguageKey, bool languagePerPage, bool openAfterExport)
        {
            // m_path is the field inherited from ProjectExporter; it is both the save target and
            // the file opened after export.
            m_path = path;
            m_filePathListDictionary = filePathListDictionary;
            m_referenceLanguageKey = referenceLanguageKey;
            m_bLanguagePerPage = languagePerPage;
            m_bOpenExcel = openAfterExport;
        }

        override public void Export(ProgressForm form)
        {
            m_form = form;

            Excel.Application excel = null;

            try
            {
                // Creates the COM object from a fixed CLSID. Any exception here ends the export
                // with a message box, and nothing is written.
                excel = (Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                excel.Visible = false;
                // With alerts turned off, Delete and SaveAs do not stop on confirmation prompts,
                // such as the one for overwriting an existing file.
                excel.DisplayAlerts = false;
            }
            catch
            {
                AltoMessageBox.Show("Could not initialize Excel application. Please make sure that Excel is installed.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                return;
            }

            Excel.Workbook book = null;
            bool success = false;

            try
            {
                book = excel.Workbooks.Add(Type.Missing);

                List<Excel.Worksheet> newSheets = null;

                // Each builder returns the sheets it created. CreateAllInOneWorkSheet returns null
                // when aborted, which leaves success false.
                if (m_bLanguagePerPage)
                {
                    newSheets = CreateWorkSheetPerLanguage(book);
                }
                else
                {
                    newSheets = CreateAllInOneWorkSheet(book);
                }

                if (newSheets != null)
                {
                    // A new workbook already holds default sheets, so every sheet the builder did
                    // not create is deleted and only exported data remains.
                    foreach (Excel.Worksheet sheet in book.Worksheets)
                    {
                        if (!newSheets.Contains(sheet))
                        {
                            sheet.Delete();
                        }
                    }

                    // The builders hand their sheet wrappers over unreleased, so they are released
                    // here once deletion no longer needs them.
                    for (int i = 0; i < newSheets.Count; i++)
                    {
                        Marshal.ReleaseComObject(newSheets[i]);
                        newSheets[i] = null;
                    }

                    success = true;
                }
                else
                {
                    success = false;
                }

                // An abort or failure flagged on the form overrides a successful build, so nothing
                // is saved.
                if (form != null && !Globals.FromCommandLine)
                {
                    if (form.Aborted || form.Failed)
                    {
                        success = false;
                    }
                }
            }
            finally
            {
                // The nested finally ensures the workbook is closed and Excel quits even if SaveAs
                // throws.
                try
                {
                    if (book != null && success)
                    {
                        book.SaveAs(m_path,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Excel.XlSaveAsAccessMode.xlNoChange,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing);
                    }
                }
                finally
                {
                if (book != null)
                {
                    // Close runs whether or not the book was saved, and the wrapper is released
                    // before Excel quits.
                    book.Close(Type.Missing, Type.Missing, Type.Missing);
                    Marshal.ReleaseComObject(book);
                    book = null;
                }

                if (excel != null)
                {
                    excel.Quit();
                    Marshal.ReleaseComObject(excel);
                    excel = null;
                }
                }
            }

            // The saved file is opened with its associated program only after a successful
            // interactive export.
            if (!Globals.FromCommandLine)
            {
                if (success)
                {
                    if (m_bOpenExcel)
                        Process.Start(m_path);
                }
            }
        }

        private void UpdateProgressForm(string[] report, int count, int length)
        {
            if (m_form != null && !Globals.FromCommandLine)
            {
                // The percentage is count over length times 100, then truncated. For example,
                // after the first of 4 sheets, 1/4 gives 25.
                m_form.Update(report, (ushort)(((float)count / (float)length) * 100.0));
            }
        }

        private List<Excel.Worksheet> CreateWorkSheetPerLanguage(Excel.Workbook book)
        {
            List<Excel.Worksheet> createdSheets = new List<Excel.Worksheet>();
            var report = new string[1];
            int count = 0;

            // Worksheets.Add with no position inserts the new sheet before the active sheet and
            // makes it active. Walking the dictionary in reverse therefore leaves the sheets in
            // the dictionary's enumeration order.
            foreach (KeyValuePair<string, List<string>> keyValuePair in m_filePathListDictionary.Reverse())
            {
                Excel.Worksheet currentSheet = book.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                currentSheet.Name = keyValuePair.Key;
                report[0] = "Add " + keyValuePair.Key + " page";

                // Reported before the sheet is filled, so the form names the page being added
                // while showing only the pages already finished.
                UpdateProgressForm(report, count, m_filePathListDictionary.Count);

                if (m_form != null && Globals.FromCommandLine)
                {
                    if (m_form.Aborted)
                    {
                        break;
                    }
                }

                // An empty list still writes to A1:A1, leaving that cell empty.
                Excel.Range cell = currentSheet.Range["A1:A" + Math.Max(1, keyValuePair.Value.Count)];
                cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                cell.Font.Name = "Arial";
                cell.RowHeight = 20;

                // Values are written in a single assignment as a rows-by-one array whose height
                // matches the range, instead of cell by cell.
                object[,] dataArray = new object[Math.Max(1, keyValuePair.Value.Count), 1];
                for (int i = 0; i < keyValuePair.Value.Count; i++)
                {
                    dataArray[i, 0] = keyValuePair.Value[i];
                }
                cell.Value = dataArray;
                Marshal.ReleaseComObject(cell);
                cell = null;

                // The column is fitted after the values are set, so its width follows the longest
                // path.
                cell = currentSheet.Columns["A"];
                cell.AutoFit();
                Marshal.ReleaseComObject(cell);
                cell = null;

                createdSheets.Add(currentSheet);
                ++count;

                UpdateProgressForm(report, count, m_filePathListDictionary.Count);
            }

            return createdSheets;
        }

        private List<Excel.Worksheet> CreateAllInOneWorkSheet(Excel.Workbook book)
        {
            List<Excel.Worksheet> createdSheets = new List<Excel.Worksheet>();

            var report = new string[1];
            Excel.Worksheet currentSheet = book.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            currentSheet.Name = "All files";
            report[0] = "Add all files page";

            if (m_form != null && Globals.FromCommandLine)
            {
                if (m_form.Aborted)
                {
                    return null;
                }
            }

            List<List<string>> cellValues = new List<List<string>>();
            // When given, the reference language goes first, into column A. Removing its key from
            // the dictionary this exporter holds keeps the loop below from writing it again. The
            // indexer throws if the key is absent.
            if (m_referenceLanguageKey != string.Empty)
            {
                cellValues.Add(GetCellDataList(m_referenceLanguageKey, m_filePathListDictionary[m_referenceLanguageKey]));
                m_filePathListDictionary.Remove(m_referenceLanguageKey);
            }

            foreach (KeyValuePair<string, List<string>> keyValuePair in m_filePathListDictionary)
            {
                cellValues.Add(GetCellDataList(keyValuePair.Key, keyValuePair.Value));
            }

            for (int i = 0; i < cellValues.Count; i++)
            {
                string columnIndex = GetColumnAlphabetIndex(i);
                // Each column holds the language key in row 1 followed by its paths, so a language
                // with 3 paths fills rows 1 to 4.
                Excel.Range cell = currentSheet.Range[columnIndex + "1:" + columnIndex + cellValues[i].Count];
                cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                cell.Font.Name = "Arial";
                cell.RowHeight = 20;

                object[,] dataArray = new object[cellValues[i].Count, 1];
                for (int j = 0; j < cellValues[i].Count; j++)
                {
                    dataArray[j, 0] = cellValues[i][j];
                }
                cell.Value = dataArray;
                Marshal.ReleaseComObject(cell);
                cell = null;

                cell = currentSheet.Columns[columnIndex];
                cell.AutoFit();
                Marshal.ReleaseComObject(cell);
                cell = null;
            }

            // Progress goes straight to 100 because the single page is complete.
            UpdateProgressForm(report, 1, 1);
            createdSheets.Add(currentSheet);

            return createdSheets;
        }

        private List<string> GetCellDataList(string key, List<string> filePathList)
        {
            // The key becomes the header row of that language's column.
            List<string> dataList = new List<string>() { key };
            dataList.AddRange(filePathList);

            return dataList;
        }

        /// <summary>
        /// Converts a zero-based index to an Excel column name. For example, 0 gives A, 25 gives Z,
        /// and 27 first gives B with 0 remaining, then prepends A to make AB.
        /// </summary>
        private string GetColumnAlphabetIndex(int numberIndex)
        {
            string columnIndex = string.Empty;

            do
            {
                // 65 is the character code of 'A'. Subtracting 1 after each division makes the
                // names run Z, AA rather than Z, BA, and the loop stops once the index reaches -1.
                columnIndex = Convert.ToChar((numberIndex % 26) + 65).ToString() + columnIndex;
                numberIndex = (numberIndex / 26) - 1;
            }
            while (numberIndex != -1);

            return columnIndex;
        }
    }
}
