/*
 * Collects the options for checking alternate language files and runs that check under a progress
 * dialog. On load it lists every project language except the reference language as check boxes and
 * fills the output-mode and new-file-creation combos with friendly strings. It then wires the
 * handlers and restores the last successful options from a static parameters object that all
 * instances of the form share. The handlers keep labels, inputs and the Process button enabled or
 * greyed to match the chosen mode, creation method, root folder and suffix. Process builds fresh
 * parameters from the controls and runs CheckAlternatesWorker in a modal ProgressForm. On success
 * it stores those parameters and closes; on abort or failure it only reports.
 */
namespace Alto
{
    using Alto.Controls;
    using Alto.Controls.BatchRenamer;
    using Alto.Data;
    using Alto.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Form for alternate checking parameters.
    /// </summary>
    public class CheckAlternatesForm : AltoFormBase
    {
        #region Constants and Statics

        /// <summary>
        /// Message shown in a box when the check are aborted.
        /// </summary>
        public const string MESSAGE_CHECK_ABORTED = "The processing operation has been aborted.";

        /// <summary>
        /// Message shown in a box when the check are successfully completed.
        /// </summary>
        public const string MESSAGE_CHECK_SUCCESS = "The files have been successfully processed.";

        /// <summary>
        /// Static object holding the last chosen parameters.
        /// </summary>
        private static CheckAlternatesParameters m_s_parameters = new CheckAlternatesParameters();

        #endregion

        /// <summary>
        /// IContainer for controls.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Picture box of the header for the language selection.
        /// </summary>
        private AltoPictureBox m_picLanguageHeader;

        /// <summary>
        /// Label for language selection description.
        /// </summary>
        private AltoLabel altoLabel2;

        /// <summary>
        /// List box used to select language for the check.
        /// </summary>
        private AltoListBox m_listLanguages;

        /// <summary>
        /// Button for select all/deselect none or deselect all/select none.
        /// </summary>
        private BatchRenamerAllFileCheckeButton m_btnListItemsChecksChange;

        /// <summary>
        /// Picture box of the header for the treatment settings.
        /// </summary>
        private AltoPictureBox m_picOutput;

        /// <summary>
        /// Label for the treatment process
        /// </summary>
        private AltoLabel m_lblOutputMode;

        /// <summary>
        /// 'Update / Create' combo box.
        /// </summary>
        private AltoComboBox m_cmbOutputMode;

        /// <summary>
        /// Label of the new file creation combo box.
        /// </summary>
        private AltoLabel m_lblNewFileCreation;

        /// <summary>
        /// New File Creation combo box.
        /// </summary>
        private AltoComboBox m_cmbNewFileCreation;

        /// <summary>
        /// Label for the new root text box.
        /// </summary>
        private AltoLabel m_lblNewRoot;

        /// <summary>
        /// Path new root text box.
        /// </summary>
        private AltoTextBox m_textNewRoot;

        /// <summary>
        /// Path new root selection button.
        /// </summary>
        private AltoBorderingButton m_btnNewRoot;

        /// <summary>
        /// Suffix label.
        /// </summary>
        private AltoLabel m_lblSuffix;

        /// <summary>
        /// Suffix text box.
        /// </summary>
        private AltoTextBox m_textSuffix;

        /// <summary>
        /// Button for process the check. 
        /// </summary>
        private AltoButton m_btnProcess;

        /// <summary>
        /// Button for cancel.
        /// </summary>
        private AltoButton m_btnCancel;

        /// <summary>
        /// Panel for folder structure.
        /// </summary>
        private AltoDoubleBufferedPanel m_pnlFolderStructureSelection;

        /// <summary>
        /// Keep structure radio button.
        /// </summary>
        private AltoRadioButton m_radioKeepHierarchy;

