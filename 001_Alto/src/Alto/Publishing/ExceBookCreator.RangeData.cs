/*
 * Holds the row bookkeeping that ExceBookCreator gathers while laying out an Excel sheet: groups
 * of RowRangeData for each header and table-item section, an accumulator that merges consecutive
 * row numbers into runs per column pair, and per-table arrays of item row spans. TableDetails
 * needs a two-pass order: NumberOfItems is counted first, Terminate sizes the array, then AddItem
 * fills it. EdgeBorderRanges needs Reset with column pairs before Update, and a final Terminate to
 * store the last open run. StringEx trims the trailing comma from a built range list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Alto.Data;
using Excel = Microsoft.Office.Interop.Excel;

namespace Alto.Publishing
{
    public partial class ExceBookCreator
    {
        /// <summary>
        /// One RowRangeData per header section; the constructor creates every instance, so none of
        /// the properties start out null.
        /// </summary>
        private class HeaderRowRangeData
        {
            public RowRangeData LanguageLabel { get; set; }
            public RowRangeData FilesHeader { get; set; }
            public RowRangeData FormatHeader { get; set; }
            public RowRangeData LevelHeader { get; set; }
            public RowRangeData TimingHeader { get; set; }
            public RowRangeData SpectralHeader { get; set; }
            public RowRangeData NoErrorHeader { get; set; }

            public HeaderRowRangeData()
            {
                LanguageLabel = new RowRangeData();
                FilesHeader = new RowRangeData();
                FormatHeader = new RowRangeData();
                LevelHeader = new RowRangeData();
                TimingHeader = new RowRangeData();
                SpectralHeader = new RowRangeData();
                NoErrorHeader = new RowRangeData();
            }

            public void InitializeArrays()
            {
                LanguageLabel.InitializeArray();
                FilesHeader.InitializeArray();
                FormatHeader.InitializeArray();
                TimingHeader.InitializeArray();
                LevelHeader.InitializeArray();
                SpectralHeader.InitializeArray();
                NoErrorHeader.InitializeArray();
            }

            public void InitializeCounters()
            {
                LanguageLabel.InitializeCounter();
                FilesHeader.InitializeCounter();
                FormatHeader.InitializeCounter();
                LevelHeader.InitializeCounter();
                TimingHeader.InitializeCounter();
                SpectralHeader.InitializeCounter();
                NoErrorHeader.InitializeCounter();
            }

            /// <summary>
            /// Concatenates the RowIndexes of the six table headers in a fixed order (files,
            /// format, level, timing, spectral, no-error). LanguageLabel is left out, and
            /// duplicates are kept.
            /// </summary>
            public int[] GetAllHeaderIndexes()
            {
                var allIndexes = new List<int>();

                allIndexes.AddRange(FilesHeader.RowIndexes);
                allIndexes.AddRange(FormatHeader.RowIndexes);
                allIndexes.AddRange(LevelHeader.RowIndexes);
                allIndexes.AddRange(TimingHeader.RowIndexes);
                allIndexes.AddRange(SpectralHeader.RowIndexes);
                allIndexes.AddRange(NoErrorHeader.RowIndexes);

                return allIndexes.ToArray();
            }
        }

        /// <summary>
        /// Mirrors HeaderRowRangeData for the table body rows, without a language label.
        /// </summary>
        private class TableItemRowRangeData
        {
            public RowRangeData FilesTableItem { get; set; }
            public RowRangeData FormatTableItem { get; set; }
            public RowRangeData LevelTableItem { get; set; }
            public RowRangeData TimingTableItem { get; set; }
            public RowRangeData SpectralTableItem { get; set; }
            public RowRangeData NoErrorTableItem { get; set; }

            public TableItemRowRangeData()
            {
                FilesTableItem = new RowRangeData();
                FormatTableItem = new RowRangeData();
                LevelTableItem = new RowRangeData();
                TimingTableItem = new RowRangeData();
                SpectralTableItem = new RowRangeData();
                NoErrorTableItem = new RowRangeData();
            }

            public void InitializeArrays()
            {
                FilesTableItem.InitializeArray();
                FormatTableItem.InitializeArray();
                LevelTableItem.InitializeArray();
                TimingTableItem.InitializeArray();
                SpectralTableItem.InitializeArray();
                NoErrorTableItem.InitializeArray();
            }

            public void InitializeCounters()
            {
                FilesTableItem.InitializeCounter();
                FormatTableItem.InitializeCounter();
                LevelTableItem.InitializeCounter();
                TimingTableItem.InitializeCounter();
                SpectralTableItem.InitializeCounter();
                NoErrorTableItem.InitializeCounter();
            }
        }

        /// <summary>
        /// Collects runs of consecutive row indexes and, when a run ends, stores one (column,
        /// column, start row, end row) tuple for each column pair given to the latest Reset.
        /// </summary>
        private class EdgeBorderRanges
        {
            public List<Tuple<string, string, int, int>> RangeDatas
            {
                get { return m_listRange; }
            }

            /// <summary>
            /// Grows by one entry on each Reset that receives exactly three pairs, and is never
            /// cleared, so entries from every Reset are kept.
            /// </summary>
            public List<Tuple<string, string>> NotFileNameAndErrorColumnPair
            {
                get { return m_listNotFileNameAndErrorColumnPair; }
            }

            /// <summary>
            /// Sentinel for "no run open". For row indexes of zero or more, the difference from -10
            /// is at least 10, so the first Update after Reset always starts a new run, and
            /// Terminate stores nothing while the start is still this value.
            /// </summary>
            const int RESET_INDEX = -10;

            private List<Tuple<string, string, int, int>> m_listRange;
            private Tuple<string, string>[] m_arrayColumnPairs;
            private List<Tuple<string, string>> m_listNotFileNameAndErrorColumnPair;

            private int m_idxStartEdgeBorderRow = RESET_INDEX;
            private int m_idxEndEdgeBorderRow = RESET_INDEX;

            public EdgeBorderRanges()
            {
                // Reset runs before the list below is created. With no arguments the params array
                // has length 0, so the branch that adds to the list is not reached, and
                // m_arrayColumnPairs becomes empty until a later Reset supplies pairs.
                Reset();
                m_listRange = new List<Tuple<string, string, int, int>>();
                m_listNotFileNameAndErrorColumnPair = new List<Tuple<string, string>>();
            }

            /// <summary>
            /// Clears the open run without storing it, so Terminate must come first if that run is
            /// wanted. The given pairs decide which columns later runs are stored for.
            /// </summary>
            public void Reset(params Tuple<string, string>[] columnPairs)
            {
                m_idxEndEdgeBorderRow = RESET_INDEX;
                m_idxStartEdgeBorderRow = RESET_INDEX;
                m_arrayColumnPairs = columnPairs;
                if (columnPairs.Length == 3)
                {
                    // ファイル名とエラー列以外
                    m_listNotFileNameAndErrorColumnPair.Add(columnPairs[2]);
                }
            }

            /// <summary>
            /// Extends the current run when the row is exactly one away from its end; otherwise it
            /// stores the run and opens a new one at this row. Example: Update(5), Update(6),
            /// Update(7), Update(10) stores 5–7 for each pair and leaves 10–10 open. Calling it
            /// twice with the same row gives a difference of 0, which stores a one-row run and
            /// starts another at the same row.
            /// </summary>
            public void Update(int indexOfRow)
            {
                if (Math.Abs(indexOfRow - m_idxEndEdgeBorderRow) == 1)
                {
                    // 外部枠線の更新
                    m_idxEndEdgeBorderRow = indexOfRow;
                }
                else
                {
                    // 終了位置が分かった外部枠線を格納し、リセット
                    Terminate();

                    m_idxStartEdgeBorderRow = indexOfRow;
                    m_idxEndEdgeBorderRow = indexOfRow;
                }
            }

            /// <summary>
            /// Stores the open run once per column pair. The indexes are not reset here, so a
            /// second call with no Update in between adds the same run again.
            /// </summary>
            public void Terminate()
            {
                if (m_idxStartEdgeBorderRow != RESET_INDEX)
                {
                    foreach (var columnPair in m_arrayColumnPairs)
                    {
                        m_listRange.Add(new Tuple<string, string, int, int>(columnPair.Item1, columnPair.Item2, m_idxStartEdgeBorderRow, m_idxEndEdgeBorderRow));
                    }
                }
            }
        }

        private class TableItemRangeData
        {
            public int IndexOfStartRow { get; set; }
            public int IndexOfEndRow { get; set; }
            public bool IsHyperLink { get; set; }
            public bool IsAlternativeBackColor { get; set; }
            public string HyperLinkDistination { get; set; }
            public TableItemRangeData()
            {
                IndexOfEndRow = 0;
                IndexOfStartRow = 0;
                IsHyperLink = false;
                IsAlternativeBackColor = false;
            }
        }

        /// <summary>
        /// Item spans for one table. m_idxArray is the next free slot in TableItemRangeData.
        /// </summary>
        private class TableDetails
        {
            private int m_idxArray;
            public int NumberOfItems { get; set; }
            public TableItemRangeData[] TableItemRangeData { get; set; }
            public TableDetails()
            {
                NumberOfItems = 0;
                TableItemRangeData = null;
                m_idxArray = 0;
            }

            /// <summary>
            /// Allocates a fresh array of NumberOfItems, which drops any items already added, and
            /// restarts filling at slot 0. NumberOfItems must be final before this call.
            /// </summary>
            public void Terminate()
            {
                TableItemRangeData = new TableItemRangeData[NumberOfItems];
                m_idxArray = 0;
            }

            public void AddItem(int indexOfStartRow, int indexOfEndRow, bool isHyperLink, string hyperLinkDistination)
            {
                // An add made before Terminate (array still null) or beyond NumberOfItems throws
                // here and is swallowed, so that item is silently missing.
                try
                {
                    var item = new TableItemRangeData();
                    item.IndexOfStartRow = indexOfStartRow;
                    item.IndexOfEndRow = indexOfEndRow;
                    item.IsHyperLink = isHyperLink;
                    // Slots 0, 2, 4 and so on get the alternative back colour; for three items the
                    // flags are true, false, true.
                    item.IsAlternativeBackColor = m_idxArray % 2 == 0;
                    item.HyperLinkDistination = hyperLinkDistination;

                    TableItemRangeData[m_idxArray++] = item;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// One TableDetails per report table; Terminate sizes all six arrays at once, so every
        /// count must be set first.
        /// </summary>
        private class TablesData
        {
            public TableDetails FilesTable { get; set; }
            public TableDetails FormatTable { get; set; }
            public TableDetails LevelTable { get; set; }
            public TableDetails TimingTable { get; set; }
            public TableDetails SpectralTable { get; set; }
            public TableDetails NoErrorTable { get; set; }

            public TablesData()
            {
                FilesTable = new TableDetails();
                FormatTable = new TableDetails();
                LevelTable = new TableDetails();
                TimingTable = new TableDetails();
                SpectralTable = new TableDetails();
                NoErrorTable = new TableDetails();
            }

            public void Terminate()
            {
                FilesTable.Terminate();
                FormatTable.Terminate();
                LevelTable.Terminate();
                TimingTable.Terminate();
                SpectralTable.Terminate();
                NoErrorTable.Terminate();
            }
        }
    }

    public static class StringEx
    {
        /// <summary>
        /// Cuts from the last comma to the end, so "A1,B2," becomes "A1,B2". Any text after the
        /// last comma is lost too, and a string with no comma makes LastIndexOf return -1, so
        /// Remove throws ArgumentOutOfRangeException.
        /// </summary>
        public static string ToRangeString(this string me)
        {
            return me.Remove(me.LastIndexOf(','));
        }
    }
}
