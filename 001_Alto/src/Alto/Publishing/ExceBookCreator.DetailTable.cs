/*
 * Builds the detail sheet of an Excel workbook that compares each localized language's audio files
 * against a reference, one block of problem tables per language. The Count methods add up header,
 * item and blank rows per table kind into shared row-data objects and a running row total.
 * GetAllExcelDataTable fills a 10-column object array (columns A to J) language by language,
 * calling one Set method per report kind; each Set method records the 0-based rows it writes as
 * headers, items or per-file spans. The style methods read those recorded indexes back to merge
 * cells, colour headers and draw borders through Excel interop Range objects, so they only give a
 * correct result once the array has been built and written. The shared state is m_headerRowData,
 * m_tableRowData, m_emptyRows and m_sheetDetail.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;


using Microsoft.Office.Interop.Excel;

using Alto.Data;
using static Alto.Data.AnalysisSettings;
using Marshal = Alto.InteropMarshal;

#endregion

namespace Alto.Publishing
{
    public partial class ExceBookCreator
    {
        /// <summary>
        /// Adds the rows the level table needs for one language to numberOfRows and returns the new
        /// total. A null or empty list adds nothing and touches no counter. A non-empty list adds
        /// two rows for the header and the blank row before it, plus one row per file for each
        /// failing check that is enabled. For example, a file with bad loudness and bad peak, with
        /// both checks on, adds two rows. The conditions here match those in SetLevelDataToTable,
        /// so the tally follows the rows that are actually written.
        /// </summary>
        private int CountLevelTableRows(int numberOfRows, List<DetailLevelData> listLevelData, ref TablesData tablesData)
        {
            if (listLevelData == null || listLevelData.Count == 0)
            {
                return numberOfRows;
            }

            // Get header numbers
            m_headerRowData.LevelHeader.NumberOfRows++;
            numberOfRows += 2; // plus header and blank row

            // The blank row that goes before the header is also tallied as an empty row.
            m_emptyRows.NumberOfRows++;

            // Get items numbers
            LevelSettings levelSetting = Globals.Project.ComparativeAnalysisSettings.Level;
            foreach (DetailLevelData item in listLevelData)
            {
                // Each of the three checks counts only when the file failed it and the project
                // setting enables it. They are independent, so one file adds zero to three rows.
                if (item.BadAverage && levelSetting.CheckLKFS)
                {
                    // IncrementRowsCount receives the per-kind counter and the running total, the
                    // total by ref. Its return value replaces the level item counter.
                    m_tableRowData.LevelTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.LevelTableItem.NumberOfRows, ref numberOfRows);
                }

                if (item.BadRange && levelSetting.CheckLRA)
                {
                    m_tableRowData.LevelTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.LevelTableItem.NumberOfRows, ref numberOfRows);
                }

                if (item.BadPeak && levelSetting.CheckPeak)
                {
                    m_tableRowData.LevelTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.LevelTableItem.NumberOfRows, ref numberOfRows);
                }

                // NumberOfItems counts files, not rows, and includes files for which no enabled
                // check failed.
                tablesData.LevelTable.NumberOfItems++;
            }

            return numberOfRows;
        }

        /// <summary>
        /// Timing counterpart of CountLevelTableRows. It counts two rows for the header and the
        /// blank row, then one row per failed and enabled duration, padding-in or padding-out
        /// check. It returns the total unchanged for a null or empty list.
        /// </summary>
        private int CountTimingTableRows(int numberOfRows, List<DetailTimingData> listTimingData, ref TablesData tablesData)
        {
            if (listTimingData == null || listTimingData.Count == 0)
            {
                return numberOfRows;
            }

            // Get header numbers
            m_headerRowData.TimingHeader.NumberOfRows++;
            numberOfRows += 2; // plus header and blank row

            m_emptyRows.NumberOfRows++;

            // Get items numbers
            TimingSettings timingSetting = Globals.Project.ComparativeAnalysisSettings.Timing;
            foreach (DetailTimingData item in listTimingData)
            {
                // These three conditions match the ones in SetTimingDataToTable, so a file adds
                // zero to three rows.
                if (item.BadDuration && timingSetting.CheckDuration)
                {
                    m_tableRowData.TimingTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.TimingTableItem.NumberOfRows, ref numberOfRows);
                }

                if (item.BadPaddingIn && timingSetting.CheckPaddingIn)
                {
                    m_tableRowData.TimingTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.TimingTableItem.NumberOfRows, ref numberOfRows);
                }

                if (item.BadPaddingOut && timingSetting.CheckPaddingOut)
                {
                    m_tableRowData.TimingTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.TimingTableItem.NumberOfRows, ref numberOfRows);
                }

                tablesData.TimingTable.NumberOfItems++;
            }

            return numberOfRows;
        }

        /// <summary>
        /// Spectral rows are counted one per file with no settings check, in line with
        /// SetSpectralDataToTable, which also writes every file.
        /// </summary>
        private int CountSpectralTableRows(int numberOfRows, List<DetailSpectralData> listSpectralData, ref TablesData tablesData)
        {
            if (listSpectralData == null || listSpectralData.Count == 0)
            {
                return numberOfRows;
            }

            // Get header numbers
            m_headerRowData.SpectralHeader.NumberOfRows++;
            numberOfRows += 2; // plus header and blank row

            m_emptyRows.NumberOfRows++;

            // Get items numbers
            foreach (DetailSpectralData item in listSpectralData)
            {
                // Each file adds exactly one item row, so n files add n + 2 rows in total.
                m_tableRowData.SpectralTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.SpectralTableItem.NumberOfRows, ref numberOfRows);

                tablesData.SpectralTable.NumberOfItems++;
            }

            return numberOfRows;
        }

        /// <summary>
        /// Counts the "No Error" table: two rows for the header and the blank row, then one row per
        /// listed file. A null or empty list adds nothing.
        /// </summary>
        private int CountNoErrorTableRows(int numberOfRows, List<DetailNoErrorData> listNoErrorData, ref TablesData tablesData)
        {
            if (listNoErrorData == null || listNoErrorData.Count == 0)
            {
                return numberOfRows;
            }

            // Get header numbers
            m_headerRowData.NoErrorHeader.NumberOfRows++;
            numberOfRows += 2; // plus header and blank row

            m_emptyRows.NumberOfRows++;

            // Get items numbers
            foreach (DetailNoErrorData item in listNoErrorData)
            {
                m_tableRowData.NoErrorTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.NoErrorTableItem.NumberOfRows, ref numberOfRows);
                tablesData.NoErrorTable.NumberOfItems++;
            }

            return numberOfRows;
        }

        /// <summary>
        /// Returns a numberOfRows by 10 array whose column indexes 0 to 9 stand for sheet columns A
        /// to J and whose row indexes are 0-based (sheet row = index + 1). Languages are laid out
        /// in the dictionary's enumeration order, each starting with its name in column A.
        /// m_dicTableDatas needs an entry for every language key, because the indexer throws
        /// KeyNotFoundException otherwise. The empty-row scan at the end runs over the whole array,
        /// including rows left unwritten after the last block.
        /// </summary>
        private object[,] GetAllExcelDataTable(int numberOfRows, Dictionary<string, LanguageReport> languageReports, List<string> includedReports, string refLangName)
        {
            // The column count comes from the length of the ten-letter string, so the array is 10
            // columns wide to match A to J.
            object[,] table = new object[numberOfRows, "ABCDEFGHIJ".Length];

            // Initialize arrays etc
            m_headerRowData.InitializeArrays();
            m_tableRowData.InitializeArrays();
            m_emptyRows.InitializeArray();

            // Add reports
            int indexOfRow = 0;
            foreach (KeyValuePair<string, LanguageReport> item in languageReports)
            {
                TablesData ldata = m_dicTableDatas[item.Key];

                // The reference language is treated separately from every other language.
                if (item.Key == refLangName)
                {
                    // In a FolderProject the reference language gets no rows at all, not even a
                    // label.
                    if (!(Globals.Project.SourceProject is FolderProject))
                    {
                        // Skip the reference language if there are no problems
                        if (item.Value.FileReports.Count(fr => fr.Value.Missing) != 0)
                        {
                            // The label and files table are written only when at least one of the
                            // reference language's file reports is marked Missing.
                            m_headerRowData.LanguageLabel.AddItem(indexOfRow);
                            // The language name goes in column A. The index then moves on, so the
                            // row after the label becomes the blank row that the Files table
                            // skips.
                            table[indexOfRow++, 0] = item.Key;

                            // For non-folder projects the reference language gets ONLY a "files" table that shows missing files
                            List<DetailFilesData> listFilesData = null;
                            // GetDetailDataLists fills only the files list. Other problem kinds
                            // are never shown for the reference language.
                            PublishingUtils.GetDetailDataLists(item.Value.FileReports, ref listFilesData);
                            indexOfRow = SetFilesDataToTable(ref table, indexOfRow, listFilesData, ref ldata);
                            // Two rows are left blank after each language block, and the empty-row
                            // scan picks them up.
                            indexOfRow += 2;
                        }
                    }
                }
                else
                {
                    m_headerRowData.LanguageLabel.AddItem(indexOfRow);
                    table[indexOfRow++, 0] = item.Key;

                    List<DetailFilesData> listFilesData = null;
                    List<DetailFormatData> listFormatData = null;
                    List<DetailLevelData> listLevelData = null;
                    List<DetailTimingData> listTimingData = null;
                    List<DetailSpectralData> listSpectralData = null;
                    List<DetailNoErrorData> listNoErrorData = null;

                    // All six lists are filled here. Each one may come back null or empty, and the
                    // Set methods treat that as "write nothing".
                    PublishingUtils.GetDetailDetaLists(item.Value.FileReports, ref listFilesData, ref listFormatData, ref listLevelData, ref listTimingData, ref listSpectralData, ref listNoErrorData);

                    // includedReports is matched with List.Contains, so the names must be exactly
                    // "Files", "Format", "Level", "Timing" and "Spectral", case included. The
                    // order of these calls sets the order of the tables on the sheet.
                    if (includedReports.Contains("Files"))
                    {
                        indexOfRow = SetFilesDataToTable(ref table, indexOfRow, listFilesData, ref ldata);
                    }

                    if (includedReports.Contains("Format"))
                    {
                        indexOfRow = SetFormatDataToTable(ref table, indexOfRow, listFormatData, ref ldata);
                    }

                    if (includedReports.Contains("Level"))
                    {
                        indexOfRow = SetLevelDataToTable(ref table, indexOfRow, listLevelData, ref ldata);
                    }

                    if (includedReports.Contains("Timing"))
                    {
                        indexOfRow = SetTimingDataToTable(ref table, indexOfRow, listTimingData, ref ldata);
                    }

                    if (includedReports.Contains("Spectral"))
                    {
                        indexOfRow = SetSpectralDataToTable(ref table, indexOfRow, listSpectralData, ref ldata);
                    }

                    // The No Error table does not depend on includedReports and is written for
                    // every non-reference language that has entries.
                    indexOfRow = SetNoErrorDataToTable(ref table, indexOfRow, listNoErrorData, ref ldata);

                    // Same two-row gap as for the reference language, so consecutive language
                    // blocks are separated by two empty rows.
                    indexOfRow += 2;
                }
            }

            // Get empty rows
            for (int r = 0; r < table.GetLength(0); r++)
            {
                // Concat all row data to string
                string row = string.Empty;
                // A row counts as empty when every cell is null or renders as an empty string. For
                // example, with a label at row 0 and a Files header at row 2, row 1 is recorded as
                // empty.
                for (int c = 0; c < table.GetLength(1); c++)
                {
                    if (table[r, c] != null)
                    {
                        row += table[r, c].ToString();
                    }
                }

                // Rows past the last index written, up to numberOfRows - 1, are also recorded
                // here. That makes them merged, border-free filler rows later.
                if (row == string.Empty)
                {
                    // No data in this row
                    this.m_emptyRows.AddItem(r);
                }
            }

            return table;
        }

        /// <summary>
        /// Returns the next free row index. The layout is one skipped blank row, then a header with
        /// "Files" in B and "Error" in J, then one row per written file. For example, an indexOfRow
        /// of 1 gives a blank row 1, the header at row 2 and the first file at row 3. A null or
        /// empty list returns indexOfRow unchanged.
        /// </summary>
        private int SetFilesDataToTable(ref object[,] table, int indexOfRow, List<DetailFilesData> listFilesData, ref TablesData tablesData)
        {
            if (listFilesData == null || listFilesData.Count == 0)
            {
                return indexOfRow;
            }

            // Set data
            indexOfRow++;
            this.m_headerRowData.FilesHeader.AddItem(indexOfRow);
            table[indexOfRow, 1] = "Files";
            table[indexOfRow++, 9] = "Error";

            FilesSettings filesSetting = Globals.Project.ComparativeAnalysisSettings.Files;
            foreach (DetailFilesData data in listFilesData)
            {
                this.m_tableRowData.FilesTableItem.AddItem(indexOfRow);

                // The extra-file branch is tested first, so a file flagged both extra and missing
                // is written as extra whenever that check is on.
                if (data.IsExtra && filesSetting.CheckExtraFiles)
                {
                    // With one argument, HYPERLINK uses the file name as both the link target and
                    // the shown text. Missing files below get plain text instead.
                    table[indexOfRow, 1] = "=HYPERLINK(\"" + data.FileName + "\")";
                    // Each file's span is a single row. The third argument is true here and false
                    // for missing-file rows, matching whether column B holds a formula.
                    tablesData.FilesTable.AddItem(indexOfRow, indexOfRow, true, data.FileName);
                    table[indexOfRow++, 9] = "Extra file";
                }
                else if (data.IsMissing && filesSetting.CheckMissingFiles)
                {
                    table[indexOfRow, 1] = data.FileName;
                    tablesData.FilesTable.AddItem(indexOfRow, indexOfRow, false, data.FileName);
                    table[indexOfRow++, 9] = "Missing file";
                }
            }

            return indexOfRow;
        }

        /// <summary>
        /// Writes a Format header (B "Format", H "Error", I "Reference", J "Localized"). After it,
        /// each file gets one row per enabled property that differs from the reference: bit depth,
        /// channels, file type and sample rate, in that order. A file with two wrong properties
        /// therefore gets two rows, each repeating its link in B.
        /// </summary>
        private int SetFormatDataToTable(ref object[,] table, int indexOfRow, List<DetailFormatData> listFormatData, ref TablesData tablesData)
        {
            if (listFormatData == null || listFormatData.Count == 0)
            {
                return indexOfRow;
            }

            // Set data
            indexOfRow++;
            this.m_headerRowData.FormatHeader.AddItem(indexOfRow);
            table[indexOfRow, 1] = "Format";
            table[indexOfRow, 7] = "Error";
            table[indexOfRow, 8] = "Reference";
            table[indexOfRow++, 9] = "Localized";

            FormatSettings formatSetting = Globals.Project.ComparativeAnalysisSettings.Format;
            foreach (DetailFormatData data in listFormatData)
            {
                // Remembers where this file's rows begin, so the span passed to FormatTable covers
                // all of them.
                int indexOfTableFormatStart = indexOfRow;

                if (data.WrongBitDepth && formatSetting.CheckBitDepth)
                {
                    this.m_tableRowData.FormatTableItem.AddItem(indexOfRow);

                    table[indexOfRow, 1] = "=HYPERLINK(\"" + data.FileName + "\")";
                    table[indexOfRow, 7] = "Bit depth";
                    table[indexOfRow, 8] = data.RefBitDepth.ToFriendlyString();
                    table[indexOfRow++, 9] = data.LocBitDepth.ToFriendlyString();
                }

                if (data.WrongChannel && formatSetting.CheckChannels)
                {
                    this.m_tableRowData.FormatTableItem.AddItem(indexOfRow);

                    table[indexOfRow, 1] = "=HYPERLINK(\"" + data.FileName + "\")";
                    table[indexOfRow, 7] = "Channels";
                    table[indexOfRow, 8] = data.RefChannel.ToString();
                    table[indexOfRow++, 9] = data.LocChannel.ToString();
                }

                if (data.WrongFileType && formatSetting.CheckFileType)
                {
                    this.m_tableRowData.FormatTableItem.AddItem(indexOfRow);

                    table[indexOfRow, 1] = "=HYPERLINK(\"" + data.FileName + "\")";
                    table[indexOfRow, 7] = "File type";
                    table[indexOfRow, 8] = data.RefFileType;
                    table[indexOfRow++, 9] = data.LocFileType;
                }

                if (data.WrongSampleRate && formatSetting.CheckSampleRate)
                {
                    this.m_tableRowData.FormatTableItem.AddItem(indexOfRow);

                    table[indexOfRow, 1] = "=HYPERLINK(\"" + data.FileName + "\")";
                    table[indexOfRow, 7] = "Sample rate";
                    // Sample rates are written as text with an " Hz" suffix, for example "48000
                    // Hz", so Excel does not treat them as numbers.
                    table[indexOfRow, 8] = data.RefSampleRate.ToString() + " Hz";
                    table[indexOfRow++, 9] = data.LocSampleRate.ToString() + " Hz";
                }

                // The span runs from the file's first row to indexOfRow - 1. For example, a start
                // of 10 with two rows written gives (10, 11). If no check fired, the end is one
                // less than the start.
                tablesData.FormatTable.AddItem(indexOfTableFormatStart, indexOfRow - 1, true, data.FileName);
            }

            return indexOfRow;
        }

        /// <summary>
        /// Writes a Level header (B "Level", G "Error", H "Reference", I "Localized", J
        /// "Variation"). After it, each file gets a row per failed and enabled loudness, range or
        /// peak check. The rows are registered in the same order that CountLevelTableRows counted
        /// them.
        /// </summary>
        private int SetLevelDataToTable(ref object[,] table, int indexOfRow, List<DetailLevelData> listLevelData, ref TablesData tablesData)
        {
            if (listLevelData == null || listLevelData.Count == 0)
            {
                return indexOfRow;
            }

            // Set data
            indexOfRow++;
            this.m_headerRowData.LevelHeader.AddItem(indexOfRow);
            table[indexOfRow, 1] = "Level";
            table[indexOfRow, 6] = "Error";
            table[indexOfRow, 7] = "Reference";
            table[indexOfRow, 8] = "Localized";
            table[indexOfRow++, 9] = "Variation";

            LevelSettings levelSetting = Globals.Project.ComparativeAnalysisSettings.Level;
            foreach (DetailLevelData data in listLevelData)
            {
                int indexOfTableFormatStart = indexOfRow;

                if (data.BadAverage && levelSetting.CheckLKFS)
                {
                    this.m_tableRowData.LevelTableItem.AddItem(indexOfRow);

                    table[indexOfRow, 1] = "=HYPERLINK(\"" + data.FileName + "\")";
                    table[indexOfRow, 6] = "Loudness";
                    // Values are rounded to one decimal and formatted with the current culture.
                    // For example, -23.46 becomes "-23.5 LUFS" on an English locale and "-23,5
                    // LUFS" on a comma-decimal locale.
                    table[indexOfRow, 7] = Math.Round(data.RefAverage, 1).ToString(CultureInfo.CurrentCulture) + " LUFS";
                    table[indexOfRow, 8] = Math.Round(data.LocAverage, 1).ToString(CultureInfo.CurrentCulture) + " LUFS";
                    // The difference is written in LU while the reference and localized values are
                    // in LUFS.
                    table[indexOfRow++, 9] = Math.Round(data.AverageVariation, 1).ToString(CultureInfo.CurrentCulture) + " LU";
                }

                if (data.BadRange && levelSetting.CheckLRA)
                {
                    this.m_tableRowData.LevelTableItem.AddItem(indexOfRow);

                    table[indexOfRow, 1] = "=HYPERLINK(\"" + data.FileName + "\")";
                    table[indexOfRow, 6] = "Range";
                    table[indexOfRow, 7] = Math.Round(data.RefRange, 1).ToString(CultureInfo.CurrentCulture) + " LUFS";
                    table[indexOfRow, 8] = Math.Round(data.LocRange, 1).ToString(CultureInfo.CurrentCulture) + " LUFS";
                    table[indexOfRow++, 9] = Math.Round(data.RangeVariation, 1).ToString(CultureInfo.CurrentCulture) + " LU";
                }

                if (data.BadPeak && levelSetting.CheckPeak)
                {
                    this.m_tableRowData.LevelTableItem.AddItem(indexOfRow);

                    table[indexOfRow, 1] = "=HYPERLINK(\"" + data.FileName + "\")";
                    table[indexOfRow, 6] = "Peak";
                    table[indexOfRow, 7] = Math.Round(data.RefPeak, 1).ToString(CultureInfo.CurrentCulture) + " dBTP";
                    table[indexOfRow, 8] = Math.Round(data.LocPeak, 1).ToString(CultureInfo.CurrentCulture) + " dBTP";
                    // Peak uses dBTP for all three columns, including the variation.
                    table[indexOfRow++, 9] = Math.Round(data.PeackVariation, 1).ToString(CultureInfo.CurrentCulture) + " dBTP";
                }

                // Same per-file span rule as the format table: first row written for this file
                // through indexOfRow - 1.
                tablesData.LevelTable.AddItem(indexOfTableFormatStart, indexOfRow - 1, true, data.FileName);
            }

            return indexOfRow;
        }

        /// <summary>
        /// Writes the Timing table with the same column layout as Level: error name in G, reference
        /// in H, localized in I, variation in J. Durations and silences are formatted by
        /// StringUtils.SecondsToString, and each failed and enabled check adds one row for the
        /// file.
        /// </summary>
        private int SetTimingDataToTable(ref object[,] table, int indexOfRow, List<DetailTimingData> listTimingData, ref TablesData tablesData)
        {
            if (listTimingData == null || listTimingData.Count == 0)
            {
                return indexOfRow;
            }

            // Set data
            indexOfRow++;
            this.m_headerRowData.TimingHeader.AddItem(indexOfRow);
            table[indexOfRow, 1] = "Timing";
            table[indexOfRow, 6] = "Error";
            table[indexOfRow, 7] = "Reference";
            table[indexOfRow, 8] = "Localized";
            table[indexOfRow++, 9] = "Variation";

            TimingSettings timingSetting = Globals.Project.ComparativeAnalysisSettings.Timing;
            foreach (DetailTimingData data in listTimingData)
            {
                int indexOfTableFormatStart = indexOfRow;

                if (data.BadDuration && timingSetting.CheckDuration)
                {
                    this.m_tableRowData.TimingTableItem.AddItem(indexOfRow);

                    table[indexOfRow, 1] = "=HYPERLINK(\"" + data.FileName + "\")";
                    table[indexOfRow, 6] = "Duration";
                    table[indexOfRow, 7] = StringUtils.SecondsToString(data.RefDuration);
                    table[indexOfRow, 8] = StringUtils.SecondsToString(data.LocDuration);
                    // The variation is stored as the data object's value without formatting, so
                    // Excel shows whatever that value is.
                    table[indexOfRow++, 9] = data.DurationVariation;
                }

                if (data.BadPaddingIn && timingSetting.CheckPaddingIn)
                {
                    this.m_tableRowData.TimingTableItem.AddItem(indexOfRow);

                    table[indexOfRow, 1] = "=HYPERLINK(\"" + data.FileName + "\")";
                    table[indexOfRow, 6] = "Silence in";
                    table[indexOfRow, 7] = StringUtils.SecondsToString(data.RefPaddingIn);
                    table[indexOfRow, 8] = StringUtils.SecondsToString(data.LocPaddingIn);
                    table[indexOfRow++, 9] = data.PaddingInVariation;
                }

                if (data.BadPaddingOut && timingSetting.CheckPaddingOut)
                {
                    this.m_tableRowData.TimingTableItem.AddItem(indexOfRow);

                    table[indexOfRow, 1] = "=HYPERLINK(\"" + data.FileName + "\")";
                    table[indexOfRow, 6] = "Silence out";
                    table[indexOfRow, 7] = StringUtils.SecondsToString(data.RefPaddingOut);
                    table[indexOfRow, 8] = StringUtils.SecondsToString(data.LocPaddingOut);
                    table[indexOfRow++, 9] = data.PaddingOutVariation;
                }

                // Records this file's row span, in the same way as the level and format tables.
                tablesData.TimingTable.AddItem(indexOfTableFormatStart, indexOfRow - 1, true, data.FileName);
            }

            return indexOfRow;
        }

        /// <summary>
        /// Writes the Spectral table. Every file in the list gets one "Pitch" row, with no settings
        /// check, holding the reference, localized and variation centroids. These are rounded to
        /// whole hertz: 1234.6 becomes "1235 Hz". ToString() with no argument uses the current
        /// culture.
        /// </summary>
        private int SetSpectralDataToTable(ref object[,] table, int indexOfRow, List<DetailSpectralData> listSpectralData, ref TablesData tablesData)
        {
            if (listSpectralData == null || listSpectralData.Count == 0)
            {
                return indexOfRow;
            }

            // Set data
            indexOfRow++;
            this.m_headerRowData.SpectralHeader.AddItem(indexOfRow);
            table[indexOfRow, 1] = "Spectral";
            table[indexOfRow, 6] = "Error";
            table[indexOfRow, 7] = "Reference";
            table[indexOfRow, 8] = "Localized";
            table[indexOfRow++, 9] = "Variation";

            SpectralSettings spectralSetting = Globals.Project.ComparativeAnalysisSettings.Spectral;
            
            foreach (DetailSpectralData data in listSpectralData)
            {
                this.m_tableRowData.SpectralTableItem.AddItem(indexOfRow);

                // The span is registered before the cells are filled and always covers exactly
                // this one row.
                tablesData.SpectralTable.AddItem(indexOfRow, indexOfRow, true, data.FileName);

                table[indexOfRow, 1] = "=HYPERLINK(\"" + data.FileName + "\")";
                table[indexOfRow, 6] = "Pitch";
                table[indexOfRow, 7] = Math.Round(data.RefCentroid, 0).ToString() + " Hz";
                table[indexOfRow, 8] = Math.Round(data.LocCentroid, 0).ToString() + " Hz";
                table[indexOfRow++, 9] = Math.Round(data.CentroidVariation, 0).ToString() + " Hz";
            }

            return indexOfRow;
        }

        /// <summary>
        /// Writes a "No Error" title in column B of the header row, then one row per file holding
        /// only its hyperlink in B. SetupStyleTables later merges these rows across B to J. A null
        /// or empty list leaves indexOfRow unchanged and writes nothing.
        /// </summary>
        private int SetNoErrorDataToTable(ref object[,] table, int indexOfRow, List<DetailNoErrorData> listNoErrorData, ref TablesData tablesData)
        {
            if (listNoErrorData == null || listNoErrorData.Count == 0)
            {
                return indexOfRow;
            }

            // Set data
            indexOfRow++;
            this.m_headerRowData.NoErrorHeader.AddItem(indexOfRow);
            table[indexOfRow++, 1] = "No Error";
            foreach (DetailNoErrorData data in listNoErrorData)
            {
                this.m_tableRowData.NoErrorTableItem.AddItem(indexOfRow);

                tablesData.NoErrorTable.AddItem(indexOfRow, indexOfRow, true, data.FileName);

                table[indexOfRow++, 1] = "=HYPERLINK(\"" + data.FileName + "\")";
            }

            return indexOfRow;
        }

        /// <summary>
        /// Sets the widths, fonts, colours and alignment of columns A to J, then puts thin borders
        /// on B1 to J{numberOfRows}. It stops early when IsAborted reports true. The finally block
        /// releases any Range still held if an interop call throws.
        /// </summary>
        private void SetupSheetStyle(int numberOfRows)
        {
            Microsoft.Office.Interop.Excel.Range range = null;

            try
            {
                // Narrow the first column
                range = (Microsoft.Office.Interop.Excel.Range)this.m_sheetDetail.Columns["A", Type.Missing];
                // A width of 1 turns column A into a narrow margin. The language labels that are
                // later merged from A to J start here.
                range.ColumnWidth = 1;
                range.Interior.Color = System.Drawing.ColorTranslator.ToOle(Colors.PublishingBackground);
                range.Font.Name = "Calibri";
                range.Font.Color = System.Drawing.Color.White;
                // The range is released and nulled right away, so the finally block does not
                // release it a second time.
                Marshal.ReleaseComObject(range);
                range = null;

                // Adjust the width of other columns
                string[] columns = { "B", "C", "D", "E", "F", "G", "H", "I", "J" };
                int numberOfColumns = columns.Length;
                for (int c = 0; c < numberOfColumns; c++)
                {
                    // Each letter string is reduced to its first char so the comparisons below can
                    // use char literals.
                    char column = columns[c][0];

                    range = (Microsoft.Office.Interop.Excel.Range)this.m_sheetDetail.Columns[column.ToString(), Type.Missing];
                    range.ColumnWidth = 15;
                    range.Interior.Color = System.Drawing.ColorTranslator.ToOle(Colors.PublishingBackground);
                    range.Font.Name = "Calibri";
                    range.Font.Size = 12;
                    range.RowHeight = ExceBookCreator.REPORT_TABLE_ROW_HEIGHT;
                    range.Font.Color = System.Drawing.Color.White;

                    // Columns G to J hold the error names and values, so their text defaults to
                    // yellow. Header helpers and SetEdgeBorder later set some of these cells back
                    // to white.
                    if (column == 'G' || column == 'H' || column == 'I' || column == 'J')
                    {
                        range.Font.Color = System.Drawing.Color.Yellow;
                    }

                    if (column == 'B')
                    {
                        // Only B is left-aligned and only G to J are centred. Columns C to F keep
                        // Excel's default alignment.
                        range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    }
                    else if (column == 'G' || column == 'H' || column == 'I' || column == 'J')
                    {
                        range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    }

                    Marshal.ReleaseComObject(range);
                    range = null;

                    // Abort is checked after each column. An abort leaves the remaining columns
                    // and the border pass unstyled, and since range is already null, the finally
                    // block has nothing to release.
                    if (this.IsAborted())
                    {
                        return;
                    }
                }

                // Add border for all cells
                range = this.m_sheetDetail.Range["B1", "J" + numberOfRows.ToString()];
                // With numberOfRows at 40, the range is B1:J40, which covers table indexes 0 to
                // 39. Label, empty-row and header helpers later replace some of these borders.
                range.Cells.Borders.LineStyle = XlLineStyle.xlContinuous;
                Marshal.ReleaseComObject(range);
                range = null;
            }
            finally
            {
                // range is non-null here only when an interop call threw after the range was
                // obtained and before its release.
                if (range != null)
                {
                    Marshal.ReleaseComObject(range);
                    range = null;
                }
            }
        }

        /// <summary>
        /// Styles language labels, table headers and empty rows. The order matters because later
        /// passes overwrite earlier ones on the same cells. For example, the header font pass runs
        /// after the border helpers, and the empty-row pass runs last, so it clears borders that
        /// SetupSheetStyle drew on blank rows.
        /// </summary>
        private void SetupStyleLanguageLabelAndHeaderAndEmpty()
        {
            Microsoft.Office.Interop.Excel.Range range = null;

            try
            {
                // Setup language lables
                SetupRanges(m_headerRowData.LanguageLabel.RowIndexes, "A", "J", SetupLanguageHeaderHelper);

                // Setup files headers
                SetupRanges(m_headerRowData.FilesHeader.RowIndexes, "B", "I", RangeMergeHelper);

                // Setup format headers
                SetupRanges(m_headerRowData.FormatHeader.RowIndexes, "B", "G", RangeMergeHelper);
                SetupRanges(m_headerRowData.FormatHeader.RowIndexes, "I", "J", HeaderRangeBorderHelper);

                // Setup level, timing and spectral headers
                int[] levelTimingSpectralHeaderRows = m_headerRowData.LevelHeader.RowIndexes.Concat(m_headerRowData.TimingHeader.RowIndexes.Concat(m_headerRowData.SpectralHeader.RowIndexes)).ToArray();
                SetupRanges(levelTimingSpectralHeaderRows, "B", "F", RangeMergeHelper);
                SetupRanges(levelTimingSpectralHeaderRows, "H", "J", HeaderRangeBorderHelper);

                // Setup no errors headers
                SetupRanges(m_headerRowData.NoErrorHeader.RowIndexes, "B", "J", RangeMergeHelper);

                // Setup fonts and colors
                SetupRanges(m_headerRowData.GetAllHeaderIndexes(), "B", "J", HeaderFontSizeAndBackgroundColorHelper);

                // Merge all columns of empty rows
                SetupRanges(m_emptyRows.RowIndexes, "A", "J", EmptyRowSetupHelper);
            }
            finally
            {
                if (range != null)
                {
                    Marshal.ReleaseComObject(range);
                    range = null;
                }
            }
        }

        /// <summary>
        /// Turns 0-based table row indexes into one sheet range string per row. For example, index
        /// 2 with columns "B" and "I" gives "B3:I3". PublishingExcelUtils.SetupRanges then receives
        /// these strings with the helper to apply to each range. An empty index array gives an
        /// empty string array.
        /// </summary>
        private void SetupRanges(int[] rowIndeces, string columnStart, string columnEnd, PublishingExcelUtils.SetupRangeHelper helper)
        {
            List<string> rangeStrings = new List<string>();
            foreach (int i in rowIndeces)
            {
                rangeStrings.Add(columnStart + (i + 1).ToString() + ":" + columnEnd + (i + 1).ToString());
            }

            // IsAborted is passed as a callback and the sheet field is passed by ref.
            PublishingExcelUtils.SetupRanges(rangeStrings.ToArray(), ref this.m_sheetDetail, helper, this.IsAborted);
        }

        /// <summary>
        /// Merges the label row from A to J, gives it the label background, height and a
        /// left-aligned 15-point font, and removes all of its borders.
        /// </summary>
        private void SetupLanguageHeaderHelper(ref Microsoft.Office.Interop.Excel.Range range)
        {
            range.Merge();
            range.Interior.Color = System.Drawing.ColorTranslator.ToOle(Colors.LanguageNameLabelBackground);
            range.RowHeight = LABEL_HEIGHT;
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            range.Font.Size = 15;

            range.Borders.LineStyle = XlLineStyle.xlLineStyleNone;
        }

        private void RangeMergeHelper(ref Microsoft.Office.Interop.Excel.Range range)
        {
            range.Merge();
        }

        /// <summary>
        /// Clears all of the range's borders, including the inner ones, then redraws only the four
        /// outer edges, so a multi-cell header block looks like one box. It also turns the font
        /// white, replacing the yellow that columns G to J got in SetupSheetStyle.
        /// </summary>
        private void HeaderRangeBorderHelper(ref Microsoft.Office.Interop.Excel.Range range)
        {
            range.Borders.LineStyle = XlLineStyle.xlLineStyleNone;
            range.Borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlContinuous;
            range.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlContinuous;
            range.Borders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlContinuous;
            range.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
            range.Font.Color = System.Drawing.Color.White;
        }

        /// <summary>
        /// Runs over every header row from B to J after the merges, so merged and boxed cells all
        /// get the same size and background.
        /// </summary>
        private void HeaderFontSizeAndBackgroundColorHelper(ref Microsoft.Office.Interop.Excel.Range range)
        {
            range.Font.Size = 15;
            range.Interior.Color = System.Drawing.ColorTranslator.ToOle(Colors.ReportNameLabelBackground);
        }

        /// <summary>
        /// Empty rows are merged from A to J, given a fixed height of 13.5, and left without
        /// borders, which visually separates tables and language blocks.
        /// </summary>
        private void EmptyRowSetupHelper(ref Microsoft.Office.Interop.Excel.Range range)
        {
            range.Merge();
            range.RowHeight = 13.5;
            range.Borders.LineStyle = XlLineStyle.xlLineStyleNone;
        }

        private void SetupStyleTables()
        {
            SetupRanges(m_tableRowData.FilesTableItem.RowIndexes, "B", "I", RangeMergeHelper);
            SetupRanges(m_tableRowData.FormatTableItem.RowIndexes, "B", "G", RangeMergeHelper);

            int[] levelTimingSpectralRows = m_tableRowData.LevelTableItem.RowIndexes.Concat(m_tableRowData.TimingTableItem.RowIndexes.Concat(m_tableRowData.SpectralTableItem.RowIndexes)).ToArray();
            SetupRanges(levelTimingSpectralRows, "B", "F", RangeMergeHelper);

            SetupRanges(m_tableRowData.NoErrorTableItem.RowIndexes, "B", "J", RangeMergeHelper);

            // The entries in RangeDatas are read as (start column, end column, start row, end
            // row), in the order they are handed to SetEdgeBorder below.
            EdgeBorderRanges edgeBorderRanges = new EdgeBorderRanges();
            UpdateEdgeBorderRanges(ref edgeBorderRanges, m_tableRowData.FilesTableItem.RowIndexes, new Tuple<string, string>("B", "I"), new Tuple<string, string>("J", "J"));
            UpdateEdgeBorderRanges(ref edgeBorderRanges, m_tableRowData.FormatTableItem.RowIndexes, new Tuple<string, string>("B", "G"), new Tuple<string, string>("H", "H"), new Tuple<string, string>("I", "J"));
            UpdateEdgeBorderRanges(ref edgeBorderRanges, m_tableRowData.LevelTableItem.RowIndexes, new Tuple<string, string>("B", "F"), new Tuple<string, string>("G", "G"), new Tuple<string, string>("H", "J"));
            UpdateEdgeBorderRanges(ref edgeBorderRanges, m_tableRowData.TimingTableItem.RowIndexes, new Tuple<string, string>("B", "F"), new Tuple<string, string>("G", "G"), new Tuple<string, string>("H", "J"));
            UpdateEdgeBorderRanges(ref edgeBorderRanges, m_tableRowData.SpectralTableItem.RowIndexes, new Tuple<string, string>("B", "F"), new Tuple<string, string>("G", "G"), new Tuple<string, string>("H", "J"));
            UpdateEdgeBorderRanges(ref edgeBorderRanges, m_tableRowData.NoErrorTableItem.RowIndexes, new Tuple<string, string>("B", "J"));

            foreach (Tuple<string, string, int, int> rangeData in edgeBorderRanges.RangeDatas)
            {
                // The match needs both column letters to be equal. Groups without a match keep the
                // font colour that SetupSheetStyle gave them.
                if (edgeBorderRanges.NotFileNameAndErrorColumnPair.Exists(t => t.Item1 == rangeData.Item1 && t.Item2 == rangeData.Item2))
                {
                    // When not B/J, make white
                    SetEdgeBorder(rangeData.Item3, rangeData.Item4, rangeData.Item1, rangeData.Item2, System.Drawing.Color.White);
                }
                else
                {
                    // When B/J, default color
                    SetEdgeBorder(rangeData.Item3, rangeData.Item4, rangeData.Item1, rangeData.Item2, null);
                }
            }
        }

        /// <summary>
        /// Rows are 0-based table indexes; the sheet row is one more. The outer edges get double
        /// lines and the inner cells single ones.
        /// </summary>
        private void SetEdgeBorder(int startRow, int endRow, string startColumn, string endColumn, System.Drawing.Color? foreColor)
        {
            Microsoft.Office.Interop.Excel.Range range = null;
            try
            {
                // Converts the 0-based rows to sheet rows. For example, startRow 4, endRow 6 and
                // columns "B" to "F" give Range["B5", "F7"].
                range = m_sheetDetail.Range[startColumn + (startRow + 1), endColumn + (endRow + 1)];
                range.Borders.LineStyle = XlLineStyle.xlContinuous;
                range.Borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlDouble;
                range.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlDouble;
                range.Borders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlDouble;
                range.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlDouble;
                // A null colour leaves the font as it is, so yellow text in columns G to J stays
                // yellow.
                if (foreColor != null)
                {
                    range.Font.Color = foreColor.Value;
                }
            }
            finally
            {
                if (range != null)
                {
                    // The range is released even when a border call throws. It is not nulled
                    // because the local variable goes out of scope right after.
                    Marshal.ReleaseComObject(range);
                }
            }
        }
    }
}