        /// <summary>
        /// Flat structure radio button.
        /// </summary>
        private AltoRadioButton m_radioFlatStrcture;

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckAlternatesForm"/> class.
        /// Default constructor.
        /// </summary>
        public CheckAlternatesForm()
        {
            // This must run before any other member touches the controls, because the m_ fields
            // stay null until it creates them.
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Only the form's direct children are visited here, so the radio buttons inside
            // m_pnlFolderStructureSelection are not set by this loop.
            this.SetForeColor();

            // The reference language is removed so that only the other languages are offered for
            // the alternate check.
            List<string> allLanguages = Globals.Project.SourceProject.Languages;
            allLanguages.Remove(Globals.Project.SourceProject.ReferenceLanguage);
            // The same list supplies both the first and second arguments.
            this.m_listLanguages.AddTextCheckBoxes(allLanguages, allLanguages, true, false);
            // The check state drives whether Process is enabled; see
            // m_listLanguages_TextCheckBoxCheckedChanged.
            this.m_listLanguages.TextCheckBoxCheckedChanged += new ALBTextCheckBoxCheckedChangeEventHandler(this.m_listLanguages_TextCheckBoxCheckedChanged);
            this.m_btnListItemsChecksChange.ModeChanged += new BatchRenamerAllFileCheckeButton.ButtonModeChangeEventHandler(this.m_btnListItemsChecksChange_ModeChanged);

            // Items and IndexChanged/EnabledChanged handlers are set up here, before the
            // remembered selections are applied further down.
            this.InitializeOutputComboBox();

            // Both text boxes are given the form's background colour so they blend with it.
            this.m_textNewRoot.BackColor = this.BackColor;
            this.m_textSuffix.BackColor = this.BackColor;

            this.m_btnProcess.Click += new EventHandler(this.m_btnProcess_Click);
            this.m_btnNewRoot.Click += new EventHandler(this.m_btnNewRoot_Click);
            this.m_textNewRoot.InnerTextBoxTextChanged += new EventHandler(this.m_textNewRoot_InnerTextBoxTextChanged);
            this.m_textSuffix.InnerTextBoxTextChanged += new EventHandler(this.m_textSuffix_InnerTextBoxTextChanged);

            // Handlers are already attached by this point, so any change events raised by the
            // restore steps below run the same enabling logic as user edits.
            base.OnLoad(e);

            // These are the values from the last successful run, or the defaults of a new
            // CheckAlternatesParameters on first opening in this process.
            this.m_textNewRoot.Text = m_s_parameters.NewFolder;
            this.m_textSuffix.Text = m_s_parameters.Suffix;

            // The creation method is restored before the output mode. The output-mode handler
            // toggles this combo's Enabled state, and its EnabledChanged handler reads the
            // selection. If the friendly string is not among the items, IndexOf gives -1 and
            // nothing is selected.
            this.m_cmbNewFileCreation.SelectedIndex = this.m_cmbNewFileCreation.Items.IndexOf(
                m_s_parameters.NewFileCreationMethod.ToFriendlyString());

            // Restoring the output mode last lets its handler enable or grey the creation controls
            // using the creation method that is already selected.
            this.m_cmbOutputMode.SelectedIndex = this.m_cmbOutputMode.Items.IndexOf(
                m_s_parameters.OutputMethod.ToFriendlyString());
        }

