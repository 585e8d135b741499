/*
 * Loads dialogue lines from a chosen file, shows them in a checkable list and generates one speech
 * wave file per checked line. OnLoad starts the speech engine and then calls, through reflection,
 * every non-public instance method whose name begins with "SetUp" to wire the controls. The file
 * button maps the dialog's filter index to a FileType, and GetDialogueDatas runs the static reader
 * tagged with that type. AddItemsToAltoListBox turns the reader's records into list items, and
 * checking an item adds its OutputData to the selection that the Generate button works from. After
 * GenerateSpeechFilesWorker finishes, items are flagged as having a wave file, and playback events
 * carry that file's path to subscribers.
 */
using Alto.Controls;
using Alto.Controls.BatchRenamer;
using Alto.Controls.SpeechSynthesizer;
using Alto.Utils;
using Alto.Data;
using Valdezo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Marshal = Alto.InteropMarshal;

namespace Alto
{
	/// <summary>
	/// Labels walked by ChangeLabelForeColor come from m_altoLabelList, which this class does not
	/// declare and so inherits from AltoFormBase.
	/// </summary>
	public class SpeechSynthesizerForm : AltoFormBase
	{
		/// <summary>
		/// Overlay placed over the hovered list row so the tooltip has a control of that row's size
		/// to attach to; ClearOverlays removes and disposes it.
		/// </summary>
		private class TransparentPanel : Panel
		{
			public TransparentPanel()
			{
				// WinForms rejects Color.Transparent as a BackColor unless
				// SupportsTransparentBackColor is set first, so the style must be set before the
				// colour.
				SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
				BackColor = Color.Transparent;
				DoubleBuffered = true;
			}
		}
		/// <summary>
		/// Marks the static reader that GetDialogueDatas runs for a FileType; the first method
		/// carrying exactly one matching attribute wins.
		/// </summary>
		private class GetDialoguesMethodAttribute : Attribute
		{
			public FileType FileType { get; private set; }
			public GetDialoguesMethodAttribute(FileType fileType)
			{
				FileType = fileType;
			}
		}
		/// <summary>
		/// Index is the 1-based position of the filter in the open dialog's filter string, the same
		/// numbering OpenFileDialog.FilterIndex uses.
		/// </summary>
		private class FileFilterData
		{
			public int Index { get; private set; }
			public string Filter { get; private set; }
			public FileType FileType { get; private set; }
			public FileFilterData(int index, string filter, FileType fileType)
			{
				Index = index;
				Filter = filter;
				FileType = fileType;
			}
		}
		/// <summary>
		/// Record each reader returns per line; the text and CSV readers leave CharacterName null
		/// with width 0 and a transparent colour.
		/// </summary>
		private class ListBoxItemData
		{
			public string Dialogue { get; private set; }
			public string CharacterName { get; private set; }
			public int CharacterNameWidth { get; private set; }
			public Color CharacterNameColor { get; private set; }
			public ListBoxItemData(string dialogue, string characterName, int characterNameWidth, Color characterNameColor)
			{
				Dialogue = dialogue;
				CharacterName = characterName;
				CharacterNameWidth = characterNameWidth;
				CharacterNameColor = characterNameColor;
			}
		}
		/// <summary>
		/// The names are listed in m_cmbLanguageLocation in declaration order and parsed back with
		/// Enum.Parse at generation time, so renaming a value changes both ends.
		/// </summary>
		public enum AffixLocation
		{ Prefix, Suffix, None }
		/// <summary>
		/// Set by the three file-name radio button handlers and copied into the generation
		/// parameters.
		/// </summary>
		public enum FileNameMode
		{ UseText, UseBaseTextAndIndex, UseReferenceFiles }
		/// <summary>
		/// DialoguePlayback receives a generated wave file path, while DialogueStop receives the
		/// item's displayed text.
		/// </summary>
		public delegate void DialoguePlaybackEventHandler(string fileName);
		public event DialoguePlaybackEventHandler DialoguePlayback;
		public event DialoguePlaybackEventHandler DialogueStop;
		private const string FILE_FILTER_01_FINAL_DRAFT_PROJECT = "Final Draft Project (*.fdx)|*.fdx";
		private const string FILE_FILTER_02_FINAL_DRAFT_TABULATED_DIALOGUE = "Final Draft Tabulated Dialogue (*.txt)|*.txt";
		private const string FILE_FILTER_03_TEXT = "Text file (*.txt)|*.txt";
		private const string FILE_FILTER_04_CSV = "Comma-Separated Values file (*.csv)|*.csv";
		private const string FILE_FILTER_05_EXCEL_FILE = "Excel Files (*.xlsx)|*.xlsx";
		/// <summary>
		/// These fields are found by reflection over static non-public fields, so any new
		/// FileFilterData field appears in the dialog automatically. Indexes must run 1..N with no
		/// gap, since GetFileFilter looks up dic[i + 1] for i below the count. With these values,
		/// choosing filter 3 in the dialog selects CSV.
		/// </summary>
		private static readonly FileFilterData FFD_TEXT = new FileFilterData(1, FILE_FILTER_03_TEXT, FileType.Text);
		private static readonly FileFilterData FFD_EXCEL = new FileFilterData(2, FILE_FILTER_05_EXCEL_FILE, FileType.Excel);
		private static readonly FileFilterData FFD_CSV = new FileFilterData(3, FILE_FILTER_04_CSV, FileType.CommaSeparatedValue);
		private static readonly FileFilterData FFD_FINAL_DRAFT_PROJECT = new FileFilterData(4, FILE_FILTER_01_FINAL_DRAFT_PROJECT, FileType.FinalDraftProject);
		private static readonly FileFilterData FFD_FINAL_DRAFT_TABULATED_DIALOGUE = new FileFilterData(5, FILE_FILTER_02_FINAL_DRAFT_TABULATED_DIALOGUE, FileType.FinalDraftTabulatedDialogue);
		private enum FileType
		{ FinalDraftProject, FinalDraftTabulatedDialogue, Text, CommaSeparatedValue, Excel }
		/// <summary>
		/// Set by a reader when its settings dialog is cancelled, or by GetDialogueDatas on a read
		/// failure; the file button handler checks it, resets it and then leaves the list
		/// untouched.
		/// </summary>
		public bool CancelReadDialgoueLines
		{ get; set; }
		/// <summary>
		/// Static, so the last folder a file was opened from carries over to later instances of
		/// this form.
		/// </summary>
		private static string m_s_currentOpenFileFolder = string.Empty;
		private FileNameMode m_selectedFileNameMode;
		/// <summary>
		/// OutputData of the checked items in the order they were checked, kept free of duplicates
		/// by item_CheckedChanged and cleared on each load.
		/// </summary>
		private List<SpeechSynthesizerUtils.OutputData> m_selectedDialogueLineList = new List<SpeechSynthesizerUtils.OutputData>();
		/// <summary>
		/// Maps each OutputData to its generated wave file; it stays null until a generation
		/// completes and is replaced on each later one.
		/// </summary>
		private Dictionary<SpeechSynthesizerUtils.OutputData, string> m_dialogueWaveFileDictionay;
		private List<ALBItemBase> m_listAlbItem;
		private SpeechSynthesizerListBoxItem m_playbackDialogueItem;
		/// <summary>
		/// Mirrors m_cmbVoices' selection through m_cbVoice_IndexChanged and feeds every
		/// SpeechSettings built in this form.
		/// </summary>
		private int m_selectedVoiceIndex = AltoComboBox.NON_SELECTED_INDEX;
		/// <summary>
		/// True once any loaded line has a character name; this gates the per-character voice and
		/// add-character-name checkboxes.
		/// </summary>
		private bool m_bHasCharacterName = false;
		private SpeechUtils.SpeechSettings m_defaultVoiceSettings;
		/// <summary>
		/// One entry per distinct character in the loaded file. Entries are added as null while
		/// loading and filled with copies of the default settings by the file button handler.
		/// </summary>
		private Dictionary<string, SpeechUtils.SpeechSettings> m_dicCharacterVoiceSettings;
		private ToolTip m_toolTip;
		private System.ComponentModel.IContainer components;
		private Alto.Controls.AltoLabel m_labelDialgoueLinesToGenerate;
		private Alto.Controls.AltoTextBox m_txtDialogueLinesFilePath;
		private Alto.Controls.AltoBorderingButton m_btnDialogueLinesFile;
		private Alto.Controls.AltoLabel m_labelVoice;
		private Alto.Controls.AltoComboBox m_cmbVoices;
		private Alto.Controls.AltoLabel m_labelPitch;
		private Alto.Controls.AltoNumericUpDown m_nudPitch;
		private Alto.Controls.AltoLabel m_labelVolume;
		private Alto.Controls.AltoNumericUpDown m_nudVolume;
		private Alto.Controls.AltoButton m_btnGenerate;
		private Alto.Controls.AltoButton m_btnClose;
		private Alto.Controls.AltoPictureBox altoPictureBox1;
		private Alto.Controls.AltoPictureBox altoPictureBox2;
		private Alto.Controls.AltoLabel m_labelFolder;
		private Alto.Controls.AltoTextBox m_txtFolder;
		private Alto.Controls.AltoBorderingButton m_btnFolder;
		private Alto.Controls.AltoDoubleBufferedPanel m_pnlFileName;
		private Alto.Controls.AltoRadioButton m_radioUseBaseName;
		private Alto.Controls.AltoRadioButton m_radioUseText;
		private Alto.Controls.AltoLabel m_labelBaseName;
		private Alto.Controls.AltoTextBox m_txtBaseName;
		private Alto.Controls.AltoPictureBox altoPictureBox3;
		private Alto.Controls.AltoLabel altoLabel1;
		private Alto.Controls.AltoListBox m_lbDialogue;
		private Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton m_btnCheckedChange;
		private Alto.Controls.AltoRadioButton m_radioUseReferenceFile;
		private Alto.Controls.AltoComboBox m_cmbLanguageLocation;
		private Alto.Controls.AltoCheckBox m_chkUserDifferentVoicePerCharacter;
		private Alto.Controls.AltoButton m_btnVoices;
		private Alto.Controls.AltoCheckBox m_chkAddCharacterName;
		private Alto.Controls.AltoLabel altoLabel2;
		private Alto.Controls.AltoComboBox m_cmbDefaultTTS;
		public SpeechSynthesizerForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Pairs each name with the colour at the same index in a gradient generated from three
		/// base colours. The iterator is lazy, so the gradient is built only when the caller starts
		/// enumerating.
		/// </summary>
		private static IEnumerable<Tuple<string, Color>> GetCharacterNameColor(string[] characterNames, string[] allCharacterLines)
		{
			Color[] baseColors = { Color.Magenta, Color.Yellow, Color.Cyan };
			// The gradient is sized to the distinct name count, giving one colour per name.
			var listColors = Colors.GenerateGoldenRatioGradientColors(characterNames.Length, baseColors, 1f, 1f);
			for(int i = 0; i < characterNames.Length; ++i)
			{
				yield return new Tuple<string, Color>(characterNames[i], listColors[i]);
			}
			yield break;
		}

