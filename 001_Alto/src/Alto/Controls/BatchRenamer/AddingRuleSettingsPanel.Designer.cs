using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alto.Controls;
using Alto.Properties;

namespace Alto.Controls.BatchRenamer
{
    partial class AddingRuleSettingsPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private PictureBox m_picLogo;
        private Label m_lblMode;
        private RemoveButtonPicuterBox m_picRemoveButton;

        private AltoDoubleBufferedPanel m_pnlContent;
        private System.Windows.Forms.Label m_lblPosition;

        private System.Windows.Forms.Label m_lblAfterText;
        private AltoTextBox m_txtAfterText;
        private System.Windows.Forms.Label m_lblInsertStart;
        private AltoNumericUpDown m_nudPositionInsertPosition;

        private System.Windows.Forms.Label m_lblTextInsertPosition;
        private AltoComboBox2 m_cmbAddMode;
        private AltoComboBox2 m_cmbPosition;
        private AltoComboBox2 m_cmbAfterTextInsertPosition;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddingRuleSettingsPanel));
            this.m_picRemoveButton = new Alto.Controls.BatchRenamer.RemoveButtonPicuterBox();
            this.m_lblMode = new System.Windows.Forms.Label();
            this.m_picLogo = new System.Windows.Forms.PictureBox();
            this.m_pnlContent = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_lblPosition = new System.Windows.Forms.Label();
            this.m_lblAfterText = new System.Windows.Forms.Label();
            this.m_txtAfterText = new Alto.Controls.AltoTextBox();
            this.m_lblInsertStart = new System.Windows.Forms.Label();
            this.m_nudPositionInsertPosition = new Alto.Controls.AltoNumericUpDown();
            this.m_lblTextInsertPosition = new System.Windows.Forms.Label();
            this.m_cmbAddMode = new Alto.Controls.AltoComboBox2();
            this.m_cmbPosition = new Alto.Controls.AltoComboBox2();
            this.m_cmbAfterTextInsertPosition = new Alto.Controls.AltoComboBox2();
            ((System.ComponentModel.ISupportInitialize)(this.m_picRemoveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_picRemoveButton
            // 
            this.m_picRemoveButton.BackColor = System.Drawing.Color.Transparent;
            this.m_picRemoveButton.Image = ((System.Drawing.Image)(resources.GetObject("m_picRemoveButton.Image")));
            this.m_picRemoveButton.Location = new System.Drawing.Point(4, 5);
            this.m_picRemoveButton.Margin = new System.Windows.Forms.Padding(4, 5, 5, 3);
            this.m_picRemoveButton.Name = "m_picRemoveButton";
            this.m_picRemoveButton.Size = new System.Drawing.Size(13, 13);
            this.m_picRemoveButton.TabIndex = 4;
            this.m_picRemoveButton.TabStop = false;
            // 
            // m_lblMode
            // 
            this.m_lblMode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblMode.ForeColor = System.Drawing.Color.White;
            this.m_lblMode.Location = new System.Drawing.Point(110, 5);
            this.m_lblMode.Margin = new System.Windows.Forms.Padding(3, 5, 0, 3);
            this.m_lblMode.Name = "m_lblMode";
            this.m_lblMode.Size = new System.Drawing.Size(61, 21);
            this.m_lblMode.TabIndex = 0;
            this.m_lblMode.Text = "Adding";
            this.m_lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_picLogo
            // 
            this.m_picLogo.Image = Alto.Properties.Resources.RRSPAdditionIcon;
            this.m_picLogo.Location = new System.Drawing.Point(22, 5);
            this.m_picLogo.Margin = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.m_picLogo.Name = "m_picLogo";
            this.m_picLogo.Size = new System.Drawing.Size(82, 39);
            this.m_picLogo.TabIndex = 0;
            this.m_picLogo.TabStop = false;
            // 
            // m_pnlContent
            // 
            this.m_pnlContent.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));

            this.m_pnlContent.Location = new System.Drawing.Point(307, 5);
            this.m_pnlContent.Margin = new System.Windows.Forms.Padding(3, 5, 5, 3);
            this.m_pnlContent.Name = "m_pnlContent";
            this.m_pnlContent.Size = new System.Drawing.Size(208, 48);
            this.m_pnlContent.TabIndex = 9;
            // 
            // m_lblPosition
            // 
            this.m_lblPosition.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblPosition.ForeColor = System.Drawing.Color.White;
            this.m_lblPosition.Location = new System.Drawing.Point(110, 32);
            this.m_lblPosition.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_lblPosition.Name = "m_lblPosition";
            this.m_lblPosition.Size = new System.Drawing.Size(61, 21);
            this.m_lblPosition.TabIndex = 2;
            this.m_lblPosition.Text = "Position";
            this.m_lblPosition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblAfterText
            // 
            this.m_lblAfterText.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblAfterText.ForeColor = System.Drawing.Color.White;
            this.m_lblAfterText.Location = new System.Drawing.Point(110, 59);
            this.m_lblAfterText.Margin = new System.Windows.Forms.Padding(3, 3, 0, 5);
            this.m_lblAfterText.Name = "m_lblAfterText";
            this.m_lblAfterText.Size = new System.Drawing.Size(61, 19);
            this.m_lblAfterText.TabIndex = 6;
            this.m_lblAfterText.Text = "Text";
            this.m_lblAfterText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtAfterText
            // 
            this.m_txtAfterText.AcceptsReturn = false;
            this.m_txtAfterText.AccetpsTab = false;
            this.m_txtAfterText.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            this.m_txtAfterText.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            this.m_txtAfterText.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtAfterText.ForeColor = System.Drawing.Color.White;
            this.m_txtAfterText.HideSelection = true;
            this.m_txtAfterText.Location = new System.Drawing.Point(171, 59);
            this.m_txtAfterText.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.m_txtAfterText.MaxLength = 32767;
            this.m_txtAfterText.Modified = false;
            this.m_txtAfterText.Multiline = false;
            this.m_txtAfterText.Name = "m_txtAfterText";
            this.m_txtAfterText.PasswordChar = '\0';
            this.m_txtAfterText.ReadOnly = false;
            this.m_txtAfterText.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtAfterText.SelectedText = "";
            this.m_txtAfterText.SelectionLength = 0;
            this.m_txtAfterText.SelectionStart = 0;
            this.m_txtAfterText.Size = new System.Drawing.Size(100, 19);
            this.m_txtAfterText.TabIndex = 6;
            this.m_txtAfterText.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtAfterText.WordWrap = true;
            // 
            // m_lblInsertStart
            // 
            this.m_lblInsertStart.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblInsertStart.ForeColor = System.Drawing.Color.White;
            this.m_lblInsertStart.Location = new System.Drawing.Point(110, 59);
            this.m_lblInsertStart.Margin = new System.Windows.Forms.Padding(3, 3, 0, 5);
            this.m_lblInsertStart.Name = "m_lblInsertStart";
            this.m_lblInsertStart.Size = new System.Drawing.Size(61, 19);
            this.m_lblInsertStart.TabIndex = 4;
            this.m_lblInsertStart.Text = "Index";
            this.m_lblInsertStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_nudPositionInsertPosition
            // 
            this.m_nudPositionInsertPosition.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            this.m_nudPositionInsertPosition.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            this.m_nudPositionInsertPosition.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(13, 13, 13);
            this.m_nudPositionInsertPosition.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(23, 23, 23);
            this.m_nudPositionInsertPosition.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(171, 139, 18);
            this.m_nudPositionInsertPosition.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(178, 169, 135);
            this.m_nudPositionInsertPosition.ButtonWidth = 14;
            this.m_nudPositionInsertPosition.CallValueChangedEventDuringInput = false;
            this.m_nudPositionInsertPosition.DigitsForNotIntegerValue = 2;
            this.m_nudPositionInsertPosition.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_nudPositionInsertPosition.ForeColor = System.Drawing.Color.White;
            this.m_nudPositionInsertPosition.GoToNextControlByEnterKeyDown = false;
            this.m_nudPositionInsertPosition.Increment = 1D;
            this.m_nudPositionInsertPosition.IsInteger = true;
            this.m_nudPositionInsertPosition.Location = new System.Drawing.Point(171, 59);
            this.m_nudPositionInsertPosition.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_nudPositionInsertPosition.Maximum = 255D;
            this.m_nudPositionInsertPosition.MaximumSize = new System.Drawing.Size(50, 19);
            this.m_nudPositionInsertPosition.Minimum = 0D;
            this.m_nudPositionInsertPosition.MinimumSize = new System.Drawing.Size(50, 19);
            this.m_nudPositionInsertPosition.Name = "m_nudPositionInsertPosition";
            this.m_nudPositionInsertPosition.ReadOnly = false;
            this.m_nudPositionInsertPosition.Size = new System.Drawing.Size(50, 19);
            this.m_nudPositionInsertPosition.TabIndex = 5;
            this.m_nudPositionInsertPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_nudPositionInsertPosition.Value = 0D;
            // 
            // m_lblTextInsertPosition
            // 
            this.m_lblTextInsertPosition.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTextInsertPosition.ForeColor = System.Drawing.Color.White;
            this.m_lblTextInsertPosition.Location = new System.Drawing.Point(277, 59);
            this.m_lblTextInsertPosition.Margin = new System.Windows.Forms.Padding(6, 3, 0, 5);
            this.m_lblTextInsertPosition.Name = "m_lblTextInsertPosition";
            this.m_lblTextInsertPosition.Size = new System.Drawing.Size(72, 21);
            this.m_lblTextInsertPosition.TabIndex = 7;
            this.m_lblTextInsertPosition.Text = "Occurrences";
            this.m_lblTextInsertPosition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cmbAddMode
            // 
            this.m_cmbAddMode.BorderColor = System.Drawing.Color.FromArgb(76, 87, 101);
            this.m_cmbAddMode.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbAddMode.ButtonHot")));
            this.m_cmbAddMode.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbAddMode.ButtonNormal")));
            this.m_cmbAddMode.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbAddMode.ButtonPressed")));
            this.m_cmbAddMode.DropDownHeight = 100;
            this.m_cmbAddMode.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbAddMode.ForeColor = System.Drawing.Color.White;
            this.m_cmbAddMode.ItemHotBackColor = System.Drawing.Color.FromArgb(72, 86, 103);
            this.m_cmbAddMode.ItemHotForeColor = System.Drawing.Color.White;
            this.m_cmbAddMode.ItemNormalForeColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.m_cmbAddMode.Location = new System.Drawing.Point(171, 5);
            this.m_cmbAddMode.Margin = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.m_cmbAddMode.Name = "m_cmbAddMode";
            this.m_cmbAddMode.PopUpBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
            this.m_cmbAddMode.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(161, 171, 183);
            this.m_cmbAddMode.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            this.m_cmbAddMode.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(217, 221, 226);
            this.m_cmbAddMode.ScrollBarMinimumThumbHight = 10;
            this.m_cmbAddMode.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(150, 160, 172);
            this.m_cmbAddMode.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            this.m_cmbAddMode.ScrollBarTrackColor = System.Drawing.Color.FromArgb(58, 73, 90);
            this.m_cmbAddMode.SelectedIndex = -1;
            this.m_cmbAddMode.Size = new System.Drawing.Size(70, 21);
            this.m_cmbAddMode.TabIndex = 1;
            this.m_cmbAddMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbAddMode.TextBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
            // 
            // m_cmbPosition
            //
            this.m_cmbPosition.BorderColor = System.Drawing.Color.FromArgb(76, 87, 101);
            this.m_cmbPosition.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbPosition.ButtonHot")));
            this.m_cmbPosition.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbPosition.ButtonNormal")));
            this.m_cmbPosition.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbPosition.ButtonPressed")));
            this.m_cmbPosition.DropDownHeight = 100;
            this.m_cmbPosition.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbPosition.ForeColor = System.Drawing.Color.White;
            this.m_cmbPosition.ItemHotBackColor = System.Drawing.Color.FromArgb(72, 86, 103);
            this.m_cmbPosition.ItemHotForeColor = System.Drawing.Color.White;
            this.m_cmbPosition.ItemNormalForeColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.m_cmbPosition.Location = new System.Drawing.Point(171, 32);
            this.m_cmbPosition.Margin = new System.Windows.Forms.Padding(0, 3, 15, 3);
            this.m_cmbPosition.Name = "m_cmbPosition";
            this.m_cmbPosition.PopUpBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
            this.m_cmbPosition.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(161, 171, 183);
            this.m_cmbPosition.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            this.m_cmbPosition.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(217, 221, 226);
            this.m_cmbPosition.ScrollBarMinimumThumbHight = 10;
            this.m_cmbPosition.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(150, 160, 172);
            this.m_cmbPosition.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            this.m_cmbPosition.ScrollBarTrackColor = System.Drawing.Color.FromArgb(58, 73, 90);
            this.m_cmbPosition.SelectedIndex = -1;
            this.m_cmbPosition.Size = new System.Drawing.Size(100, 21);
            this.m_cmbPosition.TabIndex = 3;
            this.m_cmbPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbPosition.TextBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
            // 
            // m_cmbAfterTextInsertPosition
            // 
            this.m_cmbAfterTextInsertPosition.BorderColor = System.Drawing.Color.FromArgb(76, 87, 101);
            this.m_cmbAfterTextInsertPosition.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbAfterTextInsertPosition.ButtonHot")));
            this.m_cmbAfterTextInsertPosition.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbAfterTextInsertPosition.ButtonNormal")));
            this.m_cmbAfterTextInsertPosition.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbAfterTextInsertPosition.ButtonPressed")));
            this.m_cmbAfterTextInsertPosition.DropDownHeight = 100;
            this.m_cmbAfterTextInsertPosition.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbAfterTextInsertPosition.ForeColor = System.Drawing.Color.White;
            this.m_cmbAfterTextInsertPosition.ItemHotBackColor = System.Drawing.Color.FromArgb(72, 86, 103);
            this.m_cmbAfterTextInsertPosition.ItemHotForeColor = System.Drawing.Color.White;
            this.m_cmbAfterTextInsertPosition.ItemNormalForeColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.m_cmbAfterTextInsertPosition.Location = new System.Drawing.Point(349, 59);
            this.m_cmbAfterTextInsertPosition.Margin = new System.Windows.Forms.Padding(0, 3, 0, 5);
            this.m_cmbAfterTextInsertPosition.Name = "m_cmbAfterTextInsertPosition";
            this.m_cmbAfterTextInsertPosition.PopUpBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
            this.m_cmbAfterTextInsertPosition.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(161, 171, 183);
            this.m_cmbAfterTextInsertPosition.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            this.m_cmbAfterTextInsertPosition.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(217, 221, 226);
            this.m_cmbAfterTextInsertPosition.ScrollBarMinimumThumbHight = 10;
            this.m_cmbAfterTextInsertPosition.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(150, 160, 172);
            this.m_cmbAfterTextInsertPosition.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            this.m_cmbAfterTextInsertPosition.ScrollBarTrackColor = System.Drawing.Color.FromArgb(58, 73, 90);
            this.m_cmbAfterTextInsertPosition.SelectedIndex = -1;
            this.m_cmbAfterTextInsertPosition.Size = new System.Drawing.Size(100, 21);
            this.m_cmbAfterTextInsertPosition.TabIndex = 8;
            this.m_cmbAfterTextInsertPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbAfterTextInsertPosition.TextBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
            // 
            // AddingRuleSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(41, 55, 72);
            this.Controls.Add(this.m_cmbAfterTextInsertPosition);
            this.Controls.Add(this.m_cmbPosition);
            this.Controls.Add(this.m_cmbAddMode);
            this.Controls.Add(this.m_lblTextInsertPosition);
            this.Controls.Add(this.m_nudPositionInsertPosition);
            this.Controls.Add(this.m_lblInsertStart);
            this.Controls.Add(this.m_txtAfterText);
            this.Controls.Add(this.m_lblAfterText);
            this.Controls.Add(this.m_lblPosition);
            this.Controls.Add(this.m_pnlContent);
            this.Controls.Add(this.m_picRemoveButton);
            this.Controls.Add(this.m_lblMode);
            this.Controls.Add(this.m_picLogo);
            this.Name = "AddingRuleSettingsPanel";
            ((System.ComponentModel.ISupportInitialize)(this.m_picRemoveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