        /// <summary>
        /// Gives the fore color for every controls.
        /// </summary>
        private void SetForeColor()
        {
            foreach (Control control in this.Controls)
            {
                control.ForeColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Initializes the output combo boxes.
        /// </summary>
        private void InitializeOutputComboBox()
        {
            // The settings instance is used only as the source of the friendly strings for both
            // combos.
            CorrectionSettings settings = new CorrectionSettings();

            this.m_cmbOutputMode.Items.AddRange(settings.GetCorrectionModeFriendlyStrings());
            this.m_cmbOutputMode.IndexChanged += new IndexChangeEventHandler(this.m_cmbOutputMode_IndexChanged);

            this.m_cmbNewFileCreation.Items.AddRange(settings.GetNewFileCreationFriendlyStrings());
            this.m_cmbNewFileCreation.IndexChanged += new IndexChangeEventHandler(this.m_cmbNewFileCreation_IndexChanged);
            this.m_cmbNewFileCreation.EnabledChanged += new EventHandler(this.m_cmbNewFileCreation_EnabledChanged);
        }

        /// <summary>
        /// Handles the TextCheckBoxCheckedChanged event of the m_listLanguages control.
        /// Activates or desactivates the m_btnProcess.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="check">if set to <c>true</c> [check].</param>
        private void m_listLanguages_TextCheckBoxCheckedChanged(string text, bool check)
        {
            // Process is enabled only while at least one language is checked. Each handler that
            // sets m_btnProcess.Enabled looks only at its own input, so the button's state
            // reflects whichever of them ran last.
            this.m_btnProcess.Enabled = this.m_listLanguages.GetCheckedTextList().Count != 0;
        }

        /// <summary>
        /// Handles the ModeChanged event of the m_btnListItemsChecksChange control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="mode">The mode.</param>
        private void m_btnListItemsChecksChange_ModeChanged(
            BatchRenamerAllFileCheckeButton sender, BatchRenamerAllFileCheckeButton.Mode mode)
        {
            // Select mode checks every language; any other mode unchecks them all, and the
            // per-item check events then update Process.
            this.m_listLanguages.SetSameCheckToAllTextCheckBox(mode == BatchRenamerAllFileCheckeButton.Mode.Select);
        }

        /// <summary>
        /// Handles the Click event of the m_btnProcess control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void m_btnProcess_Click(object sender, EventArgs e)
        {
            // A new object is built so the shared m_s_parameters stays unchanged unless the run
            // succeeds.
            CheckAlternatesParameters parameters = new CheckAlternatesParameters();

            // Both enum values are parsed back from the combos' displayed friendly strings, the
            // same strings used to fill and restore them.
            parameters.NewFileCreationMethod = CorrectionNewFileCreationTypeExtension.FriendlyStringToNewFileCreation(
                this.m_cmbNewFileCreation.SelectedText);
            parameters.NewFolder = this.m_textNewRoot.Text;
            parameters.OutputMethod = CorrectionModeTypeExtensions.FriendlyStringToCorrectionMode(
                this.m_cmbOutputMode.SelectedText);
            parameters.SelectedLanguages = this.m_listLanguages.GetCheckedTextList();
            parameters.Suffix = this.m_textSuffix.Text;
            // When Keep hierarchy is not checked, the run uses the flat structure, which the
            // designer checks by default.
            parameters.IsKeepHierarchy = this.m_radioKeepHierarchy.Checked;

            // ShowDialog blocks until the worker ends or is stopped, and the using block disposes
            // the progress form on both the early-return path and the normal path.
            using (ProgressForm progressForm = new ProgressForm())
            {
                progressForm.Text = "Processing files...";
                progressForm.Reports.Add("File");
                progressForm.DisplayTime = true;
                progressForm.WorkerObject = new CheckAlternatesWorker(parameters);
                progressForm.ShowDialog(this);

                // An aborted run and a failed run get the same message. The early return leaves
                // the form open and the remembered parameters untouched, so the user can adjust
                // the options and try again.
                if (progressForm.Aborted || progressForm.Failed)
                {
                    AltoMessageBox.Show(
                        MESSAGE_CHECK_ABORTED,
                        AltoMessageBox.AltoMessageBoxButtons.OK,
                        AltoMessageBox.AltoMessageBoxIcon.Message);

                    return;
                }
            }

            // If successfully done, used the last parameters used when the form will be opened.
            m_s_parameters = parameters;

            AltoMessageBox.Show(
                MESSAGE_CHECK_SUCCESS,
                AltoMessageBox.AltoMessageBoxButtons.OK,
                AltoMessageBox.AltoMessageBoxIcon.Message);

            // The form is closed only after a successful run and its confirmation message.
            Close();
        }

        /// <summary>
        /// Handles the Click event of the m_btnNewRoot control.
        /// Change the folder used for storing file resulting of the (Save as) treatment.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void m_btnNewRoot_Click(object sender, EventArgs e)
        {
            // The picker starts from the remembered folder rather than from the text box, which
            // the designer makes read-only.
            string path = m_s_parameters.NewFolder;

            // The text box and shared parameters are updated only when SelectFolder returns true.
            // Otherwise both keep their current values.
            if (MainForm.SelectFolder(ref path))
            {
                this.m_textNewRoot.Text = path;
                // The chosen folder is written into the shared parameters at once, so it is
                // remembered for the next opening even if Process is never clicked.
                m_s_parameters.NewFolder = this.m_textNewRoot.Text;
            }
        }

        /// <summary>
        /// Handles the IndexChanged event of the m_cmbOutputMode control.
        /// Disable or enable the (Save as) treatment options.
        /// </summary>
        /// <param name="index">The index.</param>
        private void m_cmbOutputMode_IndexChanged(int index)
        {
            // Only CreateNewFile enables the creation combo. When Enabled turns true, its
            // EnabledChanged handler sets up the root and suffix controls for the selected
            // creation method.
            if (CorrectionModeTypeExtensions.FriendlyStringToCorrectionMode(this.m_cmbOutputMode.SelectedText) ==
                CorrectionSettings.CorrectionMode.CreateNewFile)
            {
                this.m_lblNewFileCreation.ForeColor = System.Drawing.Color.White;
                this.m_cmbNewFileCreation.Enabled = true;
                this.m_cmbNewFileCreation.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                // Every other mode greys the creation combo together with the root and suffix
                // inputs, since those only apply when new files are created.
                this.m_lblNewFileCreation.ForeColor = System.Drawing.Color.Gray;
                this.m_cmbNewFileCreation.Enabled = false;
                this.m_cmbNewFileCreation.ForeColor = System.Drawing.Color.Gray;
                this.m_lblNewRoot.ForeColor = System.Drawing.Color.Gray;
                this.m_textNewRoot.Enabled = false;
                this.m_btnNewRoot.Enabled = false;
                this.m_lblSuffix.ForeColor = System.Drawing.Color.Gray;
                this.m_textSuffix.Enabled = false;
            }

            // Refresh repaints at once so the new label colours show.
            this.Refresh();
        }

        /// <summary>
        /// Handles the IndexChanged event of the m_cmbNewFileCreation control.
        /// </summary>
        /// <param name="index">The index.</param>
        private void m_cmbNewFileCreation_IndexChanged(int index)
        {
            // A value matching neither case leaves all the controls as they were.
            switch (CorrectionNewFileCreationTypeExtension.FriendlyStringToNewFileCreation(
                        this.m_cmbNewFileCreation.SelectedText))
            {
                case CorrectionSettings.NewFileCreation.UnderNewRoot:
                    this.m_lblNewRoot.ForeColor = System.Drawing.Color.White;
                    this.m_textNewRoot.Enabled = true;
                    this.m_btnNewRoot.Enabled = true;
                    this.m_pnlFolderStructureSelection.Enabled = true;
                    // Under a new root, Process needs a non-empty root path. The suffix is greyed
                    // out because it is not used in this case.
                    this.m_btnProcess.Enabled = this.m_textNewRoot.Text != string.Empty;

                    this.m_lblSuffix.ForeColor = System.Drawing.Color.Gray;
                    this.m_textSuffix.Enabled = false;
                    break;

                case CorrectionSettings.NewFileCreation.WithNewName:
                    this.m_lblNewRoot.ForeColor = System.Drawing.Color.Gray;
                    this.m_textNewRoot.Enabled = false;
                    this.m_btnNewRoot.Enabled = false;
                    this.m_pnlFolderStructureSelection.Enabled = false;

                    this.m_lblSuffix.ForeColor = System.Drawing.Color.White;
                    this.m_textSuffix.Enabled = true;
                    // The suffix is validated in two steps. An empty suffix disables Process.
                    // Otherwise, for example with "_fr", Process is enabled only if
                    // HasInvalidCharactersForFileName returns false.
                    this.m_btnProcess.Enabled = this.m_textSuffix.Text != string.Empty;

                    if (this.m_textSuffix.Text != string.Empty)
                    {
                        this.m_btnProcess.Enabled = !this.m_textSuffix.Text.HasInvalidCharactersForFileName();
                    }

                    break;
            }

            // This repaints the controls whose colours changed in the switch.
            this.Refresh();
        }

        /// <summary>
        /// Handles the EnabledChanged event of the m_cmbNewFileCreation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void m_cmbNewFileCreation_EnabledChanged(object sender, EventArgs e)
        {
            // Only the change to enabled is handled here. The output-mode handler already greys
            // everything when the combo is disabled.
            if (this.m_cmbNewFileCreation.Enabled)
            {
                // This applies the same per-method setup as m_cmbNewFileCreation_IndexChanged,
                // except that the folder structure panel is left as it is.
                switch (CorrectionNewFileCreationTypeExtension.FriendlyStringToNewFileCreation(
                        this.m_cmbNewFileCreation.SelectedText))
                {
                    case CorrectionSettings.NewFileCreation.UnderNewRoot:
                        this.m_lblNewRoot.ForeColor = System.Drawing.Color.White;
                        this.m_textNewRoot.Enabled = true;
                        this.m_btnNewRoot.Enabled = true;
                        this.m_btnProcess.Enabled = this.m_textNewRoot.Text != string.Empty;

                        this.m_lblSuffix.ForeColor = System.Drawing.Color.Gray;
                        this.m_textSuffix.Enabled = false;
                        break;

                    case CorrectionSettings.NewFileCreation.WithNewName:
                        this.m_lblNewRoot.ForeColor = System.Drawing.Color.Gray;
                        this.m_textNewRoot.Enabled = false;
                        this.m_btnNewRoot.Enabled = false;

                        this.m_lblSuffix.ForeColor = System.Drawing.Color.White;
                        this.m_textSuffix.Enabled = true;
                        this.m_btnProcess.Enabled = this.m_textSuffix.Text != string.Empty;

                        if (this.m_textSuffix.Text != string.Empty)
                        {
                            this.m_btnProcess.Enabled = !this.m_textSuffix.Text.HasInvalidCharactersForFileName();
                        }

                        break;
                }

                this.Refresh();
            }
        }

        /// <summary>
        /// Handles the InnerTextBoxTextChanged event of the m_textNewRoot control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void m_textNewRoot_InnerTextBoxTextChanged(object sender, EventArgs e)
        {
            // The root text box is read-only, so this runs when code sets its text, from the
            // folder picker or the OnLoad restore. Process follows only whether the text is empty.
            this.m_btnProcess.Enabled = this.m_textNewRoot.Text != string.Empty;
        }

        /// <summary>
        /// Handles the InnerTextBoxTextChanged event of the m_textSuffix control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void m_textSuffix_InnerTextBoxTextChanged(object sender, EventArgs e)
        {
            // This uses the same two-step rule as the creation handlers: an empty suffix disables
            // Process, and a non-empty one enables it unless it holds characters that are invalid
            // in a file name.
            this.m_btnProcess.Enabled = this.m_textSuffix.Text != string.Empty;

            if (this.m_textSuffix.Text != string.Empty)
            {
                this.m_btnProcess.Enabled = !this.m_textSuffix.Text.HasInvalidCharactersForFileName();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources are released, and only when called with disposing true; the
            // base class then releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckAlternatesForm));
            this.m_picLanguageHeader = new Alto.Controls.AltoPictureBox();
            this.altoLabel2 = new Alto.Controls.AltoLabel();
            this.m_listLanguages = new Alto.Controls.AltoListBox();
            this.m_btnListItemsChecksChange = new Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton();
            this.m_picOutput = new Alto.Controls.AltoPictureBox();
            this.m_lblOutputMode = new Alto.Controls.AltoLabel();
            this.m_cmbOutputMode = new Alto.Controls.AltoComboBox();
            this.m_lblNewFileCreation = new Alto.Controls.AltoLabel();
            this.m_cmbNewFileCreation = new Alto.Controls.AltoComboBox();
            this.m_lblNewRoot = new Alto.Controls.AltoLabel();
            this.m_textNewRoot = new Alto.Controls.AltoTextBox();
            this.m_btnNewRoot = new Alto.Controls.AltoBorderingButton();
            this.m_lblSuffix = new Alto.Controls.AltoLabel();
            this.m_textSuffix = new Alto.Controls.AltoTextBox();
            this.m_btnProcess = new Alto.Controls.AltoButton();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.m_pnlFolderStructureSelection = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_radioKeepHierarchy = new Alto.Controls.AltoRadioButton();
            this.m_radioFlatStrcture = new Alto.Controls.AltoRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLanguageHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picOutput)).BeginInit();
            this.m_pnlFolderStructureSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_picLanguageHeader
            // 
            this.m_picLanguageHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_picLanguageHeader.Image = global::Alto.Properties.Resources.CAFHeaderLanguages;
            this.m_picLanguageHeader.Location = new System.Drawing.Point(183, 23);
            this.m_picLanguageHeader.Name = "m_picLanguageHeader";
            this.m_picLanguageHeader.Size = new System.Drawing.Size(389, 20);
            this.m_picLanguageHeader.TabIndex = 38;
            this.m_picLanguageHeader.TabStop = false;
            // 
            // altoLabel2
            // 
            this.altoLabel2.AutoSize = true;
            this.altoLabel2.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel2.Location = new System.Drawing.Point(183, 49);
            this.altoLabel2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.altoLabel2.Name = "altoLabel2";
            this.altoLabel2.Size = new System.Drawing.Size(354, 14);
            this.altoLabel2.TabIndex = 39;
            this.altoLabel2.Text = "Select the languages for which you want to check the alternates";
            this.altoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_listLanguages
            // 
            this.m_listLanguages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listLanguages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_listLanguages.ListBackColor = System.Drawing.Color.Empty;
            this.m_listLanguages.Location = new System.Drawing.Point(183, 66);
            this.m_listLanguages.Name = "m_listLanguages";
            this.m_listLanguages.Size = new System.Drawing.Size(389, 228);
            this.m_listLanguages.TabIndex = 40;
            // 
            // m_btnListItemsChecksChange
            // 
            this.m_btnListItemsChecksChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnListItemsChecksChange.CurrentMode = Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton.Mode.Deselect;
            this.m_btnListItemsChecksChange.Image = ((System.Drawing.Image)(resources.GetObject("m_btnListItemsChecksChange.Image")));
            this.m_btnListItemsChecksChange.Location = new System.Drawing.Point(499, 300);
            this.m_btnListItemsChecksChange.Name = "m_btnListItemsChecksChange";
            this.m_btnListItemsChecksChange.Size = new System.Drawing.Size(73, 22);
            this.m_btnListItemsChecksChange.TabIndex = 41;
            this.m_btnListItemsChecksChange.Text = "batchRenamerAllFileCheckeButton1";
            this.m_btnListItemsChecksChange.UseVisualStyleBackColor = true;
            // 
            // m_picOutput
            // 
            this.m_picOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_picOutput.Image = global::Alto.Properties.Resources.LEHeaderOutput;
            this.m_picOutput.Location = new System.Drawing.Point(183, 360);
            this.m_picOutput.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.m_picOutput.Name = "m_picOutput";
            this.m_picOutput.Size = new System.Drawing.Size(389, 20);
            this.m_picOutput.TabIndex = 42;
            this.m_picOutput.TabStop = false;
            // 
            // m_lblOutputMode
            // 
            this.m_lblOutputMode.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblOutputMode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblOutputMode.Location = new System.Drawing.Point(183, 386);
            this.m_lblOutputMode.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblOutputMode.Name = "m_lblOutputMode";
            this.m_lblOutputMode.Size = new System.Drawing.Size(98, 21);
            this.m_lblOutputMode.TabIndex = 43;
            this.m_lblOutputMode.Text = "Mode";
            this.m_lblOutputMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cmbOutputMode
            // 
            this.m_cmbOutputMode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbOutputMode.DropDownHeight = 100;
            this.m_cmbOutputMode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmbOutputMode.ForeColor = System.Drawing.Color.White;
            this.m_cmbOutputMode.Location = new System.Drawing.Point(287, 386);
            this.m_cmbOutputMode.Name = "m_cmbOutputMode";
            this.m_cmbOutputMode.SelectedIndex = -1;
            this.m_cmbOutputMode.Size = new System.Drawing.Size(130, 21);
            this.m_cmbOutputMode.TabIndex = 44;
            this.m_cmbOutputMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbOutputMode.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_lblNewFileCreation
            // 
            this.m_lblNewFileCreation.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblNewFileCreation.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblNewFileCreation.Location = new System.Drawing.Point(183, 413);
            this.m_lblNewFileCreation.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblNewFileCreation.Name = "m_lblNewFileCreation";
            this.m_lblNewFileCreation.Size = new System.Drawing.Size(98, 21);
            this.m_lblNewFileCreation.TabIndex = 45;
            this.m_lblNewFileCreation.Text = "New file creation";
            this.m_lblNewFileCreation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cmbNewFileCreation
            // 
            this.m_cmbNewFileCreation.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbNewFileCreation.DropDownHeight = 100;
            this.m_cmbNewFileCreation.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmbNewFileCreation.ForeColor = System.Drawing.Color.White;
            this.m_cmbNewFileCreation.Location = new System.Drawing.Point(287, 413);
            this.m_cmbNewFileCreation.Name = "m_cmbNewFileCreation";
            this.m_cmbNewFileCreation.SelectedIndex = -1;
            this.m_cmbNewFileCreation.Size = new System.Drawing.Size(130, 21);
            this.m_cmbNewFileCreation.TabIndex = 46;
            this.m_cmbNewFileCreation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbNewFileCreation.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_lblNewRoot
            // 
            this.m_lblNewRoot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblNewRoot.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblNewRoot.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblNewRoot.Location = new System.Drawing.Point(284, 440);
            this.m_lblNewRoot.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblNewRoot.Name = "m_lblNewRoot";
            this.m_lblNewRoot.Size = new System.Drawing.Size(56, 19);
            this.m_lblNewRoot.TabIndex = 47;
            this.m_lblNewRoot.Text = "New root";
            this.m_lblNewRoot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_textNewRoot
            // 
            this.m_textNewRoot.AcceptsReturn = false;
            this.m_textNewRoot.AccetpsTab = false;
            this.m_textNewRoot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textNewRoot.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_textNewRoot.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_textNewRoot.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_textNewRoot.ForeColor = System.Drawing.Color.White;
            this.m_textNewRoot.HideSelection = true;
            this.m_textNewRoot.Location = new System.Drawing.Point(346, 440);
            this.m_textNewRoot.MaxLength = 32767;
            this.m_textNewRoot.Modified = false;
            this.m_textNewRoot.Multiline = false;
            this.m_textNewRoot.Name = "m_textNewRoot";
            this.m_textNewRoot.PasswordChar = '\0';
            this.m_textNewRoot.ReadOnly = true;
            this.m_textNewRoot.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_textNewRoot.SelectedText = "";
            this.m_textNewRoot.SelectionLength = 0;
            this.m_textNewRoot.SelectionStart = 0;
            this.m_textNewRoot.Size = new System.Drawing.Size(201, 19);
            this.m_textNewRoot.TabIndex = 48;
            this.m_textNewRoot.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textNewRoot.WordWrap = true;
            // 
            // m_btnNewRoot
            // 
            this.m_btnNewRoot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnNewRoot.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnNewRoot.Location = new System.Drawing.Point(553, 440);
            this.m_btnNewRoot.Name = "m_btnNewRoot";
            this.m_btnNewRoot.Size = new System.Drawing.Size(19, 19);
            this.m_btnNewRoot.TabIndex = 49;
            this.m_btnNewRoot.Text = "altoBorderingButton1";
            this.m_btnNewRoot.UseVisualStyleBackColor = true;
            // 
            // m_lblSuffix
            // 
            this.m_lblSuffix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblSuffix.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblSuffix.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSuffix.Location = new System.Drawing.Point(284, 487);
            this.m_lblSuffix.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblSuffix.Name = "m_lblSuffix";
            this.m_lblSuffix.Size = new System.Drawing.Size(56, 19);
            this.m_lblSuffix.TabIndex = 50;
            this.m_lblSuffix.Text = "Suffix";
            this.m_lblSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_textSuffix
            // 
            this.m_textSuffix.AcceptsReturn = false;
            this.m_textSuffix.AccetpsTab = false;
            this.m_textSuffix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textSuffix.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_textSuffix.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_textSuffix.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_textSuffix.ForeColor = System.Drawing.Color.White;
            this.m_textSuffix.HideSelection = true;
            this.m_textSuffix.Location = new System.Drawing.Point(346, 487);
            this.m_textSuffix.MaxLength = 32767;
            this.m_textSuffix.Modified = false;
            this.m_textSuffix.Multiline = false;
            this.m_textSuffix.Name = "m_textSuffix";
            this.m_textSuffix.PasswordChar = '\0';
            this.m_textSuffix.ReadOnly = false;
            this.m_textSuffix.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_textSuffix.SelectedText = "";
            this.m_textSuffix.SelectionLength = 0;
            this.m_textSuffix.SelectionStart = 0;
            this.m_textSuffix.Size = new System.Drawing.Size(148, 19);
            this.m_textSuffix.TabIndex = 51;
            this.m_textSuffix.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textSuffix.WordWrap = true;
            // 
            // m_btnProcess
            // 
            this.m_btnProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnProcess.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnProcess.Kind = Alto.Controls.AltoButton.ButtonKind.Process;
            this.m_btnProcess.Location = new System.Drawing.Point(420, 544);
            this.m_btnProcess.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.m_btnProcess.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnProcess.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnProcess.Name = "m_btnProcess";
            this.m_btnProcess.Size = new System.Drawing.Size(73, 22);
            this.m_btnProcess.TabIndex = 52;
            this.m_btnProcess.Text = "altoButton1";
            this.m_btnProcess.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(499, 544);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 53;
            this.m_btnCancel.Text = "altoButton1";
            this.m_btnCancel.UseVisualStyleBackColor = true;

            // 
            // m_pnlFolderStructureSelection
            // 
            this.m_pnlFolderStructureSelection.AutoSize = true;
            this.m_pnlFolderStructureSelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnlFolderStructureSelection.Controls.Add(this.m_radioKeepHierarchy);
            this.m_pnlFolderStructureSelection.Controls.Add(this.m_radioFlatStrcture);
            this.m_pnlFolderStructureSelection.Location = new System.Drawing.Point(346, 465);
            this.m_pnlFolderStructureSelection.Name = "m_pnlFolderStructureSelection";
            this.m_pnlFolderStructureSelection.Size = new System.Drawing.Size(208, 16);
            this.m_pnlFolderStructureSelection.TabIndex = 54;
            // 
            // m_radioKeepHierarchy
            // 
            this.m_radioKeepHierarchy.AutoSize = true;
            this.m_radioKeepHierarchy.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_radioKeepHierarchy.Location = new System.Drawing.Point(103, 0);
            this.m_radioKeepHierarchy.Margin = new Padding(3, 0, 0, 0);
            this.m_radioKeepHierarchy.MaximumSize = new System.Drawing.Size(0, 16);
            this.m_radioKeepHierarchy.MinimumSize = new System.Drawing.Size(0, 16);
            this.m_radioKeepHierarchy.Name = "m_radioKeepHierarchy";
            this.m_radioKeepHierarchy.Size = new System.Drawing.Size(0, 16);
            this.m_radioKeepHierarchy.TabIndex = 1;
            this.m_radioKeepHierarchy.Text = "Keep hierarchy";
            this.m_radioKeepHierarchy.UseVisualStyleBackColor = true;
            // 
            // m_radioFlatStrcture
            // 
            this.m_radioFlatStrcture.AutoSize = true;
            this.m_radioFlatStrcture.Checked = true;
            this.m_radioFlatStrcture.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_radioFlatStrcture.Location = new System.Drawing.Point(0, 0);
            this.m_radioFlatStrcture.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.m_radioFlatStrcture.MaximumSize = new System.Drawing.Size(0, 16);
            this.m_radioFlatStrcture.MinimumSize = new System.Drawing.Size(0, 16);
            this.m_radioFlatStrcture.Name = "m_radioFlatStrcture";
            this.m_radioFlatStrcture.Size = new System.Drawing.Size(0, 16);
            this.m_radioFlatStrcture.TabIndex = 0;
            this.m_radioFlatStrcture.TabStop = true;
            this.m_radioFlatStrcture.Text = "Flat structure";
            this.m_radioFlatStrcture.UseVisualStyleBackColor = true;

            // 
            // CheckAlternatesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(595, 589);
            this.Controls.Add(this.m_pnlFolderStructureSelection);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnProcess);
            this.Controls.Add(this.m_textSuffix);
            this.Controls.Add(this.m_lblSuffix);
            this.Controls.Add(this.m_btnNewRoot);
            this.Controls.Add(this.m_textNewRoot);
            this.Controls.Add(this.m_lblNewRoot);
            this.Controls.Add(this.m_cmbNewFileCreation);
            this.Controls.Add(this.m_lblNewFileCreation);
            this.Controls.Add(this.m_cmbOutputMode);
            this.Controls.Add(this.m_lblOutputMode);
            this.Controls.Add(this.m_picOutput);
            this.Controls.Add(this.m_btnListItemsChecksChange);
            this.Controls.Add(this.m_listLanguages);
            this.Controls.Add(this.altoLabel2);
            this.Controls.Add(this.m_picLanguageHeader);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconImage = Resources.CheckAlternatesIcon;
            this.Name = "CheckAlternatesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CheckAlternatesForm";
            ((System.ComponentModel.ISupportInitialize)(this.m_picLanguageHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picOutput)).EndInit();
            this.m_pnlFolderStructureSelection.ResumeLayout(false);
            this.m_pnlFolderStructureSelection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
