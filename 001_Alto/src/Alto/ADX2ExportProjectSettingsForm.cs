/*
 * Shows a dialog that collects settings for exporting audio into an existing ADX2 AtomCraft
 * project and turns them into an exporter. OnLoad fills the controls and restores the last chosen
 * project path. CheckOkButtonEnable re-validates the project and refreshes the cue and material
 * controls. The combo-box handlers cascade from work unit to cue sheet folder, cue sheet and cue
 * folder. On an OK close, OnClosing checks that every checked language exists in the project and
 * fills the language settings that GetProjectExporter later copies, with the other control values,
 * into the shared m_options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alto.Controls;

using tsugiAudioExporter;

namespace Alto
{
	public class ADX2ExportProjectSettingsForm : ExportProjectSettingsFormBase
	{
		public override string ExportProgressFormText
		{
			get { return "Export ADX2 AtomCraft project..."; }
		}

		/// <summary>
		/// Static, so it outlives this form and the next dialog reopens on the same project; it is
		/// set only when the file dialog returns OK, and an empty string means no project has been
		/// chosen yet.
		/// </summary>
		private static string m_s_lastADX2ProjectLocation = string.Empty;

		/// <summary>
		/// Starts empty and is refilled only by GetExportLanguageSettings during a successful OK
		/// close, so GetProjectExporter hands the exporter an empty list if it runs before that.
		/// </summary>
		private List<LanguageSetting> m_listExportLanguageSettings = new List<LanguageSetting>();

		/// <summary>
		/// Sentinel first entry of every subfolder combo; GetFolderNameByComboBoxText turns it into
		/// an empty folder name.
		/// </summary>
		private const string COMBOBOX_ITEM_NO_SUBFOLDER = "No subfolder";

		/// <summary>
		/// Same object as the base class's m_exportOptions (see the constructor), so base-class
		/// writes such as ExportPath are seen here.
		/// </summary>
		private ADX2Options m_options;
		/// <summary>
		/// Result of the latest IsValidProject check; it gates the OK button and the cue and
		/// material controls.
		/// </summary>
		private bool m_bHasValidProject;

		/// <summary>
		/// True only while a language checkbox change is handled, so CheckOkButtonEnable skips
		/// rebuilding the cue lists and keeps the user's current work unit, sheet and category
		/// choices.
		/// </summary>
		private bool m_bSkipActivate;

		public ADX2ExportProjectSettingsForm()
		{
			InitializeComponent();

			m_exportOptions = m_options = new ADX2Options();
			// Default folder for the project file dialog; OnLoad overrides it when a project path
			// was remembered.
			m_saveFileLocation = Globals.Settings.ADX2ProjectsPath;
		}

		protected override void OnLoad(EventArgs e)
		{
			GUIUtils.SetFontAndForeColor(Font, Color.White, Controls, false, null,
				typeof(AltoLabel),
				typeof(AltoTextBox),
				typeof(AltoNumericUpDown),
				typeof(AltoCheckBox));

			base.OnLoad(e);

			IconImage = Properties.Resources.Adx2Selected;

			m_txtProject.BackColor = BackColor;

			m_btnProject.Click += m_btnProject_Click;

			SetupMaterialsControls();
			// The Generate cues handler is attached before Checked is set, so setting it runs
			// ActivateCuesControls while m_bHasValidProject is still false.
			SetupCuesControls();

			// Overrides the designer's checked state; the option is also greyed out when the
			// project has no extra reference-file data.
			m_chkDialogDataInComments.Checked = false;

			if (Globals.Project.RefFilesExtraData == null)
			{
				m_chkDialogDataInComments.ForeColor = Color.Gray;
				m_chkDialogDataInComments.Enabled = false;
				m_chkDialogDataInComments.Refresh();
			}


			CheckOkButtonEnable();

			// Splits the remembered path into folder and file name for the file dialog, makes it
			// the export path, then re-validates so the cue and material lists load from that
			// project.
			if (m_s_lastADX2ProjectLocation != string.Empty)
			{
				m_saveFileLocation = System.IO.Path.GetDirectoryName(m_s_lastADX2ProjectLocation);
				m_saveFileName = System.IO.Path.GetFileName(m_s_lastADX2ProjectLocation);

				m_txtProject.Text = m_s_lastADX2ProjectLocation;
				m_exportOptions.ExportPath = m_s_lastADX2ProjectLocation;
				CheckOkButtonEnable();
			}
		}

		protected override void CheckOkButtonEnable()
		{
			m_options.Version = null;
			// Every change of state re-reads the project from disk.
			m_bHasValidProject = ADX2Utils.IsValidProject(m_options.ExportPath);

			if (!m_bSkipActivate)
			{
				ActivateCuesControls();
				ActivateMaterialsControls();
			}

			// OK needs both a valid project and at least one checked language.
			m_btnOk.Enabled = m_listMatIncludeLanguages.GetCheckedTextList().Count != 0 && m_bHasValidProject;
		}

		public override Alto.ProjectExport.ProjectExporter GetProjectExporter()
		{
			m_options.ExportPath = m_txtProject.Text;
			m_options.Version = null;

			m_options.MaterialsSubFolder = GetFolderNameByComboBoxText(m_cmbMaterialSubFolder.SelectedText);
			m_options.LocalMaterials = true;

			// Editable combos may hold typed text not in their list, such as the default
			// "AltoWorkUnit" used when the project has no work units.
			m_options.WorkUnitName = m_cmbCueWorkUnit.SelectedText;
			m_options.CueSheetSubFolder = GetFolderNameByComboBoxText(m_cmbCueCueSheetSubFolder.SelectedText);
			m_options.CueSheetName = m_cmbCueCueSheet.SelectedText;
			m_options.CueSubFolder = GetFolderNameByComboBoxText(m_cmbCueCueSubFolder.SelectedText);
			// Hierarchy text comes from enum names in a non-editable combo, so Enum.Parse gets a
			// valid name; with cue generation off, None is used instead.
			m_options.Organization = m_chkCueGenerateCues.Checked ?
				(ADX2Options.CueOrganization)Enum.Parse(typeof(ADX2Options.CueOrganization), m_cmbCueHierarchy.SelectedText) : ADX2Options.CueOrganization.None;
			m_options.TypeOfCue = CueTypeExt.GetCueTypeFromFriendlyString(m_cmbCueCueType.SelectedText);
			m_options.CueVoiceBehaviour = (ADX2Options.VoiceBehaviour)Enum.Parse(typeof(ADX2Options.VoiceBehaviour), m_cmbCueVoiceBehaviour.SelectedText);
			m_options.CueVolume = (float)m_nudCueVolume.Value;
			m_options.CueVolumeRandomRange = (float)m_nudCueRndVolume.Value;
			// The pitch controls are integers limited to -1200..1200 cents, so the short cast
			// cannot overflow.
			m_options.CuePitch = (short)m_nudCuePitch.Value;
			m_options.CuePitchRandomRange = (short)m_nudCueRndPitch.Value;
			m_options.CueBusMap = m_cmbCueBusmap.SelectedText;
			m_options.CueCategory = m_cmbCueCategory.SelectedText;

            m_options.Comments.CueComment = "Generated by Alto Studio from Example Audio Works.";

            m_options.DialogueDataInComments = m_chkDialogDataInComments.Checked;

			Globals.MainForm.Cursor = Cursors.WaitCursor;
			// One entry per checked language; Add would throw if the same language were checked
			// twice.
			Dictionary<string, List<string>> langFilesMap = new Dictionary<string, List<string>>();
			foreach (var lang in m_listMatIncludeLanguages.GetCheckedTextList())
			{
				langFilesMap.Add(lang, GetLanguageFileList(lang));
			}

			// Filled in OnClosing, so this is only complete after the dialog closed with OK.
			m_options.LanguageSettings = m_listExportLanguageSettings;
			Globals.MainForm.Cursor = Cursors.Default;

			m_options.RunEditorAfterExport = false;
			return new ProjectExport.AudioMiddlewareProjectExporter(m_options, langFilesMap, m_chkOpenAfterExport.Checked);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				// Runs only for OK; a failed language check cancels the close and keeps the dialog
				// open for correction.
				ADX2GlobalSettings globalSettings = ADX2Utils.GetGlobalSettings(m_options.ExportPath);
				List<string> existingLanguages = new List<string>();
				foreach (LanguageSetting setting in globalSettings.LanguageSettings)
				{
					existingLanguages.Add(setting.Language);
				}

				string missingLanguages = string.Empty;
				List<string> ignoreLanguages = new List<string>();
				int nlineLanguageNameCounter = 0;
				foreach (var lang in m_listMatIncludeLanguages.GetCheckedTextList())
				{
					if (!existingLanguages.Contains(lang))
					{
						// Every seventh missing name ends with a newline instead of ", ". With
						// eight missing languages A to H the text is "A, …, G" + newline + "H, ".
						if (nlineLanguageNameCounter != 6)
						{
							missingLanguages += lang + ", ";
							++nlineLanguageNameCounter;
						}
						else
						{
							missingLanguages += lang + Environment.NewLine;
							nlineLanguageNameCounter = 0;
						}

						ignoreLanguages.Add(lang);
					}
				}

				if (missingLanguages.EndsWith(", "))
				{
					// Drops the final ", ", so the example ends in "H"; with exactly seven names
					// the text ends in the newline and nothing is trimmed.
					missingLanguages = missingLanguages.Remove(missingLanguages.LastIndexOf(","), 2);
				}

				if (missingLanguages != string.Empty)
				{
					AltoMessageBox.Show($"The following languages are missing from your ADX2 project, please add them: \n\n{missingLanguages}",
						AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);

					e.Cancel = true;
				}
				else
				{
					// Every checked language exists here, so each one's project setting is copied
					// for the exporter.
					GetExportLanguageSettings(globalSettings, null);
				}
			}

			base.OnClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Adds one checkbox per source-project language; toggling one only re-checks the OK
		/// button.
		/// </summary>
		void SetupMaterialsControls()
		{
			m_listMatIncludeLanguages.AddTextCheckBoxes(
				Globals.Project.SourceProject.Languages,
				Globals.Project.SourceProject.Languages, true,
				false);

			m_listMatIncludeLanguages.TextCheckBoxCheckedChanged += m_listMatIncludeLanguages_TextCheckBoxCheckedChanged;
		}

		/// <summary>
		/// Fills the cue option lists and numeric defaults from a fresh ADX2Options; the lists are
		/// non-editable so their text always parses back into enum values.
		/// </summary>
		void SetupCuesControls()
		{
			m_chkCueGenerateCues.CheckedChanged += m_chkCueGenerateCues_CheckedChanged;
			m_chkCueGenerateCues.Checked = true;

			m_cmbCueWorkUnit.IndexChanged += m_cmbCueWorkUnit_IndexChanged;
			m_cmbCueCueSheetSubFolder.IndexChanged += m_cmbCueCueSheetFolder_IndexChanged;
			m_cmbCueCueSheet.IndexChanged += m_cmbCueCueSheet_IndexChanged;

			m_nudCueVolume.Value = m_options.CueVolume;
			m_nudCueRndVolume.Value = m_options.CueVolumeRandomRange;

			m_nudCuePitch.Value = m_options.CuePitch;
			m_nudCueRndPitch.Value = m_options.CuePitchRandomRange;

			foreach (string hierarchyName in Enum.GetNames(typeof(ADX2Options.CueOrganization)))
			{
				// None is left out because it is chosen by unchecking Generate cues, which
				// GetProjectExporter maps to None.
				if (hierarchyName == Enum.GetName(typeof(ADX2Options.CueOrganization), ADX2Options.CueOrganization.None))
				{
					continue;
				}

				m_cmbCueHierarchy.Items.Add(hierarchyName);
			}
			m_cmbCueHierarchy.IsEditable = false;

			foreach (ADX2Options.CueType typeOfCue in Enum.GetValues(typeof(ADX2Options.CueType)))
			{
				m_cmbCueCueType.Items.Add(CueTypeExt.ToFriendlyString(typeOfCue));
			}
			m_cmbCueCueType.IsEditable = false;

			m_cmbCueBusmap.IsEditable = false;
			m_cmbCueCategory.IsEditable = false;

			foreach (string voiceBehaviourName in Enum.GetNames(typeof(ADX2Options.VoiceBehaviour)))
			{
				m_cmbCueVoiceBehaviour.Items.Add(voiceBehaviourName);
			}
			m_cmbCueVoiceBehaviour.IsEditable = false;
			m_cmbCueVoiceBehaviour.SelectedIndex = 0;

			m_cmbCueCueType.SelectedIndex = 0;
			m_cmbCueHierarchy.SelectedIndex = 0;
		}

		/// <summary>
		/// The list always starts with "No subfolder"; project folders are only read for a work
		/// unit already in the list, since a typed new name has no folders yet.
		/// </summary>
		void ResetMaterialSubFolderComboBox(string workUnitName)
		{
			m_cmbMaterialSubFolder.SelectedIndex = -1;
			m_cmbMaterialSubFolder.Items.Clear();
			m_cmbMaterialSubFolder.Items.Add(COMBOBOX_ITEM_NO_SUBFOLDER);

			if(m_cmbCueWorkUnit.Items.Contains(workUnitName))
			{
				m_cmbMaterialSubFolder.Items.AddRange(ADX2Utils.GetMaterialSubFolders(
					m_options.ExportPath, workUnitName, ADX2Utils.AreWorkUnitMaterialsLocal(workUnitName, m_options.ExportPath)).ToArray());
			}
		
			m_cmbMaterialSubFolder.SelectedIndex = 0;
		}

		/// <summary>
		/// Same pattern for cue sheet folders, selecting "No subfolder" by default.
		/// </summary>
		void ResetCueSheetFolderComboBox(string workUnitName)
		{
			m_cmbCueCueSheetSubFolder.Items.Clear();
			m_cmbCueCueSheetSubFolder.Items.Add(COMBOBOX_ITEM_NO_SUBFOLDER);

			if (m_cmbCueWorkUnit.Items.Contains(workUnitName))
			{
				m_cmbCueCueSheetSubFolder.Items.AddRange(ADX2Utils.GetCueSheetFolders(
					workUnitName, m_options.ExportPath).ToArray());
			}

			m_cmbCueCueSheetSubFolder.SelectedIndex = 0;
		}

		/// <summary>
		/// Names are read only for an existing work unit and a known folder, or with no subfolder;
		/// when none are found the editable combo defaults to the new name "AltoCueSheet".
		/// </summary>
		void ResetCueSheetNameComboBox(string cueSheetFolder)
		{
			m_cmbCueCueSheet.Items.Clear();

			List<string> listCueSheetNames = new List<string>();
			if(m_cmbCueWorkUnit.Items.Contains(m_cmbCueWorkUnit.SelectedText))
			{
				if (m_cmbCueCueSheetSubFolder.Items.Contains(cueSheetFolder) || m_options.CueSheetSubFolder == string.Empty)
				{
					listCueSheetNames = ADX2Utils.GetCueSheetNames(
						m_cmbCueWorkUnit.SelectedText, m_options.CueSheetSubFolder, m_options.ExportPath).ToList();
				}
			}

			if (listCueSheetNames.Count != 0)
			{
				m_cmbCueCueSheet.Items.AddRange(listCueSheetNames.ToArray());
				m_cmbCueCueSheet.SelectedIndex = 0;
			}
			else
			{
				m_cmbCueCueSheet.SelectedIndex = -1;
				m_cmbCueCueSheet.SelectedText = "AltoCueSheet";
			}
		}

		/// <summary>
		/// Cue folders are read only when the work unit, sheet folder and cue sheet all exist; a
		/// null result counts as no folders, leaving just "No subfolder" at index 0.
		/// </summary>
		void ResetCueSubFolderComboBox()
		{
			m_cmbCueCueSubFolder.Items.Clear();
			m_cmbCueCueSubFolder.Items.Add(COMBOBOX_ITEM_NO_SUBFOLDER);

			List<string> listSubFolders = new List<string>();
			if (m_cmbCueWorkUnit.Items.Contains(m_cmbCueWorkUnit.SelectedText))
			{
				if (m_cmbCueCueSheetSubFolder.Items.Contains(m_cmbCueCueSheetSubFolder.SelectedText) ||
					m_options.CueSheetSubFolder == string.Empty)
				{
					if (m_cmbCueCueSheet.Items.Contains(m_cmbCueCueSheet.SelectedText))
					{
						var folders = ADX2Utils.GetCueFolders(m_cmbCueWorkUnit.SelectedText, 
							m_options.CueSheetSubFolder, m_options.CueSheetName, m_options.ExportPath);
						if (folders != null)
						{
							listSubFolders = folders.ToList();
						}
					}
				}
			}
		
			m_cmbCueCueSubFolder.Items.AddRange(listSubFolders.ToArray());
			m_cmbCueCueSubFolder.SelectedIndex = 0;
		}

		/// <summary>
		/// Material choices depend only on project validity, not on Generate cues.
		/// </summary>
		void ActivateMaterialsControls()
		{
			m_cmbMaterialSubFolder.Enabled = m_bHasValidProject;
			m_lblMaterialSubFolder.Enabled = m_bHasValidProject;
		}

		/// <summary>
		/// Cue controls need a valid project and Generate cues checked; while enabled, the work
		/// unit list is rebuilt from the project on each call, selecting the first entry or the
		/// default name "AltoWorkUnit".
		/// </summary>
		void ActivateCuesControls()
		{
			bool cueEnable = m_bHasValidProject && m_chkCueGenerateCues.Checked;

			m_cmbCueWorkUnit.Enabled = m_lblWorkUnit.Enabled = cueEnable;
			if (m_cmbCueWorkUnit.Enabled)
			{
				m_cmbCueWorkUnit.Items.Clear();
				m_cmbCueWorkUnit.SelectedIndex = -1;
				m_cmbCueWorkUnit.Items.AddRange(ADX2Utils.GetWorkUnitNames(m_options.ExportPath));

				if (m_cmbCueWorkUnit.Items.Count != 0)
				{
					m_cmbCueWorkUnit.SelectedIndex = 0;
				}
				else
				{
					m_cmbCueWorkUnit.SelectedText = "AltoWorkUnit";
				}
			}

			// Text colour mirrors the enabled state for the non-editable combos.
			if (cueEnable)
			{
				m_cmbCueHierarchy.ForeColor = Color.White;
				m_cmbCueCueType.ForeColor = Color.White;
				m_cmbCueCategory.ForeColor = Color.White;
				m_cmbCueBusmap.ForeColor = Color.White;
			}
			else
			{
				m_cmbCueHierarchy.ForeColor = Color.Gray;
				m_cmbCueCueType.ForeColor = Color.Gray;
				m_cmbCueCategory.ForeColor = Color.Gray;
				m_cmbCueBusmap.ForeColor = Color.Gray;
			}

			m_cmbCueCueSheetSubFolder.Enabled = m_lblCueSheetFolder.Enabled = cueEnable;
			m_cmbCueCueSheet.Enabled = m_lblCueSheet.Enabled = cueEnable;
			m_cmbCueCueSubFolder.Enabled = m_lblCueFolder.Enabled = cueEnable;
			m_cmbCueHierarchy.Enabled = m_lblHierarchy.Enabled = cueEnable;
			m_cmbCueCueType.Enabled = m_lblCueType.Enabled = cueEnable;
			m_cmbCueVoiceBehaviour.Enabled = m_lblVoiceBehaviour.Enabled = cueEnable;
			m_nudCueVolume.Enabled = m_lblVolume.Enabled = cueEnable;
			m_nudCueRndVolume.Enabled = m_lblRndVolume.Enabled = cueEnable;
			m_nudCuePitch.Enabled = m_lblPitch.Enabled = m_lblPitchUnit.Enabled = cueEnable;
			m_nudCueRndPitch.Enabled = m_lblRndPitch.Enabled = m_lblRndPitchUnit.Enabled = cueEnable;
			m_cmbCueBusmap.Enabled = m_lblCueBusmap.Enabled = cueEnable;
			m_cmbCueCategory.Enabled = m_lblCueCategory.Enabled = cueEnable;

			// Bus maps and categories come from the project's global settings; the category list
			// always leads with "None".
			if(cueEnable)
			{
				ADX2GlobalSettings globalSettings = ADX2Utils.GetGlobalSettings(m_options.ExportPath);
				m_cmbCueBusmap.SelectedIndex = -1;
				m_cmbCueBusmap.Items.Clear();
				m_cmbCueBusmap.Items.AddRange(globalSettings.BusMaps.ToArray());
				m_cmbCueBusmap.SelectedIndex = 0;

				m_cmbCueCategory.SelectedIndex = -1;
				m_cmbCueCategory.Items.Clear();
				m_cmbCueCategory.Items.Add("None");
				m_cmbCueCategory.Items.AddRange(globalSettings.Categories.Keys.ToArray());
				m_cmbCueCategory.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// A missing file keeps its position as an empty string rather than being dropped.
		/// </summary>
		List<string> GetLanguageFileList(string language)
		{
			List<string> fileList = new List<string>();

			foreach (var file in Globals.Project.GetLanguageFiles(language))
			{
				if (System.IO.File.Exists(file))
				{
					fileList.Add(file);
				}
				else
				{
					fileList.Add(string.Empty);
				}
			}

			return fileList;
		}

		/// <summary>
		/// The reference language is empty when the language is itself the reference; prefix and
		/// suffix come from the source project type, Fabric projects supply only a prefix, and
		/// other types get empty strings.
		/// </summary>
		LanguageSetting GetLanguageSetting(string language)
		{
			string referenceLanguage = Globals.Project.SourceProject.ReferenceLanguage == language ? string.Empty : Globals.Project.SourceProject.ReferenceLanguage;

			string prefix = string.Empty;
			string suffix = string.Empty;
			if (Globals.Project.SourceProject is Data.FolderProject)
			{
				Data.FolderProject project = (Data.FolderProject)Globals.Project.SourceProject;
				prefix = project.LanguageDetails[language].Prefix;
				suffix = project.LanguageDetails[language].Suffix;
			}
			else if (Globals.Project.SourceProject is Data.FabricProject)
			{
				Data.FabricProject project = (Data.FabricProject)Globals.Project.SourceProject;
				prefix = project.AvailableLanguages[language].Prefix;
			}
			else if (Globals.Project.SourceProject is Data.ADX2Project)
			{
				Data.ADX2Project project = (Data.ADX2Project)Globals.Project.SourceProject;
				prefix = project.AvailableLanguages[language].Prefix;
				suffix = project.AvailableLanguages[language].Suffix;
			}


			return new LanguageSetting(language, language, language, referenceLanguage, prefix, suffix);
		}

		string GetFolderNameByComboBoxText(string comboBoxText)
		{
			if (comboBoxText == COMBOBOX_ITEM_NO_SUBFOLDER)
			{
				comboBoxText = string.Empty;
			}

			return comboBoxText;
		}

		/// <summary>
		/// Rebuilds the export list from the checked languages, skipping any in the optional ignore
		/// list and any absent from the project; Single throws if the project lists one language
		/// twice.
		/// </summary>
		void GetExportLanguageSettings(ADX2GlobalSettings globalSettings, List<string> ignoreLanguages)
		{
			m_listExportLanguageSettings = new List<LanguageSetting>();
			foreach (var selectedLang in m_listMatIncludeLanguages.GetCheckedTextList())
			{
				if (ignoreLanguages != null && ignoreLanguages.Count != 0 && ignoreLanguages.Contains(selectedLang))
				{
					continue;
				}

				if (globalSettings.LanguageSettings.Exists(ls => ls.Language == selectedLang))
				{
					m_listExportLanguageSettings.Add(globalSettings.LanguageSettings.Single(ls => ls.Language == selectedLang));
				}
			}
		}

		/// <summary>
		/// Records the chosen project as folder plus file name so later dialogs reopen it.
		/// </summary>
		void m_btnProject_Click(object sender, EventArgs e)
		{
			if (OpenFile("ADX2 project(*.atmcproject)|*.atmcproject", m_txtProject) == DialogResult.OK)
			{
				m_s_lastADX2ProjectLocation = $"{m_saveFileLocation}{System.IO.Path.DirectorySeparatorChar}{m_saveFileName}";
			}
		}

		/// <summary>
		/// Suppressing the cue rebuild keeps the user's cue selections while only the OK state is
		/// updated.
		/// </summary>
		void m_listMatIncludeLanguages_TextCheckBoxCheckedChanged(string text, bool check)
		{
			m_bSkipActivate = true;
			CheckOkButtonEnable();
			m_bSkipActivate = false;
		}

		void m_chkCueGenerateCues_CheckedChanged(object sender, EventArgs e)
		{
			ActivateCuesControls();
		}

		/// <summary>
		/// An existing work unit selects Cue mode; a typed name not in the list selects Material
		/// mode. Then the material and sheet-folder lists are rebuilt for that unit.
		/// </summary>
		void m_cmbCueWorkUnit_IndexChanged(AltoEditableComboBox2 sender)
		{
			string workUnitName = m_cmbCueWorkUnit.SelectedText;
			m_options.WorkUnitName = workUnitName;

			if (m_cmbCueWorkUnit.Items.Contains(workUnitName))
			{
				m_options.Mode = ADX2Options.ProjectMode.Cue;
			}
			else
			{
				m_options.Mode = ADX2Options.ProjectMode.Material;
			}

			ResetMaterialSubFolderComboBox(workUnitName);
			ResetCueSheetFolderComboBox(workUnitName);
		}

		/// <summary>
		/// Stores the folder (empty for "No subfolder") before the sheet-name lookup, which reads
		/// it from m_options.
		/// </summary>
		void m_cmbCueCueSheetFolder_IndexChanged(AltoEditableComboBox2 sender)
		{
			m_options.CueSheetSubFolder = GetFolderNameByComboBoxText(sender.SelectedText);
			ResetCueSheetNameComboBox(m_options.CueSheetSubFolder);
		}
		
		/// <summary>
		/// Stores the sheet name before the cue-folder lookup, which reads it from m_options.
		/// </summary>
		void m_cmbCueCueSheet_IndexChanged(AltoEditableComboBox2 sender)
		{
			m_options.CueSheetName = sender.SelectedText;
			ResetCueSubFolderComboBox();
		}

		/// <summary>
		/// Creates and lays out the controls: volumes range 0..1 in 0.01 steps, pitch -1200..1200
		/// and random pitch 0..1200 in steps of 100, and the OK button returns DialogResult.OK,
		/// which triggers the language check in OnClosing.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ADX2ExportProjectSettingsForm));
			this.m_lblProject = new Alto.Controls.AltoLabel();
			this.m_txtProject = new Alto.Controls.AltoTextBox();
			this.m_btnProject = new Alto.Controls.AltoBorderingButton();
			this.m_lblWorkUnit = new Alto.Controls.AltoLabel();
			this.m_cmbCueWorkUnit = new Alto.Controls.AltoEditableComboBox2();
			this.m_lblMaterialSubFolder = new Alto.Controls.AltoLabel();
			this.m_cmbMaterialSubFolder = new Alto.Controls.AltoEditableComboBox2();
			this.m_lblCueSheetFolder = new Alto.Controls.AltoLabel();
			this.m_cmbCueCueSheetSubFolder = new Alto.Controls.AltoEditableComboBox2();
			this.m_lblCueSheet = new Alto.Controls.AltoLabel();
			this.m_cmbCueCueSheet = new Alto.Controls.AltoEditableComboBox2();
			this.m_lblCueFolder = new Alto.Controls.AltoLabel();
			this.m_cmbCueCueSubFolder = new Alto.Controls.AltoEditableComboBox2();
			this.m_picMaterials = new Alto.Controls.AltoPictureBox();
			this.m_lblHierarchy = new Alto.Controls.AltoLabel();
			this.m_lblCueType = new Alto.Controls.AltoLabel();
			this.m_lblVoiceBehaviour = new Alto.Controls.AltoLabel();
			this.m_lblVolume = new Alto.Controls.AltoLabel();
			this.m_nudCueVolume = new Alto.Controls.AltoNumericUpDown();
			this.m_lblRndVolume = new Alto.Controls.AltoLabel();
			this.m_nudCueRndVolume = new Alto.Controls.AltoNumericUpDown();
			this.m_lblPitch = new Alto.Controls.AltoLabel();
			this.m_nudCuePitch = new Alto.Controls.AltoNumericUpDown();
			this.m_lblPitchUnit = new Alto.Controls.AltoLabel();
			this.m_lblRndPitch = new Alto.Controls.AltoLabel();
			this.m_nudCueRndPitch = new Alto.Controls.AltoNumericUpDown();
			this.m_lblRndPitchUnit = new Alto.Controls.AltoLabel();
			this.m_picCueProperties = new Alto.Controls.AltoPictureBox();
			this.m_listMatIncludeLanguages = new Alto.Controls.AltoListBox();
			this.m_chkOpenAfterExport = new Alto.Controls.AltoCheckBox();
			this.m_btnOk = new Alto.Controls.AltoButton();
			this.m_btnCancel = new Alto.Controls.AltoButton();
			this.m_lblUseLanguage = new Alto.Controls.AltoLabel();
			this.m_chkCueGenerateCues = new Alto.Controls.AltoCheckBox();
			this.m_cmbCueHierarchy = new Alto.Controls.AltoEditableComboBox2();
			this.m_cmbCueCueType = new Alto.Controls.AltoEditableComboBox2();
			this.m_cmbCueVoiceBehaviour = new Alto.Controls.AltoEditableComboBox2();
			this.m_lblCueCategory = new Alto.Controls.AltoLabel();
			this.m_lblCueBusmap = new Alto.Controls.AltoLabel();
			this.m_cmbCueCategory = new Alto.Controls.AltoEditableComboBox2();
			this.m_cmbCueBusmap = new Alto.Controls.AltoEditableComboBox2();
			this.m_picAssetsOrganization = new Alto.Controls.AltoPictureBox();
			this.m_chkDialogDataInComments = new Alto.Controls.AltoCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.m_picMaterials)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picCueProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picAssetsOrganization)).BeginInit();
			this.SuspendLayout();
			this.m_lblProject.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblProject.Location = new System.Drawing.Point(184, 23);
			this.m_lblProject.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblProject.Name = "m_lblProject";
			this.m_lblProject.Size = new System.Drawing.Size(73, 20);
			this.m_lblProject.TabIndex = 0;
			this.m_lblProject.Text = "ADX2 Project";
			this.m_lblProject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_txtProject.AcceptsReturn = false;
			this.m_txtProject.AccetpsTab = false;
			this.m_txtProject.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_txtProject.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
			this.m_txtProject.HideSelection = true;
			this.m_txtProject.Location = new System.Drawing.Point(265, 23);
			this.m_txtProject.MaxLength = 32767;
			this.m_txtProject.Modified = false;
			this.m_txtProject.Multiline = false;
			this.m_txtProject.Name = "m_txtProject";
			this.m_txtProject.PasswordChar = '\0';
			this.m_txtProject.ReadOnly = true;
			this.m_txtProject.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_txtProject.SelectedText = "";
			this.m_txtProject.SelectionLength = 0;
			this.m_txtProject.SelectionStart = 0;
			this.m_txtProject.Size = new System.Drawing.Size(399, 20);
			this.m_txtProject.TabIndex = 1;
			this.m_txtProject.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_txtProject.WordWrap = true;
			this.m_btnProject.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
			this.m_btnProject.Location = new System.Drawing.Point(670, 23);
			this.m_btnProject.Name = "m_btnProject";
			this.m_btnProject.Size = new System.Drawing.Size(19, 20);
			this.m_btnProject.TabIndex = 2;
			this.m_btnProject.Text = "altoBorderingButton1";
			this.m_btnProject.UseVisualStyleBackColor = true;
			this.m_lblWorkUnit.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblWorkUnit.Location = new System.Drawing.Point(186, 307);
			this.m_lblWorkUnit.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblWorkUnit.Name = "m_lblWorkUnit";
			this.m_lblWorkUnit.Size = new System.Drawing.Size(97, 21);
			this.m_lblWorkUnit.TabIndex = 9;
			this.m_lblWorkUnit.Text = "Work unit";
			this.m_lblWorkUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_cmbCueWorkUnit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cmbCueWorkUnit.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbCueWorkUnit.ButtonHot")));
			this.m_cmbCueWorkUnit.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbCueWorkUnit.ButtonNormal")));
			this.m_cmbCueWorkUnit.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbCueWorkUnit.ButtonPressed")));
			this.m_cmbCueWorkUnit.DropDownHeight = 100;
			this.m_cmbCueWorkUnit.Font = new System.Drawing.Font("Calibri", 9F);
			this.m_cmbCueWorkUnit.ForeColor = System.Drawing.Color.White;
			this.m_cmbCueWorkUnit.IsEditable = true;
			this.m_cmbCueWorkUnit.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
			this.m_cmbCueWorkUnit.ItemHotForeColor = System.Drawing.Color.White;
			this.m_cmbCueWorkUnit.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
			this.m_cmbCueWorkUnit.Location = new System.Drawing.Point(289, 307);
			this.m_cmbCueWorkUnit.Name = "m_cmbCueWorkUnit";
			this.m_cmbCueWorkUnit.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_cmbCueWorkUnit.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
			this.m_cmbCueWorkUnit.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueWorkUnit.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
			this.m_cmbCueWorkUnit.ScrollBarMinimumThumbHight = 10;
			this.m_cmbCueWorkUnit.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
			this.m_cmbCueWorkUnit.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueWorkUnit.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
			this.m_cmbCueWorkUnit.SelectedIndex = -1;
			this.m_cmbCueWorkUnit.SelectedText = "";
			this.m_cmbCueWorkUnit.Size = new System.Drawing.Size(150, 21);
			this.m_cmbCueWorkUnit.TabIndex = 10;
			this.m_cmbCueWorkUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_cmbCueWorkUnit.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_lblMaterialSubFolder.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblMaterialSubFolder.Location = new System.Drawing.Point(411, 174);
			this.m_lblMaterialSubFolder.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblMaterialSubFolder.Name = "m_lblMaterialSubFolder";
			this.m_lblMaterialSubFolder.Size = new System.Drawing.Size(122, 21);
			this.m_lblMaterialSubFolder.TabIndex = 5;
			this.m_lblMaterialSubFolder.Text = "Material subfolder";
			this.m_lblMaterialSubFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_cmbMaterialSubFolder.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cmbMaterialSubFolder.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbMaterialSubFolder.ButtonHot")));
			this.m_cmbMaterialSubFolder.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbMaterialSubFolder.ButtonNormal")));
			this.m_cmbMaterialSubFolder.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbMaterialSubFolder.ButtonPressed")));
			this.m_cmbMaterialSubFolder.DropDownHeight = 100;
			this.m_cmbMaterialSubFolder.Font = new System.Drawing.Font("Calibri", 9F);
			this.m_cmbMaterialSubFolder.ForeColor = System.Drawing.Color.White;
			this.m_cmbMaterialSubFolder.IsEditable = true;
			this.m_cmbMaterialSubFolder.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
			this.m_cmbMaterialSubFolder.ItemHotForeColor = System.Drawing.Color.White;
			this.m_cmbMaterialSubFolder.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
			this.m_cmbMaterialSubFolder.Location = new System.Drawing.Point(539, 174);
			this.m_cmbMaterialSubFolder.Name = "m_cmbMaterialSubFolder";
			this.m_cmbMaterialSubFolder.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_cmbMaterialSubFolder.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
			this.m_cmbMaterialSubFolder.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbMaterialSubFolder.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
			this.m_cmbMaterialSubFolder.ScrollBarMinimumThumbHight = 10;
			this.m_cmbMaterialSubFolder.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
			this.m_cmbMaterialSubFolder.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbMaterialSubFolder.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
			this.m_cmbMaterialSubFolder.SelectedIndex = -1;
			this.m_cmbMaterialSubFolder.SelectedText = "";
			this.m_cmbMaterialSubFolder.Size = new System.Drawing.Size(150, 21);
			this.m_cmbMaterialSubFolder.TabIndex = 6;
			this.m_cmbMaterialSubFolder.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_cmbMaterialSubFolder.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_lblCueSheetFolder.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblCueSheetFolder.Location = new System.Drawing.Point(186, 334);
			this.m_lblCueSheetFolder.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblCueSheetFolder.Name = "m_lblCueSheetFolder";
			this.m_lblCueSheetFolder.Size = new System.Drawing.Size(97, 21);
			this.m_lblCueSheetFolder.TabIndex = 11;
			this.m_lblCueSheetFolder.Text = "CueSheet folder";
			this.m_lblCueSheetFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_cmbCueCueSheetSubFolder.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cmbCueCueSheetSubFolder.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCueSheetSubFolder.ButtonHot")));
			this.m_cmbCueCueSheetSubFolder.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCueSheetSubFolder.ButtonNormal")));
			this.m_cmbCueCueSheetSubFolder.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCueSheetSubFolder.ButtonPressed")));
			this.m_cmbCueCueSheetSubFolder.DropDownHeight = 100;
			this.m_cmbCueCueSheetSubFolder.Font = new System.Drawing.Font("Calibri", 9F);
			this.m_cmbCueCueSheetSubFolder.ForeColor = System.Drawing.Color.White;
			this.m_cmbCueCueSheetSubFolder.IsEditable = true;
			this.m_cmbCueCueSheetSubFolder.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
			this.m_cmbCueCueSheetSubFolder.ItemHotForeColor = System.Drawing.Color.White;
			this.m_cmbCueCueSheetSubFolder.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
			this.m_cmbCueCueSheetSubFolder.Location = new System.Drawing.Point(289, 334);
			this.m_cmbCueCueSheetSubFolder.Name = "m_cmbCueCueSheetSubFolder";
			this.m_cmbCueCueSheetSubFolder.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_cmbCueCueSheetSubFolder.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
			this.m_cmbCueCueSheetSubFolder.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueCueSheetSubFolder.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
			this.m_cmbCueCueSheetSubFolder.ScrollBarMinimumThumbHight = 10;
			this.m_cmbCueCueSheetSubFolder.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
			this.m_cmbCueCueSheetSubFolder.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueCueSheetSubFolder.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
			this.m_cmbCueCueSheetSubFolder.SelectedIndex = -1;
			this.m_cmbCueCueSheetSubFolder.SelectedText = "";
			this.m_cmbCueCueSheetSubFolder.Size = new System.Drawing.Size(150, 21);
			this.m_cmbCueCueSheetSubFolder.TabIndex = 12;
			this.m_cmbCueCueSheetSubFolder.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_cmbCueCueSheetSubFolder.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_lblCueSheet.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblCueSheet.Location = new System.Drawing.Point(186, 361);
			this.m_lblCueSheet.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblCueSheet.Name = "m_lblCueSheet";
			this.m_lblCueSheet.Size = new System.Drawing.Size(97, 21);
			this.m_lblCueSheet.TabIndex = 13;
			this.m_lblCueSheet.Text = "CueSheet";
			this.m_lblCueSheet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_cmbCueCueSheet.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cmbCueCueSheet.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCueSheet.ButtonHot")));
			this.m_cmbCueCueSheet.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCueSheet.ButtonNormal")));
			this.m_cmbCueCueSheet.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCueSheet.ButtonPressed")));
			this.m_cmbCueCueSheet.DropDownHeight = 100;
			this.m_cmbCueCueSheet.Font = new System.Drawing.Font("Calibri", 9F);
			this.m_cmbCueCueSheet.ForeColor = System.Drawing.Color.White;
			this.m_cmbCueCueSheet.IsEditable = true;
			this.m_cmbCueCueSheet.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
			this.m_cmbCueCueSheet.ItemHotForeColor = System.Drawing.Color.White;
			this.m_cmbCueCueSheet.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
			this.m_cmbCueCueSheet.Location = new System.Drawing.Point(289, 361);
			this.m_cmbCueCueSheet.Name = "m_cmbCueCueSheet";
			this.m_cmbCueCueSheet.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_cmbCueCueSheet.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
			this.m_cmbCueCueSheet.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueCueSheet.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
			this.m_cmbCueCueSheet.ScrollBarMinimumThumbHight = 10;
			this.m_cmbCueCueSheet.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
			this.m_cmbCueCueSheet.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueCueSheet.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
			this.m_cmbCueCueSheet.SelectedIndex = -1;
			this.m_cmbCueCueSheet.SelectedText = "";
			this.m_cmbCueCueSheet.Size = new System.Drawing.Size(150, 21);
			this.m_cmbCueCueSheet.TabIndex = 14;
			this.m_cmbCueCueSheet.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_cmbCueCueSheet.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_lblCueFolder.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblCueFolder.Location = new System.Drawing.Point(186, 388);
			this.m_lblCueFolder.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblCueFolder.Name = "m_lblCueFolder";
			this.m_lblCueFolder.Size = new System.Drawing.Size(97, 21);
			this.m_lblCueFolder.TabIndex = 15;
			this.m_lblCueFolder.Text = "Cue folder";
			this.m_lblCueFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_cmbCueCueSubFolder.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cmbCueCueSubFolder.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCueSubFolder.ButtonHot")));
			this.m_cmbCueCueSubFolder.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCueSubFolder.ButtonNormal")));
			this.m_cmbCueCueSubFolder.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCueSubFolder.ButtonPressed")));
			this.m_cmbCueCueSubFolder.DropDownHeight = 100;
			this.m_cmbCueCueSubFolder.Font = new System.Drawing.Font("Calibri", 9F);
			this.m_cmbCueCueSubFolder.ForeColor = System.Drawing.Color.White;
			this.m_cmbCueCueSubFolder.IsEditable = true;
			this.m_cmbCueCueSubFolder.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
			this.m_cmbCueCueSubFolder.ItemHotForeColor = System.Drawing.Color.White;
			this.m_cmbCueCueSubFolder.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
			this.m_cmbCueCueSubFolder.Location = new System.Drawing.Point(289, 388);
			this.m_cmbCueCueSubFolder.Name = "m_cmbCueCueSubFolder";
			this.m_cmbCueCueSubFolder.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_cmbCueCueSubFolder.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
			this.m_cmbCueCueSubFolder.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueCueSubFolder.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
			this.m_cmbCueCueSubFolder.ScrollBarMinimumThumbHight = 10;
			this.m_cmbCueCueSubFolder.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
			this.m_cmbCueCueSubFolder.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueCueSubFolder.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
			this.m_cmbCueCueSubFolder.SelectedIndex = -1;
			this.m_cmbCueCueSubFolder.SelectedText = "";
			this.m_cmbCueCueSubFolder.Size = new System.Drawing.Size(150, 21);
			this.m_cmbCueCueSubFolder.TabIndex = 16;
			this.m_cmbCueCueSubFolder.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_cmbCueCueSubFolder.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_picMaterials.Image = Alto.Properties.Resources.EPHeaderMaterials;
			this.m_picMaterials.Location = new System.Drawing.Point(186, 66);
			this.m_picMaterials.Margin = new System.Windows.Forms.Padding(3, 20, 3, 10);
			this.m_picMaterials.Name = "m_picMaterials";
			this.m_picMaterials.Size = new System.Drawing.Size(503, 20);
			this.m_picMaterials.TabIndex = 16;
			this.m_picMaterials.TabStop = false;
			this.m_lblHierarchy.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblHierarchy.Location = new System.Drawing.Point(445, 307);
			this.m_lblHierarchy.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblHierarchy.Name = "m_lblHierarchy";
			this.m_lblHierarchy.Size = new System.Drawing.Size(91, 21);
			this.m_lblHierarchy.TabIndex = 17;
			this.m_lblHierarchy.Text = "Hierarchy";
			this.m_lblHierarchy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_lblCueType.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblCueType.Location = new System.Drawing.Point(445, 334);
			this.m_lblCueType.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblCueType.Name = "m_lblCueType";
			this.m_lblCueType.Size = new System.Drawing.Size(91, 21);
			this.m_lblCueType.TabIndex = 19;
			this.m_lblCueType.Text = "Cue type";
			this.m_lblCueType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_lblVoiceBehaviour.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblVoiceBehaviour.Location = new System.Drawing.Point(186, 465);
			this.m_lblVoiceBehaviour.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblVoiceBehaviour.Name = "m_lblVoiceBehaviour";
			this.m_lblVoiceBehaviour.Size = new System.Drawing.Size(97, 21);
			this.m_lblVoiceBehaviour.TabIndex = 25;
			this.m_lblVoiceBehaviour.Text = "Voice behaviour";
			this.m_lblVoiceBehaviour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_lblVolume.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblVolume.Location = new System.Drawing.Point(186, 492);
			this.m_lblVolume.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblVolume.Name = "m_lblVolume";
			this.m_lblVolume.Size = new System.Drawing.Size(97, 23);
			this.m_lblVolume.TabIndex = 27;
			this.m_lblVolume.Text = "Volume";
			this.m_lblVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_nudCueVolume.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_nudCueVolume.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
			this.m_nudCueVolume.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
			this.m_nudCueVolume.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
			this.m_nudCueVolume.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
			this.m_nudCueVolume.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
			this.m_nudCueVolume.ButtonWidth = 14;
			this.m_nudCueVolume.CallValueChangedEventDuringInput = false;
			this.m_nudCueVolume.DigitsForNotIntegerValue = 2;
			this.m_nudCueVolume.GoToNextControlByEnterKeyDown = true;
			this.m_nudCueVolume.Increment = 0.01D;
			this.m_nudCueVolume.IsInteger = false;
			this.m_nudCueVolume.Location = new System.Drawing.Point(289, 492);
			this.m_nudCueVolume.Maximum = 1D;
			this.m_nudCueVolume.Minimum = 0D;
			this.m_nudCueVolume.Name = "m_nudCueVolume";
			this.m_nudCueVolume.ReadOnly = false;
			this.m_nudCueVolume.Size = new System.Drawing.Size(55, 17);
			this.m_nudCueVolume.TabIndex = 28;
			this.m_nudCueVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_nudCueVolume.Value = 0D;
			this.m_lblRndVolume.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblRndVolume.Location = new System.Drawing.Point(389, 492);
			this.m_lblRndVolume.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblRndVolume.Name = "m_lblRndVolume";
			this.m_lblRndVolume.Size = new System.Drawing.Size(80, 23);
			this.m_lblRndVolume.TabIndex = 29;
			this.m_lblRndVolume.Text = "Rnd volume";
			this.m_lblRndVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_nudCueRndVolume.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_nudCueRndVolume.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
			this.m_nudCueRndVolume.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
			this.m_nudCueRndVolume.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
			this.m_nudCueRndVolume.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
			this.m_nudCueRndVolume.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
			this.m_nudCueRndVolume.ButtonWidth = 14;
			this.m_nudCueRndVolume.CallValueChangedEventDuringInput = false;
			this.m_nudCueRndVolume.DigitsForNotIntegerValue = 2;
			this.m_nudCueRndVolume.GoToNextControlByEnterKeyDown = true;
			this.m_nudCueRndVolume.Increment = 0.01D;
			this.m_nudCueRndVolume.IsInteger = false;
			this.m_nudCueRndVolume.Location = new System.Drawing.Point(475, 492);
			this.m_nudCueRndVolume.Maximum = 1D;
			this.m_nudCueRndVolume.Minimum = 0D;
			this.m_nudCueRndVolume.Name = "m_nudCueRndVolume";
			this.m_nudCueRndVolume.ReadOnly = false;
			this.m_nudCueRndVolume.Size = new System.Drawing.Size(55, 17);
			this.m_nudCueRndVolume.TabIndex = 30;
			this.m_nudCueRndVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_nudCueRndVolume.Value = 0D;
			this.m_lblPitch.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblPitch.Location = new System.Drawing.Point(186, 521);
			this.m_lblPitch.Margin = new System.Windows.Forms.Padding(3, 3, 3, 30);
			this.m_lblPitch.Name = "m_lblPitch";
			this.m_lblPitch.Size = new System.Drawing.Size(97, 23);
			this.m_lblPitch.TabIndex = 31;
			this.m_lblPitch.Text = "Pitch";
			this.m_lblPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_nudCuePitch.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_nudCuePitch.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
			this.m_nudCuePitch.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
			this.m_nudCuePitch.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
			this.m_nudCuePitch.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
			this.m_nudCuePitch.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
			this.m_nudCuePitch.ButtonWidth = 14;
			this.m_nudCuePitch.CallValueChangedEventDuringInput = false;
			this.m_nudCuePitch.DigitsForNotIntegerValue = 2;
			this.m_nudCuePitch.GoToNextControlByEnterKeyDown = true;
			this.m_nudCuePitch.Increment = 100D;
			this.m_nudCuePitch.IsInteger = true;
			this.m_nudCuePitch.Location = new System.Drawing.Point(289, 521);
			this.m_nudCuePitch.Maximum = 1200D;
			this.m_nudCuePitch.Minimum = -1200D;
			this.m_nudCuePitch.Name = "m_nudCuePitch";
			this.m_nudCuePitch.ReadOnly = false;
			this.m_nudCuePitch.Size = new System.Drawing.Size(55, 17);
			this.m_nudCuePitch.TabIndex = 32;
			this.m_nudCuePitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_nudCuePitch.Value = 0D;
			this.m_lblPitchUnit.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblPitchUnit.Location = new System.Drawing.Point(347, 521);
			this.m_lblPitchUnit.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.m_lblPitchUnit.Name = "m_lblPitchUnit";
			this.m_lblPitchUnit.Size = new System.Drawing.Size(36, 23);
			this.m_lblPitchUnit.TabIndex = 33;
			this.m_lblPitchUnit.Text = "cents";
			this.m_lblPitchUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_lblRndPitch.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblRndPitch.Location = new System.Drawing.Point(389, 521);
			this.m_lblRndPitch.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblRndPitch.Name = "m_lblRndPitch";
			this.m_lblRndPitch.Size = new System.Drawing.Size(80, 23);
			this.m_lblRndPitch.TabIndex = 34;
			this.m_lblRndPitch.Text = "Rnd pitch";
			this.m_lblRndPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_nudCueRndPitch.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_nudCueRndPitch.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
			this.m_nudCueRndPitch.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
			this.m_nudCueRndPitch.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
			this.m_nudCueRndPitch.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
			this.m_nudCueRndPitch.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
			this.m_nudCueRndPitch.ButtonWidth = 14;
			this.m_nudCueRndPitch.CallValueChangedEventDuringInput = false;
			this.m_nudCueRndPitch.DigitsForNotIntegerValue = 2;
			this.m_nudCueRndPitch.GoToNextControlByEnterKeyDown = true;
			this.m_nudCueRndPitch.Increment = 100D;
			this.m_nudCueRndPitch.IsInteger = true;
			this.m_nudCueRndPitch.Location = new System.Drawing.Point(475, 521);
			this.m_nudCueRndPitch.Maximum = 1200D;
			this.m_nudCueRndPitch.Minimum = 0D;
			this.m_nudCueRndPitch.Name = "m_nudCueRndPitch";
			this.m_nudCueRndPitch.ReadOnly = false;
			this.m_nudCueRndPitch.Size = new System.Drawing.Size(55, 17);
			this.m_nudCueRndPitch.TabIndex = 35;
			this.m_nudCueRndPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_nudCueRndPitch.Value = 0D;
			this.m_lblRndPitchUnit.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblRndPitchUnit.Location = new System.Drawing.Point(533, 521);
			this.m_lblRndPitchUnit.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.m_lblRndPitchUnit.Name = "m_lblRndPitchUnit";
			this.m_lblRndPitchUnit.Size = new System.Drawing.Size(36, 23);
			this.m_lblRndPitchUnit.TabIndex = 36;
			this.m_lblRndPitchUnit.Text = "cents";
			this.m_lblRndPitchUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_picCueProperties.Image = Alto.Properties.Resources.EPHeaderCues;
			this.m_picCueProperties.Location = new System.Drawing.Point(186, 432);
			this.m_picCueProperties.Margin = new System.Windows.Forms.Padding(3, 20, 3, 10);
			this.m_picCueProperties.Name = "m_picCueProperties";
			this.m_picCueProperties.Size = new System.Drawing.Size(503, 20);
			this.m_picCueProperties.TabIndex = 33;
			this.m_picCueProperties.TabStop = false;
			this.m_listMatIncludeLanguages.ArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
			this.m_listMatIncludeLanguages.ArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_listMatIncludeLanguages.ArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
			this.m_listMatIncludeLanguages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
			this.m_listMatIncludeLanguages.ItemXOffset = 0;
			this.m_listMatIncludeLanguages.ListBackColor = System.Drawing.Color.Empty;
			this.m_listMatIncludeLanguages.Location = new System.Drawing.Point(186, 123);
			this.m_listMatIncludeLanguages.Name = "m_listMatIncludeLanguages";
			this.m_listMatIncludeLanguages.ScrollTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
			this.m_listMatIncludeLanguages.Size = new System.Drawing.Size(200, 100);
			this.m_listMatIncludeLanguages.TabIndex = 4;
			this.m_listMatIncludeLanguages.ThumbMovedColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
			this.m_listMatIncludeLanguages.ThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_chkOpenAfterExport.Checked = true;
			this.m_chkOpenAfterExport.CheckedImage = ((System.Drawing.Image)(resources.GetObject("m_chkOpenAfterExport.CheckedImage")));
			this.m_chkOpenAfterExport.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_chkOpenAfterExport.Location = new System.Drawing.Point(186, 577);
			this.m_chkOpenAfterExport.MinimumSize = new System.Drawing.Size(0, 13);
			this.m_chkOpenAfterExport.Name = "m_chkOpenAfterExport";
			this.m_chkOpenAfterExport.Size = new System.Drawing.Size(121, 22);
			this.m_chkOpenAfterExport.TabIndex = 37;
			this.m_chkOpenAfterExport.Text = "Open after export";
			this.m_chkOpenAfterExport.UseVisualStyleBackColor = true;
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.FocusedRectangleColor = System.Drawing.Color.White;
			this.m_btnOk.FocusedRectanglePadding = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this.m_btnOk.ForeDisabledImage = ((System.Drawing.Image)(resources.GetObject("m_btnOk.ForeDisabledImage")));
			this.m_btnOk.ForeHotImage = ((System.Drawing.Image)(resources.GetObject("m_btnOk.ForeHotImage")));
			this.m_btnOk.ForeNormalImage = ((System.Drawing.Image)(resources.GetObject("m_btnOk.ForeNormalImage")));
			this.m_btnOk.ForePressedImage = ((System.Drawing.Image)(resources.GetObject("m_btnOk.ForePressedImage")));
			this.m_btnOk.Image = ((System.Drawing.Image)(resources.GetObject("m_btnOk.Image")));
			this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.Export;
			this.m_btnOk.Location = new System.Drawing.Point(537, 577);
			this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnOk.Name = "m_btnOk";
			this.m_btnOk.Size = new System.Drawing.Size(73, 22);
			this.m_btnOk.TabIndex = 38;
			this.m_btnOk.Text = "altoButton1";
			this.m_btnOk.UseVisualStyleBackColor = true;
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.FocusedRectangleColor = System.Drawing.Color.White;
			this.m_btnCancel.FocusedRectanglePadding = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this.m_btnCancel.ForeDisabledImage = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.ForeDisabledImage")));
			this.m_btnCancel.ForeHotImage = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.ForeHotImage")));
			this.m_btnCancel.ForeNormalImage = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.ForeNormalImage")));
			this.m_btnCancel.ForePressedImage = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.ForePressedImage")));
			this.m_btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.Image")));
			this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(616, 577);
			this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
			this.m_btnCancel.TabIndex = 39;
			this.m_btnCancel.Text = "altoButton1";
			this.m_btnCancel.UseVisualStyleBackColor = true;
			this.m_lblUseLanguage.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblUseLanguage.Location = new System.Drawing.Point(183, 99);
			this.m_lblUseLanguage.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.m_lblUseLanguage.Name = "m_lblUseLanguage";
			this.m_lblUseLanguage.Size = new System.Drawing.Size(203, 21);
			this.m_lblUseLanguage.TabIndex = 3;
			this.m_lblUseLanguage.Text = "Use files from these languages";
			this.m_lblUseLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_chkCueGenerateCues.CheckedImage = ((System.Drawing.Image)(resources.GetObject("m_chkCueGenerateCues.CheckedImage")));
			this.m_chkCueGenerateCues.Location = new System.Drawing.Point(186, 279);
			this.m_chkCueGenerateCues.MinimumSize = new System.Drawing.Size(0, 13);
			this.m_chkCueGenerateCues.Name = "m_chkCueGenerateCues";
			this.m_chkCueGenerateCues.Size = new System.Drawing.Size(102, 22);
			this.m_chkCueGenerateCues.TabIndex = 8;
			this.m_chkCueGenerateCues.Text = "Generate cues";
			this.m_chkCueGenerateCues.UseVisualStyleBackColor = true;
			this.m_cmbCueHierarchy.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cmbCueHierarchy.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbCueHierarchy.ButtonHot")));
			this.m_cmbCueHierarchy.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbCueHierarchy.ButtonNormal")));
			this.m_cmbCueHierarchy.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbCueHierarchy.ButtonPressed")));
			this.m_cmbCueHierarchy.DropDownHeight = 100;
			this.m_cmbCueHierarchy.Font = new System.Drawing.Font("Calibri", 9F);
			this.m_cmbCueHierarchy.ForeColor = System.Drawing.Color.White;
			this.m_cmbCueHierarchy.IsEditable = false;
			this.m_cmbCueHierarchy.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
			this.m_cmbCueHierarchy.ItemHotForeColor = System.Drawing.Color.White;
			this.m_cmbCueHierarchy.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
			this.m_cmbCueHierarchy.Location = new System.Drawing.Point(542, 307);
			this.m_cmbCueHierarchy.Name = "m_cmbCueHierarchy";
			this.m_cmbCueHierarchy.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_cmbCueHierarchy.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
			this.m_cmbCueHierarchy.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueHierarchy.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
			this.m_cmbCueHierarchy.ScrollBarMinimumThumbHight = 10;
			this.m_cmbCueHierarchy.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
			this.m_cmbCueHierarchy.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueHierarchy.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
			this.m_cmbCueHierarchy.SelectedIndex = -1;
			this.m_cmbCueHierarchy.SelectedText = "";
			this.m_cmbCueHierarchy.Size = new System.Drawing.Size(147, 21);
			this.m_cmbCueHierarchy.TabIndex = 18;
			this.m_cmbCueHierarchy.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_cmbCueHierarchy.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_cmbCueCueType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cmbCueCueType.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCueType.ButtonHot")));
			this.m_cmbCueCueType.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCueType.ButtonNormal")));
			this.m_cmbCueCueType.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCueType.ButtonPressed")));
			this.m_cmbCueCueType.DropDownHeight = 110;
			this.m_cmbCueCueType.Font = new System.Drawing.Font("Calibri", 9F);
			this.m_cmbCueCueType.ForeColor = System.Drawing.Color.White;
			this.m_cmbCueCueType.IsEditable = false;
			this.m_cmbCueCueType.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
			this.m_cmbCueCueType.ItemHotForeColor = System.Drawing.Color.White;
			this.m_cmbCueCueType.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
			this.m_cmbCueCueType.Location = new System.Drawing.Point(542, 334);
			this.m_cmbCueCueType.Name = "m_cmbCueCueType";
			this.m_cmbCueCueType.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_cmbCueCueType.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
			this.m_cmbCueCueType.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueCueType.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
			this.m_cmbCueCueType.ScrollBarMinimumThumbHight = 10;
			this.m_cmbCueCueType.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
			this.m_cmbCueCueType.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueCueType.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
			this.m_cmbCueCueType.SelectedIndex = -1;
			this.m_cmbCueCueType.SelectedText = "";
			this.m_cmbCueCueType.Size = new System.Drawing.Size(147, 21);
			this.m_cmbCueCueType.TabIndex = 20;
			this.m_cmbCueCueType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_cmbCueCueType.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_cmbCueVoiceBehaviour.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cmbCueVoiceBehaviour.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbCueVoiceBehaviour.ButtonHot")));
			this.m_cmbCueVoiceBehaviour.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbCueVoiceBehaviour.ButtonNormal")));
			this.m_cmbCueVoiceBehaviour.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbCueVoiceBehaviour.ButtonPressed")));
			this.m_cmbCueVoiceBehaviour.DropDownHeight = 100;
			this.m_cmbCueVoiceBehaviour.Font = new System.Drawing.Font("Calibri", 9F);
			this.m_cmbCueVoiceBehaviour.ForeColor = System.Drawing.Color.White;
			this.m_cmbCueVoiceBehaviour.IsEditable = false;
			this.m_cmbCueVoiceBehaviour.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
			this.m_cmbCueVoiceBehaviour.ItemHotForeColor = System.Drawing.Color.White;
			this.m_cmbCueVoiceBehaviour.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
			this.m_cmbCueVoiceBehaviour.Location = new System.Drawing.Point(289, 465);
			this.m_cmbCueVoiceBehaviour.Name = "m_cmbCueVoiceBehaviour";
			this.m_cmbCueVoiceBehaviour.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_cmbCueVoiceBehaviour.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
			this.m_cmbCueVoiceBehaviour.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueVoiceBehaviour.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
			this.m_cmbCueVoiceBehaviour.ScrollBarMinimumThumbHight = 10;
			this.m_cmbCueVoiceBehaviour.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
			this.m_cmbCueVoiceBehaviour.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueVoiceBehaviour.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
			this.m_cmbCueVoiceBehaviour.SelectedIndex = -1;
			this.m_cmbCueVoiceBehaviour.SelectedText = "";
			this.m_cmbCueVoiceBehaviour.Size = new System.Drawing.Size(150, 21);
			this.m_cmbCueVoiceBehaviour.TabIndex = 26;
			this.m_cmbCueVoiceBehaviour.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_cmbCueVoiceBehaviour.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_lblCueCategory.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblCueCategory.Location = new System.Drawing.Point(445, 361);
			this.m_lblCueCategory.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblCueCategory.Name = "m_lblCueCategory";
			this.m_lblCueCategory.Size = new System.Drawing.Size(91, 21);
			this.m_lblCueCategory.TabIndex = 21;
			this.m_lblCueCategory.Text = "Cue category";
			this.m_lblCueCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_lblCueBusmap.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblCueBusmap.Location = new System.Drawing.Point(445, 388);
			this.m_lblCueBusmap.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblCueBusmap.Name = "m_lblCueBusmap";
			this.m_lblCueBusmap.Size = new System.Drawing.Size(91, 21);
			this.m_lblCueBusmap.TabIndex = 23;
			this.m_lblCueBusmap.Text = "Cue bus map";
			this.m_lblCueBusmap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_cmbCueCategory.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cmbCueCategory.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCategory.ButtonHot")));
			this.m_cmbCueCategory.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCategory.ButtonNormal")));
			this.m_cmbCueCategory.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbCueCategory.ButtonPressed")));
			this.m_cmbCueCategory.DropDownHeight = 110;
			this.m_cmbCueCategory.Font = new System.Drawing.Font("Calibri", 9F);
			this.m_cmbCueCategory.ForeColor = System.Drawing.Color.White;
			this.m_cmbCueCategory.IsEditable = false;
			this.m_cmbCueCategory.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
			this.m_cmbCueCategory.ItemHotForeColor = System.Drawing.Color.White;
			this.m_cmbCueCategory.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
			this.m_cmbCueCategory.Location = new System.Drawing.Point(542, 361);
			this.m_cmbCueCategory.Name = "m_cmbCueCategory";
			this.m_cmbCueCategory.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_cmbCueCategory.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
			this.m_cmbCueCategory.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueCategory.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
			this.m_cmbCueCategory.ScrollBarMinimumThumbHight = 10;
			this.m_cmbCueCategory.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
			this.m_cmbCueCategory.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueCategory.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
			this.m_cmbCueCategory.SelectedIndex = -1;
			this.m_cmbCueCategory.SelectedText = "";
			this.m_cmbCueCategory.Size = new System.Drawing.Size(147, 21);
			this.m_cmbCueCategory.TabIndex = 22;
			this.m_cmbCueCategory.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_cmbCueCategory.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_cmbCueBusmap.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cmbCueBusmap.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbCueBusmap.ButtonHot")));
			this.m_cmbCueBusmap.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbCueBusmap.ButtonNormal")));
			this.m_cmbCueBusmap.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbCueBusmap.ButtonPressed")));
			this.m_cmbCueBusmap.DropDownHeight = 100;
			this.m_cmbCueBusmap.Font = new System.Drawing.Font("Calibri", 9F);
			this.m_cmbCueBusmap.ForeColor = System.Drawing.Color.White;
			this.m_cmbCueBusmap.IsEditable = false;
			this.m_cmbCueBusmap.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
			this.m_cmbCueBusmap.ItemHotForeColor = System.Drawing.Color.White;
			this.m_cmbCueBusmap.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
			this.m_cmbCueBusmap.Location = new System.Drawing.Point(542, 388);
			this.m_cmbCueBusmap.Name = "m_cmbCueBusmap";
			this.m_cmbCueBusmap.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_cmbCueBusmap.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
			this.m_cmbCueBusmap.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueBusmap.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
			this.m_cmbCueBusmap.ScrollBarMinimumThumbHight = 10;
			this.m_cmbCueBusmap.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
			this.m_cmbCueBusmap.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_cmbCueBusmap.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
			this.m_cmbCueBusmap.SelectedIndex = -1;
			this.m_cmbCueBusmap.SelectedText = "";
			this.m_cmbCueBusmap.Size = new System.Drawing.Size(147, 21);
			this.m_cmbCueBusmap.TabIndex = 24;
			this.m_cmbCueBusmap.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_cmbCueBusmap.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			this.m_picAssetsOrganization.Image = Alto.Properties.Resources.EPHeaderAssetsOrganization;
			this.m_picAssetsOrganization.Location = new System.Drawing.Point(186, 246);
			this.m_picAssetsOrganization.Margin = new System.Windows.Forms.Padding(3, 20, 3, 10);
			this.m_picAssetsOrganization.Name = "m_picAssetsOrganization";
			this.m_picAssetsOrganization.Size = new System.Drawing.Size(503, 20);
			this.m_picAssetsOrganization.TabIndex = 39;
			this.m_picAssetsOrganization.TabStop = false;
			this.m_chkDialogDataInComments.Checked = true;
			this.m_chkDialogDataInComments.CheckedImage = ((System.Drawing.Image)(resources.GetObject("m_chkDialogDataInComments.CheckedImage")));
			this.m_chkDialogDataInComments.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_chkDialogDataInComments.Location = new System.Drawing.Point(411, 201);
			this.m_chkDialogDataInComments.MinimumSize = new System.Drawing.Size(0, 13);
			this.m_chkDialogDataInComments.Name = "m_chkDialogDataInComments";
			this.m_chkDialogDataInComments.Size = new System.Drawing.Size(278, 22);
			this.m_chkDialogDataInComments.TabIndex = 7;
			this.m_chkDialogDataInComments.Text = "Export characters and script lines as comments";
			this.m_chkDialogDataInComments.UseVisualStyleBackColor = true;
			this.AcceptButton = this.m_btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(712, 622);
			this.Controls.Add(this.m_chkDialogDataInComments);
			this.Controls.Add(this.m_picAssetsOrganization);
			this.Controls.Add(this.m_cmbCueBusmap);
			this.Controls.Add(this.m_cmbCueCategory);
			this.Controls.Add(this.m_lblCueBusmap);
			this.Controls.Add(this.m_lblCueCategory);
			this.Controls.Add(this.m_cmbCueVoiceBehaviour);
			this.Controls.Add(this.m_cmbCueCueType);
			this.Controls.Add(this.m_cmbCueHierarchy);
			this.Controls.Add(this.m_chkCueGenerateCues);
			this.Controls.Add(this.m_lblUseLanguage);
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnOk);
			this.Controls.Add(this.m_chkOpenAfterExport);
			this.Controls.Add(this.m_listMatIncludeLanguages);
			this.Controls.Add(this.m_picCueProperties);
			this.Controls.Add(this.m_lblRndPitchUnit);
			this.Controls.Add(this.m_nudCueRndPitch);
			this.Controls.Add(this.m_lblRndPitch);
			this.Controls.Add(this.m_lblPitchUnit);
			this.Controls.Add(this.m_nudCuePitch);
			this.Controls.Add(this.m_lblPitch);
			this.Controls.Add(this.m_nudCueRndVolume);
			this.Controls.Add(this.m_lblRndVolume);
			this.Controls.Add(this.m_nudCueVolume);
			this.Controls.Add(this.m_lblVolume);
			this.Controls.Add(this.m_lblVoiceBehaviour);
			this.Controls.Add(this.m_lblCueType);
			this.Controls.Add(this.m_lblHierarchy);
			this.Controls.Add(this.m_picMaterials);
			this.Controls.Add(this.m_cmbCueCueSubFolder);
			this.Controls.Add(this.m_lblCueFolder);
			this.Controls.Add(this.m_cmbCueCueSheet);
			this.Controls.Add(this.m_lblCueSheet);
			this.Controls.Add(this.m_cmbCueCueSheetSubFolder);
			this.Controls.Add(this.m_lblCueSheetFolder);
			this.Controls.Add(this.m_cmbMaterialSubFolder);
			this.Controls.Add(this.m_lblMaterialSubFolder);
			this.Controls.Add(this.m_cmbCueWorkUnit);
			this.Controls.Add(this.m_lblWorkUnit);
			this.Controls.Add(this.m_btnProject);
			this.Controls.Add(this.m_txtProject);
			this.Controls.Add(this.m_lblProject);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ADX2ExportProjectSettingsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ADX2ExportProjectSettingsForm";
			((System.ComponentModel.ISupportInitialize)(this.m_picMaterials)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picCueProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picAssetsOrganization)).EndInit();
			this.ResumeLayout(false);
		}

		private IContainer components;

		private Controls.AltoLabel m_lblProject;
		private Controls.AltoTextBox m_txtProject;
		private Controls.AltoBorderingButton m_btnProject;

		private Controls.AltoLabel m_lblWorkUnit;
		private Controls.AltoEditableComboBox2 m_cmbCueWorkUnit;

		private Controls.AltoLabel m_lblMaterialSubFolder;
		private Controls.AltoEditableComboBox2 m_cmbMaterialSubFolder;

		private Controls.AltoLabel m_lblCueSheetFolder;
		private Controls.AltoEditableComboBox2 m_cmbCueCueSheetSubFolder;
		private Controls.AltoLabel m_lblCueSheet;
		private Controls.AltoEditableComboBox2 m_cmbCueCueSheet;
		private Controls.AltoLabel m_lblCueFolder;
		private Controls.AltoEditableComboBox2 m_cmbCueCueSubFolder;

		private Controls.AltoPictureBox m_picMaterials;

		private Controls.AltoLabel m_lblHierarchy;
		private Controls.AltoComboBox2 m_cmbCueObjectsCreated2;
		private Controls.AltoLabel m_lblCueType;
		private Controls.AltoLabel m_lblVoiceBehaviour;

		private Controls.AltoLabel m_lblVolume;
		private Controls.AltoNumericUpDown m_nudCueVolume;
		private Controls.AltoLabel m_lblRndVolume;
		private Controls.AltoNumericUpDown m_nudCueRndVolume;
		private Controls.AltoLabel m_lblPitch;
		private Controls.AltoNumericUpDown m_nudCuePitch;
		private Controls.AltoLabel m_lblPitchUnit;
		private Controls.AltoLabel m_lblRndPitch;
		private Controls.AltoNumericUpDown m_nudCueRndPitch;
		private Controls.AltoLabel m_lblRndPitchUnit;

		private Controls.AltoPictureBox m_picCueProperties;

		private Controls.AltoListBox m_listMatIncludeLanguages;
		private Controls.AltoCheckBox m_chkOpenAfterExport;
		private Controls.AltoButton m_btnOk;
		private Controls.AltoButton m_btnCancel;

		private Controls.AltoLabel m_lblUseLanguage;

		private Controls.AltoCheckBox m_chkCueGenerateCues;
		private Controls.AltoEditableComboBox2 m_cmbCueHierarchy;
		private Controls.AltoEditableComboBox2 m_cmbCueCueType;
		private Controls.AltoEditableComboBox2 m_cmbCueVoiceBehaviour;

		private Controls.AltoLabel m_lblCueCategory;
		private Controls.AltoLabel m_lblCueBusmap;
		private Controls.AltoEditableComboBox2 m_cmbCueCategory;
		private Controls.AltoEditableComboBox2 m_cmbCueBusmap;
		private Controls.AltoPictureBox m_picAssetsOrganization;
		private Controls.AltoCheckBox m_chkDialogDataInComments;
	}
}
