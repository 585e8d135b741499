/*
 * Loads an ADX2 project file, picked with the browse button or passed in through Tag, and lets the
 * user choose languages, a reference language, a category and cue sheets to import.
 * GetSourceProjectAndSetTextToTextBox builds m_sourceProject and then sets the path text. The
 * text-changed handler uses that project to rebuild one row per available language and to reset
 * the combos and the cue sheet list. Checking language boxes fills the reference language combo,
 * and a selection in that combo enables OK. GetSourceProject writes the choices back into the
 * loaded project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using System.IO;

using Alto.Properties;
using Alto.Controls;
using Alto.Controls.BatchRenamer;
using Alto.Data;

namespace Alto
{
	public partial class ADX2ProjectSettingForm : AltoFormBase, INewProjectSettingsForm
	{
		/// <summary>
		/// Holds the language rows. It sits inside m_pnlLanguageSettings and is removed, emptied
		/// and re-added each time the project path changes.
		/// </summary>
		private Panel m_panel;
		/// <summary>
		/// Stays null until a project loads. The text-changed handler and GetSourceProject both
		/// read it without a null check.
		/// </summary>
		private Alto.Data.ADX2Project m_sourceProject;

		/// <summary>
		/// Only set after a project object was built, so it is the path of the last project that
		/// loaded.
		/// </summary>
		public String SpecificPath
		{
			get { return m_txtProjectPath.Text; }
		}
		/// <summary>
		/// Texts of the checked language boxes, in the order they were checked. acb_CheckedChanged
		/// keeps it in step with the reference language combo items.
		/// </summary>
		private List<string> m_selectedLanguageList = new List<string>();
		public ADX2ProjectSettingForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// m_panel is created and the text-changed handler is subscribed before
		/// SetProjectPathFromDragDrop runs. A dropped file then rebuilds the rows like a browsed
		/// one, and the handler finds m_panel in place.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			m_txtProjectPath.BackColor = this.BackColor;

			m_cbRefLanguage.Enabled = false;
			m_cbCategory.Enabled = false;

			m_panel = new Panel();
			m_panel.Size = new Size(10, 10);

			m_pnlLanguageSettings.AddContent(m_panel);
			m_pnlLanguageSettings.Enabled = true;
			m_pnlLanguageSettings.GetScrollBarBackColor += m_pnlLunguageSetting_GetScrollBarBackColor;

			this.IconImage = Alto.Properties.Resources.Adx2Selected;

			this.SetLabelsForeColor(Color.Gray);
			m_lblAdx2FileName.ForeColor = Color.White;
			// OK stays disabled until the reference language combo has a real selection; see
			// m_cbRefLanguage_SelectedIndexChanged.
			m_btnOk.Enabled = false;

			m_cbRefLanguage.IndexChanged += m_cbRefLanguage_SelectedIndexChanged;

			CancelButton = m_btnCancel;
			m_txtProjectPath.InnerTextBoxTextChanged += new System.EventHandler(m_txtProjectPath_InnerTextBoxTextChanged);

			this.SetProjectPathFromDragDrop();

			m_listCueSheets.ItemXOffset = 3;
			m_btnCheckChangAllCueSheets.CurrentMode = BatchRenamerAllFileCheckeButton.Mode.Deselect;
			m_btnCheckChangAllCueSheets.ModeChanged += new BatchRenamerAllFileCheckeButton.ButtonModeChangeEventHandler(m_btnCheckChangAllCueSheets_ModeChanged);
			m_btnCheckChangAllCueSheets.Enabled = false;

			base.OnLoad(e);
		}

		/// <summary>
		/// Closing with OK while no cue sheet is checked shows a message and cancels the close, so
		/// the dialog stays open. Cancel and other results close as normal.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK && m_listCueSheets.GetCheckedTextList().Count == 0)
			{
				AltoMessageBox.Show("At least one CueSheet should be selected or there will be nothing to import!"
					, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
				e.Cancel = true;
			}
			base.OnFormClosing(e);
		}

		/// <summary>
		/// Meant to be read after the dialog returns OK. A category of "Any" or "None" is passed on
		/// as that literal text.
		/// </summary>
		public SourceProject GetSourceProject()
		{
			m_sourceProject.Languages = m_selectedLanguageList;
			m_sourceProject.ReferenceLanguage = m_cbRefLanguage.SelectedText;
			m_sourceProject.DialogueCategory = m_cbCategory.SelectedText;
			m_sourceProject.DialogueCueSheets = m_listCueSheets.GetCheckedTextList();
			return m_sourceProject;
		}

		/// <summary>
		/// Tag carries a dropped file path. Only a non-empty path to an existing file is loaded,
		/// and unlike the browse button this path does not call IsValidProject first.
		/// </summary>
		public void SetProjectPathFromDragDrop()
		{
			if (this.Tag != null
				&& !string.IsNullOrEmpty(this.Tag.ToString())
				&& File.Exists(this.Tag.ToString()))
			{
				GetSourceProjectAndSetTextToTextBox(this.Tag.ToString());
			}
		}

		private void SetLabelsForeColor(Color forecolor)
		{
			m_labelCategory.ForeColor = forecolor;
			m_labelFolderName.ForeColor = forecolor;
			m_labelLanguageName.ForeColor = forecolor;
			m_labelPrefix.ForeColor = forecolor;
			m_labelRefLanguage.ForeColor = forecolor;
			m_labelSuffix.ForeColor = forecolor;
			m_lblCueSheetsList.ForeColor = forecolor;
		}

		/// <summary>
		/// The project is built before the text is set because setting the text starts the rebuild,
		/// which reads m_sourceProject. If the version number is missing, the assignment never
		/// happens, so the previous project and path stay as they were.
		/// </summary>
		private void GetSourceProjectAndSetTextToTextBox(String fileName)
		{
			try
			{
				m_sourceProject = new Alto.Data.ADX2Project(fileName);
			}
			catch (ADX2CannotFindVersionNumberException)
			{
				AltoMessageBox.Show("Unable to read ADX2 project file: cannot find the version number of the Global Settings.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
				return;
			}
			m_txtProjectPath.Text = fileName;
		}

		/// <summary>
		/// Empties the language list and the reference combo, then sets every row's checkbox to
		/// checked. acb_CheckedChanged handles each box, so every language is added back and the
		/// first one becomes the selected reference. Only child panels named "languageLine" are
		/// searched.
		/// </summary>
		private void ResetLanguageListAndReferenceLanguageComboBox()
		{
			m_selectedLanguageList.Clear();
			m_cbRefLanguage.Items.ClearForAltoComboBox(m_cbRefLanguage);
			m_cbRefLanguage.Enabled = false;
			m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
			foreach (var control in m_panel.Controls)
			{
				Panel pnlLine = control as Panel;
				if (pnlLine != null && pnlLine.Name == "languageLine")
				{
					foreach (var control2 in pnlLine.Controls)
					{
						AltoCheckBox acb = control2 as AltoCheckBox;
						if (acb != null)
						{
							acb.Checked = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// The combo ends up as "Any" at index 0, "None" at index 1, then the project's categories,
		/// with "Any" selected.
		/// </summary>
		private void ResetCategoryComboBox()
		{
			m_cbCategory.Items.ClearForAltoComboBox(m_cbCategory);
			m_cbCategory.Enabled = true;

			m_cbCategory.Items.AddForAltoComboBox("Any", m_cbCategory);
			m_cbCategory.Items.AddForAltoComboBox("None", m_cbCategory);
			foreach (var category in m_sourceProject.Categories)
			{
				m_cbCategory.Items.AddForAltoComboBox(category, m_cbCategory);
			}
			m_cbCategory.SelectedIndex = 0;
		}

		/// <summary>
		/// Puts the mode button back to Deselect each time the list is refilled for a newly loaded
		/// project.
		/// </summary>
		private void ResetCueSheetsListBox()
		{
			m_listCueSheets.ClearAllItem();
			m_listCueSheets.Enabled = true;
			m_listCueSheets.AddTextCheckBoxes(m_sourceProject.CueSheets, m_sourceProject.CueSheets, false, false);

			m_btnCheckChangAllCueSheets.Enabled = true;
			m_btnCheckChangAllCueSheets.CurrentMode = BatchRenamerAllFileCheckeButton.Mode.Deselect;
		}

		/// <summary>
		/// Runs on every reference combo index change. OK is enabled only when a real index is
		/// selected and the combo has items, so clearing the reference or unchecking all languages
		/// disables OK.
		/// </summary>
		void m_cbRefLanguage_SelectedIndexChanged(int newSelectedIndex)
		{
			if (newSelectedIndex != AltoComboBox.NON_SELECTED_INDEX && m_cbRefLanguage.Items.Count >= 1)
			{
				m_btnOk.Enabled = true;
				return;
			}
			else
			{
				m_btnOk.Enabled = false;
			}
		}

		/// <summary>
		/// A file that fails IsValidProject is reported by name and not loaded. The current project
		/// and path stay unchanged.
		/// </summary>
		void m_btnShowProjectFileBrowser_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.Filter = ADX2Project.GetFilter();
				ofd.Multiselect = false;
				ofd.InitialDirectory = Globals.Settings.ADX2ProjectsPath;

				if (ofd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					if (!ADX2Project.IsValidProject(ofd.FileName))
					{
						AltoMessageBox.Show(System.IO.Path.GetFileName(ofd.FileName) + " is invalid", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
						return;
					}
					GetSourceProjectAndSetTextToTextBox(ofd.FileName);
				}
			}
		}

		#region Subclassing points

		/// <summary>
		/// The row's labels pass hover and click on to the first AltoCheckBox in the same row
		/// panel. Clicking a folder, prefix or suffix cell toggles that language like clicking its
		/// box.
		/// </summary>
		private void lbl_MouseLeave(object sender, System.EventArgs e)
		{
			Label lblSender = sender as Label;
			if (lblSender != null)
			{
				foreach (var ctrl in lblSender.Parent.Controls)
				{
					AltoCheckBox acb = ctrl as AltoCheckBox;
					if (acb != null)
					{
						acb.RaiseOnMouseLeave();
						break;
					}
				}
			}
		}

		private void lbl_MouseEnter(object sender, System.EventArgs e)
		{
			Label lblSender = sender as Label;
			if (lblSender != null)
			{
				foreach (var ctrl in lblSender.Parent.Controls)
				{
					AltoCheckBox acb = ctrl as AltoCheckBox;
					if (acb != null)
					{
						acb.RaiseOnMouseEnter();
						break;
					}
				}
			}
		}

		private void lbl_MouseClick(object sender, MouseEventArgs e)
		{
			Label lblSender = sender as Label;
			if (lblSender != null)
			{
				foreach (var ctrl in lblSender.Parent.Controls)
				{
					AltoCheckBox acb = ctrl as AltoCheckBox;
					if (acb != null)
					{
						acb.Checked = !acb.Checked;
						break;
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Unchecking keeps the reference language by text because removing an item can shift
		/// indices. Example: items en, ja, fr with fr at index 2. Unchecking en leaves ja, fr, and
		/// IndexOf("fr") reselects index 1. If the removed language was the reference, the
		/// selection is cleared. When no items remain, the combo is also disabled.
		/// </summary>
		void acb_CheckedChanged(object sender, EventArgs e)
		{
			AltoCheckBox acb = sender as AltoCheckBox;

			if (acb != null)
			{
				if (acb.Checked == true)
				{
					// Add
					m_cbRefLanguage.Items.AddForAltoComboBox(acb.Text, m_cbRefLanguage);
					m_selectedLanguageList.Add(acb.Text);

					acb.Parent.ForeColor = Color.White;
					// Only the first language added while the combo is disabled gets
					// auto-selected. Later additions leave the current reference alone.
					if (m_cbRefLanguage.Enabled == false && m_cbRefLanguage.Items.Count >= 1)
					{
						m_cbRefLanguage.SelectedIndex = 0;
						m_cbRefLanguage.Enabled = true;
					}
				}
				else
				{
					// Remove
					string prvRefLangText = m_cbRefLanguage.SelectedText;

					m_cbRefLanguage.Items.RemoveForAltoComboBox(acb.Text, m_cbRefLanguage);
					if (m_cbRefLanguage.Items.Count >= 1)
					{
						if (prvRefLangText == acb.Text)
						{
							m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
						}
						else if (prvRefLangText != string.Empty)
						{
							m_cbRefLanguage.SelectedIndex = m_cbRefLanguage.Items.IndexOf(prvRefLangText);
						}
					}
					else if (m_cbRefLanguage.Items.Count == 0)
					{
						m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
						m_cbRefLanguage.Enabled = false;
					}

					m_selectedLanguageList.Remove(acb.Text);
					acb.Parent.ForeColor = Color.Gray;
				}
			}
		}

		/// <summary>
		/// Select mode checks every cue sheet, and any other mode unchecks them all.
		/// </summary>
		void m_btnCheckChangAllCueSheets_ModeChanged(BatchRenamerAllFileCheckeButton sender, BatchRenamerAllFileCheckeButton.Mode mode)
		{
			m_listCueSheets.SetSameCheckToAllTextCheckBox(m_btnCheckChangAllCueSheets.CurrentMode == BatchRenamerAllFileCheckeButton.Mode.Select);
		}

		/// <summary>
		/// Rebuilds the rows first, then resets the combos and lists. The language reset must come
		/// after the rows exist because it checks their boxes.
		/// </summary>
		void m_txtProjectPath_InnerTextBoxTextChanged(object sender, EventArgs e)
		{
			m_pnlLanguageSettings.RemoveContent(m_panel);
			m_panel.Controls.Clear();
			m_panel.AutoSize = true;
			m_panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;

			// Each row starts where the previous one ended. The first row is at y=0, and if it
			// ends up 18 high, the second row starts at y=18.
			int lineBottom = 0; // We need this to define panels position

			// Add controls
			foreach (var pair in m_sourceProject.AvailableLanguages)
			{
				Panel line = new Panel();
				line.Name = "languageLine";

				line.Size = new Size(0, 0);
				line.AutoSize = true;
				line.AutoSizeMode = AutoSizeMode.GrowAndShrink;
				line.ForeColor = Color.Gray;
				line.Location = new Point(0, lineBottom);

				AltoCheckBox acb = new AltoCheckBox();
				acb.CheckAlign = ContentAlignment.MiddleLeft;
				acb.Font = new Font("Calibri", 9.0f);
				acb.Location = new Point(3, 0);
				acb.Size = new Size(150, 18);
				acb.Text = pair.Key;
				acb.TextAlign = ContentAlignment.MiddleLeft;
				acb.CheckedChanged += acb_CheckedChanged;
				line.Controls.Add(acb);

				// Cells are chained from the checkbox's right edge. The box spans 3 to 153, so the
				// folder label starts at 154 and is 100 wide. Prefix starts at 255 and suffix at
				// 316, each 60 wide, matching the header label widths.
				Label label1 = new Label();
				label1.Font = acb.Font;
				label1.AutoEllipsis = true;
				label1.TextAlign = ContentAlignment.MiddleLeft;
				label1.Location = new Point(acb.Right + 1, acb.Top);
				label1.Size = new Size(100, acb.Height);
				label1.Text = pair.Value.OutputFolder;
				label1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseClick);
				label1.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
				label1.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
				line.Controls.Add(label1);

				Label label2 = new Label();
				label2.Font = acb.Font;
				label2.AutoEllipsis = true;
				label2.TextAlign = ContentAlignment.MiddleCenter;
				label2.Location = new Point(label1.Right + 1, acb.Top);
				label2.Size = new Size(60, acb.Height);
				label2.Text = pair.Value.Prefix;
				label2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseClick);
				label2.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
				label2.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
				line.Controls.Add(label2);

				Label label3 = new Label();
				label3.Font = acb.Font;
				label3.AutoEllipsis = true;
				label3.TextAlign = ContentAlignment.MiddleCenter;
				label3.Location = new Point(label2.Right + 1, acb.Top);
				label3.Size = new Size(60, acb.Height);
				label3.Text = pair.Value.Suffix;
				label3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseClick);
				label3.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
				label3.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
				line.Controls.Add(label3);

				m_panel.Controls.Add(line);
				lineBottom = line.Bottom;
			}
			m_pnlLanguageSettings.AddContent(m_panel);

			this.ResetCategoryComboBox();
			this.SetLabelsForeColor(Color.White);
			this.ResetLanguageListAndReferenceLanguageComboBox();
			this.ResetCueSheetsListBox();

			this.Refresh();
		}

		/// <summary>
		/// Returns the same dark color as the cue sheet list background, so the scroll bar matches
		/// it.
		/// </summary>
		private Color m_pnlLunguageSetting_GetScrollBarBackColor(AltoPanel sender)
		{
			return Color.FromArgb(32, 47, 64);
		}
	}
}
