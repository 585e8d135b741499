/*
 * Edits a rule that removes text from file names, offering one detail panel per removal mode
 * inside m_pnlContent. The constructor fills the mode combo first and builds both detail panels in
 * ResetParameters before selecting the stored mode, because the combo's IndexChanged handler
 * toggles those panels. SetLatestRenamingRuleSettings reads the combo text and both panels back
 * into a new settings object. RemovesExtension maps each mode to its combo label and back.
 */
using System;
using System.Windows.Forms;
using Alto.Data;

namespace Alto.Controls.BatchRenamer
{
    public partial class RemovingRuleSettingsPanel : RenamingRuleSettingsPanelBase
    {
		private RemovingTextDetailPanel m_pnlRemovingTextDetail;
        private RemovingRemoveAtDetailPanel m_pnlRemovingAtDetail;

		public RemovingRuleSettingsPanel(RenamingRuleSettingsBase settings) : base(settings) {
          InitializeComponent();

		  DoubleBuffered = true;

		  InitializeRemoveModeComboBox();
		  RemoveButtonPictureBoxSetUp(m_picRemoveButton);

      // The detail panels are created later in ResetParameters, so these calls can't reach them,
      // and ResetParameters hooks their controls itself.
      AddGotFocusHandlingToMyAllControls();
      AddUpdatePreviewHandlingToMyAllControls();

			ResetParameters();
		}

		// 起動時に呼ばれる
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			m_pnlContent.AutoSize = true;
			m_pnlContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		}

		public override void SetLatestRenamingRuleSettings() {
			if (m_renamingRuleSettingsNode != null) {
        RemovingRuleSettings setting = new RemovingRuleSettings();

        // Throws ArgumentException if the combo text is neither "Text" nor "From position", e.g.
        // when nothing is selected.
        setting.RemoveMode = RemovesExtension.GetValueFromFriendlyString(m_cmbRemoveMode.SelectedText);
				setting.RemovingTextDetail = m_pnlRemovingTextDetail.Detail;
        // Both details are stored whatever mode is chosen, so switching modes keeps the other
        // panel's values.
        setting.RemovingAtDetail = m_pnlRemovingAtDetail.Detail;

				m_renamingRuleSettingsNode.RenamingRuleSettings = setting;
			}
		}

    protected override void ResetParameters() {
      RemovingRuleSettings setting = m_settings as RemovingRuleSettings;

      if (setting != null) {
        m_pnlRemovingTextDetail = new RemovingTextDetailPanel(setting.RemovingTextDetail);
        this.AddHandlingToControlCollection(m_pnlRemovingTextDetail.Controls);
        this.m_pnlContent.Controls.Add(m_pnlRemovingTextDetail);

		// TextBoxからGotFocusの処理を外す
		foreach(Control cnt in m_pnlRemovingTextDetail.Controls) {
			if (cnt is AltoTextBox) {
				this.RemoveGotFocusHandlingToControl(cnt);
				break;
			}
		}



        m_pnlRemovingAtDetail = new RemovingRemoveAtDetailPanel(setting.RemovingAtDetail);
        this.AddHandlingToControlCollection(m_pnlRemovingAtDetail.Controls);
        this.m_pnlContent.Controls.Add(m_pnlRemovingAtDetail);

        // If the label is not in the list, IndexOf gives -1 and no mode is selected.
        m_cmbRemoveMode.SelectedIndex = m_cmbRemoveMode.Items.IndexOf(setting.RemoveMode.ToFriendlyString());
      }
    }

    #region ComboBox Mode

    private void InitializeRemoveModeComboBox() {
      m_cmbRemoveMode.IndexChanged += m_cmbRemoveMode_IndexChanged;

			foreach(BatchRenameWorker.Removes e in Enum.GetValues(typeof(BatchRenameWorker.Removes))) {
        m_cmbRemoveMode.Items.Add(e.ToFriendlyString());
      }
		}

    private void m_cmbRemoveMode_IndexChanged(AltoComboBox2 sender) {
      BatchRenameWorker.Removes mode = RemovesExtension.GetValueFromFriendlyString(m_cmbRemoveMode.SelectedText);
      // A mode with no case here leaves both panels' visibility unchanged.
      switch (mode) {
        case BatchRenameWorker.Removes.Text:
          m_pnlRemovingTextDetail.Visible = true;
          m_pnlRemovingAtDetail.Visible = false;
          break;
        case BatchRenameWorker.Removes.RemoveAt:
          m_pnlRemovingTextDetail.Visible = false;
          m_pnlRemovingAtDetail.Visible = true;
          break;
      }
		}
		#endregion
	}

  public static class RemovesExtension {
    public static string ToFriendlyString(this BatchRenameWorker.Removes me) {
      // Any other mode gives an empty string, which matches no combo item.
      string ret = string.Empty;
      switch (me) {
        case BatchRenameWorker.Removes.Text:
          ret = "Text";
          break;
        case BatchRenameWorker.Removes.RemoveAt:
          ret = "From position";
          break;
      }
      return ret;
    }

    public static BatchRenameWorker.Removes GetValueFromFriendlyString(string str) {
      switch (str) {
        case "Text":
          return BatchRenameWorker.Removes.Text;
        case "From position":
          return BatchRenameWorker.Removes.RemoveAt;
      }
      throw new ArgumentException();
    }
  }
}
