/*
 * Modal dialog that shows the given text with every backslash removed in a single-line box,
 * returns whatever is in the box when read through FolderName, and maps Enter and Escape to its OK
 * and Cancel buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alto.Controls;

namespace Alto
{
    public class ADX2ExportLangaugeSubFolderForm : AltoFormBase
    {
        private System.ComponentModel.IContainer components;
        private AltoLabel m_lblTitle;
        private AltoTextBox m_textBox;
        private AltoButton m_btnOk;
        private AltoButton m_btnCancel;

        public string FolderName { get { return m_textBox.Text; } }

        public ADX2ExportLangaugeSubFolderForm(string text)
        {
            InitializeComponent();
            m_lblTitle.Font = Font;
            m_lblTitle.ForeColor = Color.White;
            m_textBox.BackColor = BackColor;
            m_textBox.ForeColor = Color.White;
            m_textBox.Font = Font;
            // Every backslash is removed, so "sub\\dir\\" becomes "subdir"; a null argument throws
            // here.
            m_textBox.Text = text.Replace("\\", string.Empty);
        }

        #region Release resources
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ADX2ExportLangaugeSubFolderForm));
            this.m_lblTitle = new AltoLabel();
            this.m_textBox = new AltoTextBox();
            this.m_btnOk = new AltoButton();
            this.m_btnCancel = new AltoButton();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.AutoSize = true;
            this.m_lblTitle.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblTitle.Location = new Point(24, 24);
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_lblTitle.Size = new Size(76, 14);
            this.m_lblTitle.TabIndex = 0;
            this.m_lblTitle.Text = "Folder name";
            // 
            // m_textBox
            // 
            this.m_textBox.AcceptsReturn = false;
            this.m_textBox.AccetpsTab = false;
            this.m_textBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_textBox.BorderColor1 = Color.FromArgb(76, 87, 101);
            this.m_textBox.BorderColor2 = Color.FromArgb(41, 55, 72);
            this.m_textBox.HideSelection = true;
            this.m_textBox.Location = new Point(23, 41);
            this.m_textBox.MaxLength = 32767;
            this.m_textBox.Modified = false;
            this.m_textBox.Multiline = false;
            this.m_textBox.Name = "m_textBox";
            this.m_textBox.PasswordChar = '\0';
            this.m_textBox.ReadOnly = false;
            this.m_textBox.ScrollBars = ScrollBars.None;
            this.m_textBox.SelectedText = "";
            this.m_textBox.SelectionLength = 0;
            this.m_textBox.SelectionStart = 0;
            this.m_textBox.Size = new Size(254, 20);
            this.m_textBox.TabIndex = 1;
            this.m_textBox.TextAlign = HorizontalAlignment.Left;
            this.m_textBox.WordWrap = false;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_btnOk.DialogResult = DialogResult.OK;
            this.m_btnOk.Kind = AltoButton.ButtonKind.OK;
            this.m_btnOk.Location = new Point(125, 84);
            this.m_btnOk.Margin = new Padding(3, 20, 3, 3);
            this.m_btnOk.MaximumSize = new Size(73, 22);
            this.m_btnOk.MinimumSize = new Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new Size(73, 22);
            this.m_btnOk.TabIndex = 2;
            this.m_btnOk.Text = "altoButton1";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Kind = AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new Point(204, 84);
            this.m_btnCancel.MaximumSize = new Size(73, 22);
            this.m_btnCancel.MinimumSize = new Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new Size(73, 22);
            this.m_btnCancel.TabIndex = 3;
            this.m_btnCancel.Text = "altoButton2";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // ADX2ExportLangaugeSubFolderForm
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new Size(300, 129);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_textBox);
            this.Controls.Add(this.m_lblTitle);
            this.DoubleBuffered = true;
            this.DrawBorder = false;
            this.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ADX2ExportLangaugeSubFolderForm";
            this.Padding = new Padding(20);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ADX2ExportLangaugeSubFolderForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
