using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls.BatchRenamer
{
    public partial class RemovingRuleSettingsPanel : RenamingRuleSettingsPanelBase
    {
        private System.ComponentModel.IContainer components;

        #region このメソッドは UI デザイナでのサポートに必要です。このメソッドのコードをエディタで変更しないでください。
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		private PictureBox m_picLogo;
        private RemoveButtonPicuterBox m_picRemoveButton;

		private Label m_lblMode;
		private Panel m_pnlContent;
        private AltoComboBox2 m_cmbRemoveMode;
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemovingRuleSettingsPanel));
            this.m_picLogo = new System.Windows.Forms.PictureBox();
            this.m_picRemoveButton = new Alto.Controls.BatchRenamer.RemoveButtonPicuterBox();
            this.m_lblMode = new System.Windows.Forms.Label();
            this.m_pnlContent = new System.Windows.Forms.Panel();
            this.m_cmbRemoveMode = new Alto.Controls.AltoComboBox2();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picRemoveButton)).BeginInit();
            this.SuspendLayout();
            // 
            // m_picLogo
            // 
            this.m_picLogo.Image = global::Alto.Properties.Resources.RRSPRemovalIcon;
            this.m_picLogo.Location = new System.Drawing.Point(22, 5);
            this.m_picLogo.Margin = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.m_picLogo.Name = "m_picLogo";
            this.m_picLogo.Size = new System.Drawing.Size(82, 39);
            this.m_picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_picLogo.TabIndex = 0;
            this.m_picLogo.TabStop = false;
            // 
            // m_picRemoveButton
            // 
            this.m_picRemoveButton.BackColor = System.Drawing.Color.Transparent;
            this.m_picRemoveButton.Image = ((System.Drawing.Image)(resources.GetObject("m_picRemoveButton.Image")));
            this.m_picRemoveButton.Location = new System.Drawing.Point(4, 5);
            this.m_picRemoveButton.Margin = new System.Windows.Forms.Padding(4, 5, 5, 3);
            this.m_picRemoveButton.Name = "m_picRemoveButton";
            this.m_picRemoveButton.Size = new System.Drawing.Size(13, 13);
            this.m_picRemoveButton.TabIndex = 5;
            this.m_picRemoveButton.TabStop = false;
            // 
            // m_lblMode
            // 
            this.m_lblMode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblMode.ForeColor = System.Drawing.Color.White;
            this.m_lblMode.Location = new System.Drawing.Point(110, 5);
            this.m_lblMode.Margin = new System.Windows.Forms.Padding(3, 5, 0, 10);
            this.m_lblMode.Name = "m_lblMode";
            this.m_lblMode.Size = new System.Drawing.Size(60, 21);
            this.m_lblMode.TabIndex = 0;
            this.m_lblMode.Text = "Removing";
            this.m_lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_pnlContent
            // 
            this.m_pnlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlContent.Location = new System.Drawing.Point(307, 5);
            this.m_pnlContent.Margin = new System.Windows.Forms.Padding(3, 5, 5, 5);
            this.m_pnlContent.Name = "m_pnlContent";
            this.m_pnlContent.Size = new System.Drawing.Size(208, 75);
            this.m_pnlContent.TabIndex = 2;
            // 
            // m_cmbRemoveMode
            // 
            this.m_cmbRemoveMode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbRemoveMode.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbRemoveMode.ButtonHot")));
            this.m_cmbRemoveMode.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbRemoveMode.ButtonNormal")));
            this.m_cmbRemoveMode.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbRemoveMode.ButtonPressed")));
            this.m_cmbRemoveMode.DropDownHeight = 100;
            this.m_cmbRemoveMode.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbRemoveMode.ForeColor = System.Drawing.Color.White;
            this.m_cmbRemoveMode.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
            this.m_cmbRemoveMode.ItemHotForeColor = System.Drawing.Color.White;
            this.m_cmbRemoveMode.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
            this.m_cmbRemoveMode.Location = new System.Drawing.Point(170, 5);
            this.m_cmbRemoveMode.Margin = new System.Windows.Forms.Padding(0, 5, 15, 10);
            this.m_cmbRemoveMode.Name = "m_cmbRemoveMode";
            this.m_cmbRemoveMode.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            this.m_cmbRemoveMode.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_cmbRemoveMode.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbRemoveMode.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_cmbRemoveMode.ScrollBarMinimumThumbHight = 10;
            this.m_cmbRemoveMode.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_cmbRemoveMode.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbRemoveMode.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_cmbRemoveMode.SelectedIndex = -1;
            this.m_cmbRemoveMode.Size = new System.Drawing.Size(105, 21);
            this.m_cmbRemoveMode.TabIndex = 1;
            this.m_cmbRemoveMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbRemoveMode.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // RemovingRuleSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.Controls.Add(this.m_cmbRemoveMode);
            this.Controls.Add(this.m_pnlContent);
            this.Controls.Add(this.m_lblMode);
            this.Controls.Add(this.m_picRemoveButton);
            this.Controls.Add(this.m_picLogo);
            this.Name = "RemovingRuleSettingsPanel";
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picRemoveButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
