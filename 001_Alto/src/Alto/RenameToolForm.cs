using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alto.Data;

using tsugi.DSP;
using Alto.Controls;
using Alto.Controls.BatchRenamer;
using System.Security;


namespace Alto {
#if true
	/// <summary>
	/// [File] - [Rename Tool...]で開くダイアログ
	/// </summary>
	public partial class RenameToolForm : AltoFormBase {
		#region Constant

		public const string MESSAGE_NO_RENAME_TARGET                        = "There is no selected file.";
		public const string MESSAGE_NO_COPY_DISTINATION_FOLDER              = "Please specify the destination folder."; // 2013/10/18 No.110
		public const string MESSAGE_HAS_DUPLICATED_RENAMED_FILE_NAMES       = "These renaming rules would create duplicated file names.";
		public const string MESSAGE_HAS_LONGER_FILE_NAME_1                  = "A new file name would be too long."; // Job8 8 [Renameツール] 256 [長すぎるときはエラー表示]
		public const string MESSAGE_HAS_LONGER_FILE_NAME_2                  = "Please make sure the name is shorter than 260 characters including the path.";
		public const string MESSAGE_SOURCE_AND_DESTINATE_FOLDERS_ARE_SAME_1 = "The source and destination folders are the same.";
		public const string MESSAGE_SOURCE_AND_DESTINATE_FOLDERS_ARE_SAME_2 = "If this is intended, unselect the \"Copy to new folder\" checkbox.";
		public const string MESSAGE_CLEAR_ALL_FILES                         = "Are you sure you want to remove all the files?";
		public const string MESSAGE_ADDING_FILES_ERROR_FROM_FOLDER			= "There are no audio files in the folder."; // Job8 7 [Renameツール] 248 [フォルダに音声ファイルがないとき追加された]
		public const string MESSAGE_CLEAR_ALL_RENAMING_RULES                = "Are you sure you want to remove all the rules?";
		public const string MESSAGE_REMOVE_CONDITION                        = "Do you want to remove the rules depending on this condition?"; // Job7 Task230 [Renameツール] 230 [条件ルールを削除する時に、依存しているルールをどうするかを確認する]
		public const string MESSAGE_CONTAINS_UNALLOWED_CHARACTERS_1         = "The following characters can not be used in the file name."; // Job5 1
		public const string MESSAGE_CONTAINS_UNALLOWED_CHARACTERS_2         = "\\ / ? : * \" > < |";
		public const string MESSAGE_PRESET_REMOVE                           = "Are you sure you want to remove the selected preset?"; // Task 328 プリセットを削除するときに確認メッセージを表示する
		public const string MESSAGE_PRESET_NAMES_DUPLICATED                 = "There is already a preset with this name."; // Job5 3
		public const string MESSAGE_PRESET_CONTAINS_ADDING_PROJECT_NAME_OR_LANGUAGE_NAME_MACROS = "This preset refers to a project or language name, but no Alto project is currently edited.";
		public const string MESSAGE_RENAMING_SUCCESS                        = "The files have been successfully renamed.";
		public const string MESSAGE_RENAMING_ABORTED                        = "The renaming operation has been aborted. All the files have been given their original name back.";
		private const string FONT_NAME = "Calibri";
		private const int FONT_SIZE_SECTION_HEADER_LABEL = 12;
		private const int TOOLTIP_FONT_SIZE = 9;

		private const string SECTION_HEADER_FILE_TO_RENAME = "Files to rename";
		private const string SECTION_HEADER_RENAMING_RULES = "Renaming rules";
		private const string SECTION_HEADER_PRESET = "Presets";


		public bool NeedSyncrhosizeProject
		{
			get
			{
				return this.m_bNeedSynchronizeProjectAfterClosed;
			}
		}
		#endregion

