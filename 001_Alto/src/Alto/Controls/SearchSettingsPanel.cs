/*
 * A Windows Forms user control that collects search conditions and hands them out as one
 * SearchSettings object. The conditions are a text with case and whole-word flags, the checked
 * rows of a language grid and a character grid, and six optional advanced filters that each pair a
 * condition method with a value. OnLoad fills and wires the child controls in a fixed order, and
 * the year and month pickers rebuild the day list so that only real dates can be picked.
 * GetSettings parses the selected texts back into numbers, a date and enum values. Whenever the
 * set of checked grid rows changes, the control raises SearchingEnabledChanged, and a shared skip
 * flag holds back per-cell notifications during bulk updates so that one event follows each batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alto.Controls.BatchRenamer;
using Alto.Controls.CustomGridViewCellAndColumns;
using Alto.Data;
using Project = Alto.Data.AltoProject;
using Alto.Properties;
using Alto.Utils;
using static Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton;
using ConditionCheckMethodExtension = Alto.Controls.BatchRenamer.ConditionCheckMethodExtension;

namespace Alto.Controls
{
    /// <summary>
    /// Layout and the starting control states come from InitializeComponent, and OnLoad adjusts
    /// them at run time; GetSettings is the only way out for the chosen values.
    /// </summary>
    public class SearchSettingsPanel : UserControl
    {
        // const ------------------------------------------------------
        private static readonly Color ADVANCED_SETTINGS_BORDER_COLOR
            = Color.FromArgb(75, 92, 113);

        // types ------------------------------------------------------
        public class SearchSettings
        {
            // fields -------------------------------------------------
            private List<string> m_listTargetLanguages;
            /// <summary>
            /// A plain data holder that GetSettings fills field by field; the Check flags tell a
            /// reader which of the advanced values to apply.
            /// </summary>
            private List<string> m_listTargetCharacters;
            /// <summary>
            /// Starts empty rather than null, but GetSettings overwrites it with the text box
            /// contents.
            /// </summary>
            private string m_searchText = string.Empty;
            private bool m_bMatchCase;
            private bool m_bMatchWholeWord;
            private bool m_bCheckLastEditDate;
            private BatchRenameWorker.ConditionCheckMethod m_lastWriteDateCheckMethod;
            /// <summary>
            /// This default is taken when the object is constructed; GetSettings replaces it with
            /// the date picked in the three combo boxes.
            /// </summary>
            private DateTime m_lastWriteDateTime = DateTime.Now;
            private bool m_bCheckFileSize;
            private BatchRenameWorker.ConditionCheckMethod m_fileSizeCheckMethod;
            /// <summary>
            /// The MinValue defaults for size and duration apply only to an instance built outside
            /// GetSettings, because GetSettings sets both.
            /// </summary>
            private long m_fileSize = long.MinValue;
            private bool m_bCheckSampleRate;
            private BatchRenameWorker.ConditionCheckMethod m_sampleRateCheckMethod;
            private uint m_sampleRate;
            /// <summary>
            /// Backs CheckChannels; it follows the same flag, method and value pattern as the other
            /// advanced filters.
            /// </summary>
            private bool m_bChannels;
            private BatchRenameWorker.ConditionCheckMethod m_channelsCheckMethod;
            private uint m_channels;
            private bool m_bCheckBitDepth;
            private BatchRenameWorker.ConditionCheckMethod m_bitDepthCheckMethod;
            private ushort m_bitDepth;
            private bool m_bCheckDuration;
            private BatchRenameWorker.ConditionCheckMethod m_durationCheckMethod;
            private float m_duration = float.MinValue;

            // properties -------------------------------------------------------
            public List<string> TargetLanguageList
            {
                get => m_listTargetLanguages;
                set => m_listTargetLanguages = value;
            }

            public List<string> TargetCharactersList
            {
                get => m_listTargetCharacters;
                set => m_listTargetCharacters = value;
            }

            public string SearchText
            {
                get => m_searchText;
                set => m_searchText = value;
            }

            public bool MatchCase
            {
                get => m_bMatchCase;
                set => m_bMatchCase = value;
            }

            public bool MatchWholeWord
            {
                get => m_bMatchWholeWord;
                set => m_bMatchWholeWord = value;
            }

            public bool CheckLastWriteDate
            {
                get => m_bCheckLastEditDate;
                set => m_bCheckLastEditDate = value;
            }

            public BatchRenameWorker.ConditionCheckMethod LastWriteDateCheckMethod
            {
                get => m_lastWriteDateCheckMethod;
                set => m_lastWriteDateCheckMethod = value;
            }

            public DateTime LastWriteDate
            {
                get => m_lastWriteDateTime;
                set => m_lastWriteDateTime = value;
            }

            public bool CheckFileSize
            {
                get => m_bCheckFileSize;
                set => m_bCheckFileSize = value;
            }

            public BatchRenameWorker.ConditionCheckMethod FileSizeCheckMethod
            {
                get => m_fileSizeCheckMethod;
                set => m_fileSizeCheckMethod = value;
            }

            public long FileSize
            {
                get => m_fileSize;
                set => m_fileSize = value;
            }

            public bool CheckSampleRate
            {
                get => m_bCheckSampleRate;
                set => m_bCheckSampleRate = value;
            }

            public BatchRenameWorker.ConditionCheckMethod SampleRateCheckMethod
            {
                get => m_sampleRateCheckMethod;
                set => m_sampleRateCheckMethod = value;
            }

            public uint SampleRate
            {
                get => m_sampleRate;
                set => m_sampleRate = value;
            }

            public bool CheckChannels
            {
                get => m_bChannels;
                set => m_bChannels = value;
            }

            public BatchRenameWorker.ConditionCheckMethod ChannelCheckMethod
            {
                get => m_channelsCheckMethod;
                set => m_channelsCheckMethod = value;
            }

            public uint Channels
            {
                get => m_channels;
                set => m_channels = value;
            }

            public bool CheckBitDepth
            {
                get => m_bCheckBitDepth;
                set => m_bCheckBitDepth = value;
            }

            public BatchRenameWorker.ConditionCheckMethod BitDepthCheckMethod
            {
                get => m_bitDepthCheckMethod;
                set => m_bitDepthCheckMethod = value;
            }

            public ushort BitDepth
            {
                get => m_bitDepth;
                set => m_bitDepth = value;
            }

            public bool CheckDuration
            {
                get => m_bCheckDuration;
                set => m_bCheckDuration = value;
            }

            public BatchRenameWorker.ConditionCheckMethod DurationCheckMethod
            {
                get => m_durationCheckMethod;
                set => m_durationCheckMethod = value;
            }

            public float Duration
            {
                get => m_duration;
                set => m_duration = value;
            }
        }

        /// <summary>
        /// The bool is true when at least one language row is checked and, if the character grid is
        /// enabled, at least one character row is checked as well.
        /// </summary>
        public delegate void SearchSettingsPanelSearchingEnableChangeEventHandler(SearchSettingsPanel sender, bool enabledSerching);

        // fields ----------------------------------------------------------
        private bool m_bSkipDataGridViewCellValueChanged;

        // designer fields --------------------------------------------------
        private IContainer components;
        private AltoPictureBox m_picNameHeader;
        private AltoLabel m_lblText;
        private AltoTextBox m_txtFindTarget;
        private AltoCheckBox m_chkMatchCase;
        private AltoCheckBox m_chkMatchWholeWord;
        private AltoPictureBox m_picLnaguagesHeader;
        private AltoLabel m_lblLanguages;
        private BatchRenamerAllFileCheckeButton m_btnLanguagesChecksChange;
        private AltoPictureBox m_picAdvancedSettingsHeader;
        private AltoCheckBox m_chkLastEditDate;
        private AltoComboBox m_cmbLastEditDateCondition;
        private AltoComboBox m_cmbLastEditDateYears;
        private AltoLabel m_lblLastEditDateSlash1;
        private AltoComboBox m_cmbLastEditDateMonths;
        private AltoLabel m_lblLastEditDateSlash2;
        private AltoComboBox m_cmbLastEditDateDays;
        private AltoCheckBox m_chkFileSize;
        private AltoComboBox m_cmbFileSizeCondition;
        private AltoNumericUpDown m_nudFileSizeValue;
        private AltoLabel m_lblFileSizeUnit;
        private AltoCheckBox m_chkSampleRate;
        private AltoComboBox m_cmbSampleRateCondition;
        private AltoNumericUpDown m_nudSampleRateValue;
        private AltoLabel m_lblSampleRateUnit;
        private AltoCheckBox m_chkChannels;
        private AltoComboBox m_cmbChannelsCondition;
        private AltoComboBox m_cmbChannelsValue;
        private AltoCheckBox m_chkBitDepth;
        private AltoComboBox m_cmbBitDepthCondition;
        private AltoComboBox m_cmbBitDepthValue;
        private AltoCheckBox m_chkDuration;
        private AltoComboBox m_cmbDurationCondition;
        private AltoNumericUpDown m_nudDurationSecond;
        private AltoLabel m_lblDurationSec;
        private AltoNumericUpDown m_nudDurationMilliSecond;
        private AltoLabel m_lblDurationMilliSec;
        private AltoPictureBox m_picCharactersHeader;
        private AltoLabel m_lblCharacters;
        private BatchRenamerAllFileCheckeButton m_btnCharactersCheckesChange;
        private AltoDataGirdView m_adgvLanguages;
        private FullTextCheckBoxCellColumn m_columnLanguages;
        private AltoDataGirdView m_adgvCharacter;
        private FullTextCheckBoxCellColumn fullTextCheckBoxCellColumn1;

        // events -----------------------------------------------------------
        public event SearchSettingsPanelSearchingEnableChangeEventHandler SearchingEnabledChanged;

        // constructor -----------------------------------------------------
        public SearchSettingsPanel()
        {
            // Every designer field stays null until this runs, so no other member can be used
            // before it.
            InitializeComponent();
            DoubleBuffered = true;
        }

        // protected methods ------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            // Every child is painted white first, so the grey set by the checkbox handlers and the
            // character fallback that run later is not overwritten.
            SetForeColor();
            // The condition lists must be filled before their index is set to 0, and that happens
            // inside this call.
            SetUpAdvancedConditionComboBoxes();
            // This runs after the condition lists exist, because the handlers it triggers only
            // toggle Enabled and colour on controls that are already filled.
            SetUpAdvancedConditionCheckBoxes();
            SetUpDateComboBoxes();
            SetUpChannelsComboBox();
            SetUpBitDepthComboBox();
            SetUpPicturePanels();
            // The grids are filled last, and this call raises the first SearchingEnabledChanged,
            // so any listener attached before Load receives the starting state.
            SetUpDataGridView();
            m_btnLanguagesChecksChange.ModeChanged += m_btnLanguagesChecksChange_ModeChanged;
            m_btnCharactersCheckesChange.ModeChanged += m_btnCharactersCheckesChange_ModeChanged;

            // The base call raises the Load event, so handlers of that event see fully populated
            // controls.
            base.OnLoad(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // update text background color
            m_txtFindTarget.BackColor = BackColor;
            DrawAdvancedSettingsBorders(e.Graphics);
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            // components only holds designer-created components that need disposal; the child
            // controls are disposed through the Controls collection by the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // public methods -------------------------------------------------
        public SearchSettings GetSettings()
        {
            // TargetCharactersList is left null when the character grid is disabled, which happens
            // when the project has no reference file extra data.
            SearchSettings settings = new SearchSettings();
            // language
            settings.TargetLanguageList = GetCheckedItemsFormDataGridView(m_adgvLanguages);
            // character
            if (m_adgvCharacter.Enabled == true) settings.TargetCharactersList = GetCheckedItemsFormDataGridView(m_adgvCharacter);
            // find
            settings.SearchText = m_txtFindTarget.Text;
            settings.MatchCase = m_chkMatchCase.Checked;
            settings.MatchWholeWord = m_chkMatchWholeWord.Checked;
            // Every advanced value is read whether or not its checkbox is ticked, so a consumer
            // must check the matching Check flag before using a value.
            settings.CheckLastWriteDate = m_chkLastEditDate.Checked;
            // Turns the displayed text back into the enum value, the inverse of the
            // ToFriendlyString call used to fill the list.
            settings.LastWriteDateCheckMethod = ConditionCheckMethodExtension.GetValueFromFriendlyString(m_cmbLastEditDateCondition.SelectedText);
            // The day list is rebuilt to the length of the chosen month, so this constructor gets
            // a valid date, for example 2024, 2, 29 in a leap year.
            settings.LastWriteDate = new DateTime(int.Parse(m_cmbLastEditDateYears.SelectedText), int.Parse(m_cmbLastEditDateMonths.SelectedText), int.Parse(m_cmbLastEditDateDays.SelectedText));
            settings.CheckFileSize = m_chkFileSize.Checked;
            settings.FileSizeCheckMethod = ConditionCheckMethodExtension.GetValueFromFriendlyString(m_cmbFileSizeCondition.SelectedText);
            // The numeric box is set to whole numbers, so the cast keeps the shown value; the KB
            // label beside it is not applied as a factor here.
            settings.FileSize = (long)m_nudFileSizeValue.Value;
            settings.CheckSampleRate = m_chkSampleRate.Checked;
            settings.SampleRateCheckMethod = ConditionCheckMethodExtension.GetValueFromFriendlyString(m_cmbSampleRateCondition.SelectedText);
            settings.SampleRate = (uint)m_nudSampleRateValue.Value;
            settings.CheckChannels = m_chkChannels.Checked;
            settings.ChannelCheckMethod = ConditionCheckMethodExtension.GetValueFromFriendlyString(m_cmbChannelsCondition.SelectedText);
            // Converts the label chosen in the channels list back to a count through the same
            // utility that produced the labels.
            settings.Channels = BatchRenameUtils.GetChannelsValueFromChannelsText(m_cmbChannelsValue.SelectedText);
            settings.CheckBitDepth = m_chkBitDepth.Checked;
            settings.BitDepthCheckMethod = ConditionCheckMethodExtension.GetValueFromFriendlyString(m_cmbBitDepthCondition.SelectedText);
            // The bit-depth items are number strings built from ToNumberOfBits, so they parse
            // directly into a ushort.
            settings.BitDepth = ushort.Parse(m_cmbBitDepthValue.SelectedText);
            settings.CheckDuration = m_chkDuration.Checked;
            settings.DurationCheckMethod = ConditionCheckMethodExtension.GetValueFromFriendlyString(m_cmbDurationCondition.SelectedText);
            // Seconds and milliseconds are combined into seconds as a float, for example 3 s and
            // 500 ms give 3 + 0.5 = 3.5.
            settings.Duration = (float)m_nudDurationSecond.Value + (float)(m_nudDurationMilliSecond.Value / 1000);
            return settings;
        }

        // private methods --------------------------------------------------
        #region setup methods
        private void SetUpAdvancedConditionComboBoxes()
        {
            // The condition boxes are found by scanning the direct children instead of being
            // listed by hand.
            List<Controls.AltoComboBox> comboBoxList = new List<Controls.AltoComboBox>();
            foreach (Control control in Controls)
            {
                // The match depends on the Name strings set in InitializeComponent; six combo
                // boxes match, and a renamed control would be left with an empty list.
                if (control is Controls.AltoComboBox && control.Name.Contains("Condition"))
                {
                    comboBoxList.Add((Controls.AltoComboBox)control);
                }
            }

            // The enum is the outer loop, so every combo box gets the items in the same order and
            // item i is the i-th enum value.
            foreach (BatchRenameWorker.ConditionCheckMethod method in Enum.GetValues(typeof(BatchRenameWorker.ConditionCheckMethod)))
            {
                foreach (var cmbc in comboBoxList)
                {
                    cmbc.Items.Add(method.ToFriendlyString());
                }
            }

            foreach (var cmbc in comboBoxList)
            {
                // Index 0 selects the first enum value, so GetSettings always has text to convert
                // even if the user never opens a list.
                cmbc.SelectedIndex = 0;
            }
        }

        private void SetUpAdvancedConditionCheckBoxes()
        {
            // The designer starts each of these checkboxes as checked. Each handler is attached
            // before Checked is set to false, so the change runs the handler and disables and
            // greys that row; setting Checked first would change the state with no handler to
            // react.
            m_chkBitDepth.CheckedChanged += new EventHandler(m_chkBitDepth_CheckedChanged);
            m_chkBitDepth.Checked = false;
            m_chkChannels.CheckedChanged += new EventHandler(m_chkChannels_CheckedChanged);
            m_chkChannels.Checked = false;
            m_chkDuration.CheckedChanged += new EventHandler(m_chkDuration_CheckedChanged);
            m_chkDuration.Checked = false;
            m_chkFileSize.CheckedChanged += new EventHandler(m_chkFileSize_CheckedChanged);
            m_chkFileSize.Checked = false;
            m_chkLastEditDate.CheckedChanged += new EventHandler(m_chkLastEditDate_CheckedChanged);
            m_chkLastEditDate.Checked = false;
            m_chkSampleRate.CheckedChanged += new EventHandler(m_chkSampleRate_CheckedChanged);
            m_chkSampleRate.Checked = false;
        }

        private void SetUpDateComboBoxes()
        {
            // The year list runs from 1980 up to the current year inclusive, so the newest year is
            // the last item.
            for (int year = 1980; year <= DateTime.Now.Year; year++)
            {
                m_cmbLastEditDateYears.Items.Add(year.ToString());
            }
            // The day combo box gets no items from the designer, and only UpdateDayComboBoxItems
            // fills it, which is reached through these two handlers.
            m_cmbLastEditDateYears.IndexChanged += new IndexChangeEventHandler(m_cmbLastEditDateYears_IndexChanged);

            for (int month = 1; month <= 12; month++)
            {
                m_cmbLastEditDateMonths.Items.Add(month.ToString());
            }
            m_cmbLastEditDateMonths.IndexChanged += new IndexChangeEventHandler(m_cmbLastEditDateMonths_IndexChanged);

            // Year is selected first, and its handler skips because no month is selected yet.
            // Selecting the month then has both parts and fills the day list, so the following
            // IndexOf can find today's day.
            m_cmbLastEditDateYears.SelectedIndex = m_cmbLastEditDateYears.Items.IndexOf(DateTime.Now.Year.ToString());
            m_cmbLastEditDateMonths.SelectedIndex = m_cmbLastEditDateMonths.Items.IndexOf(DateTime.Now.Month.ToString());
            m_cmbLastEditDateDays.SelectedIndex = m_cmbLastEditDateDays.Items.IndexOf(DateTime.Now.Day.ToString());
        }

        private void SetUpChannelsComboBox()
        {
            // Eight entries for one to eight channels, each shown as the text that
            // BatchRenameUtils gives for the count.
            for (uint channels = 1u; channels <= 8u; channels++)
            {
                m_cmbChannelsValue.Items.Add(BatchRenameUtils.GetChannelsTextFromChannelsValue(channels));
            }
            // Index 1 is the second entry, the one built from a channel count of 2.
            m_cmbChannelsValue.SelectedIndex = 1;
        }

        private void SetUpBitDepthComboBox()
        {
            List<string> bitDepths = new List<string>();
            // Each enum member is reduced to its number of bits, so members that share a bit count
            // would otherwise appear twice.
            foreach (BitDepthType type in Enum.GetValues(typeof(BitDepthType)))
            {
                bitDepths.Add(type.ToNumberOfBits().ToString());
            }
            // Distinct keeps the first occurrence of each bit count and preserves the enum order
            // for the rest.
            bitDepths = bitDepths.Distinct().ToList();
            m_cmbBitDepthValue.Items.AddRange(bitDepths.ToArray());
            // Index 1 is the second distinct bit count in enum order.
            m_cmbBitDepthValue.SelectedIndex = 1;
        }

        private void SetUpPicturePanels()
        {
            // Only the name header gets extra painting; the other header images are drawn as set
            // by the designer.
            m_picNameHeader.Paint += new PaintEventHandler(m_picNameHeader_Paint);
        }

        private void SetUpDataGridView()
        {
            // Each grid among the direct children gets the same three handlers, so both grids
            // share the commit and notification logic.
            foreach (Control control in Controls)
            {
                AltoDataGirdView adgv = control as AltoDataGirdView;
                if (adgv == null)
                {
                    continue;
                }
                adgv.DataError += new DataGridViewDataErrorEventHandler(adgv_DataError);
                adgv.CurrentCellDirtyStateChanged += new EventHandler(adgv_CurrentCellDirtyStateChanged);
                adgv.CellValueChanged += new DataGridViewCellEventHandler(adgv_CellValueChanged);
            }

            // While this flag is set, CellValueChanged does not notify; filling rows with checked
            // values would otherwise raise one event per row.
            m_bSkipDataGridViewCellValueChanged = true;
            // language
            m_adgvLanguages.BeginUpdate();
            // Languages are added as they are listed in the source project, without removing
            // duplicates.
            AddRowsToDataGridView(Globals.Project.SourceProject.Languages, m_adgvLanguages);
            m_adgvLanguages.EndUpdate();
            // character
            m_adgvCharacter.BeginUpdate();
            // With no extra data the character filter cannot be used, so the else branch disables
            // the grid and its button and greys the label.
            if (Globals.Project.RefFilesExtraData != null)
            {
                List<string> characters = new List<string>();
                foreach (KeyValuePair<string, FileExtraData> fileExtraData in Globals.Project.RefFilesExtraData)
                {
                    // One entry is collected per file, so the same character often appears many
                    // times before Distinct is applied.
                    characters.Add(fileExtraData.Value.Character);
                }
                // Distinct keeps the first-seen order, so the rows follow the order of the
                // dictionary enumeration.
                AddRowsToDataGridView(characters.Distinct().ToList(), m_adgvCharacter);
            }
            else
            {
                m_lblCharacters.ForeColor = Color.Gray;
                m_adgvCharacter.Enabled = false;
                m_btnCharactersCheckesChange.Enabled = false;
            }
            m_adgvCharacter.EndUpdate();
            // Cleared only after both grids are filled, so later user clicks raise notifications
            // again.
            m_bSkipDataGridViewCellValueChanged = false;

            // One notification reports the starting state, which is true when at least one
            // language row exists, because every added row starts checked.
            CallSearchingEnabledChanged();
        }

        private void SetForeColor()
        {
            // Only direct children are changed; controls nested inside them keep their own
            // colours.
            foreach (Control control in Controls)
            {
                control.ForeColor = Color.White;
            }
        }

        private void DrawAdvancedSettingsBorders(Graphics g)
        {
            // Each separator is drawn 8 pixels below a checkbox bottom, for example the last edit
            // date box at y 36 with height 21 gives a line at y 65.
            int spaceFromCheckBox = 8;
            int leftPosition = m_picAdvancedSettingsHeader.Left;
            int rightPosition = m_picAdvancedSettingsHeader.Right;
            // The pen is disposed after drawing, because a new one is made on every paint.
            using (Pen p = new Pen(ADVANCED_SETTINGS_BORDER_COLOR, (float)1.0))
            {
                // Five separators are drawn, below the first five filter rows, and none below
                // duration, the last row; each spans the width of the advanced settings header.
                g.DrawLine(p, leftPosition, m_chkLastEditDate.Bottom + spaceFromCheckBox, rightPosition, m_chkLastEditDate.Bottom + spaceFromCheckBox);
                g.DrawLine(p, leftPosition, m_chkFileSize.Bottom + spaceFromCheckBox, rightPosition, m_chkFileSize.Bottom + spaceFromCheckBox);
                g.DrawLine(p, leftPosition, m_chkSampleRate.Bottom + spaceFromCheckBox, rightPosition, m_chkSampleRate.Bottom + spaceFromCheckBox);
                g.DrawLine(p, leftPosition, m_chkChannels.Bottom + spaceFromCheckBox, rightPosition, m_chkChannels.Bottom + spaceFromCheckBox);
                g.DrawLine(p, leftPosition, m_chkBitDepth.Bottom + spaceFromCheckBox, rightPosition, m_chkBitDepth.Bottom + spaceFromCheckBox);
            }
        }
        #endregion

        #region set enable of  advanced serch conditions
        /// <summary>
        /// Takes any number of controls so one call can update a whole filter row, including its
        /// unit or separator labels.
        /// </summary>
        private void ChangeForeColorFromCheckBox(bool check, params Control[] targets)
        {
            foreach (Control target in targets)
            {
                target.ForeColor = check ? Color.White : Color.Gray;
            }
        }

        private void UpdateDayComboBoxItems(int year, int month, Controls.AltoComboBox target)
        {
            // Fills daysCount with the length of the given month, then rebuilds the target list
            // and keeps the old day where it still exists.
            int daysCount = 0;
            // 2
            if (month == 2)
            {
                // Gregorian rule, for example 2024 gives 29, 1900 gives 28 (divisible by 100 but
                // not 400) and 2000 gives 29.
                if (year % 4 == 0)
                {
                    // century years are leap years only when divisible by 400
                    if (year % 100 == 0 && year % 400 != 0)
                    {
                        daysCount = 28;
                    }
                    else
                    {
                        daysCount = 29;
                    }
                }
                else
                {
                    daysCount = 28;
                }
            }
            else
            {
                // All months other than February with 30 days fall into the case labels; every
                // other month gets 31.
                switch (month)
                {
                    case 4:
                    case 6:
                    case 9:
                    case 11:
                        daysCount = 30;
                        break;
                    default:
                        daysCount = 31;
                        break;
                }
            }

            // -1 marks that no day was selected before the rebuild, in which case none is selected
            // afterwards.
            int validNum = -1;
            if (target.SelectedIndex != AltoComboBox.NON_SELECTED_INDEX)
            {
                // The selected text is read before Clear, because clearing removes the item it
                // comes from.
                validNum = int.Parse(target.SelectedText);
            }

            // The whole list is rebuilt on every year or month change, even if the length stays
            // the same.
            target.Items.Clear();
            for (int day = 1; day <= daysCount; day++)
            {
                target.Items.Add(day.ToString());
            }

            if (validNum != -1)
            {
                if (validNum > daysCount)
                {
                    // if the selected day does not exist in the month, use the last day
                    validNum = daysCount;
                }
                // For example, day 31 selected and the month changed to 4 gives daysCount 30, so
                // validNum becomes 30 and item 30 is selected.
                target.SelectedIndex = target.Items.IndexOf(validNum.ToString());
            }
        }
        #endregion

        #region search algorithm methods
        private List<string> GetCheckedItemsFormDataGridView(Controls.AltoDataGirdView dataGridView)
        {
            List<string> checkedItemList = new List<string>();
            // Rows are read in grid order, so the result keeps the order in which items were
            // added.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // Only the first cell is checked; rows whose first cell is not a
                // FullTextCheckBoxCell are left out.
                FullTextCheckBoxCell cell = row.Cells[0] as FullTextCheckBoxCell;
                {
                    if (cell != null && cell.Checked)
                    {
                        checkedItemList.Add(cell.Text);
                    }
                }
            }
            return checkedItemList;
        }

        private void CallSearchingEnabledChanged()
        {
            // Nothing is computed when no one subscribes.
            if (SearchingEnabledChanged != null)
            {
                bool enableSearch = true;
                // The character condition counts only while the character grid is enabled; with it
                // disabled, checked languages alone decide the result.
                if (m_adgvCharacter.Enabled)
                {
                    enableSearch = GetCheckedItemsFormDataGridView(m_adgvLanguages).Count != 0 && GetCheckedItemsFormDataGridView(m_adgvCharacter).Count != 0;
                }
                else
                {
                    enableSearch = GetCheckedItemsFormDataGridView(m_adgvLanguages).Count != 0;
                }
                SearchingEnabledChanged(this, enableSearch);
            }
        }

        private void AddRowsToDataGridView(List<string> items, Controls.AltoDataGirdView dataGridView)
        {
            foreach (var item in items)
            {
                // Rows.Add returns the index of the new row, which is used to fetch that row for
                // filling.
                DataGridViewRow row = dataGridView.Rows[dataGridView.Rows.Add()];
                FullTextCheckBoxCell cell = row.Cells[0] as FullTextCheckBoxCell;
                if (cell != null)
                {
                    cell.Text = item;
                }
                // Setting the first cell value to true makes every added row start checked.
                row.SetValues(true);
            }
        }
        #endregion
        #region event handlers
        private void m_btnLanguagesChecksChange_ModeChanged(BatchRenamerAllFileCheckeButton sender, Mode mode)
        {
            // The flag suppresses the per-row notifications from SetValues, and the single call
            // below reports the result once.
            m_bSkipDataGridViewCellValueChanged = true;
            foreach (DataGridViewRow row in m_adgvLanguages.Rows)
            {
                // Select mode checks every row and any other mode unchecks every row.
                row.SetValues(mode == Mode.Select);
            }
            m_bSkipDataGridViewCellValueChanged = false;
            CallSearchingEnabledChanged();
        }
        /// <summary>
        /// Works like the language handler but on the character grid, with the same single
        /// notification at the end.
        /// </summary>
        private void m_btnCharactersCheckesChange_ModeChanged(BatchRenamerAllFileCheckeButton sender, Mode mode)
        {
            m_bSkipDataGridViewCellValueChanged = true;
            foreach (DataGridViewRow row in m_adgvCharacter.Rows)
            {
                row.SetValues(mode == Mode.Select);
            }
            m_bSkipDataGridViewCellValueChanged = false;
            CallSearchingEnabledChanged();
        }

        private void m_chkBitDepth_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox handler enables its row's inputs only while checked and uses
            // ChangeForeColorFromCheckBox to show disabled inputs in grey.
            m_cmbBitDepthCondition.Enabled = m_chkBitDepth.Checked;
            m_cmbBitDepthValue.Enabled = m_chkBitDepth.Checked;
            ChangeForeColorFromCheckBox(m_chkBitDepth.Checked, m_cmbBitDepthCondition, m_cmbBitDepthValue);
        }

        private void m_chkChannels_CheckedChanged(object sender, EventArgs e)
        {
            m_cmbChannelsCondition.Enabled = m_chkChannels.Checked;
            m_cmbChannelsValue.Enabled = m_chkChannels.Checked;
            ChangeForeColorFromCheckBox(m_chkChannels.Checked, m_cmbChannelsCondition, m_cmbChannelsValue);
        }

        private void m_chkDuration_CheckedChanged(object sender, EventArgs e)
        {
            m_cmbDurationCondition.Enabled = m_chkDuration.Checked;
            m_nudDurationMilliSecond.Enabled = m_chkDuration.Checked;
            m_nudDurationSecond.Enabled = m_chkDuration.Checked;
            // The second and millisecond labels are greyed along with the inputs, though labels
            // are not disabled.
            ChangeForeColorFromCheckBox(m_chkDuration.Checked, m_cmbDurationCondition, m_nudDurationSecond, m_lblDurationSec, m_nudDurationMilliSecond, m_lblDurationMilliSec);
        }

        private void m_chkFileSize_CheckedChanged(object sender, EventArgs e)
        {
            m_cmbFileSizeCondition.Enabled = m_chkFileSize.Checked;
            m_nudFileSizeValue.Enabled = m_chkFileSize.Checked;
            ChangeForeColorFromCheckBox(m_chkFileSize.Checked, m_cmbFileSizeCondition, m_nudFileSizeValue, m_lblFileSizeUnit);
        }

        private void m_chkLastEditDate_CheckedChanged(object sender, EventArgs e)
        {
            m_cmbLastEditDateCondition.Enabled = m_chkLastEditDate.Checked;
            m_cmbLastEditDateDays.Enabled = m_chkLastEditDate.Checked;
            m_cmbLastEditDateMonths.Enabled = m_chkLastEditDate.Checked;
            m_cmbLastEditDateYears.Enabled = m_chkLastEditDate.Checked;
            ChangeForeColorFromCheckBox(m_chkLastEditDate.Checked, m_cmbLastEditDateCondition, m_cmbLastEditDateYears, m_lblLastEditDateSlash1, m_cmbLastEditDateMonths, m_lblLastEditDateSlash2, m_cmbLastEditDateDays);
        }

        private void m_chkSampleRate_CheckedChanged(object sender, EventArgs e)
        {
            m_cmbSampleRateCondition.Enabled = m_chkSampleRate.Checked;
            m_nudSampleRateValue.Enabled = m_chkSampleRate.Checked;
            ChangeForeColorFromCheckBox(m_chkSampleRate.Checked, m_cmbSampleRateCondition, m_nudSampleRateValue, m_lblSampleRateUnit);
        }

        private void m_cmbLastEditDateYears_IndexChanged(int index)
        {
            // Both must have a selection, because during setup the year is chosen before any month
            // exists.
            if (m_cmbLastEditDateYears.SelectedIndex != AltoComboBox.NON_SELECTED_INDEX
                           && m_cmbLastEditDateMonths.SelectedIndex != AltoComboBox.NON_SELECTED_INDEX)
            {
                int y = int.Parse(m_cmbLastEditDateYears.SelectedText);
                int m = int.Parse(m_cmbLastEditDateMonths.SelectedText);
                // day
                UpdateDayComboBoxItems(y, m, m_cmbLastEditDateDays);
            }
        }

        /// <summary>
        /// Same logic as the year handler, so a change to either part rebuilds the day list for the
        /// new year and month pair.
        /// </summary>
        private void m_cmbLastEditDateMonths_IndexChanged(int index)
        {
            if (m_cmbLastEditDateYears.SelectedIndex != AltoComboBox.NON_SELECTED_INDEX
                && m_cmbLastEditDateMonths.SelectedIndex != AltoComboBox.NON_SELECTED_INDEX)
            {
                int y = int.Parse(m_cmbLastEditDateYears.SelectedText);
                int m = int.Parse(m_cmbLastEditDateMonths.SelectedText);
                // day
                UpdateDayComboBoxItems(y, m, m_cmbLastEditDateDays);
            }
        }

        private void m_picNameHeader_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.FromArgb(75, 92, 113), (float)3.0))
            {
                // Draws a 3-pixel line from the right edge of the header image to the right edge
                // of the box, two pixels above the bottom; with height 20 that is y 18.
                e.Graphics.DrawLine(pen, m_picNameHeader.Image.Width - 1, m_picNameHeader.Height - 2, m_picNameHeader.Width, m_picNameHeader.Height - 2);
            }
        }

        private void adgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // prevent from DataError without action
        }

        /// <summary>
        /// A checkbox click only marks the cell dirty; committing here raises CellValueChanged at
        /// once instead of when the cell loses focus.
        /// </summary>
        private void adgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            AltoDataGirdView adgv = sender as AltoDataGirdView;
            if (adgv != null)
            {
                // The commit fires CellValueChanged, which is where the enabled state is
                // recalculated.
                adgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void adgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Per-cell changes made by bulk updates are skipped, and each of those updates sends
            // its own single notification.
            if (m_bSkipDataGridViewCellValueChanged == false)
            {
                CallSearchingEnabledChanged();
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Control names set here are read back by SetUpAdvancedConditionComboBoxes, and the
        /// checked checkboxes and -1 indexes are starting states that OnLoad replaces.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchSettingsPanel));
            this.m_adgvCharacter = new AltoDataGirdView();
            this.fullTextCheckBoxCellColumn1 = new FullTextCheckBoxCellColumn();
            this.m_adgvLanguages = new AltoDataGirdView();
            this.m_columnLanguages = new FullTextCheckBoxCellColumn();
            this.m_btnCharactersCheckesChange = new BatchRenamerAllFileCheckeButton();
            this.m_lblCharacters = new AltoLabel();
            this.m_picCharactersHeader = new AltoPictureBox();
            this.m_lblDurationMilliSec = new AltoLabel();
            this.m_nudDurationMilliSecond = new AltoNumericUpDown();
            this.m_lblDurationSec = new AltoLabel();
            this.m_nudDurationSecond = new AltoNumericUpDown();
            this.m_cmbDurationCondition = new AltoComboBox();
            this.m_chkDuration = new AltoCheckBox();
            this.m_cmbBitDepthValue = new AltoComboBox();
            this.m_cmbBitDepthCondition = new AltoComboBox();
            this.m_chkBitDepth = new AltoCheckBox();
            this.m_cmbChannelsValue = new AltoComboBox();
            this.m_cmbChannelsCondition = new AltoComboBox();
            this.m_chkChannels = new AltoCheckBox();
            this.m_lblSampleRateUnit = new AltoLabel();
            this.m_nudSampleRateValue = new AltoNumericUpDown();
            this.m_cmbSampleRateCondition = new AltoComboBox();
            this.m_chkSampleRate = new AltoCheckBox();
            this.m_lblFileSizeUnit = new AltoLabel();
            this.m_nudFileSizeValue = new AltoNumericUpDown();
            this.m_cmbFileSizeCondition = new AltoComboBox();
            this.m_chkFileSize = new AltoCheckBox();
            this.m_cmbLastEditDateDays = new AltoComboBox();
            this.m_lblLastEditDateSlash2 = new AltoLabel();
            this.m_cmbLastEditDateMonths = new AltoComboBox();
            this.m_lblLastEditDateSlash1 = new AltoLabel();
            this.m_cmbLastEditDateYears = new AltoComboBox();
            this.m_cmbLastEditDateCondition = new AltoComboBox();
            this.m_chkLastEditDate = new AltoCheckBox();
            this.m_picAdvancedSettingsHeader = new AltoPictureBox();
            this.m_btnLanguagesChecksChange = new BatchRenamerAllFileCheckeButton();
            this.m_lblLanguages = new AltoLabel();
            this.m_picLnaguagesHeader = new AltoPictureBox();
            this.m_chkMatchWholeWord = new AltoCheckBox();
            this.m_chkMatchCase = new AltoCheckBox();
            this.m_txtFindTarget = new AltoTextBox();
            this.m_lblText = new AltoLabel();
            this.m_picNameHeader = new AltoPictureBox();
            ((ISupportInitialize)(this.m_adgvCharacter)).BeginInit();
            ((ISupportInitialize)(this.m_adgvLanguages)).BeginInit();
            ((ISupportInitialize)(this.m_picCharactersHeader)).BeginInit();
            ((ISupportInitialize)(this.m_picAdvancedSettingsHeader)).BeginInit();
            ((ISupportInitialize)(this.m_picLnaguagesHeader)).BeginInit();
            ((ISupportInitialize)(this.m_picNameHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // m_adgvCharacter
            // 
            this.m_adgvCharacter.AllowUserToAddRows = false;
            this.m_adgvCharacter.AllowUserToDeleteRows = false;
            this.m_adgvCharacter.AllowUserToResizeColumns = false;
            this.m_adgvCharacter.AllowUserToResizeRows = false;
            this.m_adgvCharacter.BackgroundColor = Color.FromArgb(32, 47, 64);
            this.m_adgvCharacter.BorderStyle = BorderStyle.None;
            this.m_adgvCharacter.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.m_adgvCharacter.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.m_adgvCharacter.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.m_adgvCharacter.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_adgvCharacter.ColumnHeadersVisible = false;
            this.m_adgvCharacter.Columns.AddRange(new DataGridViewColumn[] {
            this.fullTextCheckBoxCellColumn1});
            this.m_adgvCharacter.GridColor = Color.FromArgb(32, 47, 64);
            this.m_adgvCharacter.Location = new Point(199, 149);
            this.m_adgvCharacter.Margin = new Padding(0);
            this.m_adgvCharacter.Name = "m_adgvCharacter";
            this.m_adgvCharacter.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.m_adgvCharacter.RowHeadersVisible = false;
            this.m_adgvCharacter.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_adgvCharacter.RowTemplate.Height = 21;
            this.m_adgvCharacter.ScrollBars = ScrollBars.Vertical;
            this.m_adgvCharacter.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_adgvCharacter.ShowCellErrors = false;
            this.m_adgvCharacter.ShowCellToolTips = false;
            this.m_adgvCharacter.ShowEditingIcon = false;
            this.m_adgvCharacter.ShowRowErrors = false;
            this.m_adgvCharacter.Size = new Size(190, 120);
            this.m_adgvCharacter.TabIndex = 56;
            // 
            // fullTextCheckBoxCellColumn1
            // 
            this.fullTextCheckBoxCellColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(32, 47, 64);
            dataGridViewCellStyle1.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(32, 47, 64);
            dataGridViewCellStyle1.SelectionForeColor = Color.White;
            this.fullTextCheckBoxCellColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.fullTextCheckBoxCellColumn1.HeaderText = "Column1";
            this.fullTextCheckBoxCellColumn1.Name = "fullTextCheckBoxCellColumn1";
            // 
            // m_adgvLanguages
            // 
            this.m_adgvLanguages.AllowUserToAddRows = false;
            this.m_adgvLanguages.AllowUserToDeleteRows = false;
            this.m_adgvLanguages.AllowUserToResizeColumns = false;
            this.m_adgvLanguages.AllowUserToResizeRows = false;
            this.m_adgvLanguages.BackgroundColor = Color.FromArgb(32, 47, 64);
            this.m_adgvLanguages.BorderStyle = BorderStyle.None;
            this.m_adgvLanguages.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.m_adgvLanguages.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.m_adgvLanguages.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.m_adgvLanguages.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_adgvLanguages.ColumnHeadersVisible = false;
            this.m_adgvLanguages.Columns.AddRange(new DataGridViewColumn[] {
            this.m_columnLanguages});
            this.m_adgvLanguages.GridColor = Color.FromArgb(32, 47, 64);
            this.m_adgvLanguages.Location = new Point(3, 149);
            this.m_adgvLanguages.Margin = new Padding(0);
            this.m_adgvLanguages.Name = "m_adgvLanguages";
            this.m_adgvLanguages.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.m_adgvLanguages.RowHeadersVisible = false;
            this.m_adgvLanguages.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_adgvLanguages.RowTemplate.Height = 21;
            this.m_adgvLanguages.ScrollBars = ScrollBars.Vertical;
            this.m_adgvLanguages.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_adgvLanguages.ShowCellErrors = false;
            this.m_adgvLanguages.ShowCellToolTips = false;
            this.m_adgvLanguages.ShowEditingIcon = false;
            this.m_adgvLanguages.ShowRowErrors = false;
            this.m_adgvLanguages.Size = new Size(190, 120);
            this.m_adgvLanguages.TabIndex = 55;
            // 
            // m_columnLanguages
            // 
            this.m_columnLanguages.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(32, 47, 64);
            dataGridViewCellStyle2.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(32, 47, 64);
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            this.m_columnLanguages.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_columnLanguages.HeaderText = "Column1";
            this.m_columnLanguages.Name = "m_columnLanguages";
            // 
            // m_btnCharactersCheckesChange
            // 
            this.m_btnCharactersCheckesChange.CurrentMode = Mode.Deselect;
            this.m_btnCharactersCheckesChange.Image = (Image)resources.GetObject("m_btnCharactersCheckesChange.Image");
            this.m_btnCharactersCheckesChange.Location = new Point(316, 275);
            this.m_btnCharactersCheckesChange.Name = "m_btnCharactersCheckesChange";
            this.m_btnCharactersCheckesChange.Size = new Size(73, 22);
            this.m_btnCharactersCheckesChange.TabIndex = 54;
            this.m_btnCharactersCheckesChange.Text = "batchRenamerAllFileCheckeButton1";
            this.m_btnCharactersCheckesChange.UseVisualStyleBackColor = true;
            // 
            // m_lblCharacters
            // 
            this.m_lblCharacters.AutoSize = true;
            this.m_lblCharacters.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblCharacters.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblCharacters.Location = new Point(196, 132);
            this.m_lblCharacters.Margin = new Padding(3, 10, 0, 0);
            this.m_lblCharacters.Name = "m_lblCharacters";
            this.m_lblCharacters.Size = new Size(127, 14);
            this.m_lblCharacters.TabIndex = 52;
            this.m_lblCharacters.Text = "From these characters";
            this.m_lblCharacters.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_picCharactersHeader
            // 
            this.m_picCharactersHeader.Image = Resources.ASFHeaderCharacters;
            this.m_picCharactersHeader.Location = new Point(199, 99);
            this.m_picCharactersHeader.Margin = new Padding(3, 15, 3, 3);
            this.m_picCharactersHeader.Name = "m_picCharactersHeader";
            this.m_picCharactersHeader.Size = new Size(190, 20);
            this.m_picCharactersHeader.TabIndex = 51;
            this.m_picCharactersHeader.TabStop = false;
            // 
            // m_lblDurationMilliSec
            // 
            this.m_lblDurationMilliSec.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblDurationMilliSec.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblDurationMilliSec.Location = new Point(755, 231);
            this.m_lblDurationMilliSec.Margin = new Padding(0, 3, 0, 6);
            this.m_lblDurationMilliSec.Name = "m_lblDurationMilliSec";
            this.m_lblDurationMilliSec.Size = new Size(23, 21);
            this.m_lblDurationMilliSec.TabIndex = 50;
            this.m_lblDurationMilliSec.Text = "ms";
            this.m_lblDurationMilliSec.TextAlign = ContentAlignment.BottomLeft;
            // 
            // m_nudDurationMilliSecond
            // 
            this.m_nudDurationMilliSecond.BorderColor1 = Color.FromArgb(76, 87, 101);
            this.m_nudDurationMilliSecond.BorderColor2 = Color.FromArgb(41, 55, 72);
            this.m_nudDurationMilliSecond.ButtonBackgroundColor1 = Color.FromArgb(13, 13, 13);
            this.m_nudDurationMilliSecond.ButtonBackgroundColor2 = Color.FromArgb(23, 23, 23);
            this.m_nudDurationMilliSecond.ButtonTriagnleColor2 = Color.FromArgb(171, 139, 18);
            this.m_nudDurationMilliSecond.ButtonTriangleColor1 = Color.FromArgb(178, 169, 135);
            this.m_nudDurationMilliSecond.ButtonWidth = 14;
            this.m_nudDurationMilliSecond.CallValueChangedEventDuringInput = false;
            this.m_nudDurationMilliSecond.DigitsForNotIntegerValue = 2;
            this.m_nudDurationMilliSecond.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_nudDurationMilliSecond.GoToNextControlByEnterKeyDown = true;
            this.m_nudDurationMilliSecond.Increment = 1D;
            this.m_nudDurationMilliSecond.IsInteger = true;
            this.m_nudDurationMilliSecond.Location = new Point(695, 232);
            this.m_nudDurationMilliSecond.Margin = new Padding(3, 4, 3, 7);
            this.m_nudDurationMilliSecond.Maximum = 999D;
            this.m_nudDurationMilliSecond.Minimum = 0D;
            this.m_nudDurationMilliSecond.Name = "m_nudDurationMilliSecond";
            this.m_nudDurationMilliSecond.ReadOnly = false;
            this.m_nudDurationMilliSecond.Size = new Size(57, 19);
            this.m_nudDurationMilliSecond.TabIndex = 49;
            this.m_nudDurationMilliSecond.TextAlign = HorizontalAlignment.Right;
            this.m_nudDurationMilliSecond.Value = 500D;
            // 
            // m_lblDurationSec
            // 
            this.m_lblDurationSec.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblDurationSec.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblDurationSec.Location = new Point(682, 231);
            this.m_lblDurationSec.Margin = new Padding(0, 3, 0, 6);
            this.m_lblDurationSec.Name = "m_lblDurationSec";
            this.m_lblDurationSec.Size = new Size(10, 21);
            this.m_lblDurationSec.TabIndex = 48;
            this.m_lblDurationSec.Text = "s";
            this.m_lblDurationSec.TextAlign = ContentAlignment.BottomLeft;
            // 
            // m_nudDurationSecond
            // 
            this.m_nudDurationSecond.BorderColor1 = Color.FromArgb(76, 87, 101);
            this.m_nudDurationSecond.BorderColor2 = Color.FromArgb(41, 55, 72);
            this.m_nudDurationSecond.ButtonBackgroundColor1 = Color.FromArgb(13, 13, 13);
            this.m_nudDurationSecond.ButtonBackgroundColor2 = Color.FromArgb(23, 23, 23);
            this.m_nudDurationSecond.ButtonTriagnleColor2 = Color.FromArgb(171, 139, 18);
            this.m_nudDurationSecond.ButtonTriangleColor1 = Color.FromArgb(178, 169, 135);
            this.m_nudDurationSecond.ButtonWidth = 14;
            this.m_nudDurationSecond.CallValueChangedEventDuringInput = false;
            this.m_nudDurationSecond.DigitsForNotIntegerValue = 2;
            this.m_nudDurationSecond.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_nudDurationSecond.GoToNextControlByEnterKeyDown = true;
            this.m_nudDurationSecond.Increment = 1D;
            this.m_nudDurationSecond.IsInteger = true;
            this.m_nudDurationSecond.Location = new Point(622, 232);
            this.m_nudDurationSecond.Margin = new Padding(9, 4, 3, 7);
            this.m_nudDurationSecond.Maximum = 9999D;
            this.m_nudDurationSecond.Minimum = 0D;
            this.m_nudDurationSecond.Name = "m_nudDurationSecond";
            this.m_nudDurationSecond.ReadOnly = false;
            this.m_nudDurationSecond.Size = new Size(57, 19);
            this.m_nudDurationSecond.TabIndex = 47;
            this.m_nudDurationSecond.TextAlign = HorizontalAlignment.Right;
            this.m_nudDurationSecond.Value = 0D;
            // 
            // m_cmbDurationCondition
            // 
            this.m_cmbDurationCondition.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbDurationCondition.DropDownHeight = 100;
            this.m_cmbDurationCondition.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbDurationCondition.Location = new Point(510, 231);
            this.m_cmbDurationCondition.Margin = new Padding(3, 3, 3, 6);
            this.m_cmbDurationCondition.Name = "m_cmbDurationCondition";
            this.m_cmbDurationCondition.SelectedIndex = -1;
            this.m_cmbDurationCondition.Size = new Size(100, 21);
            this.m_cmbDurationCondition.TabIndex = 45;
            this.m_cmbDurationCondition.TextAlign = ContentAlignment.MiddleRight;
            this.m_cmbDurationCondition.TextBackColor = Color.FromArgb(41, 55, 72);
            // 
            // m_chkDuration
            // 
            this.m_chkDuration.Checked = true;
            this.m_chkDuration.CheckState = CheckState.Checked;
            this.m_chkDuration.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_chkDuration.Location = new Point(404, 231);
            this.m_chkDuration.Margin = new Padding(3, 3, 3, 15);
            this.m_chkDuration.MinimumSize = new Size(0, 13);
            this.m_chkDuration.Name = "m_chkDuration";
            this.m_chkDuration.Size = new Size(100, 21);
            this.m_chkDuration.TabIndex = 44;
            this.m_chkDuration.Text = "Duration";
            this.m_chkDuration.UseVisualStyleBackColor = true;
            // 
            // m_cmbBitDepthValue
            // 
            this.m_cmbBitDepthValue.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbBitDepthValue.DropDownHeight = 100;
            this.m_cmbBitDepthValue.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbBitDepthValue.Location = new Point(622, 192);
            this.m_cmbBitDepthValue.Margin = new Padding(9, 3, 3, 6);
            this.m_cmbBitDepthValue.Name = "m_cmbBitDepthValue";
            this.m_cmbBitDepthValue.SelectedIndex = -1;
            this.m_cmbBitDepthValue.Size = new Size(45, 21);
            this.m_cmbBitDepthValue.TabIndex = 43;
            this.m_cmbBitDepthValue.TextAlign = ContentAlignment.MiddleRight;
            this.m_cmbBitDepthValue.TextBackColor = Color.FromArgb(41, 55, 72);
            // 
            // m_cmbBitDepthCondition
            // 
            this.m_cmbBitDepthCondition.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbBitDepthCondition.DropDownHeight = 100;
            this.m_cmbBitDepthCondition.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbBitDepthCondition.Location = new Point(510, 192);
            this.m_cmbBitDepthCondition.Margin = new Padding(3, 3, 3, 6);
            this.m_cmbBitDepthCondition.Name = "m_cmbBitDepthCondition";
            this.m_cmbBitDepthCondition.SelectedIndex = -1;
            this.m_cmbBitDepthCondition.Size = new Size(100, 21);
            this.m_cmbBitDepthCondition.TabIndex = 41;
            this.m_cmbBitDepthCondition.TextAlign = ContentAlignment.MiddleRight;
            this.m_cmbBitDepthCondition.TextBackColor = Color.FromArgb(41, 55, 72);
            // 
            // m_chkBitDepth
            // 
            this.m_chkBitDepth.Checked = true;
            this.m_chkBitDepth.CheckState = CheckState.Checked;
            this.m_chkBitDepth.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_chkBitDepth.Location = new Point(404, 192);
            this.m_chkBitDepth.Margin = new Padding(3, 3, 3, 15);
            this.m_chkBitDepth.MinimumSize = new Size(0, 13);
            this.m_chkBitDepth.Name = "m_chkBitDepth";
            this.m_chkBitDepth.Size = new Size(100, 21);
            this.m_chkBitDepth.TabIndex = 40;
            this.m_chkBitDepth.Text = "Bit depth";
            this.m_chkBitDepth.UseVisualStyleBackColor = true;
            // 
            // m_cmbChannelsValue
            // 
            this.m_cmbChannelsValue.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbChannelsValue.DropDownHeight = 100;
            this.m_cmbChannelsValue.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbChannelsValue.Location = new Point(622, 153);
            this.m_cmbChannelsValue.Margin = new Padding(9, 3, 3, 6);
            this.m_cmbChannelsValue.Name = "m_cmbChannelsValue";
            this.m_cmbChannelsValue.SelectedIndex = -1;
            this.m_cmbChannelsValue.Size = new Size(74, 21);
            this.m_cmbChannelsValue.TabIndex = 39;
            this.m_cmbChannelsValue.TextAlign = ContentAlignment.MiddleRight;
            this.m_cmbChannelsValue.TextBackColor = Color.FromArgb(41, 55, 72);
            // 
            // m_cmbChannelsCondition
            // 
            this.m_cmbChannelsCondition.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbChannelsCondition.DropDownHeight = 100;
            this.m_cmbChannelsCondition.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbChannelsCondition.Location = new Point(510, 153);
            this.m_cmbChannelsCondition.Margin = new Padding(3, 3, 3, 6);
            this.m_cmbChannelsCondition.Name = "m_cmbChannelsCondition";
            this.m_cmbChannelsCondition.SelectedIndex = -1;
            this.m_cmbChannelsCondition.Size = new Size(100, 21);
            this.m_cmbChannelsCondition.TabIndex = 37;
            this.m_cmbChannelsCondition.TextAlign = ContentAlignment.MiddleRight;
            this.m_cmbChannelsCondition.TextBackColor = Color.FromArgb(41, 55, 72);
            // 
            // m_chkChannels
            // 
            this.m_chkChannels.Checked = true;
            this.m_chkChannels.CheckState = CheckState.Checked;
            this.m_chkChannels.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_chkChannels.Location = new Point(404, 153);
            this.m_chkChannels.Margin = new Padding(3, 3, 3, 15);
            this.m_chkChannels.MinimumSize = new Size(0, 13);
            this.m_chkChannels.Name = "m_chkChannels";
            this.m_chkChannels.Size = new Size(100, 21);
            this.m_chkChannels.TabIndex = 36;
            this.m_chkChannels.Text = "Channels";
            this.m_chkChannels.UseVisualStyleBackColor = true;
            // 
            // m_lblSampleRateUnit
            // 
            this.m_lblSampleRateUnit.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblSampleRateUnit.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblSampleRateUnit.Location = new Point(699, 115);
            this.m_lblSampleRateUnit.Margin = new Padding(0, 3, 0, 6);
            this.m_lblSampleRateUnit.Name = "m_lblSampleRateUnit";
            this.m_lblSampleRateUnit.Size = new Size(20, 21);
            this.m_lblSampleRateUnit.TabIndex = 35;
            this.m_lblSampleRateUnit.Text = "Hz";
            this.m_lblSampleRateUnit.TextAlign = ContentAlignment.BottomLeft;
            // 
            // m_nudSampleRateValue
            // 
            this.m_nudSampleRateValue.BorderColor1 = Color.FromArgb(76, 87, 101);
            this.m_nudSampleRateValue.BorderColor2 = Color.FromArgb(41, 55, 72);
            this.m_nudSampleRateValue.ButtonBackgroundColor1 = Color.FromArgb(13, 13, 13);
            this.m_nudSampleRateValue.ButtonBackgroundColor2 = Color.FromArgb(23, 23, 23);
            this.m_nudSampleRateValue.ButtonTriagnleColor2 = Color.FromArgb(171, 139, 18);
            this.m_nudSampleRateValue.ButtonTriangleColor1 = Color.FromArgb(178, 169, 135);
            this.m_nudSampleRateValue.ButtonWidth = 14;
            this.m_nudSampleRateValue.CallValueChangedEventDuringInput = false;
            this.m_nudSampleRateValue.DigitsForNotIntegerValue = 2;
            this.m_nudSampleRateValue.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_nudSampleRateValue.GoToNextControlByEnterKeyDown = true;
            this.m_nudSampleRateValue.Increment = 1D;
            this.m_nudSampleRateValue.IsInteger = true;
            this.m_nudSampleRateValue.Location = new Point(622, 115);
            this.m_nudSampleRateValue.Margin = new Padding(9, 4, 3, 7);
            this.m_nudSampleRateValue.Maximum = 999999D;
            this.m_nudSampleRateValue.Minimum = 0D;
            this.m_nudSampleRateValue.Name = "m_nudSampleRateValue";
            this.m_nudSampleRateValue.ReadOnly = false;
            this.m_nudSampleRateValue.Size = new Size(74, 19);
            this.m_nudSampleRateValue.TabIndex = 34;
            this.m_nudSampleRateValue.TextAlign = HorizontalAlignment.Right;
            this.m_nudSampleRateValue.Value = 44100D;
            // 
            // m_cmbSampleRateCondition
            // 
            this.m_cmbSampleRateCondition.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbSampleRateCondition.DropDownHeight = 100;
            this.m_cmbSampleRateCondition.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbSampleRateCondition.Location = new Point(510, 114);
            this.m_cmbSampleRateCondition.Margin = new Padding(3, 3, 3, 6);
            this.m_cmbSampleRateCondition.Name = "m_cmbSampleRateCondition";
            this.m_cmbSampleRateCondition.SelectedIndex = -1;
            this.m_cmbSampleRateCondition.Size = new Size(100, 21);
            this.m_cmbSampleRateCondition.TabIndex = 32;
            this.m_cmbSampleRateCondition.TextAlign = ContentAlignment.MiddleRight;
            this.m_cmbSampleRateCondition.TextBackColor = Color.FromArgb(41, 55, 72);
            // 
            // m_chkSampleRate
            // 
            this.m_chkSampleRate.Checked = true;
            this.m_chkSampleRate.CheckState = CheckState.Checked;
            this.m_chkSampleRate.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_chkSampleRate.Location = new Point(404, 114);
            this.m_chkSampleRate.Margin = new Padding(3, 3, 3, 15);
            this.m_chkSampleRate.MinimumSize = new Size(0, 13);
            this.m_chkSampleRate.Name = "m_chkSampleRate";
            this.m_chkSampleRate.Size = new Size(100, 21);
            this.m_chkSampleRate.TabIndex = 31;
            this.m_chkSampleRate.Text = "Sample rate";
            this.m_chkSampleRate.UseVisualStyleBackColor = true;
            // 
            // m_lblFileSizeUnit
            // 
            this.m_lblFileSizeUnit.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblFileSizeUnit.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblFileSizeUnit.Location = new Point(699, 74);
            this.m_lblFileSizeUnit.Margin = new Padding(0, 3, 0, 6);
            this.m_lblFileSizeUnit.Name = "m_lblFileSizeUnit";
            this.m_lblFileSizeUnit.Size = new Size(20, 21);
            this.m_lblFileSizeUnit.TabIndex = 30;
            this.m_lblFileSizeUnit.Text = "KB";
            this.m_lblFileSizeUnit.TextAlign = ContentAlignment.BottomLeft;
            // 
            // m_nudFileSizeValue
            // 
            this.m_nudFileSizeValue.BorderColor1 = Color.FromArgb(76, 87, 101);
            this.m_nudFileSizeValue.BorderColor2 = Color.FromArgb(41, 55, 72);
            this.m_nudFileSizeValue.ButtonBackgroundColor1 = Color.FromArgb(13, 13, 13);
            this.m_nudFileSizeValue.ButtonBackgroundColor2 = Color.FromArgb(23, 23, 23);
            this.m_nudFileSizeValue.ButtonTriagnleColor2 = Color.FromArgb(171, 139, 18);
            this.m_nudFileSizeValue.ButtonTriangleColor1 = Color.FromArgb(178, 169, 135);
            this.m_nudFileSizeValue.ButtonWidth = 14;
            this.m_nudFileSizeValue.CallValueChangedEventDuringInput = false;
            this.m_nudFileSizeValue.DigitsForNotIntegerValue = 2;
            this.m_nudFileSizeValue.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_nudFileSizeValue.GoToNextControlByEnterKeyDown = true;
            this.m_nudFileSizeValue.Increment = 1D;
            this.m_nudFileSizeValue.IsInteger = true;
            this.m_nudFileSizeValue.Location = new Point(622, 76);
            this.m_nudFileSizeValue.Margin = new Padding(9, 4, 3, 7);
            this.m_nudFileSizeValue.Maximum = 9999999D;
            this.m_nudFileSizeValue.Minimum = 0D;
            this.m_nudFileSizeValue.Name = "m_nudFileSizeValue";
            this.m_nudFileSizeValue.ReadOnly = false;
            this.m_nudFileSizeValue.Size = new Size(74, 19);
            this.m_nudFileSizeValue.TabIndex = 29;
            this.m_nudFileSizeValue.TextAlign = HorizontalAlignment.Right;
            this.m_nudFileSizeValue.Value = 500D;
            // 
            // m_cmbFileSizeCondition
            // 
            this.m_cmbFileSizeCondition.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbFileSizeCondition.DropDownHeight = 100;
            this.m_cmbFileSizeCondition.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbFileSizeCondition.Location = new Point(510, 75);
            this.m_cmbFileSizeCondition.Margin = new Padding(3, 3, 3, 6);
            this.m_cmbFileSizeCondition.Name = "m_cmbFileSizeCondition";
            this.m_cmbFileSizeCondition.SelectedIndex = -1;
            this.m_cmbFileSizeCondition.Size = new Size(100, 21);
            this.m_cmbFileSizeCondition.TabIndex = 27;
            this.m_cmbFileSizeCondition.TextAlign = ContentAlignment.MiddleRight;
            this.m_cmbFileSizeCondition.TextBackColor = Color.FromArgb(41, 55, 72);
            // 
            // m_chkFileSize
            // 
            this.m_chkFileSize.Checked = true;
            this.m_chkFileSize.CheckState = CheckState.Checked;
            this.m_chkFileSize.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_chkFileSize.Location = new Point(404, 75);
            this.m_chkFileSize.Margin = new Padding(3, 3, 3, 15);
            this.m_chkFileSize.MinimumSize = new Size(0, 13);
            this.m_chkFileSize.Name = "m_chkFileSize";
            this.m_chkFileSize.Size = new Size(100, 21);
            this.m_chkFileSize.TabIndex = 26;
            this.m_chkFileSize.Text = "File size";
            this.m_chkFileSize.UseVisualStyleBackColor = true;
            // 
            // m_cmbLastEditDateDays
            // 
            this.m_cmbLastEditDateDays.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbLastEditDateDays.DropDownHeight = 100;
            this.m_cmbLastEditDateDays.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbLastEditDateDays.Location = new Point(748, 36);
            this.m_cmbLastEditDateDays.Margin = new Padding(0, 10, 3, 6);
            this.m_cmbLastEditDateDays.Name = "m_cmbLastEditDateDays";
            this.m_cmbLastEditDateDays.SelectedIndex = -1;
            this.m_cmbLastEditDateDays.Size = new Size(45, 21);
            this.m_cmbLastEditDateDays.TabIndex = 25;
            this.m_cmbLastEditDateDays.TextAlign = ContentAlignment.MiddleRight;
            this.m_cmbLastEditDateDays.TextBackColor = Color.FromArgb(41, 55, 72);
            // 
            // m_lblLastEditDateSlash2
            // 
            this.m_lblLastEditDateSlash2.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblLastEditDateSlash2.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblLastEditDateSlash2.Location = new Point(737, 36);
            this.m_lblLastEditDateSlash2.Margin = new Padding(0, 10, 0, 6);
            this.m_lblLastEditDateSlash2.Name = "m_lblLastEditDateSlash2";
            this.m_lblLastEditDateSlash2.Size = new Size(11, 21);
            this.m_lblLastEditDateSlash2.TabIndex = 24;
            this.m_lblLastEditDateSlash2.Text = "/";
            this.m_lblLastEditDateSlash2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // m_cmbLastEditDateMonths
            // 
            this.m_cmbLastEditDateMonths.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbLastEditDateMonths.DropDownHeight = 100;
            this.m_cmbLastEditDateMonths.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbLastEditDateMonths.Location = new Point(692, 36);
            this.m_cmbLastEditDateMonths.Margin = new Padding(0, 10, 0, 6);
            this.m_cmbLastEditDateMonths.Name = "m_cmbLastEditDateMonths";
            this.m_cmbLastEditDateMonths.SelectedIndex = -1;
            this.m_cmbLastEditDateMonths.Size = new Size(45, 21);
            this.m_cmbLastEditDateMonths.TabIndex = 23;
            this.m_cmbLastEditDateMonths.TextAlign = ContentAlignment.MiddleRight;
            this.m_cmbLastEditDateMonths.TextBackColor = Color.FromArgb(41, 55, 72);
            // 
            // m_lblLastEditDateSlash1
            // 
            this.m_lblLastEditDateSlash1.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblLastEditDateSlash1.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblLastEditDateSlash1.Location = new Point(681, 36);
            this.m_lblLastEditDateSlash1.Margin = new Padding(0, 3, 0, 6);
            this.m_lblLastEditDateSlash1.Name = "m_lblLastEditDateSlash1";
            this.m_lblLastEditDateSlash1.Size = new Size(11, 21);
            this.m_lblLastEditDateSlash1.TabIndex = 22;
            this.m_lblLastEditDateSlash1.Text = "/";
            this.m_lblLastEditDateSlash1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // m_cmbLastEditDateYears
            // 
            this.m_cmbLastEditDateYears.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbLastEditDateYears.DropDownHeight = 100;
            this.m_cmbLastEditDateYears.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbLastEditDateYears.Location = new Point(622, 36);
            this.m_cmbLastEditDateYears.Margin = new Padding(9, 10, 0, 6);
            this.m_cmbLastEditDateYears.Name = "m_cmbLastEditDateYears";
            this.m_cmbLastEditDateYears.SelectedIndex = -1;
            this.m_cmbLastEditDateYears.Size = new Size(60, 21);
            this.m_cmbLastEditDateYears.TabIndex = 21;
            this.m_cmbLastEditDateYears.TextAlign = ContentAlignment.MiddleRight;
            this.m_cmbLastEditDateYears.TextBackColor = Color.FromArgb(41, 55, 72);
            // 
            // m_cmbLastEditDateCondition
            // 
            this.m_cmbLastEditDateCondition.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbLastEditDateCondition.DropDownHeight = 100;
            this.m_cmbLastEditDateCondition.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbLastEditDateCondition.Location = new Point(510, 36);
            this.m_cmbLastEditDateCondition.Margin = new Padding(3, 10, 3, 6);
            this.m_cmbLastEditDateCondition.Name = "m_cmbLastEditDateCondition";
            this.m_cmbLastEditDateCondition.SelectedIndex = -1;
            this.m_cmbLastEditDateCondition.Size = new Size(100, 21);
            this.m_cmbLastEditDateCondition.TabIndex = 19;
            this.m_cmbLastEditDateCondition.TextAlign = ContentAlignment.MiddleRight;
            this.m_cmbLastEditDateCondition.TextBackColor = Color.FromArgb(41, 55, 72);
            // 
            // m_chkLastEditDate
            // 
            this.m_chkLastEditDate.Checked = true;
            this.m_chkLastEditDate.CheckState = CheckState.Checked;
            this.m_chkLastEditDate.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_chkLastEditDate.Location = new Point(404, 36);
            this.m_chkLastEditDate.Margin = new Padding(3, 10, 3, 15);
            this.m_chkLastEditDate.MinimumSize = new Size(0, 13);
            this.m_chkLastEditDate.Name = "m_chkLastEditDate";
            this.m_chkLastEditDate.Size = new Size(100, 21);
            this.m_chkLastEditDate.TabIndex = 18;
            this.m_chkLastEditDate.Text = "Last edit date";
            this.m_chkLastEditDate.UseVisualStyleBackColor = true;
            // 
            // m_picAdvancedSettingsHeader
            // 
            this.m_picAdvancedSettingsHeader.Image = Resources.FFFHeaderAdvancedSettings;
            this.m_picAdvancedSettingsHeader.Location = new Point(404, 3);
            this.m_picAdvancedSettingsHeader.Margin = new Padding(12, 3, 3, 3);
            this.m_picAdvancedSettingsHeader.Name = "m_picAdvancedSettingsHeader";
            this.m_picAdvancedSettingsHeader.Size = new Size(389, 20);
            this.m_picAdvancedSettingsHeader.TabIndex = 9;
            this.m_picAdvancedSettingsHeader.TabStop = false;
            // 
            // m_btnLanguagesChecksChange
            // 
            this.m_btnLanguagesChecksChange.CurrentMode = Mode.Deselect;
            this.m_btnLanguagesChecksChange.Image = (Image)resources.GetObject("m_btnLanguagesChecksChange.Image");
            this.m_btnLanguagesChecksChange.Location = new Point(120, 275);
            this.m_btnLanguagesChecksChange.Name = "m_btnLanguagesChecksChange";
            this.m_btnLanguagesChecksChange.Size = new Size(73, 22);
            this.m_btnLanguagesChecksChange.TabIndex = 8;
            this.m_btnLanguagesChecksChange.Text = "batchRenamerAllFileCheckeButton1";
            this.m_btnLanguagesChecksChange.UseVisualStyleBackColor = true;
            // 
            // m_lblLanguages
            // 
            this.m_lblLanguages.AutoSize = true;
            this.m_lblLanguages.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblLanguages.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblLanguages.Location = new Point(3, 132);
            this.m_lblLanguages.Margin = new Padding(3, 10, 0, 0);
            this.m_lblLanguages.Name = "m_lblLanguages";
            this.m_lblLanguages.Size = new Size(135, 14);
            this.m_lblLanguages.TabIndex = 6;
            this.m_lblLanguages.Text = "Search dialogue files in";
            this.m_lblLanguages.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_picLnaguagesHeader
            // 
            this.m_picLnaguagesHeader.Image = (Image)resources.GetObject("m_picLnaguagesHeader.Image");
            this.m_picLnaguagesHeader.Location = new Point(3, 99);
            this.m_picLnaguagesHeader.Margin = new Padding(3, 15, 3, 3);
            this.m_picLnaguagesHeader.Name = "m_picLnaguagesHeader";
            this.m_picLnaguagesHeader.Size = new Size(190, 20);
            this.m_picLnaguagesHeader.TabIndex = 5;
            this.m_picLnaguagesHeader.TabStop = false;
            // 
            // m_chkMatchWholeWord
            // 
            this.m_chkMatchWholeWord.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_chkMatchWholeWord.Location = new Point(120, 61);
            this.m_chkMatchWholeWord.MinimumSize = new Size(0, 13);
            this.m_chkMatchWholeWord.Name = "m_chkMatchWholeWord";
            this.m_chkMatchWholeWord.Size = new Size(123, 20);
            this.m_chkMatchWholeWord.TabIndex = 4;
            this.m_chkMatchWholeWord.Text = "Match whole word";
            this.m_chkMatchWholeWord.UseVisualStyleBackColor = true;
            // 
            // m_chkMatchCase
            // 
            this.m_chkMatchCase.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_chkMatchCase.Location = new Point(31, 61);
            this.m_chkMatchCase.Margin = new Padding(3, 3, 1, 3);
            this.m_chkMatchCase.MinimumSize = new Size(0, 13);
            this.m_chkMatchCase.Name = "m_chkMatchCase";
            this.m_chkMatchCase.Size = new Size(85, 20);
            this.m_chkMatchCase.TabIndex = 3;
            this.m_chkMatchCase.Text = "Match case";
            this.m_chkMatchCase.UseVisualStyleBackColor = true;
            // 
            // m_txtFindTarget
            // 
            this.m_txtFindTarget.AcceptsReturn = false;
            this.m_txtFindTarget.AccetpsTab = false;
            this.m_txtFindTarget.BorderColor1 = Color.FromArgb(76, 87, 101);
            this.m_txtFindTarget.BorderColor2 = Color.FromArgb(41, 55, 72);
            this.m_txtFindTarget.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_txtFindTarget.HideSelection = true;
            this.m_txtFindTarget.Location = new Point(31, 36);
            this.m_txtFindTarget.Margin = new Padding(0, 10, 3, 3);
            this.m_txtFindTarget.MaxLength = 32767;
            this.m_txtFindTarget.Modified = false;
            this.m_txtFindTarget.Multiline = false;
            this.m_txtFindTarget.Name = "m_txtFindTarget";
            this.m_txtFindTarget.PasswordChar = '\0';
            this.m_txtFindTarget.ReadOnly = false;
            this.m_txtFindTarget.ScrollBars = ScrollBars.None;
            this.m_txtFindTarget.SelectedText = "";
            this.m_txtFindTarget.SelectionLength = 0;
            this.m_txtFindTarget.SelectionStart = 0;
            this.m_txtFindTarget.Size = new Size(358, 19);
            this.m_txtFindTarget.TabIndex = 2;
            this.m_txtFindTarget.TextAlign = HorizontalAlignment.Left;
            this.m_txtFindTarget.WordWrap = true;
            // 
            // m_lblText
            // 
            this.m_lblText.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblText.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblText.Location = new Point(3, 36);
            this.m_lblText.Margin = new Padding(3, 10, 0, 3);
            this.m_lblText.Name = "m_lblText";
            this.m_lblText.Size = new Size(28, 19);
            this.m_lblText.TabIndex = 1;
            this.m_lblText.Text = "Text";
            this.m_lblText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_picNameHeader
            // 
            this.m_picNameHeader.Image = Resources.FFFHeaderConditions;
            this.m_picNameHeader.Location = new Point(3, 3);
            this.m_picNameHeader.Name = "m_picNameHeader";
            this.m_picNameHeader.Size = new Size(386, 20);
            this.m_picNameHeader.TabIndex = 0;
            this.m_picNameHeader.TabStop = false;
            // 
            // SearchSettingsPanel
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.m_adgvCharacter);
            this.Controls.Add(this.m_adgvLanguages);
            this.Controls.Add(this.m_btnCharactersCheckesChange);
            this.Controls.Add(this.m_lblCharacters);
            this.Controls.Add(this.m_picCharactersHeader);
            this.Controls.Add(this.m_lblDurationMilliSec);
            this.Controls.Add(this.m_nudDurationMilliSecond);
            this.Controls.Add(this.m_lblDurationSec);
            this.Controls.Add(this.m_nudDurationSecond);
            this.Controls.Add(this.m_cmbDurationCondition);
            this.Controls.Add(this.m_chkDuration);
            this.Controls.Add(this.m_cmbBitDepthValue);
            this.Controls.Add(this.m_cmbBitDepthCondition);
            this.Controls.Add(this.m_chkBitDepth);
            this.Controls.Add(this.m_cmbChannelsValue);
            this.Controls.Add(this.m_cmbChannelsCondition);
            this.Controls.Add(this.m_chkChannels);
            this.Controls.Add(this.m_lblSampleRateUnit);
            this.Controls.Add(this.m_nudSampleRateValue);
            this.Controls.Add(this.m_cmbSampleRateCondition);
            this.Controls.Add(this.m_chkSampleRate);
            this.Controls.Add(this.m_lblFileSizeUnit);
            this.Controls.Add(this.m_nudFileSizeValue);
            this.Controls.Add(this.m_cmbFileSizeCondition);
            this.Controls.Add(this.m_chkFileSize);
            this.Controls.Add(this.m_cmbLastEditDateDays);
            this.Controls.Add(this.m_lblLastEditDateSlash2);
            this.Controls.Add(this.m_cmbLastEditDateMonths);
            this.Controls.Add(this.m_lblLastEditDateSlash1);
            this.Controls.Add(this.m_cmbLastEditDateYears);
            this.Controls.Add(this.m_cmbLastEditDateCondition);
            this.Controls.Add(this.m_chkLastEditDate);
            this.Controls.Add(this.m_picAdvancedSettingsHeader);
            this.Controls.Add(this.m_btnLanguagesChecksChange);
            this.Controls.Add(this.m_lblLanguages);
            this.Controls.Add(this.m_picLnaguagesHeader);
            this.Controls.Add(this.m_chkMatchWholeWord);
            this.Controls.Add(this.m_chkMatchCase);
            this.Controls.Add(this.m_txtFindTarget);
            this.Controls.Add(this.m_lblText);
            this.Controls.Add(this.m_picNameHeader);
            this.DoubleBuffered = true;
            this.Name = "SearchSettingsPanel";
            this.Size = new Size(796, 300);
            ((ISupportInitialize)(this.m_adgvCharacter)).EndInit();
            ((ISupportInitialize)(this.m_adgvLanguages)).EndInit();
            ((ISupportInitialize)(this.m_picCharactersHeader)).EndInit();
            ((ISupportInitialize)(this.m_picAdvancedSettingsHeader)).EndInit();
            ((ISupportInitialize)(this.m_picLnaguagesHeader)).EndInit();
            ((ISupportInitialize)(this.m_picNameHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
