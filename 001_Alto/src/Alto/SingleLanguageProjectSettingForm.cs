/*
 * Dialog that collects a root folder, a subfolder option and one language, then builds a
 * FolderProject from them. OnLoad grays out and disables the checkbox and language list and turns
 * OK off. Picking a folder through the "..." button fills the read-only path box and enables the
 * checkbox. That enabling raises EnabledChanged, whose handler turns OK on. The caller reads the
 * result through GetSourceProject once the dialog closes with OK.
 */
namespace Alto
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Alto.Data;
    using Alto.Properties;

    public class SingleLanguageProjectSettingForm : AltoFormBase, INewProjectSettingsForm
    {
        private System.ComponentModel.IContainer components;
        private Alto.Controls.AltoLabel m_lblRootFolder;
        private Alto.Controls.AltoTextBox m_txtRootFolder;
        private Alto.Controls.AltoBorderingButton m_btnRootFolder;
        private Alto.Controls.AltoButton m_btnCancel;
        private Alto.Controls.AltoButton m_btnOk;
        private Alto.Controls.AltoCheckBox m_chkUseSubfolder;
        private Alto.Controls.AltoComboBox m_cmbLanguage;
        private Alto.Controls.AltoLabel m_lblLanguage;

        //============================================================
        public string SpecificPath { get { return m_txtRootFolder.Text; } }
        //============================================================

        //============================================================
        public SingleLanguageProjectSettingForm()
        //============================================================
        {
            this.InitializeComponent();
        }

        //============================================================
        protected override void OnLoad(EventArgs e)
        //============================================================
        {
            // Adjustment to the form loaded
            this.IconImage = Resources.SingleSelected;
            this.m_lblRootFolder.ForeColor = Color.White;
            // Replaces the designer's background colour so the read-only path box blends with the
            // form.
            this.m_txtRootFolder.BackColor = this.BackColor;
            this.m_btnRootFolder.Click += new EventHandler(m_btnRootFolder_Click);
            SetUpCheckBox();
            SetUpLanguageComboBox();
            // OK stays disabled until a folder has been chosen, so an accepted dialog always has a
            // path.
            this.m_btnOk.Enabled = false;
            this.CancelButton = m_btnCancel; // 型が IButtonControl なので型のcastが暗黙的に行われている
            base.OnLoad(e);
        }

        //============================================================
        public SourceProject GetSourceProject()
        //============================================================
        {
            // The path box is read-only, so this text can only have come from the folder picker.
            FolderProject sp = new FolderProject(this.m_txtRootFolder.Text);
            // The same combo text serves as the reference language, the single entry in the
            // language list and the key into LanguageDetails.
            sp.ReferenceLanguage = m_cmbLanguage.SelectedText;
            sp.Languages.Add(m_cmbLanguage.SelectedText);
            sp.LanguageDetails.Add(m_cmbLanguage.SelectedText,
                new FolderProject.Language(m_cmbLanguage.SelectedText, String.Empty, String.Empty, String.Empty));
            sp.CheckAllDirectories = this.m_chkUseSubfolder.Checked;
            return sp;
        }

        //============================================================
        public void SetProjectPathFromDragDrop()
        //============================================================
        {
        }

        //============================================================
        private void AfterSelectedRootFolder(string rootFolder)
        //============================================================
        {
            this.m_txtRootFolder.Text = rootFolder;

            this.m_chkUseSubfolder.Enabled = true;
            // Every new folder selection re-checks the subfolder option, which discards an earlier
            // unchecking by the user.
            this.m_chkUseSubfolder.Checked = true;
            this.m_chkUseSubfolder.ForeColor = Color.White;
            this.m_cmbLanguage.Enabled = true;
            this.m_cmbLanguage.ForeColor = Color.White;
            this.m_lblLanguage.ForeColor = Color.White;
            this.Refresh();
        }

        //============================================================
        private void CheckOkButtonEnable()
        //============================================================
        {
            // The checkbox's Enabled state stands in for "a folder has been selected". It starts
            // false and only AfterSelectedRootFolder sets it to true.
            this.m_btnOk.Enabled = this.m_chkUseSubfolder.Enabled;
        }

        //============================================================
        private void SetUpCheckBox()
        //============================================================
        {
            this.m_chkUseSubfolder.ForeColor = Color.Gray;
            this.m_chkUseSubfolder.Enabled = false;
            // The handler must be attached here, before any folder is picked. Otherwise the
            // false-to-true change in AfterSelectedRootFolder would not enable OK.
            this.m_chkUseSubfolder.EnabledChanged += new EventHandler(m_chkUseSubfolder_EnabledChanged);
        }

        //============================================================
        private void SetUpLanguageComboBox()
        //============================================================
        {
            this.m_lblLanguage.ForeColor = Color.Gray;
            this.m_cmbLanguage.ForeColor = Color.Gray;
            foreach (FolderProject.LanguageISO elem in FolderProject.languageISO)
            {
                this.m_cmbLanguage.Items.Add(elem.Name);
            }
            // 米国式英語を初期値に設定
            this.m_cmbLanguage.SelectedIndex = this.m_cmbLanguage.Items.IndexOf("English (US)");
            // The combo stays locked until a folder is selected, and SelectedIndex is set before
            // locking so the default shows in gray.
            this.m_cmbLanguage.Enabled = false;
        }

        //============================================================
        private void m_btnRootFolder_Click(object sender, EventArgs e)
        //============================================================
        {
            string rootFolderPath = String.Empty;
            // Only a true result updates the form. Otherwise the path, checkbox and OK button keep
            // their previous state.
            if (MainForm.SelectFolder(ref rootFolderPath))
            {
                AfterSelectedRootFolder(rootFolderPath);
            }
        }

        //============================================================
        private void m_chkUseSubfolder_EnabledChanged(object sender, EventArgs e)
        //============================================================
        {
            CheckOkButtonEnable();
        }

        //============================================================
        protected override void Dispose(bool disposing)
        //============================================================
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //============================================================
        private void InitializeComponent()
        //============================================================
        {
            this.m_lblLanguage = new Alto.Controls.AltoLabel();
            this.m_cmbLanguage = new Alto.Controls.AltoComboBox();
            this.m_chkUseSubfolder = new Alto.Controls.AltoCheckBox();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.m_btnRootFolder = new Alto.Controls.AltoBorderingButton();
            this.m_txtRootFolder = new Alto.Controls.AltoTextBox();
            this.m_lblRootFolder = new Alto.Controls.AltoLabel();
            this.SuspendLayout();

            // m_lblLanguage
            this.m_lblLanguage.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblLanguage.Location = new System.Drawing.Point(183, 79);
            this.m_lblLanguage.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.m_lblLanguage.Name = "m_lblLanguage";
            this.m_lblLanguage.Size = new System.Drawing.Size(70, 21);
            this.m_lblLanguage.TabIndex = 4;
            this.m_lblLanguage.Text = "Language";
            this.m_lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // m_cmbLanguage
            this.m_cmbLanguage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbLanguage.DropDownHeight = 100;
            this.m_cmbLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmbLanguage.ForeColor = System.Drawing.Color.White;
            this.m_cmbLanguage.Location = new System.Drawing.Point(259, 79);
            this.m_cmbLanguage.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.m_cmbLanguage.Name = "m_cmbLanguage";
            this.m_cmbLanguage.SelectedIndex = -1;
            this.m_cmbLanguage.Size = new System.Drawing.Size(140, 21);
            this.m_cmbLanguage.TabIndex = 5;
            this.m_cmbLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbLanguage.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));

            // m_chkUseSubfolder
            this.m_chkUseSubfolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkUseSubfolder.Location = new System.Drawing.Point(259, 48);
            this.m_chkUseSubfolder.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkUseSubfolder.Name = "m_chkUseSubfolder";
            this.m_chkUseSubfolder.Size = new System.Drawing.Size(126, 18);
            this.m_chkUseSubfolder.TabIndex = 3;
            this.m_chkUseSubfolder.Text = "Include subfolders";
            this.m_chkUseSubfolder.UseVisualStyleBackColor = true;

            // m_btnCancel
            this.m_btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(556, 134);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 7;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;

            // m_btnOk
            this.m_btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            this.m_btnOk.Location = new System.Drawing.Point(477, 134);
            this.m_btnOk.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(73, 22);
            this.m_btnOk.TabIndex = 6;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.UseVisualStyleBackColor = true;

            // m_btnRootFolder
            this.m_btnRootFolder.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_btnRootFolder.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnRootFolder.Location = new System.Drawing.Point(610, 23);
            this.m_btnRootFolder.Name = "m_btnRootFolder";
            this.m_btnRootFolder.Size = new System.Drawing.Size(19, 19);
            this.m_btnRootFolder.TabIndex = 2;
            this.m_btnRootFolder.Text = "...";
            this.m_btnRootFolder.UseVisualStyleBackColor = true;

            // m_txtRootFolder
            this.m_txtRootFolder.AcceptsReturn = false;
            this.m_txtRootFolder.AccetpsTab = false;
            this.m_txtRootFolder.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.m_txtRootFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtRootFolder.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtRootFolder.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtRootFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtRootFolder.ForeColor = System.Drawing.Color.White;
            this.m_txtRootFolder.HideSelection = true;
            this.m_txtRootFolder.Location = new System.Drawing.Point(259, 23);
            this.m_txtRootFolder.MaxLength = 32767;
            this.m_txtRootFolder.Modified = false;
            this.m_txtRootFolder.Multiline = false;
            this.m_txtRootFolder.Name = "m_txtRootFolder";
            this.m_txtRootFolder.PasswordChar = '\0';
            this.m_txtRootFolder.ReadOnly = true;
            this.m_txtRootFolder.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtRootFolder.SelectedText = "";
            this.m_txtRootFolder.SelectionLength = 0;
            this.m_txtRootFolder.SelectionStart = 0;
            this.m_txtRootFolder.Size = new System.Drawing.Size(347, 19);
            this.m_txtRootFolder.TabIndex = 1;
            this.m_txtRootFolder.TabStop = false;
            this.m_txtRootFolder.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtRootFolder.WordWrap = true;

            // m_lblRootFolder
            this.m_lblRootFolder.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblRootFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblRootFolder.Location = new System.Drawing.Point(183, 23);
            this.m_lblRootFolder.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblRootFolder.Name = "m_lblRootFolder";
            this.m_lblRootFolder.Size = new System.Drawing.Size(70, 19);
            this.m_lblRootFolder.TabIndex = 0;
            this.m_lblRootFolder.Text = "Root Folder";
            this.m_lblRootFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // SingleLanguageProjectSettingForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(652, 179);
            this.Controls.Add(this.m_lblLanguage);
            this.Controls.Add(this.m_cmbLanguage);
            this.Controls.Add(this.m_chkUseSubfolder);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_btnRootFolder);
            this.Controls.Add(this.m_txtRootFolder);
            this.Controls.Add(this.m_lblRootFolder);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SingleLanguageProjectSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SingleLanguageProjectSettingForm";
            this.ResumeLayout(false);
        }
    }
}
