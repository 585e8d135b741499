/*
 * Settings panel for a replace rule: a mode combo box listing every RemovePositions value by its
 * friendly string, plus text boxes for the text before and after replacement. The constructor
 * builds the controls, hooks the base's focus and preview handling, and then loads the values from
 * m_settings through ResetParameters. SetLatestRenamingRuleSettings works the other way, building
 * a new ReplacingRuleSettings from the controls and storing it on the settings node.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alto.Data;

namespace Alto.Controls.BatchRenamer
{
    /// <summary>
    /// 置換ルールの設定パネルです。置換前・置換後のテキストと、どの出現を置換するかを設定します。
    /// </summary>
    public class ReplacingRuleSettingsPanel : RenamingRuleSettingsPanelBase
    {
        private PictureBox m_picLogo;
        private RemoveButtonPicuterBox m_picRemoveButton;
        private Label m_lblMode;
        private AltoComboBox2 m_cmbReplaceMode;
        private Label m_lblBefore;
        private AltoTextBox m_txtBefore;
        private Label m_lblAfter;
        private AltoTextBox m_txtAfter;

        public ReplacingRuleSettingsPanel(RenamingRuleSettingsBase settings) : base(settings)
        {
            // The controls must exist before the items are added and the handlers are hooked.
            // ResetParameters runs last so it can select an item that is already in the list.
            InitializeComponent();
            DoubleBuffered = true;

            foreach (BatchRenameWorker.RemovePositions position in Enum.GetValues(typeof(BatchRenameWorker.RemovePositions)))
            {
                m_cmbReplaceMode.Items.Add(position.ToFriendlyString());
            }
            RemoveButtonPictureBoxSetUp(m_picRemoveButton);
            AddGotFocusHandlingToMyAllControls();
            // テキストボックスからGotFocusの処理を外す
            RemoveGotFocusHandlingToControl(m_txtBefore);
            RemoveGotFocusHandlingToControl(m_txtAfter);
            AddUpdatePreviewHandlingToMyAllControls();

            ResetParameters();
        }

        public override void SetLatestRenamingRuleSettings()
        {
            // Without a node there is nowhere to store the settings, so nothing is done. Otherwise
            // each call replaces the node's settings with a new object.
            if (m_renamingRuleSettingsNode != null)
            {
                ReplacingRuleSettings settings = new ReplacingRuleSettings();
                settings.Replacing = RemovePositionsExtension.GetValueFromFriendlyString(m_cmbReplaceMode.SelectedText);
                settings.OldString = m_txtBefore.Text;
                settings.NewString = m_txtAfter.Text;

                m_renamingRuleSettingsNode.RenamingRuleSettings = settings;
            }
        }

        protected override void ResetParameters()
        {
            // The controls are left as they are when m_settings is null or belongs to another rule
            // type.
            ReplacingRuleSettings settings = m_settings as ReplacingRuleSettings;
            if (settings != null)
            {
                m_cmbReplaceMode.SelectedIndex = m_cmbReplaceMode.Items.IndexOf(settings.Replacing.ToFriendlyString());
                m_txtBefore.Text = settings.OldString;
                m_txtAfter.Text = settings.NewString;
            }
        }

        private void InitializeComponent()
        {
            this.m_picLogo = new PictureBox();
            this.m_picRemoveButton = new RemoveButtonPicuterBox();
            this.m_lblMode = new Label();
            this.m_cmbReplaceMode = new AltoComboBox2();
            this.m_lblBefore = new Label();
            this.m_txtBefore = new AltoTextBox();
            this.m_lblAfter = new Label();
            this.m_txtAfter = new AltoTextBox();
            this.SuspendLayout();

            this.m_picLogo.Image = Alto.Properties.Resources.RRSPReplacementIcon;
            this.m_picLogo.Location = new Point(22, 5);
            this.m_picLogo.Size = new Size(82, 39);
            this.m_picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.m_picLogo.TabStop = false;

            this.m_picRemoveButton.Location = new Point(4, 5);
            this.m_picRemoveButton.TabStop = false;

            InitializeLabel(this.m_lblMode, "Replacing", 5);
            InitializeLabel(this.m_lblBefore, "Before", 32);
            InitializeLabel(this.m_lblAfter, "After", 59);

            this.m_cmbReplaceMode.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbReplaceMode.TextBackColor = RenamingRulesPanel.COLOR_TEXT_BOX_BACKGROUND;
            this.m_cmbReplaceMode.PopUpBackColor = RenamingRulesPanel.COLOR_TEXT_BOX_BACKGROUND;
            this.m_cmbReplaceMode.ItemHotBackColor = Color.FromArgb(72, 86, 103);
            this.m_cmbReplaceMode.DropDownHeight = 100;
            this.m_cmbReplaceMode.Location = new Point(171, 5);
            this.m_cmbReplaceMode.Size = new Size(100, 21);
            this.m_cmbReplaceMode.TabIndex = 1;

            InitializeTextBox(this.m_txtBefore, 33, 2);
            InitializeTextBox(this.m_txtAfter, 60, 3);

            this.BackColor = Color.FromArgb(41, 55, 72);
            this.Controls.Add(this.m_txtAfter);
            this.Controls.Add(this.m_lblAfter);
            this.Controls.Add(this.m_txtBefore);
            this.Controls.Add(this.m_lblBefore);
            this.Controls.Add(this.m_cmbReplaceMode);
            this.Controls.Add(this.m_lblMode);
            this.Controls.Add(this.m_picRemoveButton);
            this.Controls.Add(this.m_picLogo);
            this.Name = "ReplacingRuleSettingsPanel";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Labels end at x 168 (110 + 58), right aligned, and the control on the same row starts at
        /// 171.
        /// </summary>
        private static void InitializeLabel(Label lbl, string text, int top)
        {
            lbl.Font = new Font("Calibri", 9F);
            lbl.ForeColor = Color.White;
            lbl.Location = new Point(110, top);
            lbl.Size = new Size(58, 21);
            lbl.Text = text;
            lbl.TextAlign = ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Each top passed in is one more than its label's top, which centres the 19-high box
        /// beside the 21-high label; rows sit 27 apart (5, 32, 59).
        /// </summary>
        private static void InitializeTextBox(AltoTextBox txt, int top, int tabIndex)
        {
            txt.BorderColor1 = Color.FromArgb(76, 87, 101);
            txt.BorderColor2 = Color.FromArgb(41, 55, 72);
            txt.BackColor = RenamingRulesPanel.COLOR_TEXT_BOX_BACKGROUND;
            txt.ForeColor = Color.White;
            txt.Font = new Font("Calibri", 9F);
            txt.Location = new Point(171, top);
            txt.Size = new Size(200, 19);
            txt.TabIndex = tabIndex;
        }
    }
}
