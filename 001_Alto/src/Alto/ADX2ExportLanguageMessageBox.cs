/*
 * Borderless dialog that lists languages missing from the ADX2 project below a fixed sentence and
 * offers Ignore, Add and Cancel, whose dialog results are Ignore, OK and Cancel. The constructor
 * sizes the form to its text: the height stacks padding, label, a 20-pixel gap and the button row,
 * and the width is the larger of the button row and the label.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alto.Controls;

namespace Alto
{
    public class ADX2ExportLanguageMessageBox : AltoFormBase
    {
        private const string MESSAGE = "The following languages could not be found in the ADX2 project.";

        private System.ComponentModel.IContainer components;
        private AltoLabel m_lblMessage;
        private AltoButton m_btnIgnore;
        private AltoButton m_btnCancel;
        private AltoButton m_btnAdd;

        public ADX2ExportLanguageMessageBox(string languageLines)
        {
            InitializeComponent();
            m_lblMessage.ForeColor = Color.White;
            m_lblMessage.Font = Font;
            m_lblMessage.Text = MESSAGE + Environment.NewLine + languageLines;

            int height = Padding.Top;
            height += m_lblMessage.PreferredHeight;
            height += 20;
            height += m_btnAdd.Height;
            height += Padding.Bottom;
            Height = height;

            // At 96 DPI, with 73-pixel buttons and 20-pixel padding, this is 73 + 6 + 73 + 6 + 73
            // + 3 + 20 = 254.
            int minWidth = m_btnIgnore.Width + 6 + m_btnAdd.Width + 6 + m_btnCancel.Width + 3 + Padding.Right;
            int messageWidth = Padding.Left + m_lblMessage.PreferredWidth + Padding.Right;
            Width = Math.Max(minWidth, messageWidth);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ADX2ExportLanguageMessageBox));
            this.m_lblMessage = new AltoLabel();
            this.m_btnIgnore = new AltoButton();
            this.m_btnCancel = new AltoButton();
            this.m_btnAdd = new AltoButton();
            this.SuspendLayout();
            // 
            // m_lblMessage
            // 
            this.m_lblMessage.AutoSize = true;
            this.m_lblMessage.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblMessage.Location = new Point(23, 20);
            this.m_lblMessage.Name = "m_lblMessage";
            this.m_lblMessage.Size = new Size(360, 14);
            this.m_lblMessage.TabIndex = 0;
            this.m_lblMessage.Text = "The following languages could not be found int the ADX2 project.";
            // 
            // m_btnIgnore
            // 
            this.m_btnIgnore.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_btnIgnore.DialogResult = DialogResult.Ignore;
            this.m_btnIgnore.Kind = AltoButton.ButtonKind.ADX2LanguageIgnoreThem;
            this.m_btnIgnore.Location = new Point(151, 37);
            this.m_btnIgnore.MaximumSize = new Size(73, 22);
            this.m_btnIgnore.MinimumSize = new Size(73, 22);
            this.m_btnIgnore.Name = "m_btnIgnore";
            this.m_btnIgnore.Size = new Size(73, 22);
            this.m_btnIgnore.TabIndex = 1;
            this.m_btnIgnore.Text = "altoButton1";
            this.m_btnIgnore.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Kind = AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new Point(309, 37);
            this.m_btnCancel.MaximumSize = new Size(73, 22);
            this.m_btnCancel.MinimumSize = new Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new Size(73, 22);
            this.m_btnCancel.TabIndex = 3;
            this.m_btnCancel.Text = "altoButton3";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_btnAdd
            // 
            this.m_btnAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_btnAdd.DialogResult = DialogResult.OK;
            this.m_btnAdd.Kind = AltoButton.ButtonKind.ADX2LanguageAddThem;
            this.m_btnAdd.Location = new Point(230, 37);
            this.m_btnAdd.MaximumSize = new Size(73, 22);
            this.m_btnAdd.MinimumSize = new Size(73, 22);
            this.m_btnAdd.Name = "m_btnAdd";
            this.m_btnAdd.Size = new Size(73, 22);
            this.m_btnAdd.TabIndex = 2;
            this.m_btnAdd.Text = "altoButton1";
            this.m_btnAdd.UseVisualStyleBackColor = true;
            // 
            // ADX2ExportLanguageMessageBox
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new Size(405, 82);
            this.Controls.Add(this.m_btnAdd);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnIgnore);
            this.Controls.Add(this.m_lblMessage);
            this.DoubleBuffered = true;
            this.DrawBorder = false;
            this.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ADX2ExportLanguageMessageBox";
            this.Padding = new Padding(20);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ADX2ExportLanguageMessageBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
