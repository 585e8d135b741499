/*
 * Renders the detail rows and statistics panels of the report view. For a detail row,
 * GetErrorString or GetSingleLanguageAnalysisReportString turns a file report into a list of
 * ErrorDetail rows in the shared m_errorDetailList, keeping only what the project's analysis
 * settings enable. Each row is a label plus up to three value strings. The drawing methods then
 * paint that list one cell per row, with alternating backgrounds and black vertical borders. For
 * statistics, StatisticsParentPanel stacks a total panel and per-language panels vertically,
 * keeping a running height and each panel's top in m_skipLabelPositionList, and draws only the
 * panels that meet the scrolled viewport. Per-language panels show pie charts, a bar chart and an
 * error table laid out by GetHeight, plus the language's share of all erroneous files, computed
 * when the parent panel is built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Alto.Data;
using Alto.Properties;


namespace Alto.Controls
{
    public partial class AltoReportPanel : UserControl
    {
        #region Parts for ErrorReports panel

        partial class DetailsTableItem : DetailsTableBase
        {
            /// <summary>
            /// Immutable row of a detail table. ErrorName is the row label, Localized the value
            /// measured on the checked file, Reference the value of the reference-language file,
            /// and Variation the difference between them. Fields not passed to a constructor are
            /// set to string.Empty, so the defaulted ones are empty rather than null.
            /// </summary>
            public class ErrorDetail
            {
                #region privates
                private string m_errorName;
                private string m_referenced;
                private string m_localized;
                private string m_variation;
                #endregion

                #region properties
                public string ErrorName
                {
                    get { return m_errorName; }
                }
                public string Reference
                {
                    get { return m_referenced; }
                }
                public string Localized
                {
                    get { return m_localized; }
                }
                public string Variation
                {
                    get { return m_variation; }
                }
                #endregion

                #region constructor
                /// <summary>
                /// Used for the "No Error" case: one all-empty row that still takes up a line of
                /// height.
                /// </summary>
                public ErrorDetail()
                {
                    m_errorName = string.Empty;
                    m_localized = string.Empty;
                    m_referenced = string.Empty;
                    m_variation = string.Empty;
                }
                public ErrorDetail(string errorName)
                {
                    m_errorName = errorName;
                    m_localized = string.Empty;
                    m_referenced = string.Empty;
                    m_variation = string.Empty;
                }
                public ErrorDetail(string errorName, string localized)
                {
                    m_errorName = errorName;
                    m_localized = localized;
                    m_referenced = string.Empty;
                    m_variation = string.Empty;
                }
                public ErrorDetail(string errorName, string localized, string referenced)
                {
                    m_errorName = errorName;
                    m_localized = localized;
                    m_referenced = referenced;
                    m_variation = string.Empty;
                }
                /// <summary>
                /// The argument order is name, localized, referenced, variation, which differs from
                /// the field order. Comparative rows pass the checked file's value before the
                /// reference value.
                /// </summary>
                public ErrorDetail(string errorName, string localized, string referenced, string variation)
                {
                    m_errorName = errorName;
                    m_localized = localized;
                    m_referenced = referenced;
                    m_variation = variation;
                }
                #endregion
            }

            #region public functions
            /// <summary>
            /// Paints a single file-name row. Both rectangles arrive with a template X and width.
            /// Their Y is moved to the row's scrolled position (m_top minus the scroll offset) and
            /// their height set to m_height, so one template serves every row. Rectangle is a
            /// struct, so these changes stay local to this call.
            /// </summary>
            public void DrawOnlyFileName(Graphics g, int vScrollValue, Rectangle baseRect, Rectangle nameRect)
            {
                baseRect.Y = m_top - vScrollValue;
                nameRect.Y = baseRect.Y;
                baseRect.Height = m_height;
                nameRect.Height = m_height;

                // GetRowData is raised with the final on-screen row rectangle before anything is
                // drawn, so subscribers see exactly where this row is painted.
                if (GetRowData != null) { GetRowData(this, baseRect); }

                DrawBackground(g, baseRect);

                // RECTANGLE LINE
                g.DrawLine(Pens.Black, baseRect.Left, baseRect.Top, baseRect.Left, baseRect.Bottom);
                // The right border is drawn at Right - 1 because a rectangle's Right is one pixel
                // past its last column. DrawBackground narrows its fill by one pixel for the same
                // reason, leaving this column to the line.
                g.DrawLine(Pens.Black, baseRect.Right - 1, baseRect.Top, baseRect.Right - 1, baseRect.Bottom);

                // DRAW FILE NAME
                DrawFileIcon(g, ref nameRect);
                // DrawFileIcon has already moved nameRect past the icon, so the name starts after
                // it. PathEllipsis shortens long paths in the middle rather than cutting off the
                // end.
                TextRenderer.DrawText(
                    g,
                    m_fileName,
                    m_s_rowFont,
                    nameRect,
                    Colors.ReportForMonitorWhiteForeColor,
                    TextFormatFlags.PathEllipsis | TextFormatFlags.VerticalCenter
                );
            }

            /// <summary>
            /// Paints the rows built by GetSingleLanguageAnalysisReportString: one row per
            /// ErrorDetail, each m_s_singleLanguageTableCellHeight tall, starting at the item's
            /// scrolled top. baseRect spans the whole item (m_height) and is used only for the
            /// outer border lines, which are redrawn on every pass of the loop.
            /// </summary>
            public void DrawSingleLanaugeAnalysisReport(Graphics g, int vScrollValue, Rectangle baseRect, Rectangle nameRect, Rectangle valueRect)
            {
                baseRect.Y = m_top - vScrollValue;
                nameRect.Y = baseRect.Y;
                valueRect.Y = baseRect.Y;
                baseRect.Height = m_height;

                if (GetRowData != null) { GetRowData(this, baseRect); }

                // BACKGROUND
                nameRect.Height = m_s_singleLanguageTableCellHeight;
                valueRect.Height = m_s_singleLanguageTableCellHeight;

                // m_index normally holds this item's position in the table and drives
                // DrawBackground's alternating colours. Here it is borrowed as a per-row counter
                // so the sub-rows of one item alternate among themselves, then restored after the
                // loop. Example: three details draw with indices 0, 1, 2 (dark, light, dark), and
                // m_index then returns to its old value.
                var indexBackup = m_index;
                m_index = 0;

                foreach (var ed in m_errorDetailList)
                {
                    // BACKGROUND
                    DrawBackground(g, nameRect);

                    // ERROR NAME
                    TextRenderer.DrawText(
                        g,
                        ed.ErrorName,
                        m_s_rowFont,
                        nameRect,
                        Colors.ReportForMonitorWhiteForeColor,
                        TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter
                    );

                    // "File missing" rows come from the Files case of
                    // GetSingleLanguageAnalysisReportString and carry no value. Their value cell
                    // is neither filled nor bordered, and the name cell gets the inner border
                    // lines instead.
                    if (ed.ErrorName != "File missing")
                    {
                        // BACKGROUND
                        DrawBackground(g, valueRect);

                        // LOCALIZED
                        TextRenderer.DrawText(
                            g,
                            ed.Localized,
                            m_s_rowFont,
                            valueRect,
                            Color.Yellow,
                            TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                        );

                        // RECT LINES
                        DrawEgde(g, baseRect, valueRect);
                    }
                    else
                    {
                        DrawEgde(g, baseRect, nameRect);
                    }

                    // Moves both cells one row down; the counter step flips the background colour
                    // for the next row.
                    m_index++;
                    nameRect.Y += m_s_singleLanguageTableCellHeight;
                    valueRect.Y += m_s_singleLanguageTableCellHeight;
                }

                m_index = indexBackup;
            }
            #endregion

            #region private functions
            /// <summary>
            /// Builds the rows of a comparative-analysis report for one localized file and returns
            /// the height they need. reportName selects the category. Within it, a row is added
            /// only when the file report flags that problem and the matching check is enabled in
            /// the comparative settings, so a disabled check hides its error even if it was
            /// detected. The new list replaces m_errorDetailList, which the drawing code reads.
            /// </summary>
            private int GetErrorString(LocalizedFileReport locReport, string reportName)
            {
                var analysisSettings = Globals.Project.ComparativeAnalysisSettings;
                FileReport reference = null;
                // Reference values come from the reference language's report, keyed by the file's
                // ReferenceFile. They are fetched only for files that are not extra; for extra
                // files reference stays null.
                if (!locReport.Extra)
                {
                    reference = Globals.Project.AnalysisReport.LanguageReports[Globals.Project.SourceProject.ReferenceLanguage].FileReports[locReport.ReferenceFile];
                }

                m_errorDetailList = new List<ErrorDetail>();
                #region report type
                switch (reportName)
                {
                    #region files
                    case "Files":
                        var filesSettings = Globals.Project.ComparativeAnalysisSettings.Files;
                        if (locReport.Extra && filesSettings.CheckExtraFiles)
                        {
                            m_errorDetailList.Add(new ErrorDetail("Extra file"));
                        }
                        if (locReport.Missing && filesSettings.CheckMissingFiles)
                        {
                            m_errorDetailList.Add(new ErrorDetail("Missing file"));
                        }

                        break;
                    #endregion

                    #region format
                    // File-type rows compare upper-cased extensions, with the localized side taken
                    // from ExtraName. Example: ".ogg" on the localized file and ".wav" on the
                    // reference give ".OGG" and ".WAV".
                    case "Format":
                        var formatSettings = Globals.Project.ComparativeAnalysisSettings.Format;
                        if (locReport.WrongFileType && formatSettings.CheckFileType)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "File type",
                                Path.GetExtension(locReport.ExtraName).ToUpper(),
                                Path.GetExtension(locReport.ReferenceFile).ToUpper()
                                ));
                        }
                        if (locReport.WrongSampleRate && formatSettings.CheckSampleRate)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Sample rate",
                                locReport.SampleRate.ToString() + " Hz",
                                reference.SampleRate.ToString() + " Hz"
                                ));
                        }
                        if (locReport.WrongBitDepth && formatSettings.CheckBitDepth)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Bit depth",
                                locReport.BitDepth.ToFriendlyString(),
                                reference.BitDepth.ToFriendlyString()
                                ));
                        }
                        if (locReport.WrongChannels && formatSettings.CheckChannels)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Channels",
                                locReport.Channels.ToString(),
                                reference.Channels.ToString()
                                ));
                        }
                        break;
                    #endregion

                    #region level
                    // Level rows carry a fourth column, the absolute difference. Values are
                    // rounded to one decimal and formatted in the current culture. Example: -23.46
                    // becomes "-23.5 LUFS", or "-23,5 LUFS" where a comma is the decimal
                    // separator.
                    case "Level":
                        var levelSettings = Globals.Project.ComparativeAnalysisSettings.Level;
                        if (locReport.BadLevelAverage && levelSettings.CheckLKFS)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Loudness",
                                Math.Round(locReport.LevelAverage, 1).ToString(CultureInfo.CurrentCulture) + " LUFS",
                                Math.Round(reference.LevelAverage, 1).ToString(CultureInfo.CurrentCulture) + " LUFS",
                                Math.Round(locReport.LevelAverageAbsDiff, 1).ToString(CultureInfo.CurrentCulture) + " LU"
                                ));
                        }
                        if (locReport.BadLevelPeak && levelSettings.CheckPeak)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Peak",
                                Math.Round(locReport.LevelPeak, 1).ToString(CultureInfo.CurrentCulture) + " dBTP",
                                Math.Round(reference.LevelPeak, 1).ToString(CultureInfo.CurrentCulture) + " dBTP",
                                Math.Round(locReport.LevelPeakAbsDiff, 1).ToString(CultureInfo.CurrentCulture) + " dBTP"
                                ));
                        }
                        if (locReport.BadLevelRange && levelSettings.CheckLRA)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Range",
                                Math.Round(locReport.LevelRange, 1).ToString(CultureInfo.CurrentCulture) + " LUFS",
                                Math.Round(reference.LevelRange, 1).ToString(CultureInfo.CurrentCulture) + " LUFS",
                                Math.Round(locReport.LevelRangeAbsDiff, 1).ToString(CultureInfo.CurrentCulture) + " LU"
                                ));
                        }
                        break;
                    #endregion

                    #region timing
                    case "Timing":
                        var timingSettings = Globals.Project.ComparativeAnalysisSettings.Timing;
                        if (locReport.BadDuration && timingSettings.CheckDuration)
                        {
                            // The difference column follows the configured variation mode. In
                            // Absolute mode the absolute difference is shown as a time string.
                            // Otherwise it shows the relative difference rounded to two decimals
                            // with a percent sign, e.g. 4.567 becomes "4.57 %".
                            if (analysisSettings.Timing.DurationMode == AnalysisSettings.VariationMode.Absolute)
                            {
                                m_errorDetailList.Add(new ErrorDetail(
                                    "Duration",
                                    StringUtils.SecondsToString(locReport.Duration),
                                    StringUtils.SecondsToString(reference.Duration),
                                    StringUtils.SecondsToString(locReport.DurationAbsDiff)
                                    ));
                            }
                            else
                            {
                                m_errorDetailList.Add(new ErrorDetail(
                                    "Duration",
                                    StringUtils.SecondsToString(locReport.Duration),
                                    StringUtils.SecondsToString(reference.Duration),
                                    Math.Round(locReport.DurationRelDiff, 2).ToString(CultureInfo.CurrentCulture) + " %"
                                    ));
                            }
                        }
                        // Leading silence follows the same pattern as duration, with its own mode
                        // setting.
                        if (locReport.BadPaddingInDuration && timingSettings.CheckPaddingIn)
                        {
                            if (analysisSettings.Timing.PaddingInMode == AnalysisSettings.VariationMode.Absolute)
                            {
                                m_errorDetailList.Add(new ErrorDetail(
                                    "Silence in",
                                    StringUtils.SecondsToString(locReport.PaddingIn),
                                    StringUtils.SecondsToString(reference.PaddingIn),
                                    StringUtils.SecondsToString(locReport.PaddingInAbsDiff)
                                    ));
                            }
                            else
                            {
                                m_errorDetailList.Add(new ErrorDetail(
                                    "Silence in",
                                    StringUtils.SecondsToString(locReport.PaddingIn),
                                    StringUtils.SecondsToString(reference.PaddingIn),
                                    Math.Round(locReport.PaddingInRelDiff, 2).ToString(CultureInfo.CurrentCulture) + " %"
                                    ));
                            }
                        }
                        // Trailing silence follows the same pattern, again with its own mode
                        // setting.
                        if (locReport.BadPaddingOutDuration && timingSettings.CheckPaddingOut)
                        {
                            if (analysisSettings.Timing.PaddingOutMode == AnalysisSettings.VariationMode.Absolute)
                            {
                                m_errorDetailList.Add(new ErrorDetail(
                                    "Silence out",
                                    StringUtils.SecondsToString(locReport.PaddingOut),
                                    StringUtils.SecondsToString(reference.PaddingOut),
                                    StringUtils.SecondsToString(locReport.PaddingOutAbsDiff)
                                    ));
                            }
                            else
                            {
                                m_errorDetailList.Add(new ErrorDetail(
                                    "Silence out",
                                    StringUtils.SecondsToString(locReport.PaddingOut),
                                    StringUtils.SecondsToString(reference.PaddingOut),
                                    Math.Round(locReport.PaddingOutRelDiff, 2).ToString(CultureInfo.CurrentCulture) + " %"
                                    ));
                            }
                        }
                        break;
                    #endregion

                    #region spectral
                    // The spectral centroid is labelled Pitch and rounded to whole hertz, e.g.
                    // 1234.6 gives "1235 Hz".
                    case "Spectral":
                        var spectralSettings = Globals.Project.ComparativeAnalysisSettings.Spectral;
                        if (locReport.BadCentroid && spectralSettings.CheckCentroid)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Pitch",
                                Math.Round(locReport.Centroid, 0).ToString() + " Hz",
                                Math.Round(reference.Centroid, 0).ToString() + " Hz",
                                Math.Round(locReport.CentroidDiff, 0).ToString() + " Hz"
                                ));
                        }

                        break;
                    #endregion

                    // "No Error" yields one empty row, so the item still takes exactly one row of
                    // height.
                    case "No Error":
                        m_errorDetailList.Add(new ErrorDetail());
                        break;

                    // Unknown report names leave the list empty, and the method then returns 0.
                    default:
                        break;
                }
                #endregion

                // Height is one BASE_HEIGHT per row. Example: two errors give 2 * BASE_HEIGHT.
                return BASE_HEIGHT * m_errorDetailList.Count;
            }

            /// <summary>
            /// Builds the rows of a single-language report for one file. Unlike the comparative
            /// version, rows depend only on which checks are enabled, not on any error flag, so
            /// each enabled check lists the file's measured value. Only the Files category depends
            /// on the file being missing. Rows set only the name and the localized value, and the
            /// return value is always 0, so callers cannot use it as a height.
            /// </summary>
            private int GetSingleLanguageAnalysisReportString(FileReport fileReport, string reportName)
            {
                var analysisSettings = Globals.Project.SingleLanguageAnalysisSettings;
                m_errorDetailList = new List<ErrorDetail>();
                #region report type
                switch (reportName)
                {
                    #region format
                    case "Format":
                        var formatSettings = analysisSettings.Format;
                        if (formatSettings.CheckFileType)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "File type",
                                Path.GetExtension(fileReport.Path)
                                ));
                        }
                        if (formatSettings.CheckSampleRate)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Sample rate",
                                fileReport.SampleRate.ToString() + " Hz"
                                ));
                        }
                        if (formatSettings.CheckBitDepth)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Bit depth",
                                fileReport.BitDepth.ToFriendlyString()
                                ));
                        }
                        if (formatSettings.CheckChannels)
                        {
                            // Channels are shown through GetChannelFriendlyString here, rather
                            // than as the raw count used in comparative rows.
                            m_errorDetailList.Add(new ErrorDetail(
                                "Channels",
                                GetChannelFriendlyString(fileReport.Channels)
                                ));
                        }
                        break;
                    #endregion

                    #region level
                    case "Level":
                        var levelSettings = analysisSettings.Level;
                        if (levelSettings.CheckLKFS)
                        {
                            // Level and centroid values go through GetSLADetailsText, so sentinel
                            // or non-finite measurements show as "n/a" instead of a number.
                            m_errorDetailList.Add(new ErrorDetail(
                                "Loudness",
                                GetSLADetailsText(fileReport.LevelAverage, 1, " LUFS")
                                ));
                        }
                        if (levelSettings.CheckPeak)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Peak",
                                GetSLADetailsText(fileReport.LevelPeak, 1, " dBTP")
                                ));
                        }
                        if (levelSettings.CheckLRA)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Range",
                                GetSLADetailsText(fileReport.LevelRange, 1, " LU")
                                ));
                        }
                        break;
                    #endregion

                    #region timing
                    case "Timing":
                        var timingSettings = analysisSettings.Timing;
                        if (timingSettings.CheckDuration)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Duration",
                                StringUtils.SecondsToString(fileReport.Duration)
                                ));
                        }
                        if (timingSettings.CheckPaddingIn)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Silence in",
                                StringUtils.SecondsToString(fileReport.PaddingIn)
                                ));
                        }
                        if (timingSettings.CheckPaddingOut)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Silence out",
                                StringUtils.SecondsToString(fileReport.PaddingOut)
                                ));
                        }
                        break;
                    #endregion

                    #region spectral
                    case "Spectral":
                        var spectralSettings = analysisSettings.Spectral;
                        if (spectralSettings.CheckCentroid)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "Pitch",
                                GetSLADetailsText(fileReport.Centroid, 0, " Hz")
                                ));
                        }
                        break;
                    #endregion

                    #region files
                    case "Files":
                        // This label must stay exactly "File missing", because
                        // DrawSingleLanaugeAnalysisReport compares against this string to skip the
                        // value cell.
                        if (fileReport.Missing)
                        {
                            m_errorDetailList.Add(new ErrorDetail(
                                "File missing",
                                string.Empty
                                ));
                        }
                        break;
                    #endregion

                    default:
                        break;
                }
                #endregion

                return 0;
            }
            /// <summary>
            /// Formats a measured value with the given number of decimal places and unit, in the
            /// current culture. float.MinValue, float.MaxValue, either infinity or NaN yield "n/a".
            /// Example: (12.345f, 1, " LUFS") gives "12.3 LUFS", while float.NegativeInfinity gives
            /// "n/a".
            /// </summary>
            private string GetSLADetailsText(float value, int didits, string unit)
            {
                // NaN must be tested with float.IsNaN, because NaN compares unequal to everything,
                // including itself.
                if (value == float.MinValue || value == float.MaxValue || value == float.NegativeInfinity || value == float.PositiveInfinity || float.IsNaN(value))
                {
                    return "n/a";
                }
                else
                {
                    return Math.Round(value, didits).ToString(CultureInfo.CurrentCulture) + unit;
                }
            }

            // DRAWING FUNCTIONS START
            private void DrawBackground(Graphics g, Rectangle baseRect)
            {
                // Fills the given cell. Selection overrides the alternating pattern; otherwise an
                // even m_index gets the dark colour and an odd one the light colour. The copy is
                // one pixel narrower, so the fill never covers the column at Right - 1 where the
                // right border is drawn.
                Rectangle bgRect = baseRect;
                bgRect.Width--;
                if (m_bSelected)
                {
                    using (var b = new SolidBrush(Colors.RowSelectedBackground))
                    { g.FillRectangle(b, bgRect); }
                }
                else
                {
                    // The using block disposes each brush right after its fill, since GDI+ brushes
                    // hold native resources.
                    using (var b = new SolidBrush(m_index % 2 == 0 ? Colors.RowDarkBackground : Colors.RowLightBackground))
                    { g.FillRectangle(b, bgRect); }
                }
            }

            /// <summary>
            /// Draws the four vertical borders of a row: the item's outer left and right edges and
            /// both edges of the given cell. The cell's right edge is drawn at Right itself, one
            /// pixel further out than the outer edge at Right - 1.
            /// </summary>
            private void DrawEgde(Graphics g, Rectangle baseRect, Rectangle errorRect)
            {
                g.DrawLine(Pens.Black, baseRect.Left, baseRect.Top, baseRect.Left, baseRect.Bottom);
                g.DrawLine(Pens.Black, baseRect.Right - 1, baseRect.Top, baseRect.Right - 1, baseRect.Bottom);
                g.DrawLine(Pens.Black, errorRect.Left, errorRect.Top, errorRect.Left, errorRect.Bottom);
                g.DrawLine(Pens.Black, errorRect.Right, errorRect.Top, errorRect.Right, errorRect.Bottom);
            }

            /// <summary>
            /// Same as DrawEgde, but without the cell's right edge, which leaves that side open.
            /// </summary>
            private void DrawEgheForFiles(Graphics g, Rectangle baseRect, Rectangle errorRect)
            {
                g.DrawLine(Pens.Black, baseRect.Left, baseRect.Top, baseRect.Left, baseRect.Bottom);
                g.DrawLine(Pens.Black, baseRect.Right - 1, baseRect.Top, baseRect.Right - 1, baseRect.Bottom);
                g.DrawLine(Pens.Black, errorRect.Left, errorRect.Top, errorRect.Left, errorRect.Bottom);
            }

            /// <summary>
            /// Draws the file icon vertically centred at the left of nameRect. Then, through ref,
            /// it narrows nameRect by the icon width so the text drawn next starts after the icon.
            /// Example: Y 100, height 24 and icon height 16 give an icon top of 100 + 12 - 8 = 104,
            /// using integer division.
            /// </summary>
            private void DrawFileIcon(Graphics g, ref Rectangle nameRect)
            {
                var iconTop = nameRect.Y + nameRect.Height / 2 - Resources.ARPDetailFileIcon.Height / 2;
                g.DrawImage(Resources.ARPDetailFileIcon, nameRect.X, iconTop, Resources.ARPDetailFileIcon.Width, Resources.ARPDetailFileIcon.Height);
                nameRect.X += Resources.ARPDetailFileIcon.Width;
                nameRect.Width -= Resources.ARPDetailFileIcon.Width;
            }
            // DRAWING FUNCTIONS END
            #endregion
        }
        #endregion

        #region Parts for statiscs
        /// <summary>
        /// Parent Panel for StatisticsLanguagePanels
        /// </summary>
        class StatisticsParentPanel : ParentPanelBase
        {
            #region members
            /// <summary>
            /// For each non-reference language, its share in percent of all files that have at
            /// least one enabled error. It is filled only for the Comparative kind.
            /// </summary>
            private Dictionary<string, float> m_languagePercentageDic;
            #endregion

            #region properties
            public Kinds Kind { get; set; }
            #endregion

            #region public functions
            /// <summary>
            /// Creates the panel list and, depending on kind, the total panel that sits first; any
            /// other kind leaves the list empty. Per-language panels are appended later through
            /// AddLanguage.
            /// </summary>
            public StatisticsParentPanel(int parentWidth, Kinds kind) : base()
            {
                Kind = kind;
                m_listLanguagePanel = new List<LanguagePanelBase>();
                if (Kind == Kinds.Comparative)
                {
                    InitializeForComparative(parentWidth);
                }
                else if (Kind == Kinds.SingleLanguage)
                {
                    InitializeForSingleLanguageAnalysis(parentWidth);
                }
            }

            /// <summary>
            /// Draws only the panels that overlap the visible band from vScrollValue to
            /// vScrollValue plus the parent height; a panel touching the band only at an edge is
            /// skipped. Example: with scroll 500 and height 400, a panel spanning 300 to 500 is
            /// skipped, while one spanning 450 to 700 is drawn.
            /// </summary>
            public override void Draw(Graphics g, Size parentSize, int vScrollValue)
            {
                // A negative scroll value is treated as 0, so the band never starts above the
                // content.
                if (vScrollValue < 0) { vScrollValue = 0; }

                var visibleTop = vScrollValue;
                var visibleBottom = vScrollValue + parentSize.Height;

                foreach (var lp in m_listLanguagePanel)
                {
                    if (lp.Top < visibleBottom && lp.Bottom > visibleTop)
                    {
                        // Each panel is drawn with the fixed PANEL_WIDTH, not the parent's width.
                        lp.Draw(g, PANEL_WIDTH, vScrollValue, visibleTop, visibleBottom);
                    }
                }
            }

            /// <summary>
            /// Appends a panel for one language below the existing ones. Only the Comparative kind
            /// creates panels, and a language without statistics produces none, so in those cases
            /// nothing changes. The new panel was laid out at the current m_height, so adding its
            /// height keeps the running total equal to the next free top.
            /// </summary>
            public void AddLanguage(string languageName, int parentWidth)
            {
                StatisticsLanguagePanel lp = null;
                if (Kind == Kinds.Comparative)
                {
                    lp = AddLanguageForComparative(languageName, parentWidth);
                }
                if (lp != null)
                {
                    m_listLanguagePanel.Add(lp);
                    m_height += lp.Height;
                    m_skipLabelPositionList.Add(lp.Top);
                }
            }

            /// <summary>
            /// Re-lays out panels from the top for a new width. Each panel's GetHeight receives the
            /// running height as its top, and the returned height is added, so the panels stack
            /// without gaps. m_skipLabelPositionList is rebuilt with each laid-out panel's top, and
            /// finally the bottom of the list's last panel.
            /// </summary>
            public void UpdateHeight(int parentWidth)
            {
                m_skipLabelPositionList.Clear();
                m_height = 0;
                foreach (var lp in m_listLanguagePanel)
                {
                    // && binds tighter than ||, so for Comparative every panel is laid out. For
                    // other kinds, panels whose exact runtime type is StatisticsLanguagePanel or
                    // StatisticsTotalPanel are skipped. GetType().Equals matches exact types only,
                    // so subclasses are still laid out.
                    if (Kind == Kinds.Comparative ||
                        !lp.GetType().Equals(typeof(StatisticsLanguagePanel)) &&
                        !lp.GetType().Equals(typeof(StatisticsTotalPanel)))
                    {
                        m_height = m_height +
                            lp.GetHeight(parentWidth, m_height);
                        m_skipLabelPositionList.Add(lp.Top);
                    }
                }
                if (m_listLanguagePanel.Count != 0)
                {
                    m_skipLabelPositionList.Add(m_listLanguagePanel.Last().Bottom);
                }
            }
            #endregion

            #region private functions
            /// <summary>
            /// Puts the total panel at the top. It then counts, per non-reference language, the
            /// localized files with at least one error whose check is enabled, and turns those
            /// counts into percentages of the sum over all languages. A file with several errors
            /// counts only once.
            /// </summary>
            private void InitializeForComparative(int parentWidth)
            {
                var tp = new StatisticsTotalPanel(parentWidth, m_height);
                m_listLanguagePanel.Add(tp);
                m_height = m_height + tp.Height;
                m_skipLabelPositionList.Add(tp.Top);

                var filesSettings = Globals.Project.ComparativeAnalysisSettings.Files;
                var formatSettings = Globals.Project.ComparativeAnalysisSettings.Format;
                var levelSettings = Globals.Project.ComparativeAnalysisSettings.Level;
                var timingSettings = Globals.Project.ComparativeAnalysisSettings.Timing;
                var spectralSettings = Globals.Project.ComparativeAnalysisSettings.Spectral;

                m_languagePercentageDic = new Dictionary<string, float>();
                float error_sum = 0.0f;
                foreach (var langRep in Globals.Project.AnalysisReport.LanguageReports)
                {
                    // The reference language is only the basis of comparison, so it gets no entry.
                    if (langRep.Key != Globals.Project.SourceProject.ReferenceLanguage)
                    {
                        m_languagePercentageDic.Add(langRep.Key, 0.0f);
                        foreach (var frep in langRep.Value.FileReports)
                        {
                            // Only LocalizedFileReport entries carry comparison flags; other
                            // report types in the map are passed over.
                            var locfrep = frep.Value as LocalizedFileReport;
                            if (locfrep != null)
                            {
                                if ((filesSettings.CheckExtraFiles && locfrep.Extra) ||
                                    (filesSettings.CheckMissingFiles && locfrep.Missing) ||
                                    (formatSettings.CheckBitDepth && locfrep.WrongBitDepth) ||
                                    (formatSettings.CheckChannels && locfrep.WrongChannels) ||
                                    (formatSettings.CheckFileType && locfrep.WrongFileType) ||
                                    (formatSettings.CheckSampleRate && locfrep.WrongSampleRate) ||
                                    (levelSettings.CheckPeak && locfrep.BadLevelPeak) ||
                                    (levelSettings.CheckLKFS && locfrep.BadLevelAverage) ||
                                    (levelSettings.CheckLRA && locfrep.BadLevelRange) ||
                                    (timingSettings.CheckDuration && locfrep.BadDuration) ||
                                    (timingSettings.CheckPaddingIn && locfrep.BadPaddingInDuration) ||
                                    (timingSettings.CheckPaddingOut && locfrep.BadPaddingOutDuration) ||
                                    (spectralSettings.CheckCentroid && locfrep.BadCentroid))
                                {
                                    m_languagePercentageDic[langRep.Key] = m_languagePercentageDic[langRep.Key] + 1.0f;
                                    error_sum = error_sum + 1.0f;
                                }
                            }
                        }
                    }
                }
                // Example: counts of 3 and 1 give a sum of 4 and shares of 75 and 25. Zero counts
                // are skipped, which also keeps a zero sum from producing 0/0 = NaN when no file
                // has errors.
                for (int i = 0; i < m_languagePercentageDic.Count; i++)
                {
                    // The key is read from a fresh list copy instead of enumerating the
                    // dictionary, since the loop reassigns its values.
                    var k = m_languagePercentageDic.Keys.ToList()[i];
                    if (m_languagePercentageDic[k] != 0.0f)
                    {
                        m_languagePercentageDic[k] = (m_languagePercentageDic[k] / (float)error_sum) * 100.0f;
                    }
                }
            }

            /// <summary>
            /// Single-language statistics show only a total panel, and AddLanguage adds nothing for
            /// this kind.
            /// </summary>
            private void InitializeForSingleLanguageAnalysis(int parentWidth)
            {
                var tp = new SingleLanguageAnalysisStatiscsTotalPanel(parentWidth, m_height);
                m_listLanguagePanel.Add(tp);
                m_height = m_height + tp.Height;
                m_skipLabelPositionList.Add(tp.Top);
            }

            /// <summary>
            /// Returns null when the analysis statistics have no entry for the language, which
            /// makes AddLanguage skip it. Otherwise the panel is placed at the current m_height,
            /// with the share computed in InitializeForComparative.
            /// </summary>
            private StatisticsLanguagePanel AddLanguageForComparative(string languageName, int parentWidth)
            {
                if (Globals.Project.AnalysisReport.Statistics.m_errorPerLanguage.ContainsKey(languageName))
                {
                    var statistics = Globals.Project.AnalysisReport.Statistics.m_errorPerLanguage[languageName];
                    return new StatisticsLanguagePanel(languageName, m_height, parentWidth, statistics, m_languagePercentageDic[languageName]);
                }
                return null;
            }
            #endregion
        }

        /// <summary>
        /// 言語ごとのエラー状況を表すパネル
        /// </summary>
        class StatisticsLanguagePanel : StatisticsLanguagePanelBase
        {
            #region members
            /// <summary>
            /// Share of all error files, rounded to two decimals; a value of zero hides the arrow
            /// in Draw.
            /// </summary>
            private float m_percentage;
            private LanguageFirstPieChart m_firstPieChart;
            private LanguageSecondPieChart m_secontPieChart;
            private ErrorStatistics m_errorStats;
            #endregion

            #region public functions
            /// <summary>
            /// Layout happens in the constructor. GetHeight creates the charts and the table at the
            /// given top and sets m_top and m_height, from which m_bottom follows.
            /// </summary>
            public StatisticsLanguagePanel(string languageName, int top, int parentWidth, ErrorStatistics stats, float percentageOfAllLanguages)
                : base()
            {
                m_languageName = languageName;
                m_errorStats = stats;
                GetHeight(parentWidth, top);
                m_bottom = m_top + m_height;
                m_percentage = (float)Math.Round(percentageOfAllLanguages, 2);
            }

            /// <summary>
            /// Draws the label band, the share text, both pie charts, a connecting arrow, the bar
            /// chart and, if it has rows, the error table. The charts receive the scroll offset and
            /// the visible band to position themselves.
            /// </summary>
            public override void Draw(Graphics g, int parentWidth, int vScrollValue, int realTop, int realBottom)
            {
                DrawLabel(g, parentWidth, vScrollValue);
                DrawLabelInfo(g, parentWidth, vScrollValue);
                m_firstPieChart.Draw(g, vScrollValue, realTop, realBottom);
                m_secontPieChart.Draw(g, vScrollValue, realTop, realBottom);
                if (m_percentage != 0)
                {
                    // The arrow is a 20-pixel-wide line with an arrow cap. It starts 35 pixels
                    // left of the first pie's right edge and 10 pixels above its vertical centre,
                    // and runs 130 pixels to the right. Example: a pie with right 300, top 100 and
                    // height 200 at scroll 0 gives a line from (265, 190) to (395, 190).
                    using (var pen = new Pen(Colors.ReportArrowColor, 20))
                    {
                        pen.EndCap = LineCap.ArrowAnchor;
                        var c1_x = m_firstPieChart.Rect.Right + -35;
                        var c1_y = m_firstPieChart.Rect.Top + m_firstPieChart.Rect.Height / 2 - vScrollValue;
                        c1_y = c1_y + -10;
                        g.DrawLine(pen, c1_x, c1_y, c1_x + 130, c1_y);
                    }
                }
                m_crossBarChart.Draw(g, vScrollValue, realTop, realBottom);

                if (m_errorFileAnalysisTable.HasRows)
                {
                    m_errorFileAnalysisTable.Draw(g, vScrollValue, realTop, realBottom);
                }
            }
            /// <summary>
            /// Recreates all charts and the table for the given width and top, and returns the
            /// panel's height. That height is the label height plus a 40-pixel gap, the taller of
            /// the two pies, the table height if it has rows, and a 30-pixel bottom margin.
            /// Example: label 30, pies 200 and 180, and table 120 give 30 + 40 + 200 + 120 + 30 =
            /// 420.
            /// </summary>
            public override int GetHeight(int parentWidth, int top)
            {
                m_top = top;
                m_height = m_s_languageLabelHeight + 40;
                m_firstPieChart = new LanguageFirstPieChart(m_languageName, 0, m_top + m_height, m_errorStats);
                // The second pie starts at the first pie's right edge and top, so the two sit side
                // by side.
                m_secontPieChart = new LanguageSecondPieChart(m_firstPieChart.Rect.Right, m_firstPieChart.Rect.Top, m_errorStats, m_languageName);
                // The bar chart shares the pies' top. Its height is not added, so the pies alone
                // set the height of that band.
                m_crossBarChart = new CrossBarChart(parentWidth, m_firstPieChart.Rect.Top, m_errorStats);
                m_height = m_height +
                    (m_firstPieChart.Rect.Height >= m_secontPieChart.Rect.Height ?
                     m_firstPieChart.Rect.Height : m_secontPieChart.Rect.Height);

                // The table is aligned with the first pie's left edge and placed directly below
                // the taller pie.
                m_errorFileAnalysisTable = new ErrorFileAnalysisTable(m_firstPieChart.Rect.X, m_top + m_height, parentWidth, m_errorStats);
                if (m_errorFileAnalysisTable.HasRows)
                {
                    m_height += m_errorFileAnalysisTable.Rect.Height;
                }
                m_height += 30;
                return m_height;
            }
            #endregion

            #region private functions
            private void DrawLabelInfo(Graphics g, int parentWidth, int vScrollValue)
            {
                // Shown right-aligned in the same band as the language label, e.g. "12.5% of all
                // errors", with the number formatted in the current culture.
                var percentage = m_percentage.ToString(CultureInfo.CurrentCulture) + "% of all errors";
                var rect = new Rectangle(0, m_top - vScrollValue, parentWidth, m_s_languageLabelHeight);
                TextRenderer.DrawText(
                    g,
                    percentage,
                    m_s_languageLabelFont,
                    rect,
                    Color.Yellow,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter
                );
            }
            #endregion
        }

        public partial class StatisticsTotalPanel : StatisticsLanguagePanelBase
        {
            #region constants
            private const int CIRCLE_SIZE = 180;
            private const int CIRCLE_MARGIN = 10;
            private const int ROWS_WIDTH = 150;
            #endregion

            #region members
            private Rectangle m_mainCircleRectangle;
            private TotalMidArea m_midArea;

            private uint m_referenceFileNum;
            private string m_refLanguageName;
            private long m_refFilseSize;// in byte
            private float m_refFilesTotalDuration;
            #endregion

            #region public functions
            /// <summary>
            /// The panel is labelled "Total". GetHeight lays out its contents, and m_bottom follows
            /// from the resulting top and height.
            /// </summary>
            public StatisticsTotalPanel(int parentWidth, int top) : base()
            {
                m_languageName = "Total";

                GetHeight(parentWidth, top);
                m_bottom = m_top + m_height;
            }
            /// <summary>
            /// Draw order is the label, the main circle, the bar chart and the middle area, then
            /// the table only when it has rows.
            /// </summary>
            public override void Draw(Graphics g, int parentWidth, int vScrollValue, int realTop, int realBottom)
            {
                DrawLabel(g, parentWidth, vScrollValue);
                DrawMainCircle(g, realTop, realBottom, vScrollValue);
                m_crossBarChart.Draw(g, vScrollValue, realTop, realBottom);
                m_midArea.Draw(g, vScrollValue, realTop, realBottom);

                if (m_errorFileAnalysisTable.HasRows)
                {
                    m_errorFileAnalysisTable.Draw(g, vScrollValue, realTop, realBottom);
                }
            }
            #endregion
        }
        #endregion
    }
}
