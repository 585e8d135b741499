/*
 * Handles events for the report panel, which shows either a Details view or a Statistics view and
 * lets the user switch between them with a pair of radio buttons. Switching views changes which
 * tab groups sit in m_pnlTabControls and which drawing object (m_detailPanel or m_statisticsPanel)
 * paints m_pnlContent; each view keeps its own saved vertical scroll position. Painting, mouse
 * hit-testing and the prev/next buttons all go through m_scrollVerti.Value: the drawing objects
 * take it as their vertical offset, and their skip methods return the new value. A double-click on
 * a selected row or file name raises SwitchToWaveform, with the file paths resolved according to
 * Kind. In the search box, the placeholder text means no filter is applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using tsugi.DSP;

namespace Alto.Controls
{
    /// <summary>
    /// Details panel 또는 statistics panel이 올라가는 곳.
    /// </summary>
    public partial class AltoReportPanel : UserControl
    {
        #region Events

        /// <summary>
        /// Does nothing when no handler is subscribed or nothing is selected. In Comparative mode
        /// the selected row supplies the reference file, the file and the language, and a row with
        /// a null ReferenceFileName gets a message instead of the event. In SingleLanguage mode the
        /// selected area's LanguageName is matched against each reference path's localized path;
        /// the first match raises the event, and if nothing matches, nothing happens.
        /// </summary>
        private void CallSwitchToWaveFormEvent()
        {
            if (this.SwitchToWaveform != null)
            {
                if(Kind == Kinds.Comparative)
                {
                    if (m_detailPanel.SelectedRow != null)
                    {
                        if (m_detailPanel.SelectedRow.ReferenceFileName == null)
                        {
                            AltoMessageBox.Show("This is an extra file that is not part of the project.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                            return;
                        }
                        SwitchToWaveform(m_detailPanel.SelectedRow.ReferenceFileName, m_detailPanel.SelectedRow.FileName, m_detailPanel.SelectedRow.LanguageName);
                    }
                }
                else if(Kind == Kinds.SingleLanguage)
                {
                    if (m_detailPanel.SelectedFileNameArea != null)
                    {
                        // Languages.First() needs at least one configured single-language analysis
                        // language, because First throws on an empty sequence.
                        foreach (string vfilePath in Globals.Project.ReferencePaths)
                        {
                            // Here LanguageName is compared with a localized file path. It is also
                            // passed to SwitchToWaveform as the file argument, so in this mode it
                            // carries the file's path rather than a language.
                            if (Globals.Project.SourceProject.GetLocalizedPath(vfilePath, Globals.Project.SingleLanguageAnalysisSettings.Languages.First()) == m_detailPanel.SelectedFileNameArea.LanguageName)
                            {
                                SwitchToWaveform(vfilePath, m_detailPanel.SelectedFileNameArea.LanguageName, Globals.Project.SingleLanguageAnalysisSettings.Languages.First());
                                return;
                            }
                        }
                    }
                    
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The placeholder colour is the per-channel average of DarkGray and the panel background,
        /// rounded down by integer division. For example, DarkGray (169,169,169) on a background of
        /// (40,50,60) gives (104,109,114).
        /// </summary>
        private void InitializeFileSearchTextBoxText()
        {
            int vRed = (System.Drawing.Color.DarkGray.R + this.BackColor.R) / 2;
            int vGreen = (System.Drawing.Color.DarkGray.G + this.BackColor.G) / 2;
            int vBlue = (System.Drawing.Color.DarkGray.B + this.BackColor.B) / 2;
            m_txtSearchForSingleLanguageAnalysis.ForeColor = System.Drawing.Color.FromArgb(vRed, vGreen, vBlue);
            m_txtSearchForSingleLanguageAnalysis.Text = TEXT_INITIAL_FILE_NAME_SEARCH;
        }

        /// <summary>
        /// Returns true, meaning the file passes the filter, whenever the box shows the placeholder
        /// or holds only empty or white-space text. Otherwise it does a case-insensitive substring
        /// match through ToLower; for example, "Voice" matches "npc_VOICE_01.wav".
        /// </summary>
        private bool CheckFileName(string fileName)
        {
            if(m_txtSearchForSingleLanguageAnalysis.Text == TEXT_INITIAL_FILE_NAME_SEARCH)
            {
                return true;
            }
            else
            {
                if (string.IsNullOrEmpty(m_txtSearchForSingleLanguageAnalysis.Text))
                {
                    return true;
                }
                else if (string.IsNullOrWhiteSpace(m_txtSearchForSingleLanguageAnalysis.Text))
                {
                    return true;
                }
                else if (fileName.ToLower().Contains(m_txtSearchForSingleLanguageAnalysis.Text.ToLower()))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// All four navigation buttons are made visible first, and the kind-specific handler then
        /// hides the ones that do not apply to the new view. The sender tells which radio button
        /// changed.
        /// </summary>
        private void ChangeViewRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            m_btnNextLabel.Visible = true;
            m_btnPrevLabel.Visible = true;
            m_btnNextLanguage.Visible = true;
            m_btnPrevLanguage.Visible = true;

            if(Kind == Kinds.Comparative)
            {
                ViewChangeForComparative(sender);
            }
            else if(Kind == Kinds.SingleLanguage)
            {
                ViewChangeForSingleLanguage(sender);
            }
        }

        /// <summary>
        /// Before UpdateVScrollBar runs, the scroll value of the view being left is saved, and
        /// afterwards the saved value of the view being entered is restored. This way each view
        /// returns to the position where the user left it.
        /// </summary>
        private void ViewChangeForComparative(object sender)
        {
            if (sender.Equals(m_radioShowDetails))
            {
                if (m_radioShowDetails.Checked)
                {
                    m_beforeStatisticsPanelVScrollValue = m_scrollVerti.Value;
                    UpdateVScrollBar();

                    m_scrollVerti.Value = m_beforeDetailsPanelVScrollValue;
                    m_btnNextLabel.Visible = true;
                    m_btnPrevLabel.Visible = true;
                }

                // In Comparative mode the Details view shows both the reports and the languages
                // tab groups, and unchecking it removes them again.
                if (m_radioShowDetails.Checked)
                {
                    m_pnlTabControls.Controls.Add(m_artgpDetailsReports);
                    m_pnlTabControls.Controls.Add(m_artgpDetailsLanguages);
                }
                else
                {
                    m_pnlTabControls.Controls.Remove(m_artgpDetailsReports);
                    m_pnlTabControls.Controls.Remove(m_artgpDetailsLanguages);
                }
            }
            else if (sender.Equals(m_radioShowStatistics))
            {
                if (m_radioShowStatistics.Checked)
                {
                    // The statistics panel's height is set before the scroll bar is updated for
                    // the Statistics view.
                    if (m_statisticsPanel != null) m_statisticsPanel.UpdateHeight(1000);

                    m_beforeDetailsPanelVScrollValue = m_scrollVerti.Value;
                    UpdateVScrollBar();

                    m_scrollVerti.Value = m_beforeStatisticsPanelVScrollValue;
                    m_btnNextLabel.Visible = false;
                    m_btnPrevLabel.Visible = false;
                }

                // The Statistics view adds only the languages tab group for statistics. The label
                // buttons are hidden here because they only act in the Details view.
                if (m_radioShowStatistics.Checked)
                {
                    m_pnlTabControls.Controls.Add(m_artgpStatisticsLanguages);
                }
                else
                {
                    m_pnlTabControls.Controls.Remove(m_artgpStatisticsLanguages);
                }

            }
        }

        /// <summary>
        /// Single-language mode hides the language buttons in both views and never shows the
        /// reports tab group. The search box belongs to the Details view only and is removed when
        /// Statistics is checked, so the Statistics view shows no tab group at all.
        /// </summary>
        private void ViewChangeForSingleLanguage(object sender)
        {
            if (sender.Equals(m_radioShowDetails))
            {
                if (m_radioShowDetails.Checked)
                {
                    m_beforeStatisticsPanelVScrollValue = m_scrollVerti.Value;
                    UpdateVScrollBar();

                    m_scrollVerti.Value = m_beforeDetailsPanelVScrollValue;
                    m_btnNextLabel.Visible = true;
                    m_btnPrevLabel.Visible = true;
                    m_btnNextLanguage.Visible = false;
                    m_btnPrevLanguage.Visible = false;
                }

                // The reports tab group is removed if present, in case a Comparative layout left
                // it in the tab strip.
                if (m_pnlTabControls.Controls.Contains(m_artgpDetailsReports))
                {
                    m_pnlTabControls.Controls.Remove(m_artgpDetailsReports);
                }
                
                if (m_radioShowDetails.Checked)
                {
                    m_pnlTabControls.Controls.Add(m_artgpDetailsLanguages);
                }
                else
                {
                    m_pnlTabControls.Controls.Remove(m_artgpDetailsLanguages);
                }
                if (m_radioShowDetails.Checked)
                {
                    // The Contains check keeps the search box from being added to the tab strip
                    // twice.
                    if (!m_pnlTabControls.Controls.Contains(m_txtSearchForSingleLanguageAnalysis))
                    {
                        m_pnlTabControls.Controls.Add(m_txtSearchForSingleLanguageAnalysis);
                    }
                }
                else
                {
                    if (m_pnlTabControls.Controls.Contains(m_txtSearchForSingleLanguageAnalysis))
                    {
                        m_pnlTabControls.Controls.Add(m_txtSearchForSingleLanguageAnalysis);
                    }
                }
            }
            else if (sender.Equals(m_radioShowStatistics))
            {
                if (m_radioShowStatistics.Checked)
                {
                    if(m_statisticsPanel != null) m_statisticsPanel.UpdateHeight(1000);

                    m_beforeDetailsPanelVScrollValue = m_scrollVerti.Value;
                    UpdateVScrollBar();

                    m_scrollVerti.Value = m_beforeStatisticsPanelVScrollValue;
                    m_btnNextLabel.Visible = false;
                    m_btnPrevLabel.Visible = false;
                    m_btnNextLanguage.Visible = false;
                    m_btnPrevLanguage.Visible = false;
                }


                // The statistics languages tab group is removed rather than added in this mode.
                if (m_pnlTabControls.Controls.Contains(m_artgpStatisticsLanguages))
                {
                    m_pnlTabControls.Controls.Remove(m_artgpStatisticsLanguages);
                }
                if (m_pnlTabControls.Controls.Contains(m_txtSearchForSingleLanguageAnalysis))
                {
                    m_pnlTabControls.Controls.Remove(m_txtSearchForSingleLanguageAnalysis);
                }
            }
        }
        /// <summary>
        /// Each tab toggle redraws the view it belongs to; the checked state and tab text are not
        /// used.
        /// </summary>
        void m_artgpDetailsLanguages_TabCheckedChanged(bool isChecked, string tabText)
        {
            RefreshDetails();
        }

        void m_artgpDetailsReports_TabCheckedChanged(bool isChecked, string tabText)
        {
            RefreshDetails();
        }

        void m_artgpStatisticsLanguages_TabCheckedChanged(bool isChecked, string tabText)
        {
            RefreshStatistics();
        }

        /// <summary>
        /// Scrolling only takes effect through a repaint, because the paint handler reads
        /// m_scrollVerti.Value as the drawing offset.
        /// </summary>
        private void m_scrollVerti_Scroll(object sender, EventArgs e)
        {
            if ((m_detailPanel != null) || (m_statisticsPanel != null))
            {
                m_pnlContent.Refresh();
            }                        
        }

        /// <summary>
        /// The hit-test maps are cleared before Draw, so that Draw can rebuild them for the current
        /// scroll offset and size. MouseDown relies on them, which means a click always tests
        /// against the areas from the latest paint. The Statistics view has no clickable areas.
        /// </summary>
        private void m_pnlContent_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            if (this.m_radioShowDetails.Checked)
            {
                if (this.m_detailPanel != null)
                {
                    this.m_detailPanel.SelectableRows.Clear();
                    this.m_detailPanel.SelectableFileNameAreas.Clear();
                    this.m_detailPanel.Draw(e.Graphics, this.m_pnlContent.Size, this.m_scrollVerti.Value);
                }
            }
            else if (this.m_radioShowStatistics.Checked)
            {
                if (this.m_statisticsPanel != null)
                {
                    this.m_statisticsPanel.Draw(e.Graphics, this.m_pnlContent.Size, this.m_scrollVerti.Value);
                }
            }
        }

        /// <summary>
        /// Clicks are hit-tested only in the Details view. Rows and file-name areas are checked
        /// separately, so one click can select both a row and a file name. Each loop stops at its
        /// first hit.
        /// </summary>
        private void m_pnlContent_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
            if (!this.m_radioShowDetails.Checked) return;
            if (this.m_detailPanel == null) return;

            if (this.m_detailPanel.SelectableRows != null)
            {
                foreach (var rowTable in this.m_detailPanel.SelectableRows)
                {
                    if (rowTable.Key.Contains(e.X, e.Y))
                    {
                        this.m_detailPanel.SetSelectedRow(rowTable.Value);
                        // Refresh repaints at once, and the paint clears and refills this
                        // collection. The break right after it keeps the loop from continuing over
                        // a collection that has just been rebuilt.
                        this.m_pnlContent.Refresh();
                        break;
                    }
                }
            }

            if (this.m_detailPanel.SelectableFileNameAreas != null)
            {
                foreach (var fileName in this.m_detailPanel.SelectableFileNameAreas)
                {
                    if (fileName.Key.Contains(e.X, e.Y))
                    {
                        this.m_detailPanel.SetSelectedFileName(fileName.Value);
                        this.m_pnlContent.Refresh();
                        break;
                    }
                }
            }
        }

        private void m_pnlContent_MouseEnter(object sender, EventArgs e)
        {
            this.m_pnlContent.Focus();
        }


        /// <summary>
        /// A double-click acts on the selection that the preceding MouseDown has just set.
        /// </summary>
        private void m_pnlContent_DoubleClick(object sender, EventArgs e)
        {
            CallSwitchToWaveFormEvent();
        }

        /// <summary>
        /// Each skip method returns the scroll value to jump to, and that value is written straight
        /// to the scroll bar. In the Statistics view the language buttons step by label through the
        /// statistics panel.
        /// </summary>
        private void m_btnPrevLanguage_Click(object sender, EventArgs e)
        {
            if (m_radioShowDetails.Checked)
            {
                if (m_detailPanel == null) return;

                this.m_scrollVerti.Value = m_detailPanel.SkipPreviousLanguage();
            }
            else if (m_radioShowStatistics.Checked)
            {
                if (m_statisticsPanel == null) return;

                this.m_scrollVerti.Value = m_statisticsPanel.SkipPreviousLabel();
            }    
        }

        /// <summary>
        /// In SingleLanguage mode the label buttons step by language. In the Statistics view they
        /// do nothing, and they are hidden there anyway.
        /// </summary>
        private void m_btnPrevLabel_Click(object sender, EventArgs e)
        {
            if (m_radioShowDetails.Checked)
            {
                if (m_detailPanel == null) return;
                if(Kind == Kinds.Comparative) this.m_scrollVerti.Value = m_detailPanel.SkipPreviousLabel();
                else if(Kind == Kinds.SingleLanguage) this.m_scrollVerti.Value = m_detailPanel.SkipPreviousLanguage();
            }            
        }

        private void m_btnNextLanguage_Click(object sender, EventArgs e)
        {
            if (m_radioShowDetails.Checked)
            {
                if (m_detailPanel == null) return;

                this.m_scrollVerti.Value = m_detailPanel.SkipNextLanguage();
            }
            else if (m_radioShowStatistics.Checked)
            {
                if (m_statisticsPanel == null) return;

                this.m_scrollVerti.Value = m_statisticsPanel.SkipNextLabel();
            }
        }

        private void m_btnNextLabel_Click(object sender, EventArgs e)
        {
            if (m_radioShowDetails.Checked)
            {
                if (m_detailPanel == null) return;
                if(Kind == Kinds.Comparative) this.m_scrollVerti.Value = m_detailPanel.SkipNextLabel();
                else if(Kind == Kinds.SingleLanguage) this.m_scrollVerti.Value = m_detailPanel.SkipNextLanguage();
            }       
        }

        /// <summary>
        /// Clears the placeholder and switches to the normal text colour; any real text the user
        /// typed is left alone.
        /// </summary>
        private void m_txtSearchForSingleLanguageAnalysis_GotFocus(object sender, EventArgs e)
        {
            if (m_txtSearchForSingleLanguageAnalysis.Text == TEXT_INITIAL_FILE_NAME_SEARCH)
            {
                m_txtSearchForSingleLanguageAnalysis.Text = string.Empty;
                m_txtSearchForSingleLanguageAnalysis.ForeColor = Colors.ReportForMonitorWhiteForeColor;
            }
        }

        /// <summary>
        /// Puts the placeholder back when the box is left empty or holds only white space. The
        /// inner text box has an identical handler below.
        /// </summary>
        private void m_txtSearchForSingleLanguageAnalysis_LostFocus(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_txtSearchForSingleLanguageAnalysis.Text) || string.IsNullOrWhiteSpace(m_txtSearchForSingleLanguageAnalysis.Text))
            {
                InitializeFileSearchTextBoxText();
            }
        }

        void m_txtSearchForSingleLanguageAnalysis_InnerTextBoxLostFocus(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_txtSearchForSingleLanguageAnalysis.Text) || string.IsNullOrWhiteSpace(m_txtSearchForSingleLanguageAnalysis.Text))
            {
                InitializeFileSearchTextBoxText();
            }
        }

        /// <summary>
        /// Writing the placeholder text is skipped by this guard. Clearing it on focus does cause a
        /// refresh, but CheckFileName treats empty text as matching every file.
        /// </summary>
        void m_txtSearchForSingleLanguageAnalysis_InnerTextBoxTextChanged(object sender, EventArgs e)
        {
            if(m_txtSearchForSingleLanguageAnalysis.Text != TEXT_INITIAL_FILE_NAME_SEARCH)
            {
                RefreshDetails();
            }
        }

        /// <summary>
        /// The tab groups are disposed explicitly because they may have been removed from
        /// m_pnlTabControls at this point, and a control that is not a child is not disposed with
        /// its parent. The tab-group references are set to null afterwards, so running this twice
        /// does not dispose them again.
        /// </summary>
        void AltoReportPanel_Disposed(object sender, EventArgs e)
        {
            if (m_artgpDetailsReports != null)
            {
                m_artgpDetailsReports.Dispose();
                m_artgpDetailsReports = null;
            }

            if (m_artgpDetailsLanguages != null)
            {
                m_artgpDetailsLanguages.Dispose();
                m_artgpDetailsLanguages = null;
            }

            if (m_artgpStatisticsLanguages != null)
            {
                m_artgpStatisticsLanguages.Dispose();
                m_artgpStatisticsLanguages = null;
            }

            if (m_s_languageLabelFont != null)
            {
                m_s_languageLabelFont.Dispose();
            }

            if (m_s_headerLabelFont != null)
            {
                m_s_headerLabelFont.Dispose();
            }

            if (m_s_rowFont != null)
            {
                m_s_rowFont.Dispose();
            }
        }

        void AltoReportPanel_Click(object sender, EventArgs e)
        {
            this.Focus();
        }
        
        
        void AltoReportPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (this.m_pnlContent != null)
            {
                this.m_pnlContent.Focus();
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer component container when disposing managed resources, then the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the starting layout: Details is checked, both scroll bars start disabled with zero
        /// range, the horizontal bar is hidden, and the search box begins inside the tab strip. The
        /// content panel is limited to 1000 pixels wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pnlTabControls = new System.Windows.Forms.Panel();
            this.m_pnlContent = new AltoDoubleBufferedPanel();
            this.m_scrollVerti = new AltoVScrollBar();
            this.m_btnNextLabel = new AltoReportUpDownScroolButton();
            this.m_btnNextLanguage = new AltoReportUpDownScroolButton();
            this.m_btnPrevLabel = new AltoReportUpDownScroolButton();
            this.m_btnPrevLanguage = new AltoReportUpDownScroolButton();
            this.m_scrollHori = new AltoHScrollBar();
            this.m_txtSearchForSingleLanguageAnalysis = new AltoTextBox();
            this.m_radioShowStatistics = new AltoReportKindRadioButton();
            this.m_radioShowDetails = new AltoReportKindRadioButton();
            this.m_pnlTabControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlTabControls
            // 
            this.m_pnlTabControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlTabControls.Controls.Add(this.m_txtSearchForSingleLanguageAnalysis);
            this.m_pnlTabControls.Location = new System.Drawing.Point(280, 0);
            this.m_pnlTabControls.Margin = new System.Windows.Forms.Padding(0);
            this.m_pnlTabControls.Name = "m_pnlTabControls";
            this.m_pnlTabControls.Size = new System.Drawing.Size(251, 46);
            this.m_pnlTabControls.TabIndex = 2;
            // 
            // m_pnlContent
            // 
            this.m_pnlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlContent.Location = new System.Drawing.Point(10, 56);
            this.m_pnlContent.Margin = new System.Windows.Forms.Padding(10);
            this.m_pnlContent.MaximumSize = new System.Drawing.Size(1000, 0);
            this.m_pnlContent.MinimumSize = new System.Drawing.Size(0, 129);
            this.m_pnlContent.Name = "m_pnlContent";
            this.m_pnlContent.Size = new System.Drawing.Size(467, 129);
            this.m_pnlContent.TabIndex = 8;
            // 
            // m_scrollVerti
            // 
            this.m_scrollVerti.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_scrollVerti.ArrowHoverColro = System.Drawing.Color.FromArgb(161, 171, 183);
            this.m_scrollVerti.ArrowNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            this.m_scrollVerti.ArrowPressedColor = System.Drawing.Color.FromArgb(217, 221, 226);
            this.m_scrollVerti.Enabled = false;
            this.m_scrollVerti.LargeChange = 0;
            this.m_scrollVerti.Location = new System.Drawing.Point(487, 49);
            this.m_scrollVerti.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.m_scrollVerti.Maximum = 0;
            this.m_scrollVerti.Minimum = 0;
            this.m_scrollVerti.MinimumThumbHeight = 1;
            this.m_scrollVerti.Name = "m_scrollVerti";
            this.m_scrollVerti.Size = new System.Drawing.Size(8, 146);
            this.m_scrollVerti.SmallChange = 0;
            this.m_scrollVerti.TabIndex = 7;
            this.m_scrollVerti.TabStop = false;
            this.m_scrollVerti.ThumbMovedColor = System.Drawing.Color.FromArgb(150, 160, 172);
            this.m_scrollVerti.ThumbNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            this.m_scrollVerti.TrackColor = System.Drawing.Color.FromArgb(58, 73, 90);
            this.m_scrollVerti.Value = 0;
            // 
            // m_btnNextLabel
            // 
            this.m_btnNextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnNextLabel.IsDown = true;
            this.m_btnNextLabel.IsLanguage = false;
            this.m_btnNextLabel.Location = new System.Drawing.Point(498, 134);
            this.m_btnNextLabel.MaximumSize = new System.Drawing.Size(30, 30);
            this.m_btnNextLabel.MinimumSize = new System.Drawing.Size(30, 30);
            this.m_btnNextLabel.Name = "m_btnNextLabel";
            this.m_btnNextLabel.Size = new System.Drawing.Size(30, 30);
            this.m_btnNextLabel.TabIndex = 5;
            this.m_btnNextLabel.Text = "altoReportUpDownScroolButton3";
            this.m_btnNextLabel.UseVisualStyleBackColor = true;
            // 
            // m_btnNextLanguage
            // 
            this.m_btnNextLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnNextLanguage.IsDown = true;
            this.m_btnNextLanguage.IsLanguage = true;
            this.m_btnNextLanguage.Location = new System.Drawing.Point(498, 170);
            this.m_btnNextLanguage.MaximumSize = new System.Drawing.Size(30, 30);
            this.m_btnNextLanguage.MinimumSize = new System.Drawing.Size(30, 30);
            this.m_btnNextLanguage.Name = "m_btnNextLanguage";
            this.m_btnNextLanguage.Size = new System.Drawing.Size(30, 30);
            this.m_btnNextLanguage.TabIndex = 6;
            this.m_btnNextLanguage.Text = "altoReportUpDownScroolButton4";
            this.m_btnNextLanguage.UseVisualStyleBackColor = true;
            // 
            // m_btnPrevLabel
            // 
            this.m_btnPrevLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnPrevLabel.IsDown = false;
            this.m_btnPrevLabel.IsLanguage = false;
            this.m_btnPrevLabel.Location = new System.Drawing.Point(498, 85);
            this.m_btnPrevLabel.MaximumSize = new System.Drawing.Size(30, 30);
            this.m_btnPrevLabel.MinimumSize = new System.Drawing.Size(30, 30);
            this.m_btnPrevLabel.Name = "m_btnPrevLabel";
            this.m_btnPrevLabel.Size = new System.Drawing.Size(30, 30);
            this.m_btnPrevLabel.TabIndex = 4;
            this.m_btnPrevLabel.Text = "altoReportUpDownScroolButton1";
            this.m_btnPrevLabel.UseVisualStyleBackColor = true;
            // 
            // m_btnPrevLanguage
            // 
            this.m_btnPrevLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnPrevLanguage.IsDown = false;
            this.m_btnPrevLanguage.IsLanguage = true;
            this.m_btnPrevLanguage.Location = new System.Drawing.Point(498, 49);
            this.m_btnPrevLanguage.MaximumSize = new System.Drawing.Size(30, 30);
            this.m_btnPrevLanguage.MinimumSize = new System.Drawing.Size(30, 30);
            this.m_btnPrevLanguage.Name = "m_btnPrevLanguage";
            this.m_btnPrevLanguage.Size = new System.Drawing.Size(30, 30);
            this.m_btnPrevLanguage.TabIndex = 3;
            this.m_btnPrevLanguage.Text = "altoReportUpDownScroolButton2";
            this.m_btnPrevLanguage.UseVisualStyleBackColor = true;
            // 
            // m_scrollHori
            // 
            this.m_scrollHori.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_scrollHori.ArrowHoverColro = System.Drawing.Color.FromArgb(161, 171, 183);
            this.m_scrollHori.ArrowNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            this.m_scrollHori.ArrowPressedColor = System.Drawing.Color.FromArgb(217, 221, 226);
            this.m_scrollHori.Enabled = false;
            this.m_scrollHori.LargeChange = 0;
            this.m_scrollHori.Location = new System.Drawing.Point(0, 195);
            this.m_scrollHori.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.m_scrollHori.Maximum = 100;
            this.m_scrollHori.Minimum = 0;
            this.m_scrollHori.MinimumThumbWidth = 1;
            this.m_scrollHori.Name = "m_scrollHori";
            this.m_scrollHori.Size = new System.Drawing.Size(487, 8);
            this.m_scrollHori.SmallChange = 0;
            this.m_scrollHori.TabIndex = 6;
            this.m_scrollHori.TabStop = false;
            this.m_scrollHori.ThumbMovedColor = System.Drawing.Color.FromArgb(150, 160, 172);
            this.m_scrollHori.ThumbNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            this.m_scrollHori.TrackColor = System.Drawing.Color.FromArgb(58, 73, 90);
            this.m_scrollHori.Value = 0;
            this.m_scrollHori.Visible = false;
            // 
            // m_txtSearchForSingleLanguageAnalysis
            // 
            this.m_txtSearchForSingleLanguageAnalysis.AcceptsReturn = false;
            this.m_txtSearchForSingleLanguageAnalysis.AccetpsTab = false;
            this.m_txtSearchForSingleLanguageAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtSearchForSingleLanguageAnalysis.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            this.m_txtSearchForSingleLanguageAnalysis.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            this.m_txtSearchForSingleLanguageAnalysis.Font = new System.Drawing.Font(FONT_NAME, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtSearchForSingleLanguageAnalysis.HideSelection = true;
            this.m_txtSearchForSingleLanguageAnalysis.Location = new System.Drawing.Point(3, 24);
            this.m_txtSearchForSingleLanguageAnalysis.MaxLength = 32767;
            this.m_txtSearchForSingleLanguageAnalysis.Modified = false;
            this.m_txtSearchForSingleLanguageAnalysis.Multiline = false;
            this.m_txtSearchForSingleLanguageAnalysis.Name = "m_txtSearchForSingleLanguageAnalysis";
            this.m_txtSearchForSingleLanguageAnalysis.PasswordChar = '\0';
            this.m_txtSearchForSingleLanguageAnalysis.ReadOnly = false;
            this.m_txtSearchForSingleLanguageAnalysis.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtSearchForSingleLanguageAnalysis.SelectedText = "";
            this.m_txtSearchForSingleLanguageAnalysis.SelectionLength = 0;
            this.m_txtSearchForSingleLanguageAnalysis.SelectionStart = 0;
            this.m_txtSearchForSingleLanguageAnalysis.Size = new System.Drawing.Size(245, 19);
            this.m_txtSearchForSingleLanguageAnalysis.TabIndex = 9;
            this.m_txtSearchForSingleLanguageAnalysis.TabStop = false;
            this.m_txtSearchForSingleLanguageAnalysis.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtSearchForSingleLanguageAnalysis.WordWrap = false;
            // 
            // m_radioShowStatistics
            // 
            this.m_radioShowStatistics.AutoSize = true;
            this.m_radioShowStatistics.Kind = AltoReportKindRadioButton.ReportKind.Statistics;
            this.m_radioShowStatistics.Location = new System.Drawing.Point(140, 0);
            this.m_radioShowStatistics.Margin = new System.Windows.Forms.Padding(0);
            this.m_radioShowStatistics.MaximumSize = new System.Drawing.Size(140, 46);
            this.m_radioShowStatistics.MinimumSize = new System.Drawing.Size(140, 46);
            this.m_radioShowStatistics.Name = "m_radioShowStatistics";
            this.m_radioShowStatistics.Size = new System.Drawing.Size(140, 46);
            this.m_radioShowStatistics.TabIndex = 1;
            this.m_radioShowStatistics.Text = "altoReportKindRadioButton1";
            this.m_radioShowStatistics.UseVisualStyleBackColor = true;
            // 
            // m_radioShowDetails
            // 
            this.m_radioShowDetails.AutoSize = true;
            this.m_radioShowDetails.Checked = true;
            this.m_radioShowDetails.Kind = AltoReportKindRadioButton.ReportKind.Details;
            this.m_radioShowDetails.Location = new System.Drawing.Point(0, 0);
            this.m_radioShowDetails.Margin = new System.Windows.Forms.Padding(0);
            this.m_radioShowDetails.MaximumSize = new System.Drawing.Size(140, 46);
            this.m_radioShowDetails.MinimumSize = new System.Drawing.Size(140, 46);
            this.m_radioShowDetails.Name = "m_radioShowDetails";
            this.m_radioShowDetails.Size = new System.Drawing.Size(140, 46);
            this.m_radioShowDetails.TabIndex = 0;
            this.m_radioShowDetails.TabStop = true;
            this.m_radioShowDetails.Text = "altoReportKindRadioButton1";
            this.m_radioShowDetails.UseVisualStyleBackColor = true;
            // 
            // AltoReportPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_pnlContent);
            this.Controls.Add(this.m_scrollVerti);
            this.Controls.Add(this.m_btnNextLabel);
            this.Controls.Add(this.m_btnNextLanguage);
            this.Controls.Add(this.m_btnPrevLabel);
            this.Controls.Add(this.m_btnPrevLanguage);
            this.Controls.Add(this.m_scrollHori);
            this.Controls.Add(this.m_pnlTabControls);
            this.Controls.Add(this.m_radioShowStatistics);
            this.Controls.Add(this.m_radioShowDetails);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(531, 0);
            this.Name = "AltoReportPanel";
            this.Size = new System.Drawing.Size(531, 203);
            this.m_pnlTabControls.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Derived
        /// <summary>
        /// Returns true only when the extra-files or missing-files check is on and every format,
        /// level, spectral and timing check listed is off. For example, CheckMissingFiles on with
        /// CheckPeak also on gives false, and with no file check on the result is always false.
        /// </summary>
        public static bool CheckOnlyFilesAnalysis()
        {
            if(Globals.Project.ComparativeAnalysisSettings.Files.CheckExtraFiles || Globals.Project.ComparativeAnalysisSettings.Files.CheckMissingFiles)
            {
                if (Globals.Project.ComparativeAnalysisSettings.Format.CheckBitDepth == false
                   && Globals.Project.ComparativeAnalysisSettings.Format.CheckChannels == false
                   && Globals.Project.ComparativeAnalysisSettings.Format.CheckFileType == false
                   && Globals.Project.ComparativeAnalysisSettings.Format.CheckSampleRate == false
                   && Globals.Project.ComparativeAnalysisSettings.Level.CheckLKFS == false
                   && Globals.Project.ComparativeAnalysisSettings.Level.CheckLRA == false
                   && Globals.Project.ComparativeAnalysisSettings.Level.CheckPeak == false
                   && Globals.Project.ComparativeAnalysisSettings.Spectral.CheckCentroid == false
                   && Globals.Project.ComparativeAnalysisSettings.Timing.CheckDuration == false
                   && Globals.Project.ComparativeAnalysisSettings.Timing.CheckPaddingIn == false
                   && Globals.Project.ComparativeAnalysisSettings.Timing.CheckPaddingOut == false
                ){
                    return true;
                }
                else
                {
                    return false;
                }      
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Maps a channel count from 1 to 8 to a display label; 0 and any value above 8 give an
        /// empty string.
        /// </summary>
        public static string GetChannelFriendlyString(uint channel)
        {
            switch (channel)
            {
                case 1:
                    return "Mono";
                case 2:
                    return "Stereo";
                case 3:
                    return "3 ch";
                case 4:
                    return "Quad";
                case 5:
                    return "5 ch";
                case 6:
                    return "5.1 ch";
                case 7:
                    return "7 ch";
                case 8:
                    return "7.1 ch";
                default:
                    return string.Empty;
            }
        }
        #endregion
    }
}
