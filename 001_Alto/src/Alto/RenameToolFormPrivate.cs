using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Security;
using Alto.Controls;
using System.IO;
using Alto.Controls.BatchRenamer;
using System.Diagnostics;
using Alto.Data;
using tsugi.DSP;


namespace Alto
{
#if true
	public partial class RenameToolForm : AltoFormBase
	{
		#region Initialization / Finalization

		public RenameToolForm()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			if (Globals.Project == null)
			{ //プロジェクトを開いていないとき
				this.m_btnAddLanguageFiles.Enabled = false;
			}

			//イベント割り当て
			this.m_pnlRenameRules.PreviewFileNameUpdate += m_pnlRenameRules_PreviewFileNameUpdate;
			this.m_pnlRenameRules.RenamingRuleCountChanged += m_pnlRenameRules_RenamingRuleCountChanged;
			this.m_pnlPresetManagement.ForcusedLabelChange += m_pnlPresetManagement_ForcusedLabelChange;

			//プリセットの読み込み
			RenameToolForm.NeedUpdatePreview = false;
			if (this.m_pnlPresetManagement.PresetCount == 0)
			{ //プリセットがないとき
				this.m_pnlPresetManagement.AddNewPreset();
			}
			else
			{
				this.m_pnlPresetManagement.FocusFirstPreset();
			}
			RenameToolForm.NeedUpdatePreview = true;

			this.m_txtCopyDistination.BackColor = this.BackColor;

			this.m_listRenameTarget.InnerPanel.MouseMove += m_listRenameTarget_InnerPanel_MouseMove;
			SetUpToolTip();

			this.m_listRenameTarget.DisplayingItemChanged += m_listRenameTarget_DisplayingItemChanged;

			base.OnLoad(e);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			//プリセットを保存して閉じる
			this.m_pnlPresetManagement.SavePresets();

