/*
 * Edits the settings of an "adding" renaming rule: combo boxes for mode, position and after-text
 * occurrence, plus a numeric index and a text box, and three detail panels of which one is shown
 * per mode. The constructor fills the combo boxes and hooks handlers before ResetParameters, which
 * loads the rule's stored settings into the controls. Changing a combo box shows or hides the
 * dependent controls, and SetLatestRenamingRuleSettings reads every control back into a fresh
 * AddingRuleSettings. AddingPositionsExtension maps positions to and from the display strings that
 * the position combo box holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Alto.Properties;
using Alto.Controls;
using Alto.Data;

namespace Alto.Controls.BatchRenamer
{
    public partial class AddingRuleSettingsPanel : RenamingRuleSettingsPanelBase
    {       
        public AddingRuleSettingsPanel(RenamingRuleSettingsBase settings) : base(settings)
        {
            InitializeComponent();
            this.DoubleBuffered = true;

            // Combo box items must exist before ResetParameters, because it selects entries
            // through Items.IndexOf, which returns -1 on an empty list.
            InitializeAddingModeComboBox();
            InitializePositionComboBox();
            InitializeTextBox();
            RemoveButtonPictureBoxSetUp(m_picRemoveButton);
            AddGotFocusHandlingToMyAllControls();
            // Comes after the add-all call so the after-text box is excluded from the got-focus
            // handling just attached to it.
            RemoveGotFocusHandlingToControl(m_txtAfterText);
            AddUpdatePreviewHandlingToMyAllControls();

            ResetParameters();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // GrowAndShrink lets the content panel resize to whichever detail panel is currently
            // visible.
            m_pnlContent.AutoSize = true;
            m_pnlContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            m_nudPositionInsertPosition.BackColor = RenamingRulesPanel.COLOR_TEXT_BOX_BACKGROUND;
        }

        public override void SetLatestRenamingRuleSettings()
        {
            // With no settings node there is nowhere to store the result, so the controls are left
            // unread.
            if (m_renamingRuleSettingsNode != null)
            {
                AddingRuleSettings newSettings = new AddingRuleSettings();
                // Mode items come from Enum.GetNames, so the selected text (for example "Macro")
                // parses straight back to the enum value.
                newSettings.AddingMode = (BatchRenameWorker.Addings)Enum.Parse(typeof(BatchRenameWorker.Addings), m_cmbAddMode.SelectedText);
                newSettings.Position = AddingPositionsExtension.GetValueFromFriendlyString(m_cmbPosition.SelectedText);
                newSettings.PositionInsertIndex = m_nudPositionInsertPosition.Value;
                newSettings.PositionAfterText = m_txtAfterText.Text;
                // This combo box is filled from RemovePositions, not AddingPositions, so it is
                // converted with the RemovePositions mapping.
                newSettings.InsertAfterTextPosition = RemovePositionsExtension.GetValueFromFriendlyString(m_cmbAfterTextInsertPosition.SelectedText);
                newSettings.AddingTextDetail = m_pnlAddingTextDetail.Detail;
                newSettings.AddingIndexDetail = m_pnlAddingIndexDetail.Detail;
                newSettings.AddingMacroDetail = m_pnlAddingMacroDetail.Detail;

                // The node receives a new settings object each time rather than having the old one
                // edited in place.
                m_renamingRuleSettingsNode.RenamingRuleSettings = newSettings;
            }
        }

        protected override void ResetParameters()
        {            
            // Any settings type other than AddingRuleSettings leaves every control at its designer
            // default.
            AddingRuleSettings settings = m_settings as AddingRuleSettings;
            if (settings != null)
            {
                // The detail panels are built before the mode combo box is selected below, since
                // the mode handler sets Visible on all three and needs them to exist.
                m_pnlAddingTextDetail = new AddingTextDetailPanel(settings.AddingTextDetail);
                AddHandlingToControlCollection(m_pnlAddingTextDetail.Controls);
                m_pnlContent.Controls.Add(m_pnlAddingTextDetail);
                // Only the first text box found in the text detail panel loses the got-focus
                // handling; the loop stops there.
                foreach (Control c in m_pnlAddingTextDetail.Controls)
                {
                    if (c is AltoTextBox)
                    {
                        RemoveGotFocusHandlingToControl(c);
                        break;
                    }
                }
                m_pnlAddingIndexDetail = new AddingIndexDetailPanel(settings.AddingIndexDetail);
                AddHandlingToControlCollection(m_pnlAddingIndexDetail.Controls);
                m_pnlContent.Controls.Add(m_pnlAddingIndexDetail);
                m_pnlAddingMacroDetail = new AddingMacroDetailPanel(settings.AddingMacroDetail);
                AddHandlingToControlCollection(m_pnlAddingMacroDetail.Controls);
                m_pnlContent.Controls.Add(m_pnlAddingMacroDetail);

                m_cmbAddMode.SelectedIndex = m_cmbAddMode.Items.IndexOf(Enum.GetName(typeof(BatchRenameWorker.Addings), settings.AddingMode));
                // The stored position is turned into its display string to find the item; an
                // unmatched string gives index -1.
                m_cmbPosition.SelectedIndex = m_cmbPosition.Items.IndexOf(settings.Position.ToFriendlyString());
                m_txtAfterText.Text = settings.PositionAfterText;
                m_nudPositionInsertPosition.Value = settings.PositionInsertIndex;
                m_cmbAfterTextInsertPosition.SelectedIndex = m_cmbAfterTextInsertPosition.Items.IndexOf(settings.InsertAfterTextPosition.ToFriendlyString());
            }
        }

        private void InitializeAddingModeComboBox()
        {
            m_cmbAddMode.IndexChanged += m_cmbAddMode_IndexChanged;
            m_cmbAddMode.Items.AddRange(Enum.GetNames(typeof(BatchRenameWorker.Addings)));
        }

        private void InitializePositionComboBox()
        {
            // Position items are the display strings of each AddingPositions value, e.g. AfterText
            // becomes "After text", which GetValueFromFriendlyString maps back.
            m_cmbPosition.IndexChanged += m_cmbPosition_IndexChanged;
            // Creates the ComboBox items.            
            foreach (BatchRenameWorker.AddingPositions value in Enum.GetValues(typeof(BatchRenameWorker.AddingPositions)))
            {
                m_cmbPosition.Items.Add(value.ToFriendlyString());
            }
        }

        private void InitializeTextBox()
        {
            m_txtAfterText.BackColor = RenamingRulesPanel.COLOR_TEXT_BOX_BACKGROUND;
            m_txtAfterText.ForeColor = Color.White;

            // The after-text occurrence choices reuse the RemovePositions values and their display
            // strings.
            foreach (BatchRenameWorker.RemovePositions value in Enum.GetValues(typeof(BatchRenameWorker.RemovePositions)))
            {
                m_cmbAfterTextInsertPosition.Items.Add(value.ToFriendlyString());
            }
        }

        /// <summary>
        /// The after-text controls share their screen spot with the index controls, so callers show
        /// only one of the two groups.
        /// </summary>
        private void ChangeVisiblePositionAfterTextPrameters(bool visible)
        {
            m_lblAfterText.Visible = visible;
            m_txtAfterText.Visible = visible;
            m_lblTextInsertPosition.Visible = visible;
            m_cmbAfterTextInsertPosition.Visible = visible;
        }

        private void ChangeVisiblePositionInsertParameters(bool visible)
        {
            m_lblInsertStart.Visible = visible;
            m_nudPositionInsertPosition.Visible = visible;
        }

        private void m_cmbAddMode_IndexChanged(AltoComboBox2 sender)
        {
            BatchRenameWorker.Addings selected =
                (BatchRenameWorker.Addings)Enum.Parse(typeof(BatchRenameWorker.Addings), m_cmbAddMode.SelectedText);

            // Each listed mode shows exactly one of the three detail panels and hides the other
            // two; any other value leaves visibility unchanged.
            switch (selected)
            {
                case BatchRenameWorker.Addings.Index:
                    m_pnlAddingTextDetail.Visible = false;
                    m_pnlAddingIndexDetail.Visible = true;
                    m_pnlAddingMacroDetail.Visible = false;
                    break;
                case BatchRenameWorker.Addings.Macro:
                    m_pnlAddingTextDetail.Visible = false;
                    m_pnlAddingIndexDetail.Visible = false;
                    m_pnlAddingMacroDetail.Visible = true;
                    break;
                case BatchRenameWorker.Addings.Text:
                    m_pnlAddingTextDetail.Visible = true;
                    m_pnlAddingIndexDetail.Visible = false;
                    m_pnlAddingMacroDetail.Visible = false;
                    break;
            }
        }

        private void m_cmbPosition_IndexChanged(AltoComboBox2 sender)
        {
            BatchRenameWorker.AddingPositions selected
                 = AddingPositionsExtension.GetValueFromFriendlyString(m_cmbPosition.SelectedText);

            // AfterText shows the text and occurrence controls, Index shows the numeric index, and
            // Beginning or End need neither.
            switch (selected)
            {
                case BatchRenameWorker.AddingPositions.AfterText:
                    ChangeVisiblePositionAfterTextPrameters(true);
                    ChangeVisiblePositionInsertParameters(false);
                    break;

                case BatchRenameWorker.AddingPositions.Beginning:
                    ChangeVisiblePositionAfterTextPrameters(false);
                    ChangeVisiblePositionInsertParameters(false);
                    break;

                case BatchRenameWorker.AddingPositions.End:
                    ChangeVisiblePositionAfterTextPrameters(false);
                    ChangeVisiblePositionInsertParameters(false);
                    break;

                case BatchRenameWorker.AddingPositions.Index:
                    ChangeVisiblePositionAfterTextPrameters(false);
                    ChangeVisiblePositionInsertParameters(true);
                    break;
            }
        }

        /// <summary>
        /// These are null until ResetParameters creates them from an AddingRuleSettings.
        /// </summary>
        private AddingTextDetailPanel m_pnlAddingTextDetail;
        private AddingIndexDetailPanel m_pnlAddingIndexDetail;
        private AddingMacroDetailPanel m_pnlAddingMacroDetail;
    }

    public static class AddingPositionsExtension
    {
        /// <summary>
        /// Values without a case return an empty string, which GetValueFromFriendlyString does not
        /// accept.
        /// </summary>
        public static string ToFriendlyString(this BatchRenameWorker.AddingPositions me)
        {
            string ret = string.Empty;

            switch (me)
            {
                case BatchRenameWorker.AddingPositions.AfterText:
                    ret = "After text";
                    break;
                case BatchRenameWorker.AddingPositions.Beginning:
                    ret = "Beginning";
                    break;
                case BatchRenameWorker.AddingPositions.End:
                    ret = "End";
                    break;
                case BatchRenameWorker.AddingPositions.Index:
                    ret = "Index";
                    break;
            }

            return ret;
        }
        /// <summary>
        /// This is the reverse of ToFriendlyString, so the two sets of strings must match exactly;
        /// for example "Index" returns AddingPositions.Index.
        /// </summary>
        public static BatchRenameWorker.AddingPositions GetValueFromFriendlyString(string str)
        {
            switch (str)
            {
                case "After text":
                    return BatchRenameWorker.AddingPositions.AfterText;
                case "Beginning":
                    return BatchRenameWorker.AddingPositions.Beginning;
                case "End":
                    return BatchRenameWorker.AddingPositions.End;
                case "Index":
                    return BatchRenameWorker.AddingPositions.Index;

                default:
                    // Any other text, including an empty string, raises ArgumentException, so
                    // callers must pass one of the four display strings.
                    throw new ArgumentException();
            }
        }
    }
}
