/*
 * Collects the settings for exporting the project to an .xlsx workbook: an output path chosen
 * through the base class save dialog, the languages to include, and two options. OnLoad fills the
 * language list from the source project and restores the last chosen path, which is kept in a
 * static field across form instances. Any change of path or checked languages re-runs
 * CheckOkButtonEnable, so Export is enabled only when there is a path and at least one checked
 * language. GetProjectExporter then maps each included language to its files, rewrites the keys
 * into legal sheet names, and passes the result to ExcelProjectExporter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alto.Controls;
using Alto.ProjectExport;
using tsugiAudioExporter;

namespace Alto
{
	/// <summary>
	/// Setting of exporting project to Excel file
	/// </summary>
	public class ExcelExportProjectSettingsForm : ExportProjectSettingsFormBase
	{
		/// <summary>
		/// Full path of the last workbook picked, shared by all instances for the life of the
		/// process; empty means nothing has been picked yet.
		/// </summary>
		private static string	m_s_lastExcelFileLocation = string.Empty;

		private IContainer components;
        private AltoLabel m_lblFilePath;
		private AltoTextBox m_txtFilePath;
        private AltoBorderingButton m_btnFilePath;
        private AltoCheckBox m_chkLanguagePerPage;
		private AltoLabel m_lblIncludeLanguage;
        private AltoButton m_btnOk;
        private AltoButton m_btnCancel;
		private AltoListBox m_listIncludeLanguages;
        private AltoCheckBox m_chkOpenAfterExport;

		public ExcelExportProjectSettingsForm()
		{
			InitializeComponent();
		}

		public override string ExportProgressFormText
		{
			get { return "Export Excel project..."; }
		}

		protected override void OnLoad(EventArgs e)
		{
			// set common controls setting
			GUIUtils.SetFontAndForeColor(
				Font, Color.White, Controls, false, null,
				new Type[] { m_lblFilePath.GetType(), m_txtFilePath.GetType(), m_chkLanguagePerPage.GetType() });

			base.OnLoad(e);

			IconImage = Properties.Resources.ExcelSelected;

			// Export stays disabled until CheckOkButtonEnable finds both a path and a checked
			// language.
			m_btnOk.Enabled = false;
			m_txtFilePath.BackColor = BackColor;
			m_btnFilePath.Click += new EventHandler(m_btnFilePath_Click);

			m_listIncludeLanguages.AddTextCheckBoxes(Globals.Project.SourceProject.Languages, Globals.Project.SourceProject.Languages, true, false);
			m_listIncludeLanguages.TextCheckBoxCheckedChanged += new ALBTextCheckBoxCheckedChangeEventHandler(m_listIncludeLanguages_TextCheckBoxCheckedChanged);

			// Restoring splits the stored path back into the base class fields, so the next save
			// dialog opens on the same folder and file name.
			if (m_s_lastExcelFileLocation != string.Empty)
			{
                m_saveFileLocation = Path.GetDirectoryName(m_s_lastExcelFileLocation);
                m_saveFileName = Path.GetFileName(m_s_lastExcelFileLocation);

                m_txtFilePath.Text = m_s_lastExcelFileLocation;
                CheckOkButtonEnable();
			}
		}

		/// <summary>
		/// Called by the base class after a file is chosen and by the checkbox handler; both
		/// conditions must hold, so unchecking every language disables Export again.
		/// </summary>
		protected override void CheckOkButtonEnable()
		{
			m_btnOk.Enabled = (m_txtFilePath.Text != string.Empty &&
								m_listIncludeLanguages.GetCheckedTextList().Count != 0);

		}

		/// <summary>
		/// Builds the sheet-name to file-list map in source project language order, only for
		/// checked languages, and returns a new exporter; the wait cursor covers the file existence
		/// checks.
		/// </summary>
		public override ProjectExporter GetProjectExporter()
		{
			Dictionary<string, List<string>>	dicBaseFilePathList = new Dictionary<string, List<string>>();
			string								referenceLanguage = string.Empty;
			List<string>						includeLanguages = m_listIncludeLanguages.GetCheckedTextList();

            Globals.MainForm.Cursor = Cursors.WaitCursor;

            foreach (string language in Globals.Project.SourceProject.Languages)
			{
				if (includeLanguages.Contains(language))
				{
					string key = language;
					if (language == Globals.Project.SourceProject.ReferenceLanguage)
					{
						// The reference language's key gets a prefix, so 'English' becomes
						// 'Reference - English'; the key is remembered to tell the exporter which
						// sheet is the reference.
						key = "Reference - " + key;
						referenceLanguage = key;
					}

					List<string> filePaths = Globals.Project.GetLanguageFiles(language);
					for (int i = 0; i < filePaths.Count; i++)
					{
						// A file not on disk is replaced in the list by text such as 'Missing
						// strings.xml' rather than dropped, so the number of entries is unchanged.
						if (!System.IO.File.Exists(filePaths[i]))
						{
							filePaths[i] = "Missing " + Path.GetFileName(filePaths[i]);
						}
					}

					dicBaseFilePathList.Add(key, filePaths);
				}
			}

            Globals.MainForm.Cursor = Cursors.Default;

            dicBaseFilePathList = DetectionAndCorrectionInvalidSheetName(dicBaseFilePathList);
			// The reference key goes through the same correction as the map keys; since it is
			// never empty the result matches, e.g. a 25-character language name gives a
			// 37-character key that both places cut to the same first 31 characters.
			if (referenceLanguage != string.Empty)
			{
				List<string> listUnusedEmptySheetNames = new List<string>();
				referenceLanguage = GetCorrectingSheetName(referenceLanguage, ref listUnusedEmptySheetNames);
			}

			// The corrected map goes to the exporter. referenceLanguage holds the key as it
			// appears in the corrected map.
			return new ExcelProjectExporter(m_txtFilePath.Text, dicBaseFilePathList, referenceLanguage, m_chkLanguagePerPage.Checked, m_chkOpenAfterExport.Checked);
		}

		/// <summary>
		/// If invalid sheet name is detected, it will be corrected to an appropriate sheet 
		/// name
		/// </summary>
		/// <param name="dicBaseFilePathList">Pairs of sheet name and file path list</param>
		private Dictionary<string, List<string>> DetectionAndCorrectionInvalidSheetName(Dictionary<string, List<string>> dicBaseFilePathList)
		{
			// Rebuilds the map with each key checked against the sheet name rules (not empty, at
			// most 31 characters, none of \ : / ? * [ ]); failing keys are corrected, and each
			// entry gets a copy of its file list.
			Dictionary<string, List<string>>	returnList = new Dictionary<string, List<string>>();

			bool								foundInvalidSheetName = false;
			Dictionary<string, string>			correctingSheetNameInfoList = new Dictionary<string, string>();
			List<string>						listEmptySheetNames = new List<string>();
			string								callerInformation = string.Empty;

			foreach (KeyValuePair<string, List<string>> kvp in dicBaseFilePathList)
			{
				bool							correctionNeeded = false;
				string							sheetName = kvp.Key;

				if (sheetName == string.Empty)
				{
					correctionNeeded = true;
				}
				else
				{
					// check the length of sheet name
					if (sheetName.Length > 31)
					{
						correctionNeeded = true;
						callerInformation = "\tSheet name is too long (max 31 chars).";
					}

					// check prohibited characters in sheet name
					if (CheckContainsInvalidCharactersToSheetName(sheetName))
					{
						correctionNeeded = true;
						if (callerInformation != string.Empty)
						{
							callerInformation += Environment.NewLine;
						}
						callerInformation += "\tInvalid characters are included (\\ : / ? * [ ]).";
					}
					
					// set tab separator
					callerInformation = callerInformation.Replace("\t", "      ");
				}

				// correction invalid sheet name
				if (correctionNeeded)
				{
					foundInvalidSheetName = true;

					string correctingSheetName = GetCorrectingSheetName(sheetName, ref listEmptySheetNames);
					// Empty names are left out of the rename list since there is no old name to
					// show; only the blank sheet name note covers them.
					if (sheetName != string.Empty)
					{
						correctingSheetNameInfoList.Add(kvp.Key, correctingSheetName);
					}
					sheetName = correctingSheetName;
				}


				// add to return list with correcting sheet name
				returnList.Add(sheetName, new List<string>(kvp.Value));
			}

			// inform detected invalid sheet name
			if (foundInvalidSheetName)
			{
				string message		= "Detected invalid Excel sheet names." + Environment.NewLine + "Change as follows:";

				foreach (KeyValuePair<string, string> kvp in correctingSheetNameInfoList)
				{
					// Each renamed entry is shown as 'old  ->  new' followed by the accumulated
					// reason text.
					message         += Environment.NewLine + kvp.Key + "  ->  " + kvp.Value + Environment.NewLine + callerInformation;
				}


				if (listEmptySheetNames.Count != 0)
				{
					message += Environment.NewLine + Environment.NewLine;
					message	+= "And automatically assign to blank sheet names";
				}

				AltoMessageBox.Show(message, Owner, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
			}

			return returnList;
		}

		private bool CheckContainsInvalidCharactersToSheetName(string sheetName)
		{
			char[] prohibitedCharacters = new char[] { '\\', ':', '/', '?', '*', '[', ']' };

			foreach (char character in prohibitedCharacters)
			{
				if (sheetName.Contains(character))
				{
					return true;
				}
			} 
			
			return false;
		}

		private string GetCorrectingSheetName(string sheetName, ref List<string> listEmptySheetNames)
		{
			if (sheetName == string.Empty)
			{
				// An empty name becomes 'Language ' plus one more than the list's count, e.g.
				// 'Language 1' when the list is empty.
				sheetName = "Language " + (listEmptySheetNames.Count + 1).ToString();
			}
			else
			{
				// Truncation runs before replacement, and replacement swaps one character for one,
				// so the result stays within 31 characters; e.g. 'Reference - Deutsch [DE]'
				// becomes 'Reference - Deutsch _DE_'.
				if (sheetName.Length > 31)
				{
					sheetName = sheetName.Substring(0, 31);
				}

				if (CheckContainsInvalidCharactersToSheetName(sheetName))
				{
					sheetName = GetReplaceInvalidCharactersFromSheetName(sheetName);
				}
			}

			return sheetName;
		}
		
		private string GetReplaceInvalidCharactersFromSheetName(string sheetName)
		{
			// Must list the same characters as CheckContainsInvalidCharactersToSheetName, or a
			// corrected name could still fail that check.
			char[] prohibitedCharacters = new char[] { '\\', ':', '/', '?', '*', '[', ']' };
			foreach (char character in prohibitedCharacters)
			{
				sheetName = sheetName.Replace(character, '_');
			}

			return sheetName;
		}

		private void m_btnFilePath_Click(object sender, EventArgs e)
		{
			const string	filterString	= @"Excel file(*.xlsx)|*.xlsx";
			DialogResult	result			= SelectSaveFile(filterString, m_txtFilePath);
			
			if (result == DialogResult.OK)
			{
				// Stored after the base class has updated its location and name fields, so the
				// next form instance restores this path in OnLoad.
				m_s_lastExcelFileLocation = m_saveFileLocation + Path.DirectorySeparatorChar + m_saveFileName;
			}
		}

		private void m_listIncludeLanguages_TextCheckBoxCheckedChanged(string text, bool check)
		{
			CheckOkButtonEnable();
		}

		#region Windows Form designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelExportProjectSettingsForm));
            this.m_lblFilePath = new Alto.Controls.AltoLabel();
            this.m_txtFilePath = new Alto.Controls.AltoTextBox();
            this.m_btnFilePath = new Alto.Controls.AltoBorderingButton();
            this.m_chkLanguagePerPage = new Alto.Controls.AltoCheckBox();
            this.m_lblIncludeLanguage = new Alto.Controls.AltoLabel();
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.m_listIncludeLanguages = new Alto.Controls.AltoListBox();
            this.m_chkOpenAfterExport = new Alto.Controls.AltoCheckBox();
            this.SuspendLayout();
            // 
            // m_lblFilePath
            // 
            this.m_lblFilePath.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblFilePath.Location = new System.Drawing.Point(183, 23);
            this.m_lblFilePath.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblFilePath.Name = "m_lblFilePath";
            this.m_lblFilePath.Size = new System.Drawing.Size(55, 20);
            this.m_lblFilePath.TabIndex = 0;
            this.m_lblFilePath.Text = "File Path";
            this.m_lblFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtFilePath
            // 
            this.m_txtFilePath.AcceptsReturn = false;
            this.m_txtFilePath.AccetpsTab = false;
            this.m_txtFilePath.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtFilePath.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtFilePath.HideSelection = true;
            this.m_txtFilePath.Location = new System.Drawing.Point(244, 23);
            this.m_txtFilePath.MaxLength = 32767;
            this.m_txtFilePath.Modified = false;
            this.m_txtFilePath.Multiline = false;
            this.m_txtFilePath.Name = "m_txtFilePath";
            this.m_txtFilePath.PasswordChar = '\0';
            this.m_txtFilePath.ReadOnly = true;
            this.m_txtFilePath.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtFilePath.SelectedText = "";
            this.m_txtFilePath.SelectionLength = 0;
            this.m_txtFilePath.SelectionStart = 0;
            this.m_txtFilePath.Size = new System.Drawing.Size(314, 20);
            this.m_txtFilePath.TabIndex = 1;
            this.m_txtFilePath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtFilePath.WordWrap = true;
            // 
            // m_btnFilePath
            // 
            this.m_btnFilePath.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnFilePath.Location = new System.Drawing.Point(564, 24);
            this.m_btnFilePath.Name = "m_btnFilePath";
            this.m_btnFilePath.Size = new System.Drawing.Size(19, 19);
            this.m_btnFilePath.TabIndex = 2;
            this.m_btnFilePath.Text = "altoBorderingButton1";
            this.m_btnFilePath.UseVisualStyleBackColor = true;
            // 
            // m_chkLanguagePerPage
            // 
            this.m_chkLanguagePerPage.Location = new System.Drawing.Point(186, 49);
            this.m_chkLanguagePerPage.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkLanguagePerPage.Name = "m_chkLanguagePerPage";
            this.m_chkLanguagePerPage.Size = new System.Drawing.Size(126, 24);
            this.m_chkLanguagePerPage.TabIndex = 3;
            this.m_chkLanguagePerPage.Text = "Language per page";
            this.m_chkLanguagePerPage.UseVisualStyleBackColor = true;
            // 
            // m_lblIncludeLanguage
            // 
            this.m_lblIncludeLanguage.AutoSize = true;
            this.m_lblIncludeLanguage.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblIncludeLanguage.Location = new System.Drawing.Point(183, 88);
            this.m_lblIncludeLanguage.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.m_lblIncludeLanguage.Name = "m_lblIncludeLanguage";
            this.m_lblIncludeLanguage.Size = new System.Drawing.Size(108, 14);
            this.m_lblIncludeLanguage.TabIndex = 4;
            this.m_lblIncludeLanguage.Text = "Include languages";
            this.m_lblIncludeLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_btnOk
            // 
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.Export;
            this.m_btnOk.Location = new System.Drawing.Point(431, 309);
            this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(73, 22);
            this.m_btnOk.TabIndex = 7;
            this.m_btnOk.Text = "altoButton1";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(510, 309);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 8;
            this.m_btnCancel.Text = "altoButton1";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_listIncludeLanguages
            // 
            this.m_listIncludeLanguages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_listIncludeLanguages.ListBackColor = System.Drawing.Color.Empty;
            this.m_listIncludeLanguages.Location = new System.Drawing.Point(186, 108);
            this.m_listIncludeLanguages.Name = "m_listIncludeLanguages";
            this.m_listIncludeLanguages.Size = new System.Drawing.Size(397, 147);
            this.m_listIncludeLanguages.TabIndex = 5;
            // 
            // m_chkOpenAfterExport
            // 
            this.m_chkOpenAfterExport.Location = new System.Drawing.Point(462, 261);
            this.m_chkOpenAfterExport.Margin = new System.Windows.Forms.Padding(3, 3, 3, 21);
            this.m_chkOpenAfterExport.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkOpenAfterExport.Name = "m_chkOpenAfterExport";
            this.m_chkOpenAfterExport.Size = new System.Drawing.Size(121, 24);
            this.m_chkOpenAfterExport.TabIndex = 6;
            this.m_chkOpenAfterExport.Text = "Open after export";
            this.m_chkOpenAfterExport.UseVisualStyleBackColor = true;
            // 
            // ExcelExportProjectSettingsForm
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(606, 354);
            this.Controls.Add(this.m_chkOpenAfterExport);
            this.Controls.Add(this.m_listIncludeLanguages);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_lblIncludeLanguage);
            this.Controls.Add(this.m_chkLanguagePerPage);
            this.Controls.Add(this.m_btnFilePath);
            this.Controls.Add(this.m_txtFilePath);
            this.Controls.Add(this.m_lblFilePath);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExcelExportProjectSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ExcelExportProjectSettingsForm";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
