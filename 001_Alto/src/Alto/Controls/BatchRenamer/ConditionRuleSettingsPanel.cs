/*
 * Edits the settings of a "condition" renaming rule: a combo box picks one condition, and a
 * matching detail panel shows the parameters for that condition. ResetParameters builds one detail
 * panel per condition from the stored ConditionRuleSettings and stacks them all in m_pnlContent.
 * The combo's IndexChanged handler then hides all of them and shows only the one that matches the
 * selected text. SetLatestRenamingRuleSettings reads back every detail panel and the selected
 * condition into a new settings object on the node. ConditionsExtension converts between condition
 * values and the display strings used as combo items, and the two directions must stay exact
 * inverses.
 */
using Alto.Data;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls.BatchRenamer
{
    public class ConditionRuleSettingsPanel : RenamingRuleSettingsPanelBase
    {
        /// <summary>
        /// One detail panel per condition, all created in ResetParameters and kept alive together,
        /// so edits to a hidden condition survive switching the combo back and forth.
        /// </summary>
        ConditionCheckingDateDetailPanel m_pnlCreatedDateDetail;
        ConditionCheckingDateDetailPanel m_pnlLastEditDateDetail;
        ConditionFileSizeDetailPanel m_pnlFileSizeDetail;
        ConditionFileNameDetailPanel m_pnlFileNameDetail;
        ConditionFileNameLengthDetailPanel m_pnlFileNameLengthDetail;
        ConditionSampleRateDetailPanel m_pnlSampleRateDetail;
        ConditionChannlesDetailPanel m_pnlChannelDetail;
        ConditionBitDepthDetailPanel m_pnlBitDepthDetail;
        ConditionDurationDetailPanel m_pnlDurationDetail;

        private System.ComponentModel.IContainer components = null;
        private PictureBox m_picLogo;
        private RemoveButtonPicuterBox m_picRemoveButton;
        private Label m_lblChecking;
        private Panel m_pnlContent;
        private AltoComboBox2 m_cmbCondition;

        public ConditionRuleSettingsPanel(RenamingRuleSettingsBase settings) : base(settings)
        {
            InitializeComponent();
            DoubleBuffered = true;
            InitializeConditionComboBox();
            RemoveButtonPictureBoxSetUp(m_picRemoveButton);
            // The detail panels are created only later, in ResetParameters, so these calls cannot
            // reach them; ResetParameters hooks each panel's controls itself.
            AddGotFocusHandlingToMyAllControls();
            AddUpdatePreviewHandlingToMyAllControls();
            ResetParameters();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // With GrowAndShrink, the content panel resizes to fit its children instead of keeping
            // the 208x75 designer size.
            m_pnlContent.AutoSize = true;
            m_pnlContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        }

        /// <summary>
        /// Builds a fresh settings object rather than editing m_settings. It copies the Details of
        /// all nine panels, not only the visible one, so the parameters of inactive conditions are
        /// saved too. It does nothing when there is no node.
        /// </summary>
        public override void SetLatestRenamingRuleSettings()
        {
            if (m_renamingRuleSettingsNode != null)
            {
                ConditionRuleSettings rrs = new ConditionRuleSettings();
                rrs.CreatedDateDetail = m_pnlCreatedDateDetail.Details;
                rrs.LastEditDateDetail = m_pnlLastEditDateDetail.Details;
                rrs.FileSizeDetail = m_pnlFileSizeDetail.Details;
                rrs.FileNameDetail = m_pnlFileNameDetail.Details;
                rrs.FileNameLengthDetail = m_pnlFileNameLengthDetail.Details;
                rrs.SampleRateDetail = m_pnlSampleRateDetail.Details;
                rrs.ChannlesDetail = m_pnlChannelDetail.Details;
                rrs.BitDepthDetail = m_pnlBitDepthDetail.Details;
                rrs.DurationDetail = m_pnlDurationDetail.Details;
                // The selected text is mapped back through the same table that filled the combo,
                // e.g. "File size" becomes FileSize. Text outside that table throws
                // ArgumentException.
                rrs.Condition = ConditionsExtension.GetValueFromFriendlyString(m_cmbCondition.SelectedText);
                m_renamingRuleSettingsNode.RenamingRuleSettings = rrs;
            }
        }

        protected override void ResetParameters()
        {
            // When the settings are not ConditionRuleSettings, no detail panels are built and the
            // combo is left unselected.
            ConditionRuleSettings rrs = m_settings as ConditionRuleSettings;
            if (rrs != null)
            {
                m_pnlCreatedDateDetail = new ConditionCheckingDateDetailPanel(rrs.CreatedDateDetail);
                AddHandlingToControlCollection(m_pnlCreatedDateDetail.Controls);
                m_pnlContent.Controls.Add(m_pnlCreatedDateDetail);

                m_pnlLastEditDateDetail = new ConditionCheckingDateDetailPanel(rrs.LastEditDateDetail);
                AddHandlingToControlCollection(m_pnlLastEditDateDetail.Controls);
                m_pnlContent.Controls.Add(m_pnlLastEditDateDetail);

                m_pnlFileSizeDetail = new ConditionFileSizeDetailPanel(rrs.FileSizeDetail);
                AddHandlingToControlCollection(m_pnlFileSizeDetail.Controls);
                m_pnlContent.Controls.Add(m_pnlFileSizeDetail);

                m_pnlFileNameDetail = new ConditionFileNameDetailPanel(rrs.FileNameDetail);
                AddHandlingToControlCollection(m_pnlFileNameDetail.Controls);
                m_pnlContent.Controls.Add(m_pnlFileNameDetail);
                // Only the first AltoTextBox in the file-name panel loses the got-focus handling
                // that AddHandlingToControlCollection just attached; the break stops after that
                // one.
                foreach (Control ctrl in m_pnlFileNameDetail.Controls)
                {
                    if (ctrl is AltoTextBox)
                    {
                        RemoveGotFocusHandlingToControl(ctrl);
                        break;
                    }
                }

                m_pnlFileNameLengthDetail = new ConditionFileNameLengthDetailPanel(rrs.FileNameLengthDetail);
                AddHandlingToControlCollection(m_pnlFileNameLengthDetail.Controls);
                m_pnlContent.Controls.Add(m_pnlFileNameLengthDetail);

                m_pnlSampleRateDetail = new ConditionSampleRateDetailPanel(rrs.SampleRateDetail);
                AddHandlingToControlCollection(m_pnlSampleRateDetail.Controls);
                m_pnlContent.Controls.Add(m_pnlSampleRateDetail);

                m_pnlChannelDetail = new ConditionChannlesDetailPanel(rrs.ChannlesDetail);
                AddHandlingToControlCollection(m_pnlChannelDetail.Controls);
                m_pnlContent.Controls.Add(m_pnlChannelDetail);

                m_pnlBitDepthDetail = new ConditionBitDepthDetailPanel(rrs.BitDepthDetail);
                AddHandlingToControlCollection(m_pnlBitDepthDetail.Controls);
                m_pnlContent.Controls.Add(m_pnlBitDepthDetail);

                m_pnlDurationDetail = new ConditionDurationDetailPanel(rrs.DurationDetail);
                AddHandlingToControlCollection(m_pnlDurationDetail.Controls);
                m_pnlContent.Controls.Add(m_pnlDurationDetail);

                // Looks the stored condition up by its display string. For example, SampleRate
                // becomes "Sample rate", which gives its position in Items, the same position it
                // had in Enum.GetValues order. A string not present in Items gives IndexOf -1.
                m_cmbCondition.SelectedIndex = m_cmbCondition.Items.IndexOf(rrs.Condition.ToFriendlyString());
            }
        }

        /// <summary>
        /// The handler is attached before ResetParameters assigns SelectedIndex, so a change raised
        /// by that assignment already reaches m_cmbCondition_IndexChanged.
        /// </summary>
        private void InitializeConditionComboBox()
        {
            m_cmbCondition.IndexChanged += new AltoComboBox2.AltoComboBox2EventHandler(m_cmbCondition_IndexChanged);

            // Items follow Enum.GetValues order, which sorts by underlying value. Enum values that
            // ToFriendlyString does not handle become empty-string items.
            foreach (BatchRenameWorker.Conditions condition in Enum.GetValues(typeof(BatchRenameWorker.Conditions)))
            {
                m_cmbCondition.Items.Add(condition.ToFriendlyString());
            }
        }

        /// <summary>
        /// Visibility is all-or-one: every child of m_pnlContent is hidden first, then at most one
        /// panel is shown. A condition with no case below leaves the content area empty.
        /// </summary>
        private void m_cmbCondition_IndexChanged(AltoComboBox2 sender)
        {
            foreach (object ctrlObj in m_pnlContent.Controls)
            {
                Control ctrl = ctrlObj as Control;
                if (ctrl != null)
                {
                    ctrl.Visible = false;
                }
            }

            BatchRenameWorker.Conditions condition = ConditionsExtension.GetValueFromFriendlyString(m_cmbCondition.SelectedText);
            switch (condition)
            {
                case BatchRenameWorker.Conditions.CreatedDate:
                    m_pnlCreatedDateDetail.Visible = true;
                    break;
                case BatchRenameWorker.Conditions.LastEdit:
                    m_pnlLastEditDateDetail.Visible = true;
                    break;
                case BatchRenameWorker.Conditions.FileSize:
                    m_pnlFileSizeDetail.Visible = true;
                    break;
                case BatchRenameWorker.Conditions.FileName:
                    m_pnlFileNameDetail.Visible = true;
                    break;
                case BatchRenameWorker.Conditions.FileNameLength:
                    m_pnlFileNameLengthDetail.Visible = true;
                    break;
                case BatchRenameWorker.Conditions.SampleRate:
                    m_pnlSampleRateDetail.Visible = true;
                    break;
                case BatchRenameWorker.Conditions.Channle:
                    m_pnlChannelDetail.Visible = true;
                    break;
                case BatchRenameWorker.Conditions.BitDepth:
                    m_pnlBitDepthDetail.Visible = true;
                    break;
                case BatchRenameWorker.Conditions.Duration:
                    m_pnlDurationDetail.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Standard designer disposal: it releases the components container, then lets the base
        /// class dispose the child controls.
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
        /// Designer layout runs left to right across one row: remove button at x=4, logo at 22,
        /// "Checking" label at 110, combo at 171, and content panel at 307, which is anchored on
        /// all sides.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionRuleSettingsPanel));
            this.m_picLogo = new System.Windows.Forms.PictureBox();
            this.m_picRemoveButton = new Alto.Controls.BatchRenamer.RemoveButtonPicuterBox();
            this.m_lblChecking = new System.Windows.Forms.Label();
            this.m_pnlContent = new System.Windows.Forms.Panel();
            this.m_cmbCondition = new Alto.Controls.AltoComboBox2();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picRemoveButton)).BeginInit();
            this.SuspendLayout();
            // 
            // m_picLogo
            // 
            this.m_picLogo.Image = global::Alto.Properties.Resources.RRSPConditionIcon;
            this.m_picLogo.Location = new System.Drawing.Point(22, 5);
            this.m_picLogo.Margin = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.m_picLogo.Name = "m_picLogo";
            this.m_picLogo.Size = new System.Drawing.Size(82, 39);
            this.m_picLogo.TabIndex = 0;
            this.m_picLogo.TabStop = false;
            // 
            // m_picRemoveButton
            // 
            this.m_picRemoveButton.BackColor = System.Drawing.Color.Transparent;
            this.m_picRemoveButton.Image = ((System.Drawing.Image)(resources.GetObject("m_picRemoveButton.Image")));
            this.m_picRemoveButton.Location = new System.Drawing.Point(4, 5);
            this.m_picRemoveButton.Margin = new System.Windows.Forms.Padding(4, 5, 5, 3);
            this.m_picRemoveButton.Name = "m_picRemoveButton";
            this.m_picRemoveButton.Size = new System.Drawing.Size(13, 13);
            this.m_picRemoveButton.TabIndex = 5;
            this.m_picRemoveButton.TabStop = false;
            // 
            // m_lblChecking
            // 
            this.m_lblChecking.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblChecking.ForeColor = System.Drawing.Color.White;
            this.m_lblChecking.Location = new System.Drawing.Point(110, 5);
            this.m_lblChecking.Margin = new System.Windows.Forms.Padding(3, 5, 0, 10);
            this.m_lblChecking.Name = "m_lblChecking";
            this.m_lblChecking.Size = new System.Drawing.Size(61, 21);
            this.m_lblChecking.TabIndex = 0;
            this.m_lblChecking.Text = "Checking";
            this.m_lblChecking.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_pnlContent
            // 
            this.m_pnlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlContent.Location = new System.Drawing.Point(307, 5);
            this.m_pnlContent.Margin = new System.Windows.Forms.Padding(3, 5, 5, 5);
            this.m_pnlContent.Name = "m_pnlContent";
            this.m_pnlContent.Size = new System.Drawing.Size(208, 75);
            this.m_pnlContent.TabIndex = 2;
            // 
            // m_cmbCondition
            // 
            this.m_cmbCondition.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbCondition.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbCondition.ButtonHot")));
            this.m_cmbCondition.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbCondition.ButtonNormal")));
            this.m_cmbCondition.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbCondition.ButtonPressed")));
            this.m_cmbCondition.DropDownHeight = 100;
            this.m_cmbCondition.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbCondition.ForeColor = System.Drawing.Color.White;
            this.m_cmbCondition.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
            this.m_cmbCondition.ItemHotForeColor = System.Drawing.Color.White;
            this.m_cmbCondition.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
            this.m_cmbCondition.Location = new System.Drawing.Point(171, 5);
            this.m_cmbCondition.Margin = new System.Windows.Forms.Padding(0, 5, 15, 10);
            this.m_cmbCondition.Name = "m_cmbCondition";
            this.m_cmbCondition.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            this.m_cmbCondition.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_cmbCondition.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbCondition.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_cmbCondition.ScrollBarMinimumThumbHight = 10;
            this.m_cmbCondition.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_cmbCondition.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbCondition.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_cmbCondition.SelectedIndex = -1;
            this.m_cmbCondition.Size = new System.Drawing.Size(124, 21);
            this.m_cmbCondition.TabIndex = 1;
            this.m_cmbCondition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbCondition.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // ConditionRuleSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.Controls.Add(this.m_cmbCondition);
            this.Controls.Add(this.m_pnlContent);
            this.Controls.Add(this.m_lblChecking);
            this.Controls.Add(this.m_picRemoveButton);
            this.Controls.Add(this.m_picLogo);
            this.Name = "ConditionRuleSettingsPanel";
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picRemoveButton)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Holds the only mapping between Conditions values and the combo's display strings. Renaming a
    /// string in one method without the other breaks the round trip used by ResetParameters, the
    /// IndexChanged handler and SetLatestRenamingRuleSettings.
    /// </summary>
    public static class ConditionsExtension
    {
        /// <summary>
        /// Unmatched enum values fall through and return String.Empty.
        /// </summary>
        public static string ToFriendlyString(this BatchRenameWorker.Conditions me)
        {
            string ret = String.Empty;
            switch (me)
            {
                case BatchRenameWorker.Conditions.BitDepth:
                    ret = "Bit depth";
                    break;
                case BatchRenameWorker.Conditions.Channle:
                    ret = "Channels";
                    break;
                case BatchRenameWorker.Conditions.CreatedDate:
                    ret = "Creation date";
                    break;
                case BatchRenameWorker.Conditions.Duration:
                    ret = "Duration";
                    break;
                case BatchRenameWorker.Conditions.FileName:
                    ret = "File name";
                    break;
                case BatchRenameWorker.Conditions.FileNameLength:
                    ret = "File name length";
                    break;
                case BatchRenameWorker.Conditions.FileSize:
                    ret = "File size";
                    break;
                case BatchRenameWorker.Conditions.LastEdit:
                    ret = "Last edit date";
                    break;
                case BatchRenameWorker.Conditions.SampleRate:
                    ret = "Sample rate";
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "file size" or an empty string throws
        /// ArgumentException instead of returning a default condition.
        /// </summary>
        public static BatchRenameWorker.Conditions GetValueFromFriendlyString(string str)
        {
            switch (str)
            {
                case "Bit depth":
                    return BatchRenameWorker.Conditions.BitDepth;
                case "Channels":
                    return BatchRenameWorker.Conditions.Channle;
                case "Creation date":
                    return BatchRenameWorker.Conditions.CreatedDate;
                case "Duration":
                    return BatchRenameWorker.Conditions.Duration;
                case "File name":
                    return BatchRenameWorker.Conditions.FileName;
                case "File name length":
                    return BatchRenameWorker.Conditions.FileNameLength;
                case "File size":
                    return BatchRenameWorker.Conditions.FileSize;
                case "Last edit date":
                    return BatchRenameWorker.Conditions.LastEdit;
                case "Sample rate":
                    return BatchRenameWorker.Conditions.SampleRate;
                default:
                    throw new ArgumentException();
            }
        }
    }
}
