/*
 * Formats Excel worksheets for the published report through COM interop, and tracks the temporary
 * image files it creates along the way. StartPublishing must run before AddPicture, because
 * AddPicture records each temporary PNG in the shared static list that StartPublishing creates.
 * FinishesPublishing deletes those files and drops the list. Column widths and background, merged
 * and styled ranges, and edge borders are each applied by separate methods that act on sheets or
 * ranges the caller supplies. SetupRanges groups many cell addresses into comma-joined batches,
 * fetches one combined Range per batch and hands it to a caller-supplied helper for formatting,
 * releasing each Range after use.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Marshal = Alto.InteropMarshal;

namespace Alto.Publishing
{
    public static class PublishingExcelUtils
    {
        #region Constants

        /// <summary>
        /// Font face name for callers; the HTML styles in this namespace name the same face as
        /// literal text.
        /// </summary>
        public const string FONT_NAME = "Calibri";
        /// <summary>
        /// Column A is kept narrow at width 1 as a margin strip, while columns B through J get
        /// WIDTH_NORMAL_COLUMN.
        /// </summary>
        private const int WIDTH_FIRST_COLUMN = 1;
        private const int WIDTH_NORMAL_COLUMN = 15;
        /// <summary>
        /// Excel row indexes are 1-based, so the first row is 1.
        /// </summary>
        public const int ROW_INDEX_START = 1;

        /// <summary>
        /// Each member name spells out the edges it covers. DrawBorders finds edges by searching
        /// the name text for Left, Right, Top and Bottom, so renaming a member changes which lines
        /// it draws.
        /// </summary>
        public enum Borders
        {
            None,
            All,
            LeftRight,
            Left,
            LeftBottom,
            LeftTopBottom,
            LeftRightBottom,
            LeftRightTop,
            TopBottom,
            TopBottomRight,
            Bottom,
            BottomRight,
            Right,
            RightTop
        }

        // Sheet names
        public const string SHEET_NAME_HEADER = "Header";
        /// <summary>
        /// Sheet names also serve as the link captions in the HTML report footer.
        /// </summary>
        public const string SHEET_NAME_DETAILS = "Details";
        public const string SHEET_NAME_STATISTICS = "Statistics";

        // Cell title string
        public const string STR_HEADER_UNNAMED = "Unnamed";
        /// <summary>
        /// These captions are shared with the HTML report's header settings list.
        /// </summary>
        public const string STR_HEADER_DATE = ">> Date";
        public const string STR_HEADER_SOURCE_PROJECT = ">> Source project";
        public const string STR_HEADER_REFERENCE_LANGUAGE = ">> Reference language";
        public const string STR_HEADER_LANGUAGE = ">> Language";
        public const string STR_HEADER_LOCALIZED_LANGUAGES = ">> Localized languages";
        public const string STR_HEADER_ANALYSIS_SETTINGS = ">> Analysis settings";

        #endregion Constants

        /// <summary>
        /// Polled by SetupRanges after each address is queued; returning true stops processing at
        /// once.
        /// </summary>
        public delegate bool IsAborted();

        /// <summary>
        /// delegete for helper method invoked by SetUpRanges
        /// </summary>
        /// <param name="range">A combined range.</param>
        public delegate void SetupRangeHelper(ref Microsoft.Office.Interop.Excel.Range range);

        /// <summary>
        /// Paths of temporary PNG files written by AddPicture. The list is null until
        /// StartPublishing runs and again after FinishesPublishing, so AddPicture can only be
        /// called between those two calls.
        /// </summary>
        private static List<string> m_s_tempPathList;

        #region StartPublishing/FinishesPublishing

        /// <summary>
        /// Setup for publishing
        /// </summary>
        public static void StartPublishing()
        {
            m_s_tempPathList = new List<string>();
        }

        /// <summary>
        /// Cleanup after publishing
        /// </summary>
        public static void FinishesPublishing()
        {
            // Deletes every image file recorded since StartPublishing. The files can be removed
            // because AddPicture embeds each picture in the workbook rather than linking to the
            // file.
            foreach (var tempPath in m_s_tempPathList)
            {
                File.Delete(tempPath);
            }

            m_s_tempPathList.Clear();
            // Once the list is null, another StartPublishing is needed before the next AddPicture.
            m_s_tempPathList = null;
        }

        #endregion StartPublishing/FinishesPublishing

        #region AdjustmentColumnWidth

        /// <summary>
        /// Column width adjustment
        /// </summary>
        /// <param name="sheet">Excel sheet object</param>
        public static void AdjustmentColumnWidth(Microsoft.Office.Interop.Excel.Worksheet sheet)
        {
            // Columns A
            Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range)sheet.Columns["A", Type.Missing];

            // ColorTranslator.ToOle converts the colour to the integer form that Excel's
            // Interior.Color expects.
            range.ColumnWidth = WIDTH_FIRST_COLUMN;
            range.Interior.Color = System.Drawing.ColorTranslator.ToOle(Colors.PublishingBackground);

            if (range != null)
            {
                // Each COM Range is released right after use so Excel is not kept holding
                // references.
                Marshal.ReleaseComObject(range);
                range = null;
            }

            // Ignore A column and set each column in order.
            string col = "BCDEFGHIJ";
            // Columns B to J, nine in all, each get width 15 and the background fill; columns
            // after J keep Excel's defaults.
            for (int i = 0; i < col.Length; i++)
            {
                range = (Microsoft.Office.Interop.Excel.Range)sheet.Columns[col[i].ToString(), Type.Missing];
                range.ColumnWidth = WIDTH_NORMAL_COLUMN;
                range.Interior.Color = System.Drawing.ColorTranslator.ToOle(Colors.PublishingBackground);
                if (range != null)
                {
                    Marshal.ReleaseComObject(range);
                    range = null;
                }
            }
        }

        #endregion AdjustmentColumnWidth

        #region AddPicture

        /// <summary>
        /// Add picture
        /// </summary>
        /// <param name="shapes">Shapes collection</param>
        /// <param name="bmp">Bitmap</param>
        /// <param name="x">Left position</param>
        /// <param name="y">Top position</param>
        /// <param name="width">Picture width</param>
        /// <param name="height">Picture height</param>
        /// <returns>Shape object</returns>
        public static Microsoft.Office.Interop.Excel.Shape AddPicture(
            Microsoft.Office.Interop.Excel.Shapes shapes, Bitmap bmp, object x, object y, object width, object height)
        {
            // GetTempFileName creates an empty file on disk. Changing the extension yields a
            // separate .png path, and the bitmap is written to that path.
            string origPath = System.IO.Path.GetTempFileName();
            string tempPath = System.IO.Path.ChangeExtension(origPath, "png");

            try
            {
                // The path is recorded before saving, so FinishesPublishing removes the file even
                // if Save fails partway. A failed save is swallowed here.
                m_s_tempPathList.Add(tempPath);
                bmp.Save(tempPath);
            }
            catch (Exception)
            {
                // Image cannot be processed.
            }

            // Only the placeholder file created by GetTempFileName is removed now; the .png stays
            // until FinishesPublishing.
            File.Delete(origPath);

            // LinkToFile false and SaveWithDocument true embed the image in the workbook. The
            // object arguments are cast to dynamic so the call binds at runtime against the
            // numeric parameters of Shapes.AddPicture.
            return shapes.AddPicture(tempPath, MsoTriState.msoFalse, MsoTriState.msoTrue,
                                     (dynamic)x, (dynamic)y, (dynamic)width, (dynamic)height);
        }

        #endregion AddPicture

        #region Apply

        /// <summary>
        /// Set up range (merge, set row height and format)
        /// </summary>
        /// <param name="range">Excel range object</param>
        /// <param name="rowHeight">Row height</param>
        /// <param name="fontName">Font name</param>
        /// <param name="fontSize">Font size</param>
        /// <param name="fontColor">Font color</param>
        /// <param name="hAlign">Cell horizontal aligenment</param>
        public static void SetUpRange(Microsoft.Office.Interop.Excel.Range range,
                                       int rowHeight, string fontName,
                                       int fontSize, Color fontColor,
                                       XlHAlign hAlign)
        {
            // Merging first turns the range into one cell, so the font and alignment apply to that
            // merged cell. RowHeight still sets every row the range spans.
            range.Merge(Type.Missing);
            range.RowHeight = rowHeight;
            range.Font.Name = fontName;
            range.Font.Size = fontSize;
            range.Font.Color = System.Drawing.ColorTranslator.ToOle(fontColor);
            range.HorizontalAlignment = hAlign;
        }

        #endregion Apply

        #region SetupRange

        /// <summary>
        /// Setup range(s) for add-in, using helper methodto set range format.
        /// Use SetUpRange for helper method.
        /// </summary>
        /// <param name="rangeData">range index data</param>
        /// <param name="helper">helper method</param>
        public static void SetupRanges(string[] rangeData,
                                       ref Microsoft.Office.Interop.Excel.Worksheet sheet,
                                       SetupRangeHelper helper,
                                       IsAborted isAborted)
        {
            // Declared outside the try so the finally block can release the range if a Range
            // lookup or the helper throws.
            Microsoft.Office.Interop.Excel.Range range = null;
            string strRange = string.Empty;

            try
            {
                foreach (string index in rangeData)
                {
                    //64(alpha)+64(alpha)+1(non alpha)+(25*2)+64(alpha)+64(alpha)+3(%)+1(non alpha)+(25*2)=221
                    //Overall max range length is 256.
                    if (strRange.Length + index.Length + 1 > 256)  //+1--->1 means ","
                    {
                        // When the next address plus its comma would pass 256 characters, the
                        // queued batch is flushed first. Example: with 250 characters queued, a
                        // 5-character address gives 250+5+1=256, which still fits. A following
                        // 2-character address gives 256+2+1=259, so the batch is sent and a new
                        // one begins.
                        range = sheet.Range[strRange.ToRangeString(), Type.Missing];
                        // The helper takes range by ref, so whatever Range it leaves in the
                        // variable is the one released next.
                        helper(ref range);
                        if (range != null)
                        {
                            Marshal.ReleaseComObject(range);
                            range = null;
                        }
                        strRange = string.Empty;
                    }

                    // Every address, the last one included, is followed by a comma, and the text
                    // goes through ToRangeString before reaching sheet.Range.
                    strRange += index + ",";

                    // Aborting returns without sending the batch still queued, so those addresses
                    // are left unformatted.
                    if (isAborted())
                    {
                        return;
                    }
                }

                // Sends the final partial batch; an empty rangeData array never calls the helper.
                if (strRange != string.Empty)
                {
                    range = sheet.Range[strRange.ToRangeString(), Type.Missing];
                    helper(ref range);
                    if (range != null)
                    {
                        Marshal.ReleaseComObject(range);
                        range = null;
                    }
                }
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

        #endregion SetupRange

        #region DrawBorders

        /// <summary>
        /// Draws continuous lines on the edges that borders names; All also lines the inner cells
        /// and None draws nothing.
        /// </summary>
        public static void DrawBorders(Microsoft.Office.Interop.Excel.Range range, Borders borders)
        {
            // All sets LineStyle on the whole Borders collection in one call and returns, since
            // the name holds none of the edge words the loop below searches for.
            if (borders == Borders.All)
            {
                range.Borders.LineStyle = XlLineStyle.xlContinuous;
                return;
            }

            // Example: LeftTopBottom contains Left, Top and Bottom, so three edges are drawn.
            // RightTop draws Right and Top, and None matches no key and draws nothing.
            var edges = new Dictionary<string, XlBordersIndex>
            {
                { "Left", XlBordersIndex.xlEdgeLeft }, { "Right", XlBordersIndex.xlEdgeRight },
                { "Top", XlBordersIndex.xlEdgeTop }, { "Bottom", XlBordersIndex.xlEdgeBottom },
            };
            foreach (var edge in edges)
            {
                if (borders.ToString().Contains(edge.Key))
                {
                    range.Borders[edge.Value].LineStyle = XlLineStyle.xlContinuous;
                }
            }
        }

        #endregion DrawBorders
    }
}