		#region Field
		public static Dictionary<string, AudioFile> AudioMetaInfoDictionary = new Dictionary<string, AudioFile>();
		private static uint m_s_sessionPerFileCountForFreeVersion = Globals.FreeVersionBatchRenamerNumFiles;
		public static bool NeedUpdatePreview = false;
		#endregion
		#region private Field
		private bool m_bNeedSynchronizeProjectAfterClosed;
		private string m_refreshListBoxTargetFilePath = string.Empty;
		private string m_folderBrowserCopyDistination = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
		private System.Drawing.Point m_tooltipPopUpCursorPosition = System.Drawing.Point.Empty;
		private System.Windows.Forms.Timer m_toolTipTimer;
		private ToolTip m_toolTip;
		private List<string> m_listItemsFromProject = new List<string>();
		private bool m_bToolTipVisibled;
		private System.ComponentModel.IContainer components;
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameToolForm));
			this.m_btnAddFiles = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_btnAddFolder = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_btnAddLanguageFiles = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_btnClearFiles = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_picFileToRename = new Alto.Controls.AltoPictureBox();
			this.m_listRenameTarget = new Alto.Controls.AltoListBox();
			this.m_picRenamingRules = new Alto.Controls.AltoPictureBox();
			this.m_btnAddConditionRule = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_btnAddAddingRule = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_btnAddRemovingRule = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_btnAddReplacingRule = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_pnlRenameRules = new Alto.Controls.BatchRenamer.RenamingRulesPanel();
			this.m_picPreset = new Alto.Controls.AltoPictureBox();
			this.m_btnAddNewPreset = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_btnRemovePreset = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_btnRenamePreset = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_pnlPresetManagement = new Alto.Controls.BatchRenamer.RenamingRulePresetManagementPanel();
			this.m_chkCopyToNewFolder = new Alto.Controls.AltoCheckBox();
			this.m_txtCopyDistination = new Alto.Controls.AltoTextBox();
			this.m_btnSelectCopyDistination = new Alto.Controls.AltoBorderingButton();
			this.m_btnRename = new Alto.Controls.AltoButton();
			this.m_btnClose = new Alto.Controls.AltoButton();
			this.m_btnClearAllRules = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_btnChangeSelectAllDeselectAll = new Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton();
			this.m_btmAddMappingRule = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			((System.ComponentModel.ISupportInitialize)(this.m_picFileToRename)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picRenamingRules)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picPreset)).BeginInit();
			this.SuspendLayout();
			// 
			// m_btnAddFiles
			// 
			this.m_btnAddFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddFiles.Image")));
			this.m_btnAddFiles.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Files;
			this.m_btnAddFiles.Location = new System.Drawing.Point(183, 49);
			this.m_btnAddFiles.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.m_btnAddFiles.Name = "m_btnAddFiles";
			this.m_btnAddFiles.Size = new System.Drawing.Size(75, 42);
			this.m_btnAddFiles.TabIndex = 1;
			this.m_btnAddFiles.Text = "batchRenamerButton1";
			this.m_btnAddFiles.UseVisualStyleBackColor = true;
			this.m_btnAddFiles.Click += new System.EventHandler(this.m_btnAddFiles_Click);
			// 
			// m_btnAddFolder
			// 
			this.m_btnAddFolder.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddFolder.Image")));
			this.m_btnAddFolder.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Folder;
			this.m_btnAddFolder.Location = new System.Drawing.Point(261, 49);
			this.m_btnAddFolder.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.m_btnAddFolder.Name = "m_btnAddFolder";
			this.m_btnAddFolder.Size = new System.Drawing.Size(75, 42);
			this.m_btnAddFolder.TabIndex = 2;
			this.m_btnAddFolder.Text = "batchRenamerButton1";
			this.m_btnAddFolder.UseVisualStyleBackColor = true;
			this.m_btnAddFolder.Click += new System.EventHandler(this.m_btnAddFolder_Click);
			// 
			// m_btnAddLanguageFiles
			// 
			this.m_btnAddLanguageFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddLanguageFiles.Image")));
			this.m_btnAddLanguageFiles.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Language;
			this.m_btnAddLanguageFiles.Location = new System.Drawing.Point(339, 49);
			this.m_btnAddLanguageFiles.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.m_btnAddLanguageFiles.Name = "m_btnAddLanguageFiles";
			this.m_btnAddLanguageFiles.Size = new System.Drawing.Size(75, 42);
			this.m_btnAddLanguageFiles.TabIndex = 3;
			this.m_btnAddLanguageFiles.Text = "batchRenamerButton1";
			this.m_btnAddLanguageFiles.UseVisualStyleBackColor = true;
			this.m_btnAddLanguageFiles.Click += new System.EventHandler(this.m_btnAddLanguageFiles_Click);
			// 
			// m_btnClearFiles
			// 
			this.m_btnClearFiles.Enabled = false;
			this.m_btnClearFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnClearFiles.Image")));
			this.m_btnClearFiles.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Clear;
			this.m_btnClearFiles.Location = new System.Drawing.Point(417, 49);
			this.m_btnClearFiles.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.m_btnClearFiles.Name = "m_btnClearFiles";
			this.m_btnClearFiles.Size = new System.Drawing.Size(75, 42);
			this.m_btnClearFiles.TabIndex = 4;
			this.m_btnClearFiles.Text = "batchRenamerButton1";
			this.m_btnClearFiles.UseVisualStyleBackColor = true;
			this.m_btnClearFiles.Click += new System.EventHandler(this.m_btnClearFiles_Click);
			// 
			// m_picFileToRename
			// 
			this.m_picFileToRename.Image = global::Alto.Properties.Resources.BRHeaderFileToRename;
			this.m_picFileToRename.Location = new System.Drawing.Point(184, 23);
			this.m_picFileToRename.Name = "m_picFileToRename";
			this.m_picFileToRename.Size = new System.Drawing.Size(314, 20);
			this.m_picFileToRename.TabIndex = 5;
			this.m_picFileToRename.TabStop = false;
			// 
			// m_listRenameTarget
			// 
			this.m_listRenameTarget.AllowDrop = true;
			this.m_listRenameTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.m_listRenameTarget.BackColor = System.Drawing.Color.FromArgb(32, 47, 64);
			this.m_listRenameTarget.ItemXOffset = 0;
			this.m_listRenameTarget.ListBackColor = System.Drawing.Color.FromArgb(32, 47, 64);
			this.m_listRenameTarget.Location = new System.Drawing.Point(183, 97);
			this.m_listRenameTarget.Name = "m_listRenameTarget";
			this.m_listRenameTarget.Size = new System.Drawing.Size(315, 604);
			this.m_listRenameTarget.TabIndex = 5;
			this.m_listRenameTarget.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_listRenameTarget_DragDrop);
			this.m_listRenameTarget.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_listRenameTarget_DragEnter);
			// 
			// m_picRenamingRules
			// 
			this.m_picRenamingRules.Image = global::Alto.Properties.Resources.BRHeaderRenamingRules;
			this.m_picRenamingRules.Location = new System.Drawing.Point(521, 23);
			this.m_picRenamingRules.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
			this.m_picRenamingRules.Name = "m_picRenamingRules";
			this.m_picRenamingRules.Size = new System.Drawing.Size(600, 20);
			this.m_picRenamingRules.TabIndex = 7;
			this.m_picRenamingRules.TabStop = false;
			// 
			// m_btnAddConditionRule
			// 
			this.m_btnAddConditionRule.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddConditionRule.Image")));
			this.m_btnAddConditionRule.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.AddConditionRule;
			this.m_btnAddConditionRule.Location = new System.Drawing.Point(521, 50);
			this.m_btnAddConditionRule.Name = "m_btnAddConditionRule";
			this.m_btnAddConditionRule.Size = new System.Drawing.Size(75, 42);
			this.m_btnAddConditionRule.TabIndex = 7;
			this.m_btnAddConditionRule.Text = "batchRenamerButton1";
			this.m_btnAddConditionRule.UseVisualStyleBackColor = true;
			this.m_btnAddConditionRule.Click += new System.EventHandler(this.m_btnAddConditionRule_Click);
			// 
			// m_btnAddAddingRule
			// 
			this.m_btnAddAddingRule.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddAddingRule.Image")));
			this.m_btnAddAddingRule.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.AddAddingRule;
			this.m_btnAddAddingRule.Location = new System.Drawing.Point(602, 49);
			this.m_btnAddAddingRule.Name = "m_btnAddAddingRule";
			this.m_btnAddAddingRule.Size = new System.Drawing.Size(75, 42);
			this.m_btnAddAddingRule.TabIndex = 8;
			this.m_btnAddAddingRule.Text = "batchRenamerButton1";
			this.m_btnAddAddingRule.UseVisualStyleBackColor = true;
			this.m_btnAddAddingRule.Click += new System.EventHandler(this.m_btnAddAddingRule_Click);
			// 
			// m_btnAddRemovingRule
			// 
			this.m_btnAddRemovingRule.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddRemovingRule.Image")));
			this.m_btnAddRemovingRule.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.AddRemovingRule;
			this.m_btnAddRemovingRule.Location = new System.Drawing.Point(683, 49);
			this.m_btnAddRemovingRule.Name = "m_btnAddRemovingRule";
			this.m_btnAddRemovingRule.Size = new System.Drawing.Size(75, 42);
			this.m_btnAddRemovingRule.TabIndex = 9;
			this.m_btnAddRemovingRule.Text = "batchRenamerButton1";
			this.m_btnAddRemovingRule.UseVisualStyleBackColor = true;
			this.m_btnAddRemovingRule.Click += new System.EventHandler(this.m_btnAddRemovingRule_Click);
			// 
			// m_btnAddReplacingRule
			// 
			this.m_btnAddReplacingRule.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddReplacingRule.Image")));
			this.m_btnAddReplacingRule.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.AddReplacingRule;
			this.m_btnAddReplacingRule.Location = new System.Drawing.Point(764, 49);
			this.m_btnAddReplacingRule.Name = "m_btnAddReplacingRule";
			this.m_btnAddReplacingRule.Size = new System.Drawing.Size(95, 42);
			this.m_btnAddReplacingRule.TabIndex = 10;
			this.m_btnAddReplacingRule.Text = "batchRenamerButton1";
			this.m_btnAddReplacingRule.UseVisualStyleBackColor = true;
			this.m_btnAddReplacingRule.Click += new System.EventHandler(this.m_btnAddReplacingRule_Click);
			// 
			// m_pnlRenameRules
			// 
			this.m_pnlRenameRules.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.m_pnlRenameRules.BackColor = System.Drawing.Color.FromArgb(32, 47, 64);
			this.m_pnlRenameRules.Location = new System.Drawing.Point(521, 97);
			this.m_pnlRenameRules.MinimumSize = new System.Drawing.Size(518, 118);
			this.m_pnlRenameRules.Name = "m_pnlRenameRules";
			this.m_pnlRenameRules.Size = new System.Drawing.Size(600, 604);
			this.m_pnlRenameRules.TabIndex = 12;
			// 
			// m_picPreset
			// 
			this.m_picPreset.Image = global::Alto.Properties.Resources.BRHeaderPresets;
			this.m_picPreset.Location = new System.Drawing.Point(1144, 23);
			this.m_picPreset.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
			this.m_picPreset.Name = "m_picPreset";
			this.m_picPreset.Size = new System.Drawing.Size(237, 20);
			this.m_picPreset.TabIndex = 16;
			this.m_picPreset.TabStop = false;
			// 
			// m_btnAddNewPreset
			// 
			this.m_btnAddNewPreset.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddNewPreset.Image")));
			this.m_btnAddNewPreset.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.AddNewPreset;
			this.m_btnAddNewPreset.Location = new System.Drawing.Point(1144, 49);
			this.m_btnAddNewPreset.Name = "m_btnAddNewPreset";
			this.m_btnAddNewPreset.Size = new System.Drawing.Size(75, 42);
			this.m_btnAddNewPreset.TabIndex = 13;
			this.m_btnAddNewPreset.Text = "batchRenamerButton1";
			this.m_btnAddNewPreset.UseVisualStyleBackColor = true;
			this.m_btnAddNewPreset.Click += new System.EventHandler(this.m_btnAddNewPreset_Click);
			// 
			// m_btnRemovePreset
			// 
			this.m_btnRemovePreset.Image = ((System.Drawing.Image)(resources.GetObject("m_btnRemovePreset.Image")));
			this.m_btnRemovePreset.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.RemovePreset;
			this.m_btnRemovePreset.Location = new System.Drawing.Point(1225, 49);
			this.m_btnRemovePreset.Name = "m_btnRemovePreset";
			this.m_btnRemovePreset.Size = new System.Drawing.Size(75, 42);
			this.m_btnRemovePreset.TabIndex = 14;
			this.m_btnRemovePreset.Text = "batchRenamerButton2";
			this.m_btnRemovePreset.UseVisualStyleBackColor = true;
			this.m_btnRemovePreset.Click += new System.EventHandler(this.m_btnRemovePreset_Click);
			// 
			// m_btnRenamePreset
			// 
			this.m_btnRenamePreset.Image = ((System.Drawing.Image)(resources.GetObject("m_btnRenamePreset.Image")));
			this.m_btnRenamePreset.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.RenamePreset;
			this.m_btnRenamePreset.Location = new System.Drawing.Point(1306, 49);
			this.m_btnRenamePreset.Name = "m_btnRenamePreset";
			this.m_btnRenamePreset.Size = new System.Drawing.Size(75, 42);
			this.m_btnRenamePreset.TabIndex = 15;
			this.m_btnRenamePreset.Text = "batchRenamerButton2";
			this.m_btnRenamePreset.UseVisualStyleBackColor = true;
			this.m_btnRenamePreset.Click += new System.EventHandler(this.m_btnRenamePreset_Click);
			// 
			// m_pnlPresetManagement
			// 
			this.m_pnlPresetManagement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.m_pnlPresetManagement.BackColor = System.Drawing.Color.FromArgb(32, 47, 64);
			this.m_pnlPresetManagement.Location = new System.Drawing.Point(1144, 97);
			this.m_pnlPresetManagement.Name = "m_pnlPresetManagement";
			this.m_pnlPresetManagement.Size = new System.Drawing.Size(237, 604);
			this.m_pnlPresetManagement.TabIndex = 16;
			// 
			// m_chkCopyToNewFolder
			// 
			this.m_chkCopyToNewFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_chkCopyToNewFolder.Font = new System.Drawing.Font(FONT_NAME, 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_chkCopyToNewFolder.ForeColor = System.Drawing.Color.White;
			this.m_chkCopyToNewFolder.Location = new System.Drawing.Point(981, 716);
			this.m_chkCopyToNewFolder.Margin = new System.Windows.Forms.Padding(3, FONT_SIZE_SECTION_HEADER_LABEL, 3, 3);
			this.m_chkCopyToNewFolder.MinimumSize = new System.Drawing.Size(0, 13);
			this.m_chkCopyToNewFolder.Name = "m_chkCopyToNewFolder";
			this.m_chkCopyToNewFolder.Size = new System.Drawing.Size(125, 19);
			this.m_chkCopyToNewFolder.TabIndex = 17;
			this.m_chkCopyToNewFolder.Text = "Copy to new folder"; // 2013/10/18 No.108
			this.m_chkCopyToNewFolder.UseVisualStyleBackColor = true;
			this.m_chkCopyToNewFolder.CheckedChanged += new System.EventHandler(this.m_chkCopyToNewFolder_CheckedChanged);
			// 
			// m_txtCopyDistination
			// 
			this.m_txtCopyDistination.AcceptsReturn = false;
			this.m_txtCopyDistination.AccetpsTab = false;
			this.m_txtCopyDistination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_txtCopyDistination.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
			this.m_txtCopyDistination.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
			this.m_txtCopyDistination.Enabled = false;
			this.m_txtCopyDistination.Font = new System.Drawing.Font(FONT_NAME, 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtCopyDistination.ForeColor = System.Drawing.Color.White;
			this.m_txtCopyDistination.HideSelection = true;
			this.m_txtCopyDistination.Location = new System.Drawing.Point(1112, 716);
			this.m_txtCopyDistination.Margin = new System.Windows.Forms.Padding(3, FONT_SIZE_SECTION_HEADER_LABEL, 3, 3);
			this.m_txtCopyDistination.MaxLength = 32767;
			this.m_txtCopyDistination.Modified = false;
			this.m_txtCopyDistination.Multiline = false;
			this.m_txtCopyDistination.Name = "m_txtCopyDistination";
			this.m_txtCopyDistination.PasswordChar = '\0';
			this.m_txtCopyDistination.ReadOnly = false;
			this.m_txtCopyDistination.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_txtCopyDistination.SelectedText = "";
			this.m_txtCopyDistination.SelectionLength = 0;
			this.m_txtCopyDistination.SelectionStart = 0;
			this.m_txtCopyDistination.Size = new System.Drawing.Size(244, 19);
			this.m_txtCopyDistination.TabIndex = 18;
			this.m_txtCopyDistination.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_txtCopyDistination.WordWrap = true;
			// 
			// m_btnSelectCopyDistination
			// 
			this.m_btnSelectCopyDistination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnSelectCopyDistination.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
			this.m_btnSelectCopyDistination.Enabled = false;
			this.m_btnSelectCopyDistination.Location = new System.Drawing.Point(1362, 716);
			this.m_btnSelectCopyDistination.Margin = new System.Windows.Forms.Padding(3, FONT_SIZE_SECTION_HEADER_LABEL, 3, 3);
			this.m_btnSelectCopyDistination.Name = "m_btnSelectCopyDistination";
			this.m_btnSelectCopyDistination.Size = new System.Drawing.Size(19, 19);
			this.m_btnSelectCopyDistination.TabIndex = 19;
			this.m_btnSelectCopyDistination.Text = "altoBorderingButton1";
			this.m_btnSelectCopyDistination.UseVisualStyleBackColor = true;
			this.m_btnSelectCopyDistination.Click += new System.EventHandler(this.m_btnSelectCopyDistination_Click);
			// 
			// m_btnRename
			// 
			this.m_btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnRename.Kind = Alto.Controls.AltoButton.ButtonKind.BatchRename;
			this.m_btnRename.Location = new System.Drawing.Point(1229, 748);
			this.m_btnRename.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.m_btnRename.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnRename.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnRename.Name = "m_btnRename";
			this.m_btnRename.Size = new System.Drawing.Size(73, 22);
			this.m_btnRename.TabIndex = 20;
			this.m_btnRename.Text = "altoButton1";
			this.m_btnRename.UseVisualStyleBackColor = true;
			this.m_btnRename.Click += new System.EventHandler(this.m_btnRename_Click);
			// 
			// m_btnClose
			// 
			this.m_btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnClose.Kind = Alto.Controls.AltoButton.ButtonKind.Close;
			this.m_btnClose.Location = new System.Drawing.Point(1308, 748);
			this.m_btnClose.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnClose.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnClose.Name = "m_btnClose";
			this.m_btnClose.Size = new System.Drawing.Size(73, 22);
			this.m_btnClose.TabIndex = 21;
			this.m_btnClose.Text = "altoButton2";
			this.m_btnClose.UseVisualStyleBackColor = true;
			this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
			// 
			// m_btnClearAllRules
			// 
			this.m_btnClearAllRules.Enabled = false;
			this.m_btnClearAllRules.Image = ((System.Drawing.Image)(resources.GetObject("m_btnClearAllRules.Image")));
			this.m_btnClearAllRules.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Clear;
			this.m_btnClearAllRules.Location = new System.Drawing.Point(1046, 49);
			this.m_btnClearAllRules.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.m_btnClearAllRules.Name = "m_btnClearAllRules";
			this.m_btnClearAllRules.Size = new System.Drawing.Size(75, 42);
			this.m_btnClearAllRules.TabIndex = 11;
			this.m_btnClearAllRules.Text = "batchRenamerButton1";
			this.m_btnClearAllRules.UseVisualStyleBackColor = true;
			this.m_btnClearAllRules.Click += new System.EventHandler(this.m_btnClearAllRules_Click);
			// 
			// m_btnChangeSelectAllDeselectAll
			// 
			this.m_btnChangeSelectAllDeselectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_btnChangeSelectAllDeselectAll.CurrentMode = Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton.Mode.Deselect;
			this.m_btnChangeSelectAllDeselectAll.Enabled = false;
			this.m_btnChangeSelectAllDeselectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_btnChangeSelectAllDeselectAll.Image")));
			this.m_btnChangeSelectAllDeselectAll.Location = new System.Drawing.Point(425, 707);
			this.m_btnChangeSelectAllDeselectAll.Name = "m_btnChangeSelectAllDeselectAll";
			this.m_btnChangeSelectAllDeselectAll.Size = new System.Drawing.Size(73, 22);
			this.m_btnChangeSelectAllDeselectAll.TabIndex = 6;
			this.m_btnChangeSelectAllDeselectAll.Text = "batchRenamerAllFileCheckeButton1";
			this.m_btnChangeSelectAllDeselectAll.UseVisualStyleBackColor = true;
			this.m_btnChangeSelectAllDeselectAll.ModeChanged += new Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton.ButtonModeChangeEventHandler(this.m_btnChangeSelectAllDeselectAll_ModeChanged);
			// 
			// m_btmAddMappingRule
			// 
			this.m_btmAddMappingRule.Image = ((System.Drawing.Image)(resources.GetObject("m_btmAddMappingRule.Image")));
			this.m_btmAddMappingRule.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.AddMappingRule;
			this.m_btmAddMappingRule.Location = new System.Drawing.Point(865, 49);
			this.m_btmAddMappingRule.Name = "m_btmAddMappingRule";
			this.m_btmAddMappingRule.Size = new System.Drawing.Size(75, 42);
			this.m_btmAddMappingRule.TabIndex = 22;
			this.m_btmAddMappingRule.Text = "batchRenamerButton1";
			this.m_btmAddMappingRule.UseVisualStyleBackColor = true;
			this.m_btmAddMappingRule.Visible = false;
			this.m_btmAddMappingRule.Click += new System.EventHandler(this.m_btmAddMappingRule_Click);
			// 
			// RenameToolForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.m_btnClose;
			this.ClientSize = new System.Drawing.Size(1404, 793);
			this.Controls.Add(this.m_btmAddMappingRule);
			this.Controls.Add(this.m_btnChangeSelectAllDeselectAll);
			this.Controls.Add(this.m_btnClearAllRules);
			this.Controls.Add(this.m_btnClose);
			this.Controls.Add(this.m_btnRename);
			this.Controls.Add(this.m_btnSelectCopyDistination);
			this.Controls.Add(this.m_txtCopyDistination);
			this.Controls.Add(this.m_chkCopyToNewFolder);
			this.Controls.Add(this.m_pnlPresetManagement);
			this.Controls.Add(this.m_btnRenamePreset);
			this.Controls.Add(this.m_btnRemovePreset);
			this.Controls.Add(this.m_btnAddNewPreset);
			this.Controls.Add(this.m_picPreset);
			this.Controls.Add(this.m_pnlRenameRules);
			this.Controls.Add(this.m_btnAddReplacingRule);
			this.Controls.Add(this.m_btnAddRemovingRule);
			this.Controls.Add(this.m_btnAddAddingRule);
			this.Controls.Add(this.m_btnAddConditionRule);
			this.Controls.Add(this.m_picRenamingRules);
			this.Controls.Add(this.m_listRenameTarget);
			this.Controls.Add(this.m_picFileToRename);
			this.Controls.Add(this.m_btnClearFiles);
			this.Controls.Add(this.m_btnAddLanguageFiles);
			this.Controls.Add(this.m_btnAddFolder);
			this.Controls.Add(this.m_btnAddFiles);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IconImage = global::Alto.Properties.Resources.BatchRenamerLogo;
			this.KeyPreview = true;
			this.Name = "RenameToolForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BatchRenamer";
			((System.ComponentModel.ISupportInitialize)(this.m_picFileToRename)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picRenamingRules)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picPreset)).EndInit();
			this.ResumeLayout(false);

		}

		#region control
		AltoPictureBox m_picFileToRename;

		AltoListBox m_listRenameTarget;

		BatchRenamerButton m_btnAddFiles;

		BatchRenamerButton m_btnAddFolder;

		BatchRenamerButton m_btnAddLanguageFiles;

		BatchRenamerButton m_btnClearFiles;

		AltoPictureBox m_picRenamingRules;

		BatchRenamerButton m_btnAddConditionRule;

		BatchRenamerButton m_btnAddAddingRule;

		BatchRenamerButton m_btnAddRemovingRule;

		BatchRenamerButton m_btnAddReplacingRule;

		RenamingRulesPanel m_pnlRenameRules;

		AltoPictureBox m_picPreset;

		BatchRenamerButton m_btnAddNewPreset;

		BatchRenamerButton m_btnRemovePreset;

		BatchRenamerButton m_btnRenamePreset;

		RenamingRulePresetManagementPanel m_pnlPresetManagement;

		AltoCheckBox m_chkCopyToNewFolder;

		AltoTextBox m_txtCopyDistination;

		AltoBorderingButton m_btnSelectCopyDistination;

		AltoButton m_btnRename;

		AltoButton m_btnClose;

		BatchRenamerButton m_btnClearAllRules;

		BatchRenamerAllFileCheckeButton m_btnChangeSelectAllDeselectAll;
		private BatchRenamerButton m_btmAddMappingRule;
		#endregion
	}
#endif
}