			base.OnFormClosing(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Delete:
					if (!this.m_pnlPresetManagement.EditingPresetName())
					{
						if (!e.Control)
						{
							if (this.m_pnlRenameRules.RemoveCurrentFocusedRenamingRule())
							{
								e.Handled = true;
							}
						}
						else
						{
							this.m_pnlPresetManagement.RemovePreset();
							e.Handled = true;
						}
					}
					break;
				case Keys.F2:
					this.m_pnlPresetManagement.RenamePreset();
					e.Handled = true;
					break;
				case Keys.P:
					if (e.Control)
					{
						this.m_pnlPresetManagement.AddNewPreset();
						e.Handled = true;
					}
					break;
				case Keys.F:
					if (e.Control)
					{
						if (!e.Shift)
						{
							OpenRenameTargetFiles();
						}
						else
						{
							OpenRenameTargetFilesFromFolder();
						}
						e.Handled = true;
					}
					break;
				case Keys.L:
					if (e.Control)
					{
						OpenRenameTargetFilesFromLanguages();
						e.Handled = true;
					}
					break;
				case Keys.D:
					if (e.Control)
					{
						if (!e.Shift)
						{
							ClearRenameTargetFiles();
						}
						else
						{
							RemoveAllRenamingRule();
						}
						e.Handled = true;
					}
					break;
				case Keys.C:
					if (e.Control)
					{
						this.m_pnlRenameRules.AddRule(Data.RenamingRule.Condition);
						e.Handled = true;
					}
					break;
				case Keys.A:
					if (e.Control)
					{
						this.m_pnlRenameRules.AddRule(Data.RenamingRule.Adding);
						e.Handled = true;
					}
					break;
				case Keys.R:
					if (e.Control)
					{
						if (!e.Shift)
						{
							this.m_pnlRenameRules.AddRule(Data.RenamingRule.Removing);
						}
						else
						{
							this.m_pnlRenameRules.AddRule(Data.RenamingRule.Replacing);
						}
						e.Handled = true;
					}
					break;
			}
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
					if (this.m_pnlRenameRules.OuterPanelFocused)
					{
						if (e.Control)
						{
							this.m_pnlRenameRules.ReplacementRule(RenamingRulesPanel.ReplaceDirection.Up);
						}
						else
						{
							this.m_pnlRenameRules.ChangeHighlightedRenamingRule(RenamingRulesPanel.ReplaceDirection.Up);
						}
						e.Handled = true;
					}
					break;
				case Keys.Down:
					if (this.m_pnlRenameRules.OuterPanelFocused)
					{
						if (e.Control)
						{
							this.m_pnlRenameRules.ReplacementRule(RenamingRulesPanel.ReplaceDirection.Down);
						}
						else
						{
							this.m_pnlRenameRules.ChangeHighlightedRenamingRule(RenamingRulesPanel.ReplaceDirection.Down);
						}
						e.Handled = true;
					}
					break;
				case Keys.Left:
					if (this.m_pnlRenameRules.OuterPanelFocused)
					{
						if (e.Control)
						{
							this.m_pnlRenameRules.ChangeIndentFromKeyForCurrrentHighlightedRenamingRule(RenamingRulesViewer.DropPosition.Left);
						}
						e.Handled = true;
					}
					break;
				case Keys.Right:
					if (this.m_pnlRenameRules.OuterPanelFocused)
					{
						if (e.Control)
						{
							this.m_pnlRenameRules.ChangeIndentFromKeyForCurrrentHighlightedRenamingRule(RenamingRulesViewer.DropPosition.Right);
						}
						e.Handled = true;
					}
					break;
			}
			base.OnKeyUp(e);
		}
		#endregion


		private void SetUpToolTip()
		{
			this.m_toolTipTimer = new System.Windows.Forms.Timer();
			this.m_toolTipTimer.Interval = 1000;
			this.m_toolTipTimer.Tick += m_toolTipTimer_Tick;

			this.m_toolTip = new ToolTip();
			this.m_toolTip.OwnerDraw = true;
			this.m_toolTip.Draw += m_toolTip_Draw;
			this.m_toolTip.Popup += m_toolTip_Popup;
		}

		#region UI Update Related

		/// <summary>
		/// 指定したファイル名の配列をRenameFileListBoxに追加する
		/// </summary>
		/// <param name="filePaths"></param>
		private void AddFilePathsToFilePathListBox(List<string> filePaths)
		{
			if (filePaths == null || filePaths.Count == 0)
			{
				return;
			}
			filePaths.Sort();
			m_refreshListBoxTargetFilePath = filePaths.Last();

			using (var progressForm = new ProgressForm())
			{
				progressForm.Text = "Reading files...";
				progressForm.Reports.Add("File name");
				progressForm.DisplayTime = true;
				var worker = new ReadAudioMetaInfoWorker(new ReadAudioMetaInfoParameter() { FilePathList = filePaths });
				progressForm.WorkerObject = worker;
				progressForm.ShowDialog(this);

				if (progressForm.Aborted || progressForm.Failed)
				{
					m_refreshListBoxTargetFilePath = string.Empty;
					return;
				}
				foreach (var pair in worker.MetaInfoDictionary)
				{
					if (AudioMetaInfoDictionary.ContainsKey(pair.Key) == false)
					{
						AudioMetaInfoDictionary.Add(pair.Key, pair.Value);
					}
				}
			}
			var originalPaths = m_listRenameTarget.BRT_GetAllRenameToolFilePaths();
			m_refreshListBoxTargetFilePath = filePaths.LastOrDefault(p => !originalPaths.Contains(p)) ?? string.Empty;
			foreach (var filePath in filePaths)
			{
				if(!originalPaths.Contains(filePath))
				{
					m_listRenameTarget.BRT_AddRenameToolFilePathCheckBox(filePath, true, FilePathCheckedChanged);
				}
			}
			ChangeEnableFromRenamingTargetFilesExsists(true);
			m_listRenameTarget.BRT_FinishedAddRenameToolFilePathCheckBox();
		}

		private void FilePathCheckedChanged(string filePath, bool check)
		{
			if (m_refreshListBoxTargetFilePath == string.Empty || filePath == m_refreshListBoxTargetFilePath)
			{
				UpdatePreviewFileNames();
				m_refreshListBoxTargetFilePath = string.Empty;
			}
		}
		/// <summary>
		/// リネーム後のファイル名のプレビューを更新する
		/// </summary>
		private void UpdatePreviewFileNames() {
			if (!RenameToolForm.NeedUpdatePreview) {
				return;
			}

			var stopwatch = new Stopwatch();

			var renamingFunctionTree = this.m_pnlRenameRules.GetRenamingFunctionTree();

			var renamedFileDictionary = new Dictionary<string, string>();
			foreach (var filePath in m_listRenameTarget.BRT_GetCheckedRenameToolFilePathList())
			{
				renamedFileDictionary.Add(filePath, BatchRenameWorker.GetPreviewFileName(filePath, renamingFunctionTree, false));
			}
			this.m_listRenameTarget.BRT_UpdateRenamedFileNames(renamedFileDictionary);
		}

		private void ChangeEnableFromRenamingTargetFilesExsists(bool enable)
		{
			this.m_btnClearFiles.Enabled = enable;
			this.m_btnChangeSelectAllDeselectAll.Enabled = enable;
		}

		#endregion

		#region button Action


		/// <summary>
		/// リネーム対象のファイルを開く
		/// </summary>
		private void OpenRenameTargetFiles() {
			if (!this.m_btnAddFiles.Enabled)
			{
				return;
			}
			using (var dialog = new OpenFileDialog()) {
				dialog.Filter = "All supported file types(*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav)|*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav|AIFF file(*.aif;*.aiff)|*.aif;*.aiff|FLAC file(*.flac)|*.flac|MP3 file(*.mp3)|*.mp3|OGG Vorbis file(*.ogg)|*.ogg|WAVE file(*.wav)|*.wav";
				dialog.Multiselect = true;
				dialog.InitialDirectory = (Globals.LastAudioFilePath != string.Empty ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles);
				if (dialog.ShowDialog(this) == DialogResult.OK) {
					AddFilePathsToFilePathListBox(dialog.FileNames.ToList());
					Globals.LastAudioFilePath = Path.GetDirectoryName(dialog.FileNames.First());
				}
			}
		}

		/// <summary>
		/// リネーム対象のファイルをフォルダから開く
		/// </summary>
		private void OpenRenameTargetFilesFromFolder() {
			if (!this.m_btnAddFolder.Enabled) {
				return;
			}
			var audioFileDirectory = (Globals.LastAudioFilePath != string.Empty ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles);
			var folderPath = GUIUtils.DisplayFolderPickingDialog(this, audioFileDirectory, "Select a folder", false);
			if (folderPath != null) {
				Globals.LastAudioFilePath = folderPath;
				var audioFiles = new List<string>();
				var files = LoudnessEqualizerForm.GetFilesSkippingInaccessible(folderPath);
				foreach (var file in files) {
					if (AudioUtils.HasAudioExtension(file)) {
						audioFiles.Add(file);
					}
				}
				if (audioFiles.Count != 0) {
					AddFilePathsToFilePathListBox(audioFiles);
				} else {
					AltoMessageBox.Show(MESSAGE_ADDING_FILES_ERROR_FROM_FOLDER, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
				}
			}
		}

		/// <summary>
		/// リネーム対象のファイルをドラッグアンドドロップで開く
		/// </summary>
		private void OpenRenameTargetFilesFormDragAndDrop(string[] fileNames)  {
			var addingFiles = new List<string>();
			foreach (var fileName in fileNames) {
				if (AudioUtils.HasAudioExtension(fileName)) {
					addingFiles.Add(fileName);
				}
			}
			if (addingFiles.Count != 0) {
				AddFilePathsToFilePathListBox(addingFiles);
			}
		}

		/// <summary>
		/// リネーム対象のファイルをクリアする
		/// </summary>
		private void ClearRenameTargetFiles() {
			if (!this.m_btnClearFiles.Enabled) {
				return;
			}
			if (AltoMessageBox.Show(MESSAGE_CLEAR_ALL_FILES, AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Yes) {
				this.ClearButtonHelper();
			}
		}

		private void ClearButtonHelper()
		{
			this.m_listRenameTarget.ClearAllItem();
			AudioMetaInfoDictionary.Clear();
			this.ChangeEnableFromRenamingTargetFilesExsists(false);
			m_listItemsFromProject.Clear();
		}

		/// <summary>
		/// リネームルールをすべて消去する
		/// </summary>
		private void RemoveAllRenamingRule() {
			if (AltoMessageBox.Show(MESSAGE_CLEAR_ALL_RENAMING_RULES, AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Yes) {
				this.m_pnlRenameRules.ClearAllRenamingRules();
			}
		}
		#region イベントハンドラ
		// リネーム対象のファイルを開く
		private void m_btnAddFiles_Click(object sender, EventArgs e) {
			OpenRenameTargetFiles();
		}
		// リネーム対象のファイルをフォルダから開く
		private void m_btnAddFolder_Click(object sender, EventArgs e) {
			OpenRenameTargetFilesFromFolder();
		}
		// リネーム対象のファイルを言語から開く
		private void m_btnAddLanguageFiles_Click(object sender, EventArgs e) {
			OpenRenameTargetFilesFromLanguages();
		}
		// リネーム対象のファイルをクリアする
		private void m_btnClearFiles_Click(object sender, EventArgs e) {
			ClearRenameTargetFiles();
		}
		// 条件ルールを追加
		private void m_btnAddConditionRule_Click(object sender, EventArgs e) {
			this.m_pnlRenameRules.AddRule(Data.RenamingRule.Condition);
		}
		// 追加ルールを追加
		private void m_btnAddAddingRule_Click(object sender, EventArgs e) {
			this.m_pnlRenameRules.AddRule(Data.RenamingRule.Adding);
		}
		// 除去ルールを追加
		private void m_btnAddRemovingRule_Click(object sender, EventArgs e) {
			this.m_pnlRenameRules.AddRule(Data.RenamingRule.Removing);
		}
		// 置換ルールを追加
		private void m_btnAddReplacingRule_Click(object sender, EventArgs e) {
			this.m_pnlRenameRules.AddRule(Data.RenamingRule.Replacing);
		}

		private void m_btmAddMappingRule_Click(object sender, EventArgs e)
		{
			this.m_pnlRenameRules.AddRule(Data.RenamingRule.Mapping);
		}

		// 新規プリセット作成
		private void m_btnAddNewPreset_Click(object sender, EventArgs e) {
			this.m_pnlPresetManagement.AddNewPreset();
		}
		// プリセット名を変更
		private void m_btnRenamePreset_Click(object sender, EventArgs e) {
			this.m_pnlPresetManagement.RenamePreset();
		}
		// プリセットを削除
		private void m_btnRemovePreset_Click(object sender, EventArgs e) {
			if (AltoMessageBox.Show(MESSAGE_PRESET_REMOVE, AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Yes) {
				this.m_pnlPresetManagement.RemovePreset();
			}
		}
		// ウインドウを閉じる
		private void m_btnClose_Click(object sender, EventArgs e) {
			this.Close();
		}
		// リネームを実行する
		private void m_btnRename_Click(object sender, EventArgs e) {
			var filePaths = m_listRenameTarget.BRT_GetCheckedRenameToolFilePathList().ToArray();

			// リネーム対象のファイルが1つもないとき
			if (m_listRenameTarget.BRT_GetCheckedRenameToolFilePathList().Count == 0) {
				AltoMessageBox.Show(MESSAGE_NO_RENAME_TARGET, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
				return;
			}
			// リネーム結果の候補に重複があるとき
			if (m_listRenameTarget.BRT_CheckRenamedFileNameDuplicate(m_chkCopyToNewFolder.Checked)) {
				AltoMessageBox.Show(MESSAGE_HAS_DUPLICATED_RENAMED_FILE_NAMES, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
				return;
			}
			// ファイル名が長すぎるとき
			if (!m_listRenameTarget.BRT_CheckRenamedFileNameLength()) {
				AltoMessageBox.Show(MESSAGE_HAS_LONGER_FILE_NAME_1 + Environment.NewLine + MESSAGE_HAS_LONGER_FILE_NAME_2, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
				return;
			}
			// 新しいフォルダにコピーする場合はコピー先のフォルダを確認
			if (m_chkCopyToNewFolder.Checked && m_txtCopyDistination.Text == string.Empty) {
				AltoMessageBox.Show(MESSAGE_NO_COPY_DISTINATION_FOLDER, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
				return;
			}
			// コピー元とコピー先が一致しているかをチェックする
			if (m_chkCopyToNewFolder.Checked && !m_listRenameTarget.BRT_CheckCopySourceAndDestinationFoldersCollision(m_txtCopyDistination.Text)) {
				AltoMessageBox.Show(MESSAGE_SOURCE_AND_DESTINATE_FOLDERS_ARE_SAME_1 + Environment.NewLine + MESSAGE_SOURCE_AND_DESTINATE_FOLDERS_ARE_SAME_2, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
				return;
			}			

			using (var progressForm = new ProgressForm()) {
				progressForm.FormClosed += form_FormClosed;
				progressForm.Text = "Renaming files...";
				progressForm.Reports.Add("File name");
				progressForm.DisplayTime = true;

				var parameter = new BatchRenameParameter();
				parameter.CopyDistinationFolder = m_txtCopyDistination.Text;
				parameter.CopyToNewFolder = m_chkCopyToNewFolder.Checked;
				parameter.RenameFunctionTreeRoot = m_pnlRenameRules.GetRenamingFunctionTree();
				parameter.RenameTargets = filePaths;
				parameter.RenamedFileDictionary = new Dictionary<string, string>();

				if (Globals.Project != null)
				{
					foreach (var oldFilePath in Globals.Project.ReferencePaths)
					{
						parameter.RenamedFileDictionary[oldFilePath] = String.Empty;
					}
				}

				var worker = new BatchRenameWorker(parameter);
				progressForm.WorkerObject = worker;
				progressForm.ShowDialog(this);
				if (progressForm.Aborted || progressForm.Failed) {
					AltoMessageBox.Show(MESSAGE_RENAMING_ABORTED, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
					return;
				}

				this.m_bNeedSynchronizeProjectAfterClosed = false;
				if (Globals.Project != null)
				{
					foreach (var oldFilePath in Globals.Project.ReferencePaths)
					{
						if (parameter.RenamedFileDictionary[oldFilePath] != oldFilePath)
						{
							m_bNeedSynchronizeProjectAfterClosed = true;
							break;
						}
					}
				}
				
				AltoMessageBox.Show(MESSAGE_RENAMING_SUCCESS, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
			}
		}

		// コピー先フォルダを選択
		private void m_btnSelectCopyDistination_Click(object sender, EventArgs e) {
			var filePath = m_folderBrowserCopyDistination;
			if (MainForm.SelectFolder(ref filePath)) {
				this.m_txtCopyDistination.Text = filePath;
				m_folderBrowserCopyDistination = filePath;
			}
		}

		// リネームルールをすべてクリア
		private void m_btnClearAllRules_Click(object sender, EventArgs e) {
			this.RemoveAllRenamingRule();
		}
		// ボタンSelectAll/DeselectAllモード変更
		private void m_btnChangeSelectAllDeselectAll_ModeChanged(BatchRenamerAllFileCheckeButton sender, BatchRenamerAllFileCheckeButton.Mode mode) {
			this.m_refreshListBoxTargetFilePath = this.m_listRenameTarget.BRT_GetAllRenameToolFilePaths().LastOrDefault() ?? string.Empty;

			if (mode == BatchRenamerAllFileCheckeButton.Mode.Deselect)
			{
				this.m_listRenameTarget.BRT_SetSameCheckToAllRenameToolFilePathCheckBox(false);

			}
			else
			{
				this.m_listRenameTarget.BRT_SetSameCheckToAllRenameToolFilePathCheckBox(true);
			}
		}
		// 新しいフォルダにコピーする
		private void m_chkCopyToNewFolder_CheckedChanged(object sender, EventArgs e) {
			this.m_txtCopyDistination.Enabled = this.m_chkCopyToNewFolder.Checked;
			this.m_btnSelectCopyDistination.Enabled = this.m_chkCopyToNewFolder.Checked;
		}

		private void form_FormClosed(object sender, FormClosedEventArgs e)
		{
			var form = sender as ProgressForm;
			if (form != null && form.Aborted)
			{
				return;
			}
			
			if (m_chkCopyToNewFolder.Checked == false)
			{
				ClearButtonHelper();
			}
		}

		private void m_pnlRenameRules_PreviewFileNameUpdate(RenamingRulesPanel sender) {
			UpdatePreviewFileNames();
		}

		private void m_pnlRenameRules_RenamingRuleCountChanged(RenamingRulesPanel sender, int renamingRuleCount) {
			this.m_btnClearAllRules.Enabled = (renamingRuleCount != 0);
		}

		private void m_pnlPresetManagement_ForcusedLabelChange(RenamingRulePresetNameLabel sender) {
			this.m_pnlRenameRules.SetFocusedRenamingRulePresetLabel(sender);
		}

		private void m_listRenameTarget_DragDrop(object sender, DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				var fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
				if (fileNames != null)
				{
					OpenRenameTargetFilesFormDragAndDrop(fileNames);
				}
			}
		}

		private void m_listRenameTarget_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void m_listRenameTarget_InnerPanel_MouseMove(object sender, MouseEventArgs e)
		{
			if (m_tooltipPopUpCursorPosition == Cursor.Position)
			{
				return;
			}

			if (m_bToolTipVisibled)
			{
				m_toolTip.Hide(m_listRenameTarget.InnerPanel);
				m_bToolTipVisibled = false;
			}
			m_toolTipTimer.Stop();
			m_toolTipTimer.Start();
		}

		private void m_listRenameTarget_DisplayingItemChanged(AltoListBox sender)
		{
			if (m_bToolTipVisibled)
			{
				m_toolTip.Hide(m_listRenameTarget.InnerPanel);
				m_bToolTipVisibled = false;
			}
		}
		private void m_toolTipTimer_Tick(object sender, EventArgs e)
		{
			m_toolTipTimer.Stop();

			var renamedFileName = string.Empty;
			var toolTipPoint = Point.Empty;
			if (this.m_listRenameTarget.BRT_GetRenamedFileNameUnderCursor(out renamedFileName, out toolTipPoint))
			{
				toolTipPoint.X += 10;
				m_toolTip.Show(renamedFileName, this.m_listRenameTarget.InnerPanel, toolTipPoint, 5000);
			}
		}

		private void m_toolTip_Draw(object sender, DrawToolTipEventArgs e)
		{
			var rectangle = new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height);
			using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(rectangle, Colors.BlockPlayerAudioInfoToolTipFirstBackground, Colors.BlockPlayerAudioInfoToolTipSecondBackground, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
			{
				e.Graphics.FillRectangle(brush, rectangle);
			}
			using (var pen = new Pen(Colors.BlockPlayerAudioInfoToolTipBorderColor, 2))
			{
				e.Graphics.DrawRectangle(pen, rectangle);
			}
			using (var font = new Font(FONT_NAME, TOOLTIP_FONT_SIZE))
			{
				TextRenderer.DrawText(e.Graphics, e.ToolTipText, font, e.Bounds, Color.White, TextFormatFlags.Default);
			}

		}
		private void m_toolTip_Popup(object sender, PopupEventArgs e)
		{
			using (var font = new Font(FONT_NAME, TOOLTIP_FONT_SIZE))
			{
				e.ToolTipSize = TextRenderer.MeasureText(this.m_toolTip.GetToolTip(e.AssociatedControl), font);
				this.m_tooltipPopUpCursorPosition = Cursor.Position;
				this.m_bToolTipVisibled = true;
			}
		}

		#endregion
		
		#endregion
		#region Language

		/// <summary>
		/// リネーム対象のファイルを言語から開く
		/// </summary>
		private void OpenRenameTargetFilesFromLanguages()
		{
			if (!this.m_btnAddLanguageFiles.Enabled)
			{ //ボタンが無効化されているとき
				return;
			}
			using (var dialog = new RenameToolSelectLanguageForm())
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					var listAddingFile = new List<string>();
					var listAddingLanguage = dialog.SelectedLanguages;
					var listAddingCharacter = dialog.SelectedCharacters;

					if (listAddingCharacter.Count != 0)
					{ //キャラごとの時
						var dicLanguageFileExtraDataDic = new Dictionary<string, Dictionary<string, FileExtraData>>();
						dicLanguageFileExtraDataDic.Add(Globals.Project.SourceProject.ReferenceLanguage, Globals.Project.RefFilesExtraData);
						Globals.Project.LocFilesExtraData.ToList().ForEach(pair => dicLanguageFileExtraDataDic.Add(pair.Key, pair.Value));

						foreach (var language in listAddingLanguage)
						{
							if (dicLanguageFileExtraDataDic.ContainsKey(language))
							{
								foreach (var pair in dicLanguageFileExtraDataDic[language])
								{
									if (listAddingCharacter.Contains(pair.Value.Character))
									{
										listAddingFile.Add(pair.Key);
									}
								}
							}
						}
					}
					else
					{ //言語ごとの時
						foreach (var language in listAddingLanguage)
						{
							listAddingFile.AddRange(Globals.Project.GetLanguageFiles(language));
						}
					}

					var indecies = new List<int>();
					for (int i = 0; i < listAddingFile.Count; i++)
					{
						if (!File.Exists(listAddingFile[i]))
						{
							indecies.Add(i);
						}
					}
					indecies.Reverse();
					indecies.ForEach(idx =>
						{
							listAddingFile.RemoveAt(idx);
						});

					RemoveBeforeProjectFiles();
					AddFilePathsToFilePathListBox(listAddingFile);
					m_listItemsFromProject = new List<string>(listAddingFile);
				}
			}
		}
		#endregion

		private void RemoveBeforeProjectFiles()
		{
			var items = m_listRenameTarget.BRT_GetAllRenameToolFilePathCheckBoxItem();
			m_listRenameTarget.ClearAllItem();
			foreach (var target in this.m_listItemsFromProject)
			{
				var index = items.FindIndex((item) =>
				{
					return item.Text == target;
				});
				if (index >= 0)
				{
					items.RemoveAt(index);
				}
				AudioMetaInfoDictionary.Remove(target);
			}
			foreach (var item in items)
			{
				m_listRenameTarget.BRT_AddRenameToolFilePathCheckBox(item.Text, item.Checked, FilePathCheckedChanged);
			}	
		}
	}
#endif
}