		/// <summary>
		/// Each non-empty line of the file becomes one uncoloured item without a character name. On
		/// any failure a message is shown and the list gathered so far is returned.
		/// </summary>
		[GetDialoguesMethod(FileType.Text)]
		private static List<ListBoxItemData> GetDialogueDataListFromTextFile(string fileName, SpeechSynthesizerForm speechSynthesizer)
		{
            List<ListBoxItemData> itemDataList = new List<ListBoxItemData>();
			try
			{
				// StreamReader only detects a byte order mark once it has read data, so the whole
				// file is consumed first. Only then does CurrentEncoding hold the detected
				// encoding, or Encoding.Default when there is no mark.
				Encoding encoding = Encoding.Default;
				using(StreamReader sr = new StreamReader(fileName, encoding, true))
				{
					while (sr.Peek() >= 0)
					{
						sr.Read();
					}
					encoding = sr.CurrentEncoding;
					sr.Close();
				}

				// Second pass, reading lines with the encoding found above.
				foreach(string t in File.ReadAllLines(fileName, encoding))
				{
					// Lines that are empty after trimming are dropped, so blank lines never become
					// items.
					string trimmedDialogueLine = SpeechSynthesizerUtils.TrimInvalidFileNameCharacters(t);

					if(string.Empty != trimmedDialogueLine)
					{
						itemDataList.Add(new ListBoxItemData(trimmedDialogueLine, null, 0, Color.Transparent));
					}
				}
			}
			catch
			{
				AltoMessageBox.Show("Could not read the text file. Make sure that it is valid and has not been moved or deleted.",
					AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
			}
			return itemDataList;
		}
		/// <summary>
		/// Reads the file twice: the first pass finds the first non-empty line, and the second
		/// skips that line as a header and takes the first field of every later non-empty line.
		/// </summary>
		[GetDialoguesMethod(FileType.CommaSeparatedValue)]
		private static List<ListBoxItemData> GetDialogueDataListFromCsvFile(string fileName, SpeechSynthesizerForm speechSynthesizer)
		{
            List<ListBoxItemData> itemDataList = new List<ListBoxItemData>();

			#region Get Header Line
			// Only the success or failure of this pass matters; if the file can't be opened, the
			// message shows and nothing further is read.
			try
			{
				using(StreamReader sr = new StreamReader(fileName))
				{
					string line = "";
					while((line = sr.ReadLine()) != null)
					{
						if(line != "")
						{
							line.Split(new char[]{',', ';'});
							break;
						}
					}
					sr.Close();
				}
			}
			catch
			{
				AltoMessageBox.Show("Could not read the CSV file. Make sure that it is valid and has not been moved or deleted.",
					AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
				// Returning here skips the second pass, so the caller gets an empty list.
				return itemDataList;
			}
			#endregion

			// With these fixed values, the first non-empty line is always treated as a header and
			// dialogue always comes from column 0.
			bool hasHeaderLine = true;

			uint dialogueColumnIndex = 0;

			#region Get Dialogue
			// Split on both ',' and ';' without quote handling, so the line Hi;there,x yields Hi
			// as its dialogue.
			try
			{
				using(StreamReader sr = new StreamReader(fileName))
				{
					string line = "";
					// Flips to true once the header has been skipped, so every later non-empty
					// line is read as dialogue.
					bool isFirst = false;
					while((line = sr.ReadLine()) != null)
					{
						if(line != "")
						{
							if(hasHeaderLine && !isFirst)
							{
								isFirst = true;
								continue;
							}
							else
							{
								string trimmedDialogueLine = SpeechSynthesizerUtils.TrimInvalidFileNameCharacters(line.Split(new char[]{',', ';'})[dialogueColumnIndex]);

								if(string.Empty != trimmedDialogueLine)
								{
									itemDataList.Add(new ListBoxItemData(trimmedDialogueLine, null, 0, Color.Transparent));
								}
							}
						}
					}
					sr.Close();
				}
			}
			catch
			{
				AltoMessageBox.Show("Could not read the CSV file. Make sure that it is valid and has not been moved or deleted.",
					AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
			}
			#endregion

			return itemDataList;
		}
		/// <summary>
		/// Opens the workbook in a hidden Excel instance and reads every sheet into memory. A
		/// settings dialog then chooses the dialogue and character data. If Excel can't be started,
		/// the method throws FailedToInitializeExcelApplicationException, which GetDialogueDatas
		/// rethrows to the file button handler.
		/// </summary>
		[GetDialoguesMethod(FileType.Excel)]
		private static List<ListBoxItemData> GetDialogueDataListFromExcelFile(string fileName, SpeechSynthesizerForm speechSynthesizer)
		{
            List<ListBoxItemData> itemDataList = new List<ListBoxItemData>();

            if (!File.Exists(fileName))
			{
				AltoMessageBox.Show("Could not find the Excel file. Make sure that it has not been moved or deleted.",
					AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
				return itemDataList;
			}

			Excel.Application xlApp = null;
			try
			{
				// Creates the COM object from a fixed class id, casts it to Excel.Application, and
				// keeps it hidden with no startup dialog.
				xlApp = (Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
				xlApp.Visible = false;
				xlApp.ShowStartupDialog = false;
			}
			catch
			{
				// Any failure to create or configure the instance is turned into this single
				// exception type, which callers recognise by type.
				throw new FailedToInitializeExcelApplicationException();
			}

			Excel.Workbook wb = null;

			try
			{
				// Missing.Value fills every optional parameter of the COM Open call so Excel uses
				// its defaults.
				wb = xlApp.Workbooks.Open(fileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, 
					Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

				// Values are copied out per sheet and each worksheet's COM reference is released
				// straight away, so the settings dialog works only on plain arrays.
				Dictionary<string, dynamic[,]> sheetNameValue = new Dictionary<string, dynamic[,]>();
				foreach(Excel.Worksheet worksheet in wb.Worksheets)
				{
					sheetNameValue.Add(worksheet.Name, ExcelUtils.GetAllValueFromWorksheet(worksheet));
					Marshal.ReleaseComObject(worksheet);
				}

				// The user maps the sheet data in this dialog; GetDialogueDataList returns
				// (dialogue, character name) pairs.
				using(var form = new SpeechSynthesizerCharacterDialogueExcelSettingsForm(sheetNameValue))
				{
					DialogResult ret = form.ShowDialog(speechSynthesizer);
					if(ret == DialogResult.OK)
					{
						List<Tuple<string, string>> dialoguePerWorksheet = form.GetDialogueDataList();

						Random rand = new Random();

						Dictionary<string, Color> colorDictionary = new Dictionary<string, Color>();
						// Starting at int.MinValue lets the first Math.Max take the first measured
						// width. For example, names measuring 30 and 25 pixels leave 30, and the
						// padding below makes it 35.
						int characterNameWidth = int.MinValue;

						// Colours are assigned per distinct character name. A null name anywhere
						// makes colorDictionary null, and every line is then loaded without
						// character data.
						foreach(var tupleCharacterNameColor in GetCharacterNameColor(dialoguePerWorksheet.Select(t => t.Item2).Distinct().ToList().ToArray(), dialoguePerWorksheet.Select(t => t.Item2).ToArray()))
						{
							if(tupleCharacterNameColor.Item1 != null)
							{
								colorDictionary.Add(tupleCharacterNameColor.Item1, tupleCharacterNameColor.Item2);
								characterNameWidth = Math.Max(characterNameWidth, TextRenderer.MeasureText(tupleCharacterNameColor.Item1, ALBItemBase.ALTOLISTBOXITEM_FONT).Width);
							}
							else
							{
								colorDictionary = null;
								break;
							}
						}
						// The padding is added only when character names are kept, because
						// otherwise the width is never used.
						if(colorDictionary != null)
						{
							characterNameWidth += 5;
						}

						foreach(var tupleDialogue in dialoguePerWorksheet)
						{
							string trimmedDialogueLine = SpeechSynthesizerUtils.TrimInvalidFileNameCharacters(tupleDialogue.Item1);

							if(string.Empty != trimmedDialogueLine)
							{
								// Every non-null name was added to colorDictionary above, so when
								// the dictionary exists the ContainsKey check holds for every
								// pair.
								if(null != colorDictionary)
								{
									if(colorDictionary.ContainsKey(tupleDialogue.Item2))
									{
										itemDataList.Add(new ListBoxItemData(trimmedDialogueLine, tupleDialogue.Item2, characterNameWidth, colorDictionary[tupleDialogue.Item2]));
									}
								}
								else
								{
									itemDataList.Add(new ListBoxItemData(trimmedDialogueLine, null, 0, Color.Transparent));
								}
							}
						}
					}
					else
					{
						// Tells the file button handler to abandon this load and keep the current
						// list.
						speechSynthesizer.CancelReadDialgoueLines = true;
					}
				}
			}
			finally
			{
				// Runs on success, cancel or exception, so the workbook is closed and the hidden
				// instance is quit and released in every case.
				if(null != wb)
				{
					wb.Close(Missing.Value, Missing.Value, Missing.Value);
					Marshal.ReleaseComObject(wb);
				}

				if(null != xlApp)
				{
					xlApp.Quit();
					Marshal.ReleaseComObject(xlApp);
				}
			}
            return itemDataList;
		}

		/// <summary>
		/// FinalDraftScript parses the file. Each character from GetCharacters gets a colour, and
		/// every non-empty line keeps its character name, colour and a shared name-column width.
		/// </summary>
		[GetDialoguesMethod(FileType.FinalDraftProject)]
		private static List<ListBoxItemData> GetDialogueDataListFromFinalDraftProjectFile(string fileName, SpeechSynthesizerForm speechSynthesizer)
		{
            List<ListBoxItemData> itemDataList = new List<ListBoxItemData>();

            if (!File.Exists(fileName))
			{
				AltoMessageBox.Show("Could not find the FinalDraft project file. Make sure that it has not been moved or deleted.",
					AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
				return itemDataList;
			}

			// The file-exists check above runs first so a missing file gives its own message
			// instead of a parse failure.
			FinalDraftScript fds = new FinalDraftScript(fileName);
			Random rand = new Random();

			Dictionary<string, Color> colorDictionary = new Dictionary<string, Color>();
			int characterNameWidth = int.MinValue;

			// Every name from GetCharacters is added with Dictionary.Add, so a repeated name there
			// would throw.
			foreach(var tupleCharacterNameColor in GetCharacterNameColor(fds.GetCharacters().ToArray(), fds.Lines.Select(l => l.Character).ToArray()))
			{
				colorDictionary.Add(tupleCharacterNameColor.Item1, tupleCharacterNameColor.Item2);
				characterNameWidth = Math.Max(characterNameWidth, TextRenderer.MeasureText(tupleCharacterNameColor.Item1, ALBItemBase.ALTOLISTBOXITEM_FONT).Width);
			}
			characterNameWidth += 5;


			foreach(FinalDraftLine FinalDraftLine in fds.Lines)
			{
				string trimmedDialogueLine = SpeechSynthesizerUtils.TrimInvalidFileNameCharacters(FinalDraftLine.Text);

				if(string.Empty != trimmedDialogueLine)
				{
					// The indexer requires each line's Character to appear in GetCharacters; a
					// name missing there throws, and GetDialogueDatas reports that as a read
					// failure.
					itemDataList.Add(new ListBoxItemData(trimmedDialogueLine, FinalDraftLine.Character, characterNameWidth, colorDictionary[FinalDraftLine.Character]));
				}
			}
            return itemDataList;
		}
		/// <summary>
		/// Uses the same FinalDraftScript path as the project reader, so both filters produce items
		/// the same way.
		/// </summary>
		[GetDialoguesMethod(FileType.FinalDraftTabulatedDialogue)]
		private static List<ListBoxItemData> GetDialogueDataListFromFinalDraftTabulatedDialogueFile(string fileName, SpeechSynthesizerForm speechSynthesizer)
		{
			return GetDialogueDataListFromFinalDraftProjectFile(fileName, speechSynthesizer);
		}
		/// <summary>
		/// Public hook for the playback owner when a wave file ends; it clears the playing flag and
		/// repaints, and does nothing when no item is playing.
		/// </summary>
		public void PlybackFinishedCallBack()
		{
			if(null != m_playbackDialogueItem)
			{
				m_playbackDialogueItem.Playback = false;
				m_playbackDialogueItem = null;
				m_lbDialogue.Refresh();
			}
		}
		/// <summary>
		/// Order matters: colours first, then the speech engine, whose failure closes the form and
		/// skips all setup. Next come the SetUp methods, then the initial values, and finally the
		/// controls are disabled until a file is loaded.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			ChangeLabelForeColor(Color.White);
			ChangeTextBoxForeColorAndBackColor();
			if(!InitializeSynthesizer())
			{
				return;
			}
			// Any non-public instance method whose name starts with "SetUp" runs here with no
			// arguments, so such methods must be parameterless. GetMethods returns them in no
			// guaranteed order, so they must not depend on one another.
			MethodInfo[] methods = GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic);
			foreach(MethodInfo method in methods)
			{
				if(method.Name.StartsWith("SetUp"))
				{
					method.Invoke(this, null);
				}
			}
			SetInitialSettings();
			UpdateControls(false);
		}
		/// <summary>
		/// Stops the global playback engine when the form closes. Because e.Cancel is not checked,
		/// this happens even if a Closing handler cancelled the close.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			if(Globals.Playback.EngineMode == Playback.Mode.PlayBack)
			{
				Globals.Playback.StopSignal();
			}
		}
		/// <summary>
		/// Removes the second engine entry, hooks voice selection and fills the voice list. The TTS
		/// combo's index handler is called directly here because nothing in this class subscribes
		/// it. Any exception shows its message and closes the form.
		/// </summary>
		private void SetUpVoiceComboBox()
		{
			try
			{
				m_cmbDefaultTTS.Items.Remove("Windows Media Synthesizer");
				m_cmbVoices.IndexChanged += m_cbVoice_IndexChanged;
	
				m_cmbDefaultTTS.SelectedIndex = 0; //Default to the "Microsoft speech synthesizer" to get a larger selection of voice options. 

				m_cmbDefualtTTS_IndexChanged(0);
			}
			catch(Exception ex)
			{
				AltoMessageBox.Show(ex.Message, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
				Close();
			}
		}
		/// <summary>
		/// Reference-file naming needs a loaded Globals.Project, so that option is disabled without
		/// one.
		/// </summary>
		private void SetUpRadioButtons()
		{
			m_radioUseBaseName.ForeColor = Color.White;
			m_radioUseReferenceFile.ForeColor = Color.White;
			m_radioUseText.ForeColor = Color.White;

			if(null == Globals.Project)
			{
				m_radioUseReferenceFile.Enabled = false;
			}
		}
		/// <summary>
		/// EnabledChanged is hooked before the items are added, so later enable changes also update
		/// the text colour.
		/// </summary>
		private void SetUpComboBox()
		{
			m_cmbLanguageLocation.EnabledChanged += m_cmbLanguageLocation_EnabledChanged;
			
			// Adds the items in enum order, so index 0 selects Prefix.
			Enum.GetNames(typeof(AffixLocation)).ToList().ForEach(
				delegate(string name)
				{
					m_cmbLanguageLocation.Items.Add(name);
				});
			m_cmbLanguageLocation.SelectedIndex = 0;
		}
		private void SetUpDialogueLinesFilePathButton()
		{
			m_btnDialogueLinesFile.Click += m_btnDialogueLinesFile_Click;
		}
		/// <summary>
		/// The Voices button stays disabled until the per-character checkbox is checked.
		/// </summary>
		private void SetUpAroundCharacterVoices()
		{
			m_chkUserDifferentVoicePerCharacter.CheckedChanged += m_chkUserDifferentVoicePerCharacter_CheckedChanged;
			m_btnVoices.Click += m_btnVoices_Click;
			m_btnVoices.Enabled = false;
		}
		private void SetUpNumericUpDowns()
		{
			m_nudPitch.ValueChanged += m_nudPitch_ValueChanged;
			m_nudVolume.ValueChanged += m_nudVolume_ValueChanged;
		}
		/// <summary>
		/// Add-character-name starts disabled and grey; the file button handler enables it only for
		/// files with character names while text naming is selected.
		/// </summary>
		private void SetUpCheckBoxes()
		{
			m_chkUserDifferentVoicePerCharacter.ForeColor = Color.White;
			m_chkAddCharacterName.ForeColor = Color.White;
			m_chkAddCharacterName.Enabled = false;
			m_chkAddCharacterName.ForeColor = Color.Gray;
		}
		/// <summary>
		/// The tooltip is owner-drawn to match the form's colours. The hover and scroll handlers
		/// are attached only when the list's inner panel is an ALBListingPanel.
		/// </summary>
		private void SetUpToolTip()
		{
			m_toolTip = new ToolTip();
			m_toolTip.OwnerDraw = true;
			m_toolTip.Draw += m_toolTip_Draw;
			m_toolTip.BackColor = this.BackColor;
			m_toolTip.ForeColor = Color.White;
			var listingPanel = m_lbDialogue.InnerPanel as ALBListingPanel;
			if(null != listingPanel)
			{
				listingPanel.MouseMove += altoListPanel_MouseMove;
				listingPanel.MouseWheel += altoListPanel_MouseWheel;
			}
		}
		/// <summary>
		/// Returns false after closing the form when the engine cannot start; OnLoad then skips all
		/// setup.
		/// </summary>
		private bool InitializeSynthesizer()
		{
			if(!SpeechUtils.Initialize())
			{
				Close();
				return false;
			}
			return true;
		}
		/// <summary>
		/// Checking m_radioUseText raises its CheckedChanged handler, which sets
		/// m_selectedFileNameMode to UseText. The default output folder is the user's Music folder.
		/// </summary>
		private void SetInitialSettings()
		{
			m_btnGenerate.Enabled = false;
			m_txtFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
			m_radioUseText.Checked = true;
			m_btnDialogueLinesFile.Focus();
		}
		/// <summary>
		/// Recolours every inherited label except those passed in, which are matched by reference.
		/// </summary>
		private void ChangeLabelForeColor(Color foreColor, params Control[] excludes)
		{
			foreach(AltoLabel altoLabel in m_altoLabelList)
			{
				if(!excludes.Contains(altoLabel))
				{
					altoLabel.ForeColor = foreColor;
				}
			}
		}
		/// <summary>
		/// Only direct children of the form are visited; text boxes nested in panels would be
		/// skipped.
		/// </summary>
		private void ChangeTextBoxForeColorAndBackColor()
		{
			foreach(Control control in Controls)
			{
				var altoTextBox = control as AltoTextBox;
				if(null != altoTextBox)
				{
					altoTextBox.ForeColor = Color.White;
					altoTextBox.BackColor = this.BackColor;
				}
			}
		}
		/// <summary>
		/// Rebuilds the list from the reader output, stacking items top to bottom and resetting the
		/// character state. The wait cursor is set on the main form rather than on this one.
		/// </summary>
		private void AddItemsToAltoListBox(List<ListBoxItemData> itemDataList)
		{
			Globals.MainForm.Cursor = Cursors.WaitCursor;

			// The selection is cleared before items are built, because each new item checks itself
			// and adds its OutputData back.
			m_selectedDialogueLineList.Clear();
			m_listAlbItem = new List<ALBItemBase>();

			int top = 0;
			int width = m_lbDialogue.GetListingAreaWidth();

			var invalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
			var invalidPathChars = System.IO.Path.GetInvalidPathChars();

			// Shared by every GetOutputData call for this load, so duplicate numbering restarts
			// with each file.
			Dictionary<string, uint> dicDupulicateTextCount = new Dictionary<string, uint>();

			m_bHasCharacterName = false;
			// Character keys are collected here with null values; the file button handler fills
			// them once a voice is chosen.
			m_dicCharacterVoiceSettings = new Dictionary<string, SpeechUtils.SpeechSettings>();
			foreach(ListBoxItemData itemData in itemDataList)
			{
				if(itemData.CharacterName != null)
				{
					m_bHasCharacterName = true;
				}
				m_listAlbItem.Add(GetListBoxItem(itemData, top, width, dicDupulicateTextCount));
				// The next item starts where the previous one ends.
				top = m_listAlbItem.Last().Bottom;
				if(itemData.CharacterName != null && !m_dicCharacterVoiceSettings.ContainsKey(itemData.CharacterName))
				{
					m_dicCharacterVoiceSettings.Add(itemData.CharacterName, null);
				}
			}

			m_lbDialogue.AddItems(m_listAlbItem);
			m_lbDialogue.Refresh();

			Globals.MainForm.Cursor = Cursors.Default;
		}
		/// <summary>
		/// Builds one list item with its OutputData and wires its check, play and stop events to
		/// this form.
		/// </summary>
		private SpeechSynthesizerListBoxItem GetListBoxItem(ListBoxItemData itemData, int top, int width, Dictionary<string, uint> dicDupulicateTextCount)
		{
			var item = new SpeechSynthesizerListBoxItem(itemData.Dialogue, top, width, itemData.CharacterName, itemData.CharacterNameWidth, itemData.CharacterNameColor)
			{
				OutputData = GetOutputData(itemData, dicDupulicateTextCount)
			};
			item.CheckedChanged += item_CheckedChanged;
			item.DialoguePlayback += item_DialoguePlayback;
			item.DialogueStop += item_DialogueStop;

			// The handlers are attached first so that this check runs item_CheckedChanged, which
			// selects the line and enables Generate; after a load every line is selected.
			item.Checked = true;

			return item;
		}
		/// <summary>
		/// Derives the output file name stem from the dialogue text. Each invalid file-name or path
		/// character becomes a space, and repeated stems get a counter suffix.
		/// </summary>
		private SpeechSynthesizerUtils.OutputData GetOutputData(ListBoxItemData listBoxItemData, Dictionary<string, uint> dicDupulicateFileNameCount)
		{
			var outputData = new SpeechSynthesizerUtils.OutputData();
			
			outputData.Dialogue = listBoxItemData.Dialogue;
			
			// The dialogue is kept unchanged in Dialogue; only this copy is rewritten for the file
			// name.
			string filename = listBoxItemData.Dialogue;
			
			(System.IO.Path.GetInvalidFileNameChars().Concat(System.IO.Path.GetInvalidPathChars())).ToList().ForEach((c) =>
			{
				filename = filename.Replace(c, ' ');
			});

			outputData.NoIndexFileName = filename;
			outputData.CharacterName = listBoxItemData.CharacterName;
			
			// Post-increment numbering: three lines reading Hi give Hi, Hi (1) and Hi (2), because
			// the first stores 1, the second reads 1 and stores 2, and the third reads 2.
			if(dicDupulicateFileNameCount.ContainsKey(filename))
			{
				outputData.NoIndexFileName += " (" + (dicDupulicateFileNameCount[filename]++) + ")";
			}
			else
			{
				dicDupulicateFileNameCount.Add(filename, 1);
			}

			return outputData;
		}
		/// <summary>
		/// True only for a SpeechSynthesizerListBoxItem whose Text equals the given dialogue
		/// exactly, using case-sensitive string comparison.
		/// </summary>
		private bool DialoguePredicate(ALBItemBase alb, string dialogue)
		{
			var speechSynthesizerListBoxItem = alb as SpeechSynthesizerListBoxItem;

			return null != speechSynthesizerListBoxItem && speechSynthesizerListBoxItem.Text == dialogue;
		}
		/// <summary>
		/// Enables or disables the voice, output and selection controls together. The file path
		/// label and base-name label keep their own colours, and Generate is left to the selection
		/// logic.
		/// </summary>
		private void UpdateControls(bool enable)
		{
			m_cmbVoices.Enabled = enable;
			m_nudPitch.Enabled = enable;
			m_nudVolume.Enabled = enable;
			m_btnCheckedChange.Enabled = enable;
			m_txtFolder.Enabled = enable;
			m_btnFolder.Enabled = enable;
			m_pnlFileName.Enabled = enable;
			if(enable)
			{
				// The per-character voice checkbox is enabled only when the loaded file has
				// character names.
				ChangeLabelForeColor(Color.White, m_labelDialgoueLinesToGenerate, m_labelBaseName);
				SetCheckBoxEnabledAndForeColor(m_chkUserDifferentVoicePerCharacter, m_bHasCharacterName);
			}
			else
			{
				ChangeLabelForeColor(Color.Gray, m_labelDialgoueLinesToGenerate, m_labelBaseName);
				SetCheckBoxEnabledAndForeColor(m_chkUserDifferentVoicePerCharacter, false);
			}

			this.Refresh();
		}
		private void SetCheckBoxEnabledAndForeColor(AltoCheckBox checkBox, bool enable)
		{
			checkBox.Enabled = enable;
			checkBox.ForeColor = enable ? Color.White : Color.Gray;
		}
		/// <summary>
		/// Returns true only when a target file already exists and the user cancels the overwrite
		/// prompt; no collision, or OK, returns false.
		/// </summary>
		private bool FilesAlreadyExist(GenerateSpeechFilesParameters parameter)
		{
			// GetFiles returns full paths and throws if the folder does not exist. Contains
			// compares whole strings exactly, so GetFileName must produce the same full path to
			// count as a match.
			var filenameList = Directory.GetFiles(parameter.OutputFolder, "*.wav", SearchOption.TopDirectoryOnly);
			bool existance = false;
			for(int i = 0; i < parameter.DialogueLines.Count; ++i)
			{
				var filenameToGenerate = GenerateSpeechFilesWorker.GetFileName(parameter, i);
				if(filenameList.Contains(filenameToGenerate))
				{
					existance = true;
					break;
				}
			}
			if(existance)
			{
				if(AltoMessageBox.Show("Are you sure you want to overwrite some files?", this, AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Cancel)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Characters whose settings still equal the old default follow the new values, while
		/// customised characters keep theirs. For example, with a default of voice 0, pitch 0 and
		/// volume 50, a character at 0/0/50 becomes 0/0/70 when the volume changes to 70, but a
		/// character on voice 2 is left alone.
		/// </summary>
		private void UpdateDefaultCharacterVoiceSetting(int newVoiceIndex, int newPitchValue, int newVolumeValue)
		{
			if(m_dicCharacterVoiceSettings != null)
			{
				foreach(KeyValuePair<string, SpeechUtils.SpeechSettings> pair in m_dicCharacterVoiceSettings)
				{
					// The comparison must use the old defaults, which is why
					// m_defaultVoiceSettings is overwritten only after this loop. Null entries
					// from a fresh load are skipped.
					if(null != pair.Value && pair.Value.VoiceIndex == m_defaultVoiceSettings.VoiceIndex && pair.Value.Rate == m_defaultVoiceSettings.Rate && pair.Value.Volume == m_defaultVoiceSettings.Volume)
					{
						pair.Value.VoiceIndex = newVoiceIndex;
						pair.Value.Rate = newPitchValue;
						pair.Value.Volume = newVolumeValue;
					}
				}
			}
			// Both fields are still null when this runs during setup, before any file is loaded,
			// so both checks are needed.
			if(m_defaultVoiceSettings != null)
			{
				m_defaultVoiceSettings.VoiceIndex = newVoiceIndex;
				m_defaultVoiceSettings.Rate = newPitchValue;
				m_defaultVoiceSettings.Volume = newVolumeValue;
			}
		}
		/// <summary>
		/// Reflects over this type's static non-public fields on every call and keys each
		/// FileFilterData by its Index.
		/// </summary>
		private Dictionary<int, FileFilterData> GetIndexFileFilterDataDictionary()
		{
			Dictionary<int, FileFilterData> dic = new Dictionary<int, FileFilterData>();

			FieldInfo[] fields = this.GetType().GetFields(BindingFlags.Static | BindingFlags.NonPublic);
			foreach (FieldInfo field in fields)
			{
				FileFilterData data = field.GetValue(null) as FileFilterData;
				if (data != null)
				{
					// A repeated Index would make Add throw, so each filter needs its own number.
					dic.Add(data.Index, data);
				}
			}

			return dic;
		}
		/// <summary>
		/// Each Filter already holds "description|pattern", so joining them with '|' gives the
		/// dialog's pair format; the trailing separator is trimmed off the end.
		/// </summary>
		private string GetFileFilter()
		{
			string ret = string.Empty;
			var dic = GetIndexFileFilterDataDictionary();
			for (int i = 0; i < dic.Count; ++i)
			{
				// Filters are appended in Index order from 1, so the dialog's entries follow that
				// numbering.
				ret += dic[i + 1].Filter + "|";
			}
			return ret.TrimEnd(new char[] { '|' });
		}
		/// <summary>
		/// An index outside the dictionary throws KeyNotFoundException.
		/// </summary>
		private FileType GetFileTypeFromOpenFileDialogFilterIndex(int filterIndex)
		{
			return GetIndexFileFilterDataDictionary()[filterIndex].FileType;
		}
		/// <summary>
		/// Returns the records from the reader tagged with fileType.
		/// </summary>
		private List<ListBoxItemData> GetDialogueDatas(FileType fileType, string fileName)
		{
			List<ListBoxItemData> dialogues = null;

			// Readers are found by their GetDialoguesMethod attribute. A new reader must be static
			// and non-public, take (string fileName, SpeechSynthesizerForm) and return
			// List<ListBoxItemData>. A failure to start Excel is passed to the caller; any other
			// reader failure is reported and the current list is kept; other exceptions during
			// lookup are swallowed and the loop moves on. When nothing matches, an empty list is
			// returned rather than null.
			MethodInfo[] methods = this.GetType().GetMethods(BindingFlags.Static | BindingFlags.NonPublic);
			foreach (var method in methods)
			{
				try
				{
					var attributes = method.GetCustomAttributes(typeof(GetDialoguesMethodAttribute), false);
					if (attributes.Length == 1)
					{
						GetDialoguesMethodAttribute attribute = attributes.Single() as GetDialoguesMethodAttribute;
						if (attribute != null && attribute.FileType == fileType)
						{
							// Reflection wraps any exception from a reader in
							// TargetInvocationException, so reader failures arrive in the handler
							// below.
							dialogues = method.Invoke(null, new object[]{fileName, this}) as List<ListBoxItemData>;
							break;
						}
					}
				}
				catch (TargetInvocationException ex)
				{
					// Excel start-up failures are unwrapped and rethrown so the file button
					// handler can catch them by type and show their own message.
					if (ex.InnerException is FailedToInitializeExcelApplicationException)
					{
						throw ex.InnerException;
					}
					AltoMessageBox.Show("Could not read the file. Make sure that it is valid and has not been moved or deleted.",
						AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
					// Set so the file button handler discards this load and keeps the current
					// list.
					CancelReadDialgoueLines = true;
					break;
				}
				catch{}
			}

			if(null == dialogues)
			{
				dialogues = new List<ListBoxItemData>();
			}

			return dialogues;
		}
		/// <summary>
		/// Picks a file, reads it and rebuilds the list. It then resets the voice controls, picks a
		/// default voice and enables the form; cancels and read failures return early and leave
		/// everything as it was.
		/// </summary>
		private void m_btnDialogueLinesFile_Click(object sender, EventArgs e)
		{
			using(OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.Filter = GetFileFilter();
				ofd.Multiselect = false;
				// Reopens in the last used folder, otherwise in the user's documents folder.
				if (m_s_currentOpenFileFolder != string.Empty)
				{
					ofd.InitialDirectory = m_s_currentOpenFileFolder;
				}
				else
				{
					ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				}

				if (DialogResult.OK == ofd.ShowDialog(this))
				{
					try
					{
						// The dialog's 1-based FilterIndex chooses the reader, whatever extension
						// the chosen file has.
						var dialogues = GetDialogueDatas(GetFileTypeFromOpenFileDialogFilterIndex(ofd.FilterIndex), ofd.FileName);
						
						// The flag is reset before returning so the next load starts clean.
						if(CancelReadDialgoueLines)
						{
							CancelReadDialgoueLines = false;
							return;
						}

						AddItemsToAltoListBox(dialogues);
					}
					catch (FailedToInitializeExcelApplicationException)
					{
						AltoMessageBox.Show(FailedToInitializeExcelApplicationException.MyMessage, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
						return;
					}

					// Pitch returns to 0 and volume to 50, the designer defaults, and both option
					// checkboxes are cleared.
					m_cmbVoices.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
					m_nudPitch.Value = 0;
					m_nudVolume.Value = 50;
					m_chkUserDifferentVoicePerCharacter.Checked = false;
					m_chkAddCharacterName.Checked = false;

					m_txtDialogueLinesFilePath.Text = ofd.FileName;

					// Voice choice order: the voice mapped to "en-US", then the voice for the
					// current UI culture, then the first voice in the list.
					if(AltoComboBox.NON_SELECTED_INDEX == m_cmbVoices.SelectedIndex)
					{
						var dicVoiceName = SpeechUtils.GetVoiceNameDictionary();
						if(dicVoiceName.ContainsKey("en-US") && m_cmbVoices.Items.Contains(dicVoiceName["en-US"]))
						{
							m_cmbVoices.SelectedIndex = m_cmbVoices.Items.IndexOf(dicVoiceName["en-US"]);
						}
						else if(dicVoiceName.ContainsKey(CultureInfo.CurrentCulture.Name) && m_cmbVoices.Items.Contains(dicVoiceName[CultureInfo.CurrentCulture.Name]))
						{
							m_cmbVoices.SelectedIndex = m_cmbVoices.Items.IndexOf(dicVoiceName[CultureInfo.CurrentCulture.Name]);
						}
						else
						{
							m_cmbVoices.SelectedIndex = 0;
						}
						// m_selectedVoiceIndex is the value last stored by m_cbVoice_IndexChanged.
						// Every character gets its own SpeechSettings equal to the default, so all
						// of them follow later default changes until customised.
						m_defaultVoiceSettings = new SpeechUtils.SpeechSettings(this.m_selectedVoiceIndex, (int)m_nudPitch.Value, (int)m_nudVolume.Value);
						// The keys are copied first so the loop does not enumerate the live key
						// collection while writing values.
						foreach(string name in m_dicCharacterVoiceSettings.Keys.ToList())
						{
							m_dicCharacterVoiceSettings[name] = new SpeechUtils.SpeechSettings(this.m_selectedVoiceIndex, (int)m_nudPitch.Value, (int)m_nudVolume.Value);
						}
					}

					m_chkAddCharacterName.ForeColor = Color.Gray;
					m_chkAddCharacterName.Enabled = false;

					UpdateControls(true);

					// Every item was checked during loading, so the toggle button is set to offer
					// deselection.
					m_btnCheckedChange.CurrentMode = BatchRenamerAllFileCheckeButton.Mode.Deselect;

					// Add-character-name is enabled only for files with character names while text
					// naming is selected.
					if(m_bHasCharacterName)
					{
						m_chkAddCharacterName.Enabled = m_radioUseText.Checked;
						m_chkAddCharacterName.ForeColor = m_chkAddCharacterName.Enabled ? Color.White : Color.Gray;
					}
					
					// Remembered only after a successful load, so cancelled or failed loads don't
					// change the next start folder.
					m_s_currentOpenFileFolder = Path.GetDirectoryName(ofd.FileName);
				}
			}
		}
		private void m_btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Checks the base name, builds the parameters, trims the lines to the reference file
		/// count, and asks about the project folder and overwrites. It then runs the worker and
		/// marks the items that received a file; any cancel or failure leaves the earlier results
		/// in place.
		/// </summary>
		private void m_btnGenerate_Click(object sender, EventArgs e)
		{
			if(m_selectedDialogueLineList.Count != 0)
			{
				// The base name is checked only when it will actually form the file names.
				if(m_selectedFileNameMode == FileNameMode.UseBaseTextAndIndex && StringUtils.HasInvalidCharactersForFileName(m_txtBaseName.Text))
				{
					AltoMessageBox.Show("The base name contains invalid characters for a file name!", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Warning);
					return;
				}
				// The affix is the two-letter language name at the same index as the chosen voice,
				// so that list must follow the voice combo's order.
				var parameter = new GenerateSpeechFilesParameters()
				{
					DialogueLines = m_selectedDialogueLineList,
					OutputFolder = m_txtFolder.Text,
					SpeechSettings = new SpeechUtils.SpeechSettings(m_selectedVoiceIndex, (int)m_nudPitch.Value, (int)m_nudVolume.Value),
					FileNameMode = m_selectedFileNameMode,
					BaseName = m_txtBaseName.Text,
					AffixLocation = (AffixLocation)Enum.Parse(typeof(AffixLocation), m_cmbLanguageLocation.SelectedText),
					Affix = SpeechUtils.GetTwoLetterISOLanguageNames()[m_cmbVoices.SelectedIndex],
					CharacterVoiceSettingsDictionary = this.m_dicCharacterVoiceSettings,
					AddCharacterName = this.m_chkAddCharacterName.Checked
				};

				// Reference naming pairs lines with reference files by position. With 12 selected
				// lines and 10 references, GetRange(0, 10) keeps the first 10 in selection order.
				if(Globals.Project != null && m_selectedFileNameMode == FileNameMode.UseReferenceFiles && parameter.DialogueLines.Count > Globals.Project.ReferencePaths.Count)
				{
					AltoMessageBox.Show(
						"There are more dialogue lines (" + parameter.DialogueLines.Count + ") to generate than reference files (" + Globals.Project.ReferencePaths.Count + ") in the project." + Environment.NewLine +
						"Only the first " + Globals.Project.ReferencePaths.Count + " lines will be generated.",
					AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
					parameter.DialogueLines = parameter.DialogueLines.GetRange(0, Globals.Project.ReferencePaths.Count);
				}

				// An exact string match between the output folder and a folder project's path
				// triggers the confirmation.
				if(Globals.Project != null && Globals.Project.SourceProject.ProjectType == SourceProject.SourceProjectType.Folder && Globals.Project.SourceProject.ProjectPath == parameter.OutputFolder)
				{
					if(AltoMessageBox.Show("Synthesized files will be put in the project folder and will be part of your project along the original files. Are you sure you want to continue?",
						AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Cancel)
					{
						return;
					}
				}

				if(FilesAlreadyExist(parameter))
				{
					//User canceled
					return;
				}

				// ProgressForm runs the worker modally. When it is aborted or fails, the method
				// returns before the file map or item flags change.
				using(ProgressForm progressForm = new ProgressForm())
				{
					progressForm.Text = "Generate files...";
					progressForm.Reports.Add("Dialogue");
					progressForm.DisplayTime = true;
					var generateSpeechFilesWorker = new GenerateSpeechFilesWorker(parameter);
					progressForm.WorkerObject = generateSpeechFilesWorker;
					progressForm.ShowDialog(this);
					if(progressForm.Aborted || progressForm.Failed)
					{
						return;
					}

					// The map is replaced as a whole, so only files from this run can be played
					// back.
					m_dialogueWaveFileDictionay = generateSpeechFilesWorker.OutputFileDictionary;

					// Flags are cleared on every item first, so lines not generated in this run
					// lose their file marker.
					foreach(ALBItemBase albItem in m_listAlbItem)
					{
						var speechSynthesizerListBoxItem = albItem as SpeechSynthesizerListBoxItem;
						if(null != speechSynthesizerListBoxItem)
						{
							speechSynthesizerListBoxItem.HasWaveFile = false;
						}
					}

					// Each matched key is removed so later Contains checks scan fewer entries, and
					// the loop stops once every output has found its item.
					var outputDataList = generateSpeechFilesWorker.OutputFileDictionary.Keys.ToList();
					foreach(ALBItemBase albItem in m_listAlbItem)
					{
						var speechSynthesizerListBoxItem = albItem as SpeechSynthesizerListBoxItem;
						if((null != speechSynthesizerListBoxItem) && outputDataList.Contains(speechSynthesizerListBoxItem.OutputData))
						{
							speechSynthesizerListBoxItem.HasWaveFile = true;
							
							outputDataList.Remove(speechSynthesizerListBoxItem.OutputData);
							if(outputDataList.Count == 0)
							{
								break;
							}
						}
					}
					
					m_lbDialogue.Refresh();
				}
			}
		}
		/// <summary>
		/// SelectFolder edits the string through ref; the text box changes only when it returns
		/// true.
		/// </summary>
		private void m_btnFolder_Click(object sender, EventArgs e)
		{
			string str = m_txtFolder.Text;
			if(MainForm.SelectFolder(ref str))
			{
				m_txtFolder.Text = str;
			}
		}
		/// <summary>
		/// Every item is cast directly; this holds because all items come from GetListBoxItem. The
		/// button stays disabled until a file is loaded, which keeps m_listAlbItem from being null
		/// here.
		/// </summary>
		private void m_btnCheckedChange_ModeChanged(BatchRenamerAllFileCheckeButton sender, BatchRenamerAllFileCheckeButton.Mode mode)
		{
			bool check = mode == BatchRenamerAllFileCheckeButton.Mode.Select;
			// Each Checked assignment runs item_CheckedChanged, so the selection and the Generate
			// button follow.
			foreach(ALBItemBase alb in m_listAlbItem)
			{
				((SpeechSynthesizerListBoxItem)alb).Checked = check;
			}
			m_lbDialogue.Refresh();
		}
		/// <summary>
		/// Opens the per-character voice dialog with the current default and map; only OK replaces
		/// m_dicCharacterVoiceSettings with the dialog's result.
		/// </summary>
		private void m_btnVoices_Click(object sender, EventArgs e)
		{
			List<string> voiceNamesForComboBox = new List<string>();
			foreach(string str in m_cmbVoices.Items)
			{
				voiceNamesForComboBox.Add(str.ToString());
			}

			// The voice names are passed in the combo's order, so indexes chosen in the dialog
			// match m_cmbVoices.
			using(var form = new SpeechSynthesizerCharacterVoicesSettingsForm(m_defaultVoiceSettings, this.m_dicCharacterVoiceSettings, voiceNamesForComboBox.ToArray()))
			{
				if(DialogResult.OK == form.ShowDialog(this))
				{
					m_dicCharacterVoiceSettings = form.CharacterVoiceSettingsDictionary;
				}
			}
		}
		/// <summary>
		/// Clears the voice list before refilling it, then selects the first entry, which stores
		/// that index through m_cbVoice_IndexChanged.
		/// </summary>
		private void m_cmbDefualtTTS_IndexChanged(int index)
		{
			m_cmbVoices.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
			m_cmbVoices.Items.Clear();

			//For the time being, I'm only going to support the Microsoft Speech SYnthesizer.
			if (m_cmbDefaultTTS.SelectedIndex == 0)
			{
				SpeechUtils.GetVoiceNames().ForEach(x => m_cmbVoices.Items.AddForAltoComboBox(x, m_cmbVoices));
			}

			// If index 0 had no voices, this selects index 0 on an empty list.
			m_cmbVoices.SelectedIndex = 0;
		}
		/// <summary>
		/// Stores the new index and moves characters still on the default settings to it.
		/// </summary>
		private void m_cbVoice_IndexChanged(int index)
		{
			m_selectedVoiceIndex = index;
			UpdateDefaultCharacterVoiceSetting(m_selectedVoiceIndex, (int)m_nudPitch.Value, (int)m_nudVolume.Value);
		}
		private void m_cmbLanguageLocation_EnabledChanged(object sender, EventArgs e)
		{
			m_cmbLanguageLocation.ForeColor = m_cmbLanguageLocation.Enabled ? Color.White : Color.Gray;
		}
		/// <summary>
		/// Text naming disables the base name and affix controls; it is the only mode that can
		/// enable add-character-name.
		/// </summary>
		private void m_radioUseText_CheckedChanged(object sender, EventArgs e)
		{
			m_selectedFileNameMode = FileNameMode.UseText;
			m_labelBaseName.ForeColor = Color.Gray;
			m_txtBaseName.Enabled = false;
			m_cmbLanguageLocation.Enabled = false;

			// Reading Checked instead of assuming true matters because this handler also runs when
			// the radio is unchecked, which disables the checkbox again.
			if(m_bHasCharacterName)
			{
				m_chkAddCharacterName.Enabled = m_radioUseText.Checked;
				m_chkAddCharacterName.ForeColor = m_chkAddCharacterName.Enabled ? Color.White : Color.Gray;
			}

			this.Refresh();
		}
		/// <summary>
		/// Base-name mode enables the base name box and disables the affix location combo.
		/// </summary>
		private void m_radioUseBaseName_CheckedChanged(object sender, EventArgs e)
		{
			m_selectedFileNameMode = FileNameMode.UseBaseTextAndIndex;
			m_labelBaseName.ForeColor = Color.White;
			m_txtBaseName.Enabled = true;
			m_cmbLanguageLocation.Enabled = false;
			this.Refresh();
		}
		/// <summary>
		/// Reference-file mode enables the affix location combo, whose EnabledChanged handler turns
		/// its text white.
		/// </summary>
		private void m_radioUseReferenceFile_CheckedChanged(object sender, EventArgs e)
		{
			m_selectedFileNameMode = FileNameMode.UseReferenceFiles;
			m_labelBaseName.ForeColor = Color.Gray;
			m_txtBaseName.Enabled = false;
			m_cmbLanguageLocation.Enabled = true;
			this.Refresh();
		}
		/// <summary>
		/// Adds or removes the item's OutputData, skipping duplicates, and enables Generate only
		/// while at least one line is selected.
		/// </summary>
		private void item_CheckedChanged(SpeechSynthesizerListBoxItem sender)
		{
			if(sender.Checked)
			{
				if(!m_selectedDialogueLineList.Contains(sender.OutputData))
				{
					m_selectedDialogueLineList.Add(sender.OutputData);
				}
			}
			else
			{
				if(m_selectedDialogueLineList.Contains(sender.OutputData))
				{
					m_selectedDialogueLineList.Remove(sender.OutputData);
				}
			}
			// Generate is enabled exactly when the selection is non-empty.
			m_btnGenerate.Enabled = m_selectedDialogueLineList.Count != 0 ? true : false;
		}
		/// <summary>
		/// Acts only when someone subscribes to DialoguePlayback. The previously playing item is
		/// switched off and this one becomes current, even when it has no generated file to send.
		/// </summary>
		private void item_DialoguePlayback(SpeechSynthesizerListBoxItem sender)
		{
			if(DialoguePlayback != null)
			{
				// Only one item may show the playing state, so the previous one is cleared first.
				if(null != m_playbackDialogueItem && m_playbackDialogueItem.Playback)
				{
					m_playbackDialogueItem.Playback = false;
				}
				m_playbackDialogueItem = sender;
				
				// The event fires only for lines with a file from the latest generation run.
				if(m_dialogueWaveFileDictionay.ContainsKey(sender.OutputData))
				{
					DialoguePlayback(m_dialogueWaveFileDictionay[sender.OutputData]);
				}

				this.m_lbDialogue.Refresh();
			}
		}
		/// <summary>
		/// Clears the current item and forwards the item's text, not a file path, to DialogueStop
		/// subscribers.
		/// </summary>
		private void item_DialogueStop(SpeechSynthesizerListBoxItem sender)
		{
			if(null != m_playbackDialogueItem)
			{
				m_playbackDialogueItem = null;
			}
			if(DialogueStop != null)
			{
				DialogueStop(sender.Text);
			}
		}
		/// <summary>
		/// The Voices button follows the per-character checkbox.
		/// </summary>
		private void m_chkUserDifferentVoicePerCharacter_CheckedChanged(object sender, EventArgs e)
		{
			m_btnVoices.Enabled = m_chkUserDifferentVoicePerCharacter.Checked;
		}
		/// <summary>
		/// Both pitch and volume handlers read both controls, so each update pushes the full
		/// current combination to the characters on default settings.
		/// </summary>
		private void m_nudPitch_ValueChanged(double value)
		{
			UpdateDefaultCharacterVoiceSetting(m_selectedVoiceIndex, (int)m_nudPitch.Value, (int)m_nudVolume.Value);
		}
		private void m_nudVolume_ValueChanged(double value)
		{
			UpdateDefaultCharacterVoiceSetting(m_selectedVoiceIndex, (int)m_nudPitch.Value, (int)m_nudVolume.Value);
		}
		/// <summary>
		/// On each move, earlier overlays are removed and the first item under the mouse receives a
		/// new overlay carrying its full dialogue as the tooltip.
		/// </summary>
		private void altoListPanel_MouseMove(object sender, MouseEventArgs e)
		{
			var panel = sender as ALBListingPanel;
			if(null != panel)
			{
				ClearOverlays(panel);
				// Subtracting UserTopPosition converts the mouse position into item coordinates,
				// and adding it back below places the overlay on screen.
				Point point = e.Location;
				point.Y -= panel.UserTopPosition;
				foreach(ALBItemBase item in panel.DisplayingItemList)
				{
					var speechSynthesizerListBoxItem = item as SpeechSynthesizerListBoxItem;
					if(null != speechSynthesizerListBoxItem && speechSynthesizerListBoxItem.CheckMouseEnter(point))
					{
						TransparentPanel transparentPanel = new TransparentPanel();
						// The width leaves out the name column and 35 pixels, so a 555-pixel panel
						// with a 40-pixel name column gives 480.
						transparentPanel.Width = panel.Width - speechSynthesizerListBoxItem.CharacterNameWidth - 35;
						transparentPanel.Height = 20;
						transparentPanel.Left = speechSynthesizerListBoxItem.DialogueRectangle.X + speechSynthesizerListBoxItem.CharacterNameWidth;
						transparentPanel.Top = speechSynthesizerListBoxItem.Top + panel.UserTopPosition;
						m_toolTip.SetToolTip(transparentPanel, speechSynthesizerListBoxItem.OutputData.Dialogue);
						// 50 ms per character with a floor of one second: 15 characters give 750,
						// raised to 1000, and 60 characters give 3000.
						m_toolTip.AutoPopDelay = speechSynthesizerListBoxItem.OutputData.Dialogue.Length * 50;
						if(m_toolTip.AutoPopDelay <= 1000)
						{
							m_toolTip.AutoPopDelay = 1000;
						}
						panel.Controls.Add(transparentPanel);
						return;
					}
				}
			}
		}
		/// <summary>
		/// Scrolling moves the items under any overlay, so overlays are dropped until the next
		/// mouse move.
		/// </summary>
		private void altoListPanel_MouseWheel(object sender, MouseEventArgs e)
		{
			var panel = sender as ALBListingPanel;
			if(null != panel)
			{
				ClearOverlays(panel);
			}
		}
		/// <summary>
		/// Collects the overlays before clearing. Clear removes every child of the panel, not just
		/// overlays, and each overlay's tooltip link is removed before it is disposed.
		/// </summary>
		private void ClearOverlays(Control panel)
		{
			// ToList snapshots the overlays because Clear would empty the collection being read.
			var overlays = panel.Controls.OfType<TransparentPanel>().ToList();
			panel.Controls.Clear();
			foreach(var overlay in overlays)
			{
				// Passing null detaches the tooltip from the overlay before it is disposed.
				m_toolTip.SetToolTip(overlay, null);
				overlay.Dispose();
			}
		}
		/// <summary>
		/// Draws the background, a one-pixel border in a darker shade of the tooltip's back colour,
		/// and the text word-wrapped and centred vertically.
		/// </summary>
		private void m_toolTip_Draw(object sender, DrawToolTipEventArgs e)
		{
			e.DrawBackground();
			var deflate = 0.25f;
			// Each channel is scaled to a quarter: a back colour of (32, 47, 64) gives a border of
			// (8, 11, 16).
			var R = (int)(m_toolTip.BackColor.R * deflate);
			var G = (int)(m_toolTip.BackColor.G * deflate);
			var B = (int)(m_toolTip.BackColor.B * deflate);
			using(Pen pen = new Pen(Color.FromArgb(R, G, B), 1.0f))
			{
				var rect = e.Bounds;
				// DrawRectangle with a one-pixel pen covers x + width inclusive, so shrinking by
				// one keeps the right and bottom edges inside the bounds.
				--rect.Width;
				--rect.Height;
				e.Graphics.DrawRectangle(pen, rect);
			}
			e.DrawText(TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter);
		}
		/// <summary>
		/// Disposes the designer components, then lets the base form release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout. It wires the radio, folder, close, generate and check-all handlers
		/// directly; the other handlers are attached by the SetUp methods, and SetUpVoiceComboBox
		/// removes the second TTS entry added here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeechSynthesizerForm));
			this.m_lbDialogue = new Alto.Controls.AltoListBox();
			this.altoLabel1 = new Alto.Controls.AltoLabel();
			this.altoPictureBox3 = new Alto.Controls.AltoPictureBox();
			this.m_txtBaseName = new Alto.Controls.AltoTextBox();
			this.m_labelBaseName = new Alto.Controls.AltoLabel();
			this.m_pnlFileName = new Alto.Controls.AltoDoubleBufferedPanel();
			this.m_radioUseReferenceFile = new Alto.Controls.AltoRadioButton();
			this.m_radioUseBaseName = new Alto.Controls.AltoRadioButton();
			this.m_radioUseText = new Alto.Controls.AltoRadioButton();
			this.m_btnFolder = new Alto.Controls.AltoBorderingButton();
			this.m_txtFolder = new Alto.Controls.AltoTextBox();
			this.m_labelFolder = new Alto.Controls.AltoLabel();
			this.altoPictureBox2 = new Alto.Controls.AltoPictureBox();
			this.altoPictureBox1 = new Alto.Controls.AltoPictureBox();
			this.m_btnClose = new Alto.Controls.AltoButton();
			this.m_btnGenerate = new Alto.Controls.AltoButton();
			this.m_nudVolume = new Alto.Controls.AltoNumericUpDown();
			this.m_labelVolume = new Alto.Controls.AltoLabel();
			this.m_nudPitch = new Alto.Controls.AltoNumericUpDown();
			this.m_labelPitch = new Alto.Controls.AltoLabel();
			this.m_cmbVoices = new Alto.Controls.AltoComboBox();
			this.m_labelVoice = new Alto.Controls.AltoLabel();
			this.m_btnDialogueLinesFile = new Alto.Controls.AltoBorderingButton();
			this.m_txtDialogueLinesFilePath = new Alto.Controls.AltoTextBox();
			this.m_labelDialgoueLinesToGenerate = new Alto.Controls.AltoLabel();
			this.m_btnCheckedChange = new Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton();
			this.m_cmbLanguageLocation = new Alto.Controls.AltoComboBox();
			this.m_chkUserDifferentVoicePerCharacter = new Alto.Controls.AltoCheckBox();
			this.m_btnVoices = new Alto.Controls.AltoButton();
			this.m_chkAddCharacterName = new Alto.Controls.AltoCheckBox();
			this.altoLabel2 = new Alto.Controls.AltoLabel();
			this.m_cmbDefaultTTS = new Alto.Controls.AltoComboBox();
			((System.ComponentModel.ISupportInitialize)(this.altoPictureBox3)).BeginInit();
			this.m_pnlFileName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.altoPictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.altoPictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// m_lbDialogue
			// 
			this.m_lbDialogue.ArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
			this.m_lbDialogue.ArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			this.m_lbDialogue.ArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
			this.m_lbDialogue.ItemXOffset = 0;
			this.m_lbDialogue.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
			this.m_lbDialogue.Location = new System.Drawing.Point(186, 76);
			this.m_lbDialogue.Name = "m_lbDialogue";
			this.m_lbDialogue.ScrollTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
			this.m_lbDialogue.Size = new System.Drawing.Size(555, 294);
			this.m_lbDialogue.TabIndex = 3;
			this.m_lbDialogue.ThumbMovedColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
			this.m_lbDialogue.ThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
			// 
			// altoLabel1
			// 
			this.altoLabel1.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.altoLabel1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.altoLabel1.Location = new System.Drawing.Point(183, 612);
			this.altoLabel1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.altoLabel1.Name = "altoLabel1";
			this.altoLabel1.Size = new System.Drawing.Size(79, 19);
			this.altoLabel1.TabIndex = 16;
			this.altoLabel1.Text = "File name";
			this.altoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// altoPictureBox3
			// 
			this.altoPictureBox3.Image = global::Alto.Properties.Resources.SSTHeader_Voice;
			this.altoPictureBox3.Location = new System.Drawing.Point(186, 411);
			this.altoPictureBox3.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.altoPictureBox3.Name = "altoPictureBox3";
			this.altoPictureBox3.Size = new System.Drawing.Size(580, 20);
			this.altoPictureBox3.TabIndex = 38;
			this.altoPictureBox3.TabStop = false;
			// 
			// m_txtBaseName
			// 
			this.m_txtBaseName.AcceptsReturn = false;
			this.m_txtBaseName.AccetpsTab = false;
			this.m_txtBaseName.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_txtBaseName.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
			this.m_txtBaseName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtBaseName.HideSelection = true;
			this.m_txtBaseName.Location = new System.Drawing.Point(547, 640);
			this.m_txtBaseName.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.m_txtBaseName.MaxLength = 32767;
			this.m_txtBaseName.Modified = false;
			this.m_txtBaseName.Multiline = false;
			this.m_txtBaseName.Name = "m_txtBaseName";
			this.m_txtBaseName.PasswordChar = '\0';
			this.m_txtBaseName.ReadOnly = false;
			this.m_txtBaseName.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_txtBaseName.SelectedText = "";
			this.m_txtBaseName.SelectionLength = 0;
			this.m_txtBaseName.SelectionStart = 0;
			this.m_txtBaseName.Size = new System.Drawing.Size(158, 19);
			this.m_txtBaseName.TabIndex = 20;
			this.m_txtBaseName.Text = "Voice";
			this.m_txtBaseName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_txtBaseName.WordWrap = false;
			// 
			// m_labelBaseName
			// 
			this.m_labelBaseName.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_labelBaseName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelBaseName.Location = new System.Drawing.Point(479, 640);
			this.m_labelBaseName.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.m_labelBaseName.Name = "m_labelBaseName";
			this.m_labelBaseName.Size = new System.Drawing.Size(68, 19);
			this.m_labelBaseName.TabIndex = 19;
			this.m_labelBaseName.Text = "Base name";
			this.m_labelBaseName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_pnlFileName
			// 
			this.m_pnlFileName.AutoSize = true;
			this.m_pnlFileName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_pnlFileName.Controls.Add(this.m_radioUseReferenceFile);
			this.m_pnlFileName.Controls.Add(this.m_radioUseBaseName);
			this.m_pnlFileName.Controls.Add(this.m_radioUseText);
			this.m_pnlFileName.Location = new System.Drawing.Point(262, 612);
			this.m_pnlFileName.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.m_pnlFileName.Name = "m_pnlFileName";
			this.m_pnlFileName.Size = new System.Drawing.Size(211, 75);
			this.m_pnlFileName.TabIndex = 17;
			// 
			// m_radioUseReferenceFile
			// 
			this.m_radioUseReferenceFile.AutoSize = true;
			this.m_radioUseReferenceFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_radioUseReferenceFile.Location = new System.Drawing.Point(3, 53);
			this.m_radioUseReferenceFile.MaximumSize = new System.Drawing.Size(0, 19);
			this.m_radioUseReferenceFile.MinimumSize = new System.Drawing.Size(0, 19);
			this.m_radioUseReferenceFile.Name = "m_radioUseReferenceFile";
			this.m_radioUseReferenceFile.Size = new System.Drawing.Size(205, 19);
			this.m_radioUseReferenceFile.TabIndex = 2;
			this.m_radioUseReferenceFile.TabStop = true;
			this.m_radioUseReferenceFile.Text = "Use reference names + Language";
			this.m_radioUseReferenceFile.UseVisualStyleBackColor = true;
			this.m_radioUseReferenceFile.CheckedChanged += new System.EventHandler(this.m_radioUseReferenceFile_CheckedChanged);
			// 
			// m_radioUseBaseName
			// 
			this.m_radioUseBaseName.AutoSize = true;
			this.m_radioUseBaseName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_radioUseBaseName.Location = new System.Drawing.Point(3, 28);
			this.m_radioUseBaseName.MaximumSize = new System.Drawing.Size(0, 19);
			this.m_radioUseBaseName.MinimumSize = new System.Drawing.Size(0, 19);
			this.m_radioUseBaseName.Name = "m_radioUseBaseName";
			this.m_radioUseBaseName.Size = new System.Drawing.Size(152, 19);
			this.m_radioUseBaseName.TabIndex = 1;
			this.m_radioUseBaseName.TabStop = true;
			this.m_radioUseBaseName.Text = "Use base name + index";
			this.m_radioUseBaseName.UseVisualStyleBackColor = true;
			this.m_radioUseBaseName.CheckedChanged += new System.EventHandler(this.m_radioUseBaseName_CheckedChanged);
			// 
			// m_radioUseText
			// 
			this.m_radioUseText.AutoSize = true;
			this.m_radioUseText.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_radioUseText.Location = new System.Drawing.Point(3, 3);
			this.m_radioUseText.MaximumSize = new System.Drawing.Size(0, 19);
			this.m_radioUseText.MinimumSize = new System.Drawing.Size(0, 19);
			this.m_radioUseText.Name = "m_radioUseText";
			this.m_radioUseText.Size = new System.Drawing.Size(121, 19);
			this.m_radioUseText.TabIndex = 0;
			this.m_radioUseText.TabStop = true;
			this.m_radioUseText.Text = "Use dialogue text";
			this.m_radioUseText.UseVisualStyleBackColor = true;
			this.m_radioUseText.CheckedChanged += new System.EventHandler(this.m_radioUseText_CheckedChanged);
			// 
			// m_btnFolder
			// 
			this.m_btnFolder.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
			this.m_btnFolder.Location = new System.Drawing.Point(511, 587);
			this.m_btnFolder.Name = "m_btnFolder";
			this.m_btnFolder.Size = new System.Drawing.Size(19, 19);
			this.m_btnFolder.TabIndex = 15;
			this.m_btnFolder.Text = "altoBorderingButton1";
			this.m_btnFolder.UseVisualStyleBackColor = true;
			this.m_btnFolder.Click += new System.EventHandler(this.m_btnFolder_Click);
			// 
			// m_txtFolder
			// 
			this.m_txtFolder.AcceptsReturn = false;
			this.m_txtFolder.AccetpsTab = false;
			this.m_txtFolder.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_txtFolder.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
			this.m_txtFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtFolder.HideSelection = true;
			this.m_txtFolder.Location = new System.Drawing.Point(262, 587);
			this.m_txtFolder.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.m_txtFolder.MaxLength = 32767;
			this.m_txtFolder.Modified = false;
			this.m_txtFolder.Multiline = false;
			this.m_txtFolder.Name = "m_txtFolder";
			this.m_txtFolder.PasswordChar = '\0';
			this.m_txtFolder.ReadOnly = false;
			this.m_txtFolder.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_txtFolder.SelectedText = "";
			this.m_txtFolder.SelectionLength = 0;
			this.m_txtFolder.SelectionStart = 0;
			this.m_txtFolder.Size = new System.Drawing.Size(243, 19);
			this.m_txtFolder.TabIndex = 14;
			this.m_txtFolder.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_txtFolder.WordWrap = true;
			// 
			// m_labelFolder
			// 
			this.m_labelFolder.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_labelFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelFolder.Location = new System.Drawing.Point(183, 587);
			this.m_labelFolder.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.m_labelFolder.Name = "m_labelFolder";
			this.m_labelFolder.Size = new System.Drawing.Size(79, 19);
			this.m_labelFolder.TabIndex = 13;
			this.m_labelFolder.Text = "Folder";
			this.m_labelFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// altoPictureBox2
			// 
			this.altoPictureBox2.Image = global::Alto.Properties.Resources.SSTHeader_Output;
			this.altoPictureBox2.Location = new System.Drawing.Point(186, 561);
			this.altoPictureBox2.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
			this.altoPictureBox2.Name = "altoPictureBox2";
			this.altoPictureBox2.Size = new System.Drawing.Size(580, 20);
			this.altoPictureBox2.TabIndex = 28;
			this.altoPictureBox2.TabStop = false;
			// 
			// altoPictureBox1
			// 
			this.altoPictureBox1.Image = global::Alto.Properties.Resources.SSTHeader_DialogueLinesToGenerate;
			this.altoPictureBox1.Location = new System.Drawing.Point(186, 24);
			this.altoPictureBox1.Name = "altoPictureBox1";
			this.altoPictureBox1.Size = new System.Drawing.Size(580, 20);
			this.altoPictureBox1.TabIndex = 27;
			this.altoPictureBox1.TabStop = false;
			// 
			// m_btnClose
			// 
			this.m_btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnClose.Kind = Alto.Controls.AltoButton.ButtonKind.Close;
			this.m_btnClose.Location = new System.Drawing.Point(693, 723);
			this.m_btnClose.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.m_btnClose.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnClose.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnClose.Name = "m_btnClose";
			this.m_btnClose.Size = new System.Drawing.Size(73, 22);
			this.m_btnClose.TabIndex = 23;
			this.m_btnClose.Text = "altoButton2";
			this.m_btnClose.UseVisualStyleBackColor = true;
			this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
			// 
			// m_btnGenerate
			// 
			this.m_btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnGenerate.Kind = Alto.Controls.AltoButton.ButtonKind.Generate;
			this.m_btnGenerate.Location = new System.Drawing.Point(614, 723);
			this.m_btnGenerate.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.m_btnGenerate.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnGenerate.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnGenerate.Name = "m_btnGenerate";
			this.m_btnGenerate.Size = new System.Drawing.Size(73, 22);
			this.m_btnGenerate.TabIndex = 22;
			this.m_btnGenerate.Text = "altoButton1";
			this.m_btnGenerate.UseVisualStyleBackColor = true;
			this.m_btnGenerate.Click += new System.EventHandler(this.m_btnGenerate_Click);
			// 
			// m_nudVolume
			// 
			this.m_nudVolume.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_nudVolume.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
			this.m_nudVolume.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
			this.m_nudVolume.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
			this.m_nudVolume.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
			this.m_nudVolume.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
			this.m_nudVolume.ButtonWidth = 14;
			this.m_nudVolume.CallValueChangedEventDuringInput = false;
			this.m_nudVolume.DigitsForNotIntegerValue = 2;
			this.m_nudVolume.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_nudVolume.ForeColor = System.Drawing.Color.White;
			this.m_nudVolume.GoToNextControlByEnterKeyDown = true;
			this.m_nudVolume.Increment = 1D;
			this.m_nudVolume.IsInteger = true;
			this.m_nudVolume.Location = new System.Drawing.Point(440, 491);
			this.m_nudVolume.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.m_nudVolume.Maximum = 100D;
			this.m_nudVolume.Minimum = 0D;
			this.m_nudVolume.Name = "m_nudVolume";
			this.m_nudVolume.ReadOnly = false;
			this.m_nudVolume.Size = new System.Drawing.Size(81, 19);
			this.m_nudVolume.TabIndex = 10;
			this.m_nudVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_nudVolume.Value = 50;
			// 
			// m_labelVolume
			// 
			this.m_labelVolume.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_labelVolume.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelVolume.Location = new System.Drawing.Point(349, 491);
			this.m_labelVolume.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.m_labelVolume.Name = "m_labelVolume";
			this.m_labelVolume.Size = new System.Drawing.Size(91, 19);
			this.m_labelVolume.TabIndex = 9;
			this.m_labelVolume.Text = "Default volume";
			this.m_labelVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_nudPitch
			// 
			this.m_nudPitch.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_nudPitch.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
			this.m_nudPitch.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
			this.m_nudPitch.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
			this.m_nudPitch.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
			this.m_nudPitch.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
			this.m_nudPitch.ButtonWidth = 14;
			this.m_nudPitch.CallValueChangedEventDuringInput = false;
			this.m_nudPitch.DigitsForNotIntegerValue = 2;
			this.m_nudPitch.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_nudPitch.ForeColor = System.Drawing.Color.White;
			this.m_nudPitch.GoToNextControlByEnterKeyDown = true;
			this.m_nudPitch.Increment = 1D;
			this.m_nudPitch.IsInteger = true;
			this.m_nudPitch.Location = new System.Drawing.Point(262, 491);
			this.m_nudPitch.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.m_nudPitch.Maximum = 10D;
			this.m_nudPitch.Minimum = -10D;
			this.m_nudPitch.Name = "m_nudPitch";
			this.m_nudPitch.ReadOnly = false;
			this.m_nudPitch.Size = new System.Drawing.Size(81, 19);
			this.m_nudPitch.TabIndex = 8;
			this.m_nudPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_nudPitch.Value = 0;
			// 
			// m_labelPitch
			// 
			this.m_labelPitch.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_labelPitch.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelPitch.Location = new System.Drawing.Point(183, 491);
			this.m_labelPitch.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.m_labelPitch.Name = "m_labelPitch";
			this.m_labelPitch.Size = new System.Drawing.Size(79, 19);
			this.m_labelPitch.TabIndex = 7;
			this.m_labelPitch.Text = "Default pitch";
			this.m_labelPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_cmbVoices
			// 
			this.m_cmbVoices.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cmbVoices.DropDownHeight = 300;
			this.m_cmbVoices.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cmbVoices.ForeColor = System.Drawing.Color.White;
			this.m_cmbVoices.Location = new System.Drawing.Point(262, 464);
			this.m_cmbVoices.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.m_cmbVoices.Name = "m_cmbVoices";
			this.m_cmbVoices.SelectedIndex = -1;
			this.m_cmbVoices.Size = new System.Drawing.Size(312, 21);
			this.m_cmbVoices.TabIndex = 6;
			this.m_cmbVoices.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_cmbVoices.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			// 
			// m_labelVoice
			// 
			this.m_labelVoice.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_labelVoice.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelVoice.Location = new System.Drawing.Point(183, 464);
			this.m_labelVoice.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.m_labelVoice.Name = "m_labelVoice";
			this.m_labelVoice.Size = new System.Drawing.Size(79, 21);
			this.m_labelVoice.TabIndex = 5;
			this.m_labelVoice.Text = "Default voice";
			this.m_labelVoice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_btnDialogueLinesFile
			// 
			this.m_btnDialogueLinesFile.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
			this.m_btnDialogueLinesFile.Location = new System.Drawing.Point(747, 50);
			this.m_btnDialogueLinesFile.Name = "m_btnDialogueLinesFile";
			this.m_btnDialogueLinesFile.Size = new System.Drawing.Size(19, 19);
			this.m_btnDialogueLinesFile.TabIndex = 2;
			this.m_btnDialogueLinesFile.Text = "altoBorderingButton1";
			this.m_btnDialogueLinesFile.UseVisualStyleBackColor = true;
			// 
			// m_txtDialogueLinesFilePath
			// 
			this.m_txtDialogueLinesFilePath.AcceptsReturn = false;
			this.m_txtDialogueLinesFilePath.AccetpsTab = false;
			this.m_txtDialogueLinesFilePath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.m_txtDialogueLinesFilePath.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_txtDialogueLinesFilePath.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
			this.m_txtDialogueLinesFilePath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtDialogueLinesFilePath.HideSelection = true;
			this.m_txtDialogueLinesFilePath.Location = new System.Drawing.Point(245, 50);
			this.m_txtDialogueLinesFilePath.MaxLength = 32767;
			this.m_txtDialogueLinesFilePath.Modified = false;
			this.m_txtDialogueLinesFilePath.Multiline = false;
			this.m_txtDialogueLinesFilePath.Name = "m_txtDialogueLinesFilePath";
			this.m_txtDialogueLinesFilePath.PasswordChar = '\0';
			this.m_txtDialogueLinesFilePath.ReadOnly = true;
			this.m_txtDialogueLinesFilePath.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_txtDialogueLinesFilePath.SelectedText = "";
			this.m_txtDialogueLinesFilePath.SelectionLength = 0;
			this.m_txtDialogueLinesFilePath.SelectionStart = 0;
			this.m_txtDialogueLinesFilePath.Size = new System.Drawing.Size(496, 19);
			this.m_txtDialogueLinesFilePath.TabIndex = 1;
			this.m_txtDialogueLinesFilePath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_txtDialogueLinesFilePath.WordWrap = false;
			// 
			// m_labelDialgoueLinesToGenerate
			// 
			this.m_labelDialgoueLinesToGenerate.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_labelDialgoueLinesToGenerate.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelDialgoueLinesToGenerate.Location = new System.Drawing.Point(183, 50);
			this.m_labelDialgoueLinesToGenerate.Margin = new System.Windows.Forms.Padding(3);
			this.m_labelDialgoueLinesToGenerate.Name = "m_labelDialgoueLinesToGenerate";
			this.m_labelDialgoueLinesToGenerate.Size = new System.Drawing.Size(56, 19);
			this.m_labelDialgoueLinesToGenerate.TabIndex = 0;
			this.m_labelDialgoueLinesToGenerate.Text = "File path";
			this.m_labelDialgoueLinesToGenerate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_btnCheckedChange
			// 
			this.m_btnCheckedChange.CurrentMode = Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton.Mode.Deselect;
			this.m_btnCheckedChange.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCheckedChange.Image")));
			this.m_btnCheckedChange.Location = new System.Drawing.Point(668, 376);
			this.m_btnCheckedChange.Name = "m_btnCheckedChange";
			this.m_btnCheckedChange.Size = new System.Drawing.Size(73, 22);
			this.m_btnCheckedChange.TabIndex = 4;
			this.m_btnCheckedChange.Text = "batchRenamerAllFileCheckeButton1";
			this.m_btnCheckedChange.UseVisualStyleBackColor = true;
			this.m_btnCheckedChange.ModeChanged += new Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton.ButtonModeChangeEventHandler(this.m_btnCheckedChange_ModeChanged);
			// 
			// m_cmbLanguageLocation
			// 
			this.m_cmbLanguageLocation.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cmbLanguageLocation.DropDownHeight = 100;
			this.m_cmbLanguageLocation.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cmbLanguageLocation.ForeColor = System.Drawing.Color.White;
			this.m_cmbLanguageLocation.Location = new System.Drawing.Point(482, 665);
			this.m_cmbLanguageLocation.Name = "m_cmbLanguageLocation";
			this.m_cmbLanguageLocation.SelectedIndex = -1;
			this.m_cmbLanguageLocation.Size = new System.Drawing.Size(65, 21);
			this.m_cmbLanguageLocation.TabIndex = 21;
			this.m_cmbLanguageLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_cmbLanguageLocation.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			// 
			// m_chkUserDifferentVoicePerCharacter
			// 
			this.m_chkUserDifferentVoicePerCharacter.CheckedImage = ((System.Drawing.Image)(resources.GetObject("m_chkUserDifferentVoicePerCharacter.CheckedImage")));
			this.m_chkUserDifferentVoicePerCharacter.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_chkUserDifferentVoicePerCharacter.Location = new System.Drawing.Point(183, 516);
			this.m_chkUserDifferentVoicePerCharacter.MinimumSize = new System.Drawing.Size(0, 13);
			this.m_chkUserDifferentVoicePerCharacter.Name = "m_chkUserDifferentVoicePerCharacter";
			this.m_chkUserDifferentVoicePerCharacter.Size = new System.Drawing.Size(237, 22);
			this.m_chkUserDifferentVoicePerCharacter.TabIndex = 11;
			this.m_chkUserDifferentVoicePerCharacter.Text = "Use a different voice for each character";
			this.m_chkUserDifferentVoicePerCharacter.UseVisualStyleBackColor = true;
			// 
			// m_btnVoices
			// 
			this.m_btnVoices.Enabled = false;
			this.m_btnVoices.Kind = Alto.Controls.AltoButton.ButtonKind.Voices;
			this.m_btnVoices.Location = new System.Drawing.Point(426, 516);
			this.m_btnVoices.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnVoices.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnVoices.Name = "m_btnVoices";
			this.m_btnVoices.Size = new System.Drawing.Size(73, 22);
			this.m_btnVoices.TabIndex = 12;
			this.m_btnVoices.Text = "altoButton1";
			this.m_btnVoices.UseVisualStyleBackColor = true;
			// 
			// m_chkAddCharacterName
			// 
			this.m_chkAddCharacterName.CheckedImage = ((System.Drawing.Image)(resources.GetObject("m_chkAddCharacterName.CheckedImage")));
			this.m_chkAddCharacterName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_chkAddCharacterName.Location = new System.Drawing.Point(479, 615);
			this.m_chkAddCharacterName.MinimumSize = new System.Drawing.Size(0, 13);
			this.m_chkAddCharacterName.Name = "m_chkAddCharacterName";
			this.m_chkAddCharacterName.Size = new System.Drawing.Size(287, 19);
			this.m_chkAddCharacterName.TabIndex = 18;
			this.m_chkAddCharacterName.Text = "Add character name (character name + dialogue)";
			this.m_chkAddCharacterName.UseVisualStyleBackColor = true;
			// 
			// altoLabel2
			// 
			this.altoLabel2.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.altoLabel2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.altoLabel2.Location = new System.Drawing.Point(183, 437);
			this.altoLabel2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.altoLabel2.Name = "altoLabel2";
			this.altoLabel2.Size = new System.Drawing.Size(79, 21);
			this.altoLabel2.TabIndex = 39;
			this.altoLabel2.Text = "Default TTS";
			this.altoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_cmbDefaultTTS
			// 
			this.m_cmbDefaultTTS.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cmbDefaultTTS.DropDownHeight = 300;
			this.m_cmbDefaultTTS.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cmbDefaultTTS.ForeColor = System.Drawing.Color.White;
			this.m_cmbDefaultTTS.Items.AddRange(new string[] {
            "Microsoft Speech Synthesizer",
            "Windows Media Synthesizer"});
			this.m_cmbDefaultTTS.Location = new System.Drawing.Point(262, 437);
			this.m_cmbDefaultTTS.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.m_cmbDefaultTTS.Name = "altoComboBox1";
			this.m_cmbDefaultTTS.SelectedIndex = -1;
			this.m_cmbDefaultTTS.Size = new System.Drawing.Size(200, 21);
			this.m_cmbDefaultTTS.TabIndex = 40;
			this.m_cmbDefaultTTS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_cmbDefaultTTS.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			// 
			// SpeechSynthesizerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.m_btnClose;
			this.ClientSize = new System.Drawing.Size(789, 768);
			this.Controls.Add(this.m_cmbDefaultTTS);
			this.Controls.Add(this.altoLabel2);
			this.Controls.Add(this.m_chkAddCharacterName);
			this.Controls.Add(this.m_btnVoices);
			this.Controls.Add(this.m_chkUserDifferentVoicePerCharacter);
			this.Controls.Add(this.m_cmbLanguageLocation);
			this.Controls.Add(this.m_btnCheckedChange);
			this.Controls.Add(this.m_lbDialogue);
			this.Controls.Add(this.altoLabel1);
			this.Controls.Add(this.altoPictureBox3);
			this.Controls.Add(this.m_txtBaseName);
			this.Controls.Add(this.m_labelBaseName);
			this.Controls.Add(this.m_pnlFileName);
			this.Controls.Add(this.m_btnFolder);
			this.Controls.Add(this.m_txtFolder);
			this.Controls.Add(this.m_labelFolder);
			this.Controls.Add(this.altoPictureBox2);
			this.Controls.Add(this.altoPictureBox1);
			this.Controls.Add(this.m_btnClose);
			this.Controls.Add(this.m_btnGenerate);
			this.Controls.Add(this.m_nudVolume);
			this.Controls.Add(this.m_labelVolume);
			this.Controls.Add(this.m_nudPitch);
			this.Controls.Add(this.m_labelPitch);
			this.Controls.Add(this.m_cmbVoices);
			this.Controls.Add(this.m_labelVoice);
			this.Controls.Add(this.m_btnDialogueLinesFile);
			this.Controls.Add(this.m_txtDialogueLinesFilePath);
			this.Controls.Add(this.m_labelDialgoueLinesToGenerate);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IconImage = global::Alto.Properties.Resources.SpeechSynthesizerIcon;
			this.Name = "SpeechSynthesizerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SpeechSynthesizerForm";
			((System.ComponentModel.ISupportInitialize)(this.altoPictureBox3)).EndInit();
			this.m_pnlFileName.ResumeLayout(false);
			this.m_pnlFileName.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.altoPictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.altoPictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
