/*
 * Shows analysis reports in a WinForms control with two views, details and statistics, chosen by
 * two radio buttons. Tab group panels filter which languages and report categories appear, and
 * their tabs come from the project settings and analysis results in Globals.Project.
 * RefreshReports resets the file search text and rebuilds the tabs for the current Kind. It then
 * recreates the details and statistics panels from the checked tabs and fits the vertical scroll
 * bar to the active panel's height. Keys and the mouse wheel move the scroll bar to positions the
 * child panels compute, and shortcut keys raise the playback and editor events. The tab groups
 * exist only after OnLoad, so the refresh methods do nothing before it.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alto.Data;

#endregion

namespace Alto.Controls
{
    /// <summary>
    /// Alto 解析レポートを表示するパネルを表すクラスです。
    /// </summary>
    public partial class AltoReportPanel : UserControl
    {
        #region Constants

        private const int FIXED_REPORT_PANEL_WIDTH = 1028;

        private const string TEXT_INITIAL_FILE_NAME_SEARCH = "Search file name...";

        #endregion

        #region Private fields

        /// <summary>
        /// Holds the report category tabs (Files, Format, Level and so on) for comparative details,
        /// docked at the bottom. It is created together with the two groups below in
        /// InitializeTabGroupPanels and stays null before OnLoad and in design mode, so
        /// RefreshReports and ClearReports test only this field before using all three.
        /// </summary>
        private AltoReportTabGroupPanel m_artgpDetailsReports;
        /// <summary>
        /// Holds language tabs in Comparative mode. In SingleLanguage mode
        /// RefreshTabGroupForSingleLanguage fills it with report categories instead, which is why
        /// CheckedReportTabList reads this group for that kind.
        /// </summary>
        private AltoReportTabGroupPanel m_artgpDetailsLanguages;
        private AltoReportTabGroupPanel m_artgpStatisticsLanguages;
        /// <summary>
        /// Replaced by a new instance on every RefreshDetails; its Height sets the vertical scroll
        /// bar's Maximum while the details view is active.
        /// </summary>
        private DetailsParentPanel m_detailPanel;
        /// <summary>
        /// Replaced on every RefreshStatistics; its Height sets the scroll bar's Maximum while the
        /// statistics view is active.
        /// </summary>
        private StatisticsParentPanel m_statisticsPanel;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// ClearReports disables both view radio buttons and ShowReport enables them again, so the
        /// user can switch views only between those calls.
        /// </summary>
        private AltoReportKindRadioButton m_radioShowDetails;
        private AltoReportKindRadioButton m_radioShowStatistics;
        private Panel m_pnlTabControls;
        /// <summary>
        /// Its Minimum, Maximum and step sizes are set only in UpdateVScrollBar; navigation code
        /// writes positions returned by the child panels into Value.
        /// </summary>
        private AltoVScrollBar m_scrollVerti;
        private AltoHScrollBar m_scrollHori;
        /// <summary>
        /// OnLoad and OnSizeChanged place these four buttons just right of the vertical scroll bar,
        /// separated by the scroll bar's right margin.
        /// </summary>
        private AltoReportUpDownScroolButton m_btnPrevLabel;
        private AltoReportUpDownScroolButton m_btnPrevLanguage;
        private AltoReportUpDownScroolButton m_btnNextLabel;
        private AltoReportUpDownScroolButton m_btnNextLanguage;
        private AltoDoubleBufferedPanel m_pnlContent;
        /// <summary>
        /// Kept in the control tree of m_pnlTabControls only while Kind is SingleLanguage; the
        /// constructor and the Kind setter add or remove it.
        /// </summary>
        private AltoTextBox m_txtSearchForSingleLanguageAnalysis;

        #endregion

        #region Static property variables

        /// <summary>
        /// ラベル、ヘッダーの、言語名ラベルの高さを取得または設定します。
        /// </summary>
        public int LanguageLabelHeight
        {
            get { return m_s_languageLabelHeight; }
            set { m_s_languageLabelHeight = value; }
        }

        /// <summary>
        /// ラベル、ヘッダーの、言語名ラベルのフォントを取得または設定します。
        /// </summary>
        public Font LanguageLabelFont
        {
            get { return m_s_languageLabelFont; }
            set { m_s_languageLabelFont = value; }
        }

        /// <summary>
        /// ラベル、ヘッダーの、行ヘッダー名ラベルの高さを取得または設定します。
        /// </summary>
        public int HeaderLabelHeight
        {
            get { return m_s_headerLabelHeight; }
            set { m_s_headerLabelHeight = value; }
        }

        /// <summary>
        /// ラベル、ヘッダーの、行ヘッダー名ラベルのフォントを取得または設定します。
        /// </summary>
        public Font HeaderLabelFont
        {
            get { return m_s_headerLabelFont; }
            set { m_s_headerLabelFont = value; }
        }

        /// <summary>
        /// ファイル名、および、報告文書にフォントを取得または設定します。
        /// </summary>
        public Font RowFont
        {
            get { return m_s_rowFont; }
            set { m_s_rowFont = value; }
        }

        /// <summary>
        /// ラウドネス測定値（統合値）のフォントを取得または設定します。
        /// </summary>
        public Font TotalBiggerFont
        {
            get { return m_s_totalBiggerFont; }
            set { m_s_totalBiggerFont = value; }
        }

        /// <summary>
        /// ラウドネス測定値（範囲）、および、最大真値ピークのフォントを取得または設定します。
        /// </summary>
        public Font TotalFont
        {
            get { return m_s_totalFont; }
            set { m_s_totalFont = value; }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Written only through Kind, so that the search box's presence always matches the kind.
        /// </summary>
        private Kinds m_kind;

        /// <summary>
        /// 解析種類を示す値を取得または設定します。
        /// </summary>
        public Kinds Kind
        {
            get { return m_kind; }
            set
            {
                // Setting Kind only adds or removes the search box; tabs and panels keep their old
                // content until RefreshReports rebuilds them for the new kind. Kinds other than
                // these two leave the control tree unchanged.
                m_kind = value;

                if (m_kind == Kinds.Comparative)
                {
                    // The Contains check lets Comparative be set repeatedly without trying to
                    // remove a box that is already gone.
                    if (m_pnlTabControls.Controls.Contains(m_txtSearchForSingleLanguageAnalysis))
                        m_pnlTabControls.Controls.Remove(m_txtSearchForSingleLanguageAnalysis);
                }
                else if (m_kind == Kinds.SingleLanguage)
                {
                    // The guard keeps the box from being added twice when SingleLanguage is set
                    // again.
                    if (!m_pnlTabControls.Controls.Contains(m_txtSearchForSingleLanguageAnalysis))
                        m_pnlTabControls.Controls.Add(m_txtSearchForSingleLanguageAnalysis);
                }
            }
        }

        /// <summary>
        /// Current y-position of scroll bar. Differs between "Detail" and "Statistics" mode.
        /// </summary>
        private int m_beforeDetailsPanelVScrollValue;
        /// <summary>
        /// ClearReports resets both stored positions to 0.
        /// </summary>
        private int m_beforeStatisticsPanelVScrollValue;

        /// <summary>
        /// List of report strings (e.g. File, Format, Level, ...) that is selected as checked.
        /// </summary>
        public List<string> CheckedReportTabList
        {
            // Comparative keeps categories in the reports group, while every other kind reads the
            // details-languages group, which holds categories in SingleLanguage mode. The result
            // lists the texts of checked tabs in tab order as a new list. The tab groups must
            // already exist, so this can only be read after OnLoad.
            get
            {
                var tabList = (Kind == Kinds.Comparative) ? m_artgpDetailsReports.TabList : m_artgpDetailsLanguages.TabList;
                return tabList.Where(t => t.Checked).Select(t => t.Text).ToList();
            }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// 音声再生を要求したときに発生します。
        /// </summary>
        public event AltoReportPanelShortcutEventHandler PlaySound;

        /// <summary>
        /// 音声編集を要求したときに発生します。
        /// </summary>
        public event AltoReportPanelShortcutEventHandler RunSoundEditor;

        /// <summary>
        /// Waveformタブへの切り替えを要求したときに発生します。
        /// </summary>
        public event AltoReportPanelShortcutEventHandler SwitchToWaveform;

        /// <summary>
        /// Ctrl + Space用のイベントハンドラ
        /// </summary>
        public event AltoReportPanelShortcutEventHandler CtrlSpaceCallback;

        #endregion
        
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public AltoReportPanel()
        {
            // Creates the designer controls; every field used below and in OnLoad depends on this
            // call.
            InitializeComponent();
            Disposed += new EventHandler(AltoReportPanel_Disposed);
            Click += new EventHandler(AltoReportPanel_Click);
            VisibleChanged += new EventHandler(AltoReportPanel_VisibleChanged);
            // The search box starts detached and appears only once Kind is set to SingleLanguage.
            if (m_pnlTabControls.Controls.Contains(m_txtSearchForSingleLanguageAnalysis))
            {
                m_pnlTabControls.Controls.Remove(m_txtSearchForSingleLanguageAnalysis);
            }

            // Double buffering avoids flicker when OnPaint draws the background image under the
            // child controls.
            DoubleBuffered = true;
        }

        /// <summary>
        /// Builds category tab labels from the project's analysis settings, in the fixed order
        /// Files, Format, Level, Timing, Spectral. A category is listed only if at least one of its
        /// checks is enabled. Single-language mode never lists "Files" here, and any other kind
        /// gets an empty list. For example, a comparative project with only CheckPeak and
        /// CheckCentroid enabled yields ["Level", "Spectral", "No Error"].
        /// </summary>
        private static List<string> GetAvailableReportStrings(Kinds kind)
        {
            List<string> reportStrings = new List<string>();
            if (kind == Kinds.Comparative)
            {

                if (Globals.Project.ComparativeAnalysisSettings.Files.CheckExtraFiles || Globals.Project.ComparativeAnalysisSettings.Files.CheckMissingFiles)
                {
                    reportStrings.Add("Files");
                }

                if (Globals.Project.ComparativeAnalysisSettings.Format.CheckBitDepth || Globals.Project.ComparativeAnalysisSettings.Format.CheckChannels || Globals.Project.ComparativeAnalysisSettings.Format.CheckFileType || Globals.Project.ComparativeAnalysisSettings.Format.CheckSampleRate)
                {
                    reportStrings.Add("Format");
                }

                if (Globals.Project.ComparativeAnalysisSettings.Level.CheckPeak || Globals.Project.ComparativeAnalysisSettings.Level.CheckLKFS || Globals.Project.ComparativeAnalysisSettings.Level.CheckLRA)
                {
                    reportStrings.Add("Level");
                }

                if (Globals.Project.ComparativeAnalysisSettings.Timing.CheckDuration || Globals.Project.ComparativeAnalysisSettings.Timing.CheckPaddingIn || Globals.Project.ComparativeAnalysisSettings.Timing.CheckPaddingOut)
                {
                    reportStrings.Add("Timing");
                }

                if (Globals.Project.ComparativeAnalysisSettings.Spectral.CheckCentroid)
                {
                    reportStrings.Add("Spectral");
                }

                // Comparative mode always ends with "No Error", even when no check is enabled;
                // RefreshReports unchecks it afterwards so that error-free entries start hidden.
                reportStrings.Add("No Error");
            }
            else if (kind == Kinds.SingleLanguage)
            {
                if (Globals.Project.SingleLanguageAnalysisSettings.Format.CheckBitDepth || Globals.Project.SingleLanguageAnalysisSettings.Format.CheckChannels || Globals.Project.SingleLanguageAnalysisSettings.Format.CheckFileType || Globals.Project.SingleLanguageAnalysisSettings.Format.CheckSampleRate)
                {
                    reportStrings.Add("Format");
                }

                if (Globals.Project.SingleLanguageAnalysisSettings.Level.CheckPeak || Globals.Project.SingleLanguageAnalysisSettings.Level.CheckLKFS || Globals.Project.SingleLanguageAnalysisSettings.Level.CheckLRA)
                {
                    reportStrings.Add("Level");
                }

                if (Globals.Project.SingleLanguageAnalysisSettings.Timing.CheckDuration || Globals.Project.SingleLanguageAnalysisSettings.Timing.CheckPaddingIn || Globals.Project.SingleLanguageAnalysisSettings.Timing.CheckPaddingOut)
                {
                    reportStrings.Add("Timing");
                }

                if (Globals.Project.SingleLanguageAnalysisSettings.Spectral.CheckCentroid)
                {
                    reportStrings.Add("Spectral");
                }
            }

            return reportStrings;
        }

        #region Public methods

        /// <summary>
        /// 報告パネルを更新します。
        /// </summary>
        public void RefreshReports()
        {
            // Clears the stored scroll position before the panels are rebuilt.
            m_beforeDetailsPanelVScrollValue = 0;
            m_beforeDetailsPanelVScrollValue = 0;
            // The search text is reset before the details are rebuilt, because
            // RefreshDetailsForSingleLanguage filters file names through CheckFileName.
            InitializeFileSearchTextBoxText();

            // The order matters: the tabs are rebuilt first because RefreshDetails and
            // RefreshStatistics read the tabs' texts and Checked states.
            RefreshTabGroupePanel();
            RefreshDetails();
            RefreshStatistics();

            // A non-null reports group means InitializeTabGroupPanels has run, so the other two
            // groups exist as well.
            if (m_artgpDetailsReports != null)
            {
                m_artgpDetailsLanguages.RefreshTabGroup();
                m_artgpDetailsReports.RefreshTabGroup();
                m_artgpStatisticsLanguages.RefreshTabGroup();

                // After each group is redrawn, all of its tabs are selected. Then "No Error" alone
                // is unchecked, which gives every refresh the same default filter.
                m_artgpDetailsLanguages.AllSelected();
                m_artgpDetailsReports.AllSelected();
                m_artgpStatisticsLanguages.AllSelected();

                m_artgpDetailsReports.TabUnchecked("No Error");
            }
        }

        /// <summary>
        /// 報告パネルをクリアします。
        /// </summary>
        public void ClearReports()
        {
            // Resets the stored scroll positions and empties every tab group. The view buttons
            // stay disabled until ShowReport.
            m_beforeDetailsPanelVScrollValue = 0;
            m_beforeStatisticsPanelVScrollValue = 0;
            if (m_artgpDetailsReports != null)
            {
                m_artgpDetailsReports.ClearTabs();
                m_artgpDetailsReports.Refresh();
                m_artgpDetailsLanguages.ClearTabs();
                m_artgpDetailsLanguages.Refresh();
                m_artgpStatisticsLanguages.ClearTabs();
                m_artgpStatisticsLanguages.Refresh();
            }

            // With neither view checked, the user cannot pick a view until ShowReport enables and
            // checks Details.
            m_radioShowDetails.Checked = false;
            m_radioShowStatistics.Checked = false;
            m_radioShowDetails.Enabled = false;
            m_radioShowStatistics.Enabled = false;
        }

        /// <summary>
        /// 詳細を表示できる状態にします。
        /// </summary>
        public void ShowReport()
        {
            // Unchecking first makes the next assignment a real change, so the CheckedChanged
            // handler runs even if Details was already checked.
            m_radioShowDetails.Checked = false;
            m_radioShowDetails.Checked = true;
            m_radioShowDetails.Enabled = true;
            m_radioShowStatistics.Enabled = true;
            // Focuses the content panel so that navigation keys reach its PreviewKeyDown handler
            // right away.
            m_pnlContent.Focus();
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// 読み込み時に呼び出されます。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnLoad(EventArgs e)
        {
            // The handlers and tab groups are set up here rather than in the constructor, so the
            // refresh methods are no-ops until the control has loaded.
            base.OnLoad(e);
            // The same key handler is shared by the radio buttons, the three tab groups and the
            // content panel, so navigation keys work whichever of them has focus.
            m_radioShowDetails.GetPreviewKeyDownData += new GetPreviewKeyDownDateEventHander(ARTGP_GetPreviewKeyDownData);
            m_radioShowStatistics.GetPreviewKeyDownData += new GetPreviewKeyDownDateEventHander(ARTGP_GetPreviewKeyDownData);
            m_radioShowDetails.CheckedChanged += new EventHandler(ChangeViewRadioButton_CheckedChanged);
            m_radioShowStatistics.CheckedChanged += new EventHandler(ChangeViewRadioButton_CheckedChanged);
            // Creates the tab groups before the details radio button is checked below, because its
            // CheckedChanged handler was attached just above.
            InitializeTabGroupPanels();
            // Selects the details view at load only when the control itself is enabled.
            m_radioShowDetails.Checked = Enabled;
            // The scroll bar sits at the content panel's right edge, and each button's Left is
            // computed from the scroll bar's Right. The scroll bar must therefore be placed first.
            m_scrollVerti.Left = m_pnlContent.Right;
            m_scrollVerti.Scroll += new EventHandler(m_scrollVerti_Scroll);
            // A 10-pixel minimum thumb keeps the thumb grabbable when the report panel is much
            // taller than the view.
            m_scrollVerti.MinimumThumbHeight = 10;
            m_scrollVerti.Value = 0;
            m_btnNextLabel.Click += new EventHandler(m_btnNextLabel_Click);
            m_btnNextLanguage.Click += new EventHandler(m_btnNextLanguage_Click);
            m_btnPrevLabel.Click += new EventHandler(m_btnPrevLabel_Click);
            m_btnPrevLanguage.Click += new EventHandler(m_btnPrevLanguage_Click);
            m_btnNextLabel.Left = m_scrollVerti.Right + m_scrollVerti.Margin.Right;
            m_btnNextLanguage.Left = m_scrollVerti.Right + m_scrollVerti.Margin.Right;
            m_btnPrevLabel.Left = m_scrollVerti.Right + m_scrollVerti.Margin.Right;
            m_btnPrevLanguage.Left = m_scrollVerti.Right + m_scrollVerti.Margin.Right;
            m_pnlContent.Paint += new PaintEventHandler(m_pnlContent_Paint);
            m_pnlContent.MouseDown += new MouseEventHandler(m_pnlContent_MouseDown);
            m_pnlContent.MouseEnter += new EventHandler(m_pnlContent_MouseEnter);
            m_pnlContent.DoubleClick += new EventHandler(m_pnlContent_DoubleClick);
            m_pnlContent.PreviewKeyDown += new PreviewKeyDownEventHandler(ARTGP_GetPreviewKeyDownData);
            // 背景色をプログラム的に指定する
            m_pnlContent.BackColor = BackColor;

            InitializeFileSearchTextBoxText();
            // Gives the search box the control's background color, like the content panel above.
            m_txtSearchForSingleLanguageAnalysis.BackColor = BackColor;
            m_txtSearchForSingleLanguageAnalysis.GotFocus += new EventHandler(m_txtSearchForSingleLanguageAnalysis_GotFocus);
            m_txtSearchForSingleLanguageAnalysis.LostFocus += new EventHandler(m_txtSearchForSingleLanguageAnalysis_LostFocus);
            m_txtSearchForSingleLanguageAnalysis.InnerTextBoxLostFocus += new EventHandler(m_txtSearchForSingleLanguageAnalysis_InnerTextBoxLostFocus);
            m_txtSearchForSingleLanguageAnalysis.InnerTextBoxTextChanged += new EventHandler(m_txtSearchForSingleLanguageAnalysis_InnerTextBoxTextChanged);
        }

        /// <summary>
        /// サイズが変更されたときに呼び出されます。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // For any width, the scroll bar moves to the content panel's new right edge and the
            // four buttons move just right of it. All five are anchored top, bottom and left, so
            // later resizes stretch them vertically without shifting them sideways.
            if (m_pnlContent.Width < 1000)
            {
                m_scrollVerti.Left = m_pnlContent.Right;
                m_scrollVerti.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                m_btnNextLabel.Left = m_scrollVerti.Right + m_scrollVerti.Margin.Right;
                m_btnNextLanguage.Left = m_scrollVerti.Right + m_scrollVerti.Margin.Right;
                m_btnPrevLabel.Left = m_scrollVerti.Right + m_scrollVerti.Margin.Right;
                m_btnPrevLanguage.Left = m_scrollVerti.Right + m_scrollVerti.Margin.Right;
                m_btnNextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                m_btnNextLanguage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                m_btnPrevLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                m_btnPrevLanguage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            }
            else
            {
                m_scrollVerti.Left = m_pnlContent.Right;
                m_scrollVerti.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                m_btnNextLabel.Left = m_scrollVerti.Right + m_scrollVerti.Margin.Right;
                m_btnNextLanguage.Left = m_scrollVerti.Right + m_scrollVerti.Margin.Right;
                m_btnPrevLabel.Left = m_scrollVerti.Right + m_scrollVerti.Margin.Right;
                m_btnPrevLanguage.Left = m_scrollVerti.Right + m_scrollVerti.Margin.Right;
                m_btnNextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                m_btnNextLanguage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                m_btnPrevLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                m_btnPrevLanguage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            }

            // The horizontal scroll bar spans exactly the content panel's width.
            m_scrollHori.Width = m_pnlContent.Width;
            if (m_statisticsPanel != null)
            {
                // Recomputes the statistics panel's height with the same 1000 that
                // RefreshStatistics passes to its constructor and AddLanguage.
                m_statisticsPanel.UpdateHeight(1000);
            }

            // The range must be refreshed after a resize because LargeChange follows the content
            // panel's height and Maximum follows the child panel's height.
            UpdateVScrollBar();
            m_pnlContent.Refresh();
        }

        /// <summary>
        /// マウスホイールが動いた時に呼び出されます。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Does nothing while the scroll bar is disabled, which is the case whenever no view is
            // selected.
            if (m_scrollVerti.Enabled)
            {
                // In single-language details, each wheel notch jumps to the previous or next
                // entry, using the position the details panel returns.
                if (Kind == Kinds.SingleLanguage && m_radioShowDetails.Checked)
                {
                    if (Math.Sign(e.Delta) == 1)
                    {
                        m_scrollVerti.Value = m_detailPanel.SkipPreviousLanguage();
                    }
                    else
                    {
                        m_scrollVerti.Value = m_detailPanel.SkipNextLanguage();
                    }
                }
                else
                {
                    // Otherwise the wheel moves by SmallChange. A positive Delta scrolls up, and a
                    // zero Delta counts as down because Math.Sign(0) is not 1. For example, a
                    // 500-pixel view gives SmallChange 50, so one notch up from 300 goes to 250.
                    if (Math.Sign(e.Delta) == 1)
                    {
                        m_scrollVerti.Value = m_scrollVerti.Value - m_scrollVerti.SmallChange;
                    }
                    else
                    {
                        m_scrollVerti.Value = m_scrollVerti.Value + m_scrollVerti.SmallChange;
                    }
                }
            }
        }

        /// <summary>
        /// 描画時に呼び出されます。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Draws the background image at the bottom-right corner, 15 pixels above the bottom
            // edge, only if its left edge would fall right of m_btnNextLanguage. For example, with
            // Width 1400 and an image 300 wide, x is 1100 and the image is drawn if the buttons
            // end before 1100.
            var x = Width - Properties.Resources.BackgroundMap.Width;
            if (x > m_btnNextLanguage.Right)
            {
                e.Graphics.DrawImage(Properties.Resources.BackgroundMap, x, Height - (Properties.Resources.BackgroundMap.Height + 15),
                    Properties.Resources.BackgroundMap.Width,
                    Properties.Resources.BackgroundMap.Height);
            }
            // The image is drawn before base.OnPaint, so Paint event handlers draw on top of it.
            base.OnPaint(e);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// フォント名です。
        /// </summary>
        private const string FONT_NAME = "Calibri";

        /// <summary>
        /// タブグループパネルを初期化します。
        /// </summary>
        private void InitializeTabGroupPanels()
        {
            // Returning in design mode keeps the designer from reading Globals.Project. All three
            // groups then stay null, so every refresh method skips its work.
            if (DesignMode)
            {
                return;
            }

            m_artgpDetailsReports = new AltoReportTabGroupPanel();
            m_artgpDetailsReports.Dock = DockStyle.Bottom;
            m_artgpDetailsReports.TabCheckedChanged += new TabCheckedChangedEventHandler(m_artgpDetailsReports_TabCheckedChanged);
            m_artgpDetailsReports.GetPreviewKeyDownData += new GetPreviewKeyDownDateEventHander(ARTGP_GetPreviewKeyDownData);

            // The category tabs come from the current Kind, so the Kind should be set before the
            // control loads.
            var reportStrings = GetAvailableReportStrings(Kind);
            foreach (var reportString in reportStrings)
            {
                m_artgpDetailsReports.AddTab(reportString, true);
            }
            m_artgpDetailsReports.CheckAllSelected();

            m_artgpDetailsLanguages = new AltoReportTabGroupPanel();
            m_artgpDetailsLanguages.Dock = DockStyle.Top;
            m_artgpDetailsLanguages.TabCheckedChanged += new TabCheckedChangedEventHandler(m_artgpDetailsLanguages_TabCheckedChanged);
            m_artgpDetailsLanguages.GetPreviewKeyDownData += new GetPreviewKeyDownDateEventHander(ARTGP_GetPreviewKeyDownData);

            m_artgpStatisticsLanguages = new AltoReportTabGroupPanel();
            m_artgpStatisticsLanguages.Dock = DockStyle.Top;
            m_artgpStatisticsLanguages.TabCheckedChanged += new TabCheckedChangedEventHandler(m_artgpStatisticsLanguages_TabCheckedChanged);
            m_artgpStatisticsLanguages.GetPreviewKeyDownData += new GetPreviewKeyDownDateEventHander(ARTGP_GetPreviewKeyDownData);

            // These three checks leave the two language groups created but empty when there is no
            // analysis report or it has no language reports.
            if (Globals.Project.AnalysisReport == null)
            {
                return;
            }

            if (Globals.Project.AnalysisReport.LanguageReports == null)
            {
                return;
            }

            if (Globals.Project.AnalysisReport.LanguageReports.Count == 0)
            {
                return;
            }

            //refLang
            string referenceLanguageName = Globals.Project.SourceProject.ReferenceLanguage;

            // The reference language tab appears only when the reference language has at least one
            // missing file. Folder projects, and a ReferenceLanguage with no entry in
            // LanguageReports, get no reference language tab.
            var refMissingCount = (Globals.Project.SourceProject is FolderProject || !Globals.Project.AnalysisReport.LanguageReports.ContainsKey(referenceLanguageName)) ? 0 : Globals.Project.AnalysisReport.LanguageReports[referenceLanguageName].FileReports.Count(fr => fr.Value.Missing);
            if (refMissingCount != 0)
            {
                // Here the reference tab's text gets a "(Ref)" suffix, for example "English(Ref)".
                // RefreshDetailsForComparative recognizes it with Contains.
                m_artgpDetailsLanguages.AddTab(referenceLanguageName + "(Ref)", true);
            }

            //Languages
            foreach (var language in Globals.Project.ComparativeAnalysisSettings.Languages)
            {
                m_artgpDetailsLanguages.AddTab(language, true);
                m_artgpStatisticsLanguages.AddTab(language, true);
            }

            m_artgpDetailsLanguages.CheckAllSelected();
            m_artgpStatisticsLanguages.CheckAllSelected();
        }

        /// <summary>
        /// Handles keys for the radio buttons, tab groups and content panel. Keys are dispatched to
        /// the active view, and the handler does nothing when that view's panel has not been built
        /// yet.
        /// </summary>
        private void ARTGP_GetPreviewKeyDownData(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking these keys as input keys lets the control receive them, instead of WinForms
            // using them for focus movement or dialog buttons.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior || e.KeyCode == Keys.Space || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
            {
                e.IsInputKey = true;
            }

            if (m_radioShowDetails.Checked && m_detailPanel != null)
            {
                switch (e.KeyCode)
                {
                    // Left and Right do nothing in either view.
                    case Keys.Left:
                        break;

                    case Keys.Right:
                        break;

                    case Keys.Up:
                        // The Skip methods return the scroll position of the target row, so
                        // assigning the result scrolls there. Up and Down move by label, while
                        // PageUp and PageDown move by language.
                        m_scrollVerti.Value = m_detailPanel.SkipPreviousLabel();
                        break;

                    case Keys.Down:
                        m_scrollVerti.Value = m_detailPanel.SkipNextLabel();
                        break;

                    case Keys.Prior:
                        m_scrollVerti.Value = m_detailPanel.SkipPreviousLanguage();
                        break;

                    case Keys.Next:
                        m_scrollVerti.Value = m_detailPanel.SkipNextLanguage();
                        break;

                    // Space raises PlaySound and Ctrl+Space raises CtrlSpaceCallback. A selected
                    // row takes precedence and passes its reference file name, file name and
                    // language. With only a file name area selected, its language name is passed
                    // as both file arguments and an empty string as the language. With nothing
                    // selected, or no subscriber, nothing happens.
                    case Keys.Space:
                        if (e.Control)
                        {
                            if (CtrlSpaceCallback != null)
                            {
                                if (m_detailPanel.SelectedRow != null)
                                {
                                    CtrlSpaceCallback(m_detailPanel.SelectedRow.ReferenceFileName, m_detailPanel.SelectedRow.FileName, m_detailPanel.SelectedRow.LanguageName);
                                }
                                else if (m_detailPanel.SelectedFileNameArea != null)
                                {
                                    CtrlSpaceCallback(m_detailPanel.SelectedFileNameArea.LanguageName, m_detailPanel.SelectedFileNameArea.LanguageName, string.Empty);
                                }
                            }
                        }
                        else
                        {
                            if (PlaySound != null)
                            {
                                if (m_detailPanel.SelectedRow != null)
                                {
                                    PlaySound(m_detailPanel.SelectedRow.ReferenceFileName, m_detailPanel.SelectedRow.FileName, m_detailPanel.SelectedRow.LanguageName);
                                }
                                else if (m_detailPanel.SelectedFileNameArea != null)
                                {
                                    PlaySound(m_detailPanel.SelectedFileNameArea.LanguageName, m_detailPanel.SelectedFileNameArea.LanguageName, string.Empty);
                                }
                            }
                        }

                        break;

                    // Enter raises RunSoundEditor with the same argument rules as Space.
                    case Keys.Return:

                        if (RunSoundEditor != null)
                        {
                            if (m_detailPanel.SelectedRow != null)
                            {
                                RunSoundEditor(m_detailPanel.SelectedRow.ReferenceFileName, m_detailPanel.SelectedRow.FileName, m_detailPanel.SelectedRow.LanguageName);
                            }
                            else if (m_detailPanel.SelectedFileNameArea != null)
                            {
                                RunSoundEditor(m_detailPanel.SelectedFileNameArea.LanguageName, m_detailPanel.SelectedFileNameArea.LanguageName, string.Empty);
                            }
                        }

                        break;

                    // Only Ctrl+Tab acts here; plain Tab is captured as an input key but otherwise
                    // ignored.
                    case Keys.Tab:
                        if (e.Control)
                        {
                            CallSwitchToWaveFormEvent();
                        }

                        break;
                    case Keys.Home:
                        m_scrollVerti.Value = 0;
                        break;
                    case Keys.End:
                        // The panel's height equals the Maximum set in UpdateVScrollBar, so End
                        // scrolls as far down as the bar allows.
                        m_scrollVerti.Value = m_detailPanel.Height;
                        break;
                }
            }
            else if (m_radioShowStatistics.Checked && m_statisticsPanel != null)
            {
                // The statistics view treats Up like PageUp and Down like PageDown, stepping by
                // label, and raises no shortcut events.
                switch (e.KeyCode)
                {
                    case Keys.Left:
                        break;

                    case Keys.Right:
                        break;

                    case Keys.Up:
                    case Keys.Prior:
                        m_scrollVerti.Value = m_statisticsPanel.SkipPreviousLabel();
                        break;

                    case Keys.Down:
                    case Keys.Next:
                        m_scrollVerti.Value = m_statisticsPanel.SkipNextLabel();
                        break;
                    case Keys.Home:
                        m_scrollVerti.Value = 0;
                        break;
                    case Keys.End:
                        m_scrollVerti.Value = m_statisticsPanel.Height;
                        break;
                }
            }
        }

        /// <summary>
        /// Maps the scroll bar to the active view: range 0 to the child panel's height, LargeChange
        /// equal to the visible content height, and SmallChange a truncated tenth of that. For
        /// example, a 4000-pixel details panel in a 600-pixel view gives Maximum 4000, LargeChange
        /// 600 and SmallChange 60. If Details is checked its panel wins; with no view or panel, the
        /// bar is disabled and its range is all zero.
        /// </summary>
        private void UpdateVScrollBar()
        {
            if (m_detailPanel != null && m_radioShowDetails.Checked)
            {
                m_scrollVerti.Enabled = true;
                m_scrollVerti.Minimum = 0;
                m_scrollVerti.Maximum = m_detailPanel.Height;
                m_scrollVerti.LargeChange = m_pnlContent.Height;
                m_scrollVerti.SmallChange = (int)(m_scrollVerti.LargeChange * 0.1f);
            }
            else if (m_statisticsPanel != null && m_radioShowStatistics.Checked)
            {
                m_scrollVerti.Enabled = true;
                m_scrollVerti.Minimum = 0;
                m_scrollVerti.Maximum = m_statisticsPanel.Height;
                m_scrollVerti.LargeChange = m_pnlContent.Height;
                m_scrollVerti.SmallChange = (int)(m_scrollVerti.LargeChange * 0.1f);
            }
            else
            {
                m_scrollVerti.Enabled = false;
                m_scrollVerti.Minimum = 0;
                m_scrollVerti.Maximum = 0;
                m_scrollVerti.LargeChange = 0;
                m_scrollVerti.SmallChange = 0;
            }
        }

        /// <summary>
        /// タブグループパネルを更新します。
        /// </summary>
        private void RefreshTabGroupePanel()
        {
            // Does nothing before OnLoad has created the groups; Kinds other than these two also
            // leave the tabs unchanged.
            if (m_artgpDetailsReports == null)
            {
                return;
            }

            if (Kind == Kinds.Comparative)
            {
                RefreshTabGroupForComparative();
            }
            else if (Kind == Kinds.SingleLanguage)
            {
                RefreshTabGroupForSingleLanguage();
            }
        }

        /// <summary>
        /// Rebuilds the comparative tabs: categories first, then the reference language tab when it
        /// has missing files, then each configured language in both language groups.
        /// </summary>
        private void RefreshTabGroupForComparative()
        {
            m_artgpDetailsReports.ClearTabs();

            var reportStringList = GetAvailableReportStrings(Kind);
            foreach (var reportString in reportStringList)
            {
                m_artgpDetailsReports.AddTab(reportString, false);
            }
            m_artgpDetailsReports.CheckAllSelected();

            m_artgpDetailsLanguages.ClearTabs();
            m_artgpStatisticsLanguages.ClearTabs();

            if (!(Globals.Project.SourceProject is FolderProject))
            {
                // Unlike InitializeTabGroupPanels, this tab carries no "(Ref)" suffix, but
                // RefreshDetailsForComparative still matches it through Contains.
                var referenceLanguageName = Globals.Project.SourceProject.ReferenceLanguage;

                // There is no ContainsKey guard here, so the reference language must be a key in
                // LanguageReports and AnalysisReport must be non-null.
                var refMissingCount = Globals.Project.AnalysisReport.LanguageReports[referenceLanguageName].FileReports.Count(fr => fr.Value.Missing);
                if (refMissingCount != 0)
                {
                    m_artgpDetailsLanguages.AddTab(referenceLanguageName, true);
                }
            }

            foreach (var language in Globals.Project.ComparativeAnalysisSettings.Languages)
            {
                m_artgpDetailsLanguages.AddTab(language, false);
                m_artgpStatisticsLanguages.AddTab(language, false);
            }
            m_artgpDetailsLanguages.CheckAllSelected();
            m_artgpStatisticsLanguages.CheckAllSelected();
        }

        /// <summary>
        /// Single-language mode puts the report categories into the details-languages group and
        /// leaves the statistics group empty. For example, settings giving [Format, Level] plus one
        /// missing file produce the tabs [Files, Format, Level].
        /// </summary>
        private void RefreshTabGroupForSingleLanguage()
        {
            m_artgpDetailsLanguages.ClearTabs();

            m_artgpDetailsLanguages.ClearTabs();
            m_artgpStatisticsLanguages.ClearTabs();

            List<string> rportStringList = GetAvailableReportStrings(Kind);
            // "Files" is added, at the front, only when at least one file report is marked
            // missing.
            if (Globals.Project.SingleLanguageAnalysisReport.FileReports.Values.ToList().Exists((report) => report.Missing))
            {
                rportStringList.Insert(0, "Files");
            }

            foreach (var reportString in rportStringList)
            {
                m_artgpDetailsLanguages.AddTab(reportString, false);
            }
            m_artgpDetailsLanguages.CheckAllSelected();
            m_artgpDetailsReports.CheckAllSelected();
        }

        /// <summary>
        /// 詳細タブを更新します。
        /// </summary>
        private void RefreshDetails()
        {
            if (m_artgpDetailsLanguages == null)
            {
                return;
            }

            // Each refresh builds a new details panel for the current Kind, and the scroll bar is
            // reset to the top once its range matches the new panel.
            m_detailPanel = new DetailsParentPanel(Kind);
            if (Kind == Kinds.Comparative)
            {
                RefreshDetailsForComparative();
            }
            else if (Kind == Kinds.SingleLanguage)
            {
                RefreshDetailsForSingleLanguage();
            }

            UpdateVScrollBar();
            m_scrollVerti.Value = 0;
        }

        /// <summary>
        /// Each checked language tab adds one section. The reference language is added by name with
        /// no category filter, and every other language gets its own copy of the checked category
        /// list.
        /// </summary>
        private void RefreshDetailsForComparative()
        {
            var checkedReportList = CheckedReportTabList;

            string referenceLanguageName = Globals.Project.SourceProject.ReferenceLanguage;

            foreach (AltoReportTab artao in m_artgpDetailsLanguages.TabList)
            {
                if (!artao.Checked)
                {
                    continue;
                }

                // Contains matches both the "(Ref)"-suffixed text from InitializeTabGroupPanels
                // and the plain name from RefreshTabGroupForComparative.
                if (artao.Text.Contains(referenceLanguageName))
                {
                    m_detailPanel.AddLanguage(referenceLanguageName);
                }
                else
                {
                    m_detailPanel.AddLanguage(artao.Text, checkedReportList.ToList());
                }
            }
        }

        /// <summary>
        /// When no category tab is checked, the new details panel stays empty. Otherwise, each file
        /// whose name passes CheckFileName becomes an entry, filtered by the checked categories.
        /// </summary>
        private void RefreshDetailsForSingleLanguage()
        {
            List<string> tagFilterList = CheckedReportTabList;
            if (tagFilterList.ToList().Count == 0)
            {
                return;
            }

            foreach (KeyValuePair<string, FileReport> fileReportPair in Globals.Project.SingleLanguageAnalysisReport.FileReports)
            {
                if (CheckFileName(fileReportPair.Key))
                {
                    m_detailPanel.AddLanguage(fileReportPair.Key, tagFilterList.ToList());
                }
            }
        }

        /// <summary>
        /// 統計を更新します。
        /// </summary>
        private void RefreshStatistics()
        {
            if (m_artgpStatisticsLanguages == null)
            {
                return;
            }

            // Only Comparative mode adds languages; in SingleLanguage mode the new panel stays
            // empty, and its height still feeds UpdateVScrollBar.
            m_statisticsPanel = new StatisticsParentPanel(1000, Kind);
            if (Kind == Kinds.Comparative)
            {
                RefreshStatisticsForComparative();
            }

            UpdateVScrollBar();
            m_scrollVerti.Value = 0;
        }

        private void RefreshStatisticsForComparative()
        {
            // Each checked statistics language tab is added in tab order, with the same 1000 that
            // the constructor and OnSizeChanged use.
            foreach (AltoReportTab artab in m_artgpStatisticsLanguages.TabList)
            {
                if (artab.Checked)
                {
                    m_statisticsPanel.AddLanguage(artab.Text, 1000);
                }
            }
        }

        #endregion
    }
}
