/*
 * Creates the panel's controls and lays them out at a fixed 520 by 139 size. Both path text boxes
 * are read-only, so the user cannot type paths; they are filled by the picker buttons or by
 * restored settings. The root-folder button starts disabled, and Dispose releases the components
 * container.
 */
using Alto.Data;
namespace Alto.Controls.BatchRenamer
{
    partial class MappingRuleSettingsPanel
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region UI Components Setup
        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MappingRuleSettingsPanel));
            this.m_btnOpenExcelFile = new Alto.Controls.AltoBorderingButton();
            this.m_txtExcelFile = new Alto.Controls.AltoTextBox();
            this.m_lblExcelFile = new System.Windows.Forms.Label();
            this.m_picLogo = new System.Windows.Forms.PictureBox();
            this.m_picRemoveButton = new Alto.Controls.BatchRenamer.RemoveButtonPicuterBox();
            this.m_lblOriginalFilePath = new System.Windows.Forms.Label();
            this.m_lblNewFilePath = new System.Windows.Forms.Label();
            this.m_lblSheet = new System.Windows.Forms.Label();
            this.m_cmbSheet = new Alto.Controls.AltoComboBox2();
            this.m_cmbBeforeFilePathColumn = new Alto.Controls.AltoComboBox2();
            this.m_cmbAfterFilePathColumn = new Alto.Controls.AltoComboBox2();
            this.m_lblStartingRow = new System.Windows.Forms.Label();
            this.m_cmbStaringRow = new Alto.Controls.AltoComboBox2();
            this.m_chkRelativePath = new Alto.Controls.AltoCheckBox();
            this.m_txtRelativePathRoot = new Alto.Controls.AltoTextBox();
            this.m_btnRelativePathRoot = new Alto.Controls.AltoBorderingButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picRemoveButton)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnOpenExcelFile
            // 
            this.m_btnOpenExcelFile.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnOpenExcelFile.Location = new System.Drawing.Point(323, 5);
            this.m_btnOpenExcelFile.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.m_btnOpenExcelFile.Name = "m_btnOpenExcelFile";
            this.m_btnOpenExcelFile.Size = new System.Drawing.Size(19, 19);
            this.m_btnOpenExcelFile.TabIndex = 2;
            this.m_btnOpenExcelFile.Text = "altoBorderingButton1";
            this.m_btnOpenExcelFile.UseVisualStyleBackColor = true;
            // 
            // m_txtExcelFile
            // 
            this.m_txtExcelFile.AcceptsReturn = false;
            this.m_txtExcelFile.AccetpsTab = false;
            this.m_txtExcelFile.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtExcelFile.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtExcelFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtExcelFile.ForeColor = System.Drawing.Color.White;
            this.m_txtExcelFile.HideSelection = true;
            this.m_txtExcelFile.Location = new System.Drawing.Point(171, 5);
            this.m_txtExcelFile.MaxLength = 32767;
            this.m_txtExcelFile.Modified = false;
            this.m_txtExcelFile.Multiline = false;
            this.m_txtExcelFile.Name = "m_txtExcelFile";
            this.m_txtExcelFile.PasswordChar = '\0';
            this.m_txtExcelFile.ReadOnly = true;
            this.m_txtExcelFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtExcelFile.SelectedText = "";
            this.m_txtExcelFile.SelectionLength = 0;
            this.m_txtExcelFile.SelectionStart = 0;
            this.m_txtExcelFile.Size = new System.Drawing.Size(146, 19);
            this.m_txtExcelFile.TabIndex = 1;
            this.m_txtExcelFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtExcelFile.WordWrap = true;
            // 
            // m_lblExcelFile
            // 
            this.m_lblExcelFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblExcelFile.ForeColor = System.Drawing.Color.White;
            this.m_lblExcelFile.Location = new System.Drawing.Point(110, 5);
            this.m_lblExcelFile.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblExcelFile.Name = "m_lblExcelFile";
            this.m_lblExcelFile.Size = new System.Drawing.Size(61, 19);
            this.m_lblExcelFile.TabIndex = 0;
            this.m_lblExcelFile.Text = "Excel file";
            this.m_lblExcelFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_picLogo
            // 
            this.m_picLogo.Image = global::Alto.Properties.Resources.RRSPMappingIcon;
            this.m_picLogo.Location = new System.Drawing.Point(22, 5);
            this.m_picLogo.Margin = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.m_picLogo.Name = "m_picLogo";
            this.m_picLogo.Size = new System.Drawing.Size(82, 39);
            this.m_picLogo.TabIndex = 7;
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
            this.m_picRemoveButton.TabIndex = 6;
            this.m_picRemoveButton.TabStop = false;
            // 
            // m_lblOriginalFilePath
            // 
            this.m_lblOriginalFilePath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblOriginalFilePath.ForeColor = System.Drawing.Color.White;
            this.m_lblOriginalFilePath.Location = new System.Drawing.Point(110, 56);
            this.m_lblOriginalFilePath.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblOriginalFilePath.Name = "m_lblOriginalFilePath";
            this.m_lblOriginalFilePath.Size = new System.Drawing.Size(191, 21);
            this.m_lblOriginalFilePath.TabIndex = 8;
            this.m_lblOriginalFilePath.Text = "Column with original path / name";
            this.m_lblOriginalFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblNewFilePath
            // 
            this.m_lblNewFilePath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblNewFilePath.ForeColor = System.Drawing.Color.White;
            this.m_lblNewFilePath.Location = new System.Drawing.Point(110, 83);
            this.m_lblNewFilePath.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblNewFilePath.Name = "m_lblNewFilePath";
            this.m_lblNewFilePath.Size = new System.Drawing.Size(191, 21);
            this.m_lblNewFilePath.TabIndex = 10;
            this.m_lblNewFilePath.Text = "Column with new path / name";
            this.m_lblNewFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblSheet
            // 
            this.m_lblSheet.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSheet.ForeColor = System.Drawing.Color.White;
            this.m_lblSheet.Location = new System.Drawing.Point(354, 5);
            this.m_lblSheet.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.m_lblSheet.Name = "m_lblSheet";
            this.m_lblSheet.Size = new System.Drawing.Size(38, 19);
            this.m_lblSheet.TabIndex = 3;
            this.m_lblSheet.Text = "Sheet";
            this.m_lblSheet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cmbSheet
            // 
            this.m_cmbSheet.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbSheet.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbSheet.ButtonHot")));
            this.m_cmbSheet.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbSheet.ButtonNormal")));
            this.m_cmbSheet.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbSheet.ButtonPressed")));
            this.m_cmbSheet.DropDownHeight = 100;
            this.m_cmbSheet.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbSheet.ForeColor = System.Drawing.Color.White;
            this.m_cmbSheet.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
            this.m_cmbSheet.ItemHotForeColor = System.Drawing.Color.White;
            this.m_cmbSheet.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
            this.m_cmbSheet.Location = new System.Drawing.Point(398, 4);
            this.m_cmbSheet.Margin = new System.Windows.Forms.Padding(3, 4, 6, 3);
            this.m_cmbSheet.Name = "m_cmbSheet";
            this.m_cmbSheet.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            this.m_cmbSheet.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_cmbSheet.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbSheet.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_cmbSheet.ScrollBarMinimumThumbHight = 10;
            this.m_cmbSheet.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_cmbSheet.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbSheet.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_cmbSheet.SelectedIndex = -1;
            this.m_cmbSheet.Size = new System.Drawing.Size(116, 21);
            this.m_cmbSheet.TabIndex = 4;
            this.m_cmbSheet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbSheet.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_cmbBeforeFilePathColumn
            // 
            this.m_cmbBeforeFilePathColumn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbBeforeFilePathColumn.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbBeforeFilePathColumn.ButtonHot")));
            this.m_cmbBeforeFilePathColumn.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbBeforeFilePathColumn.ButtonNormal")));
            this.m_cmbBeforeFilePathColumn.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbBeforeFilePathColumn.ButtonPressed")));
            this.m_cmbBeforeFilePathColumn.DropDownHeight = 100;
            this.m_cmbBeforeFilePathColumn.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbBeforeFilePathColumn.ForeColor = System.Drawing.Color.White;
            this.m_cmbBeforeFilePathColumn.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
            this.m_cmbBeforeFilePathColumn.ItemHotForeColor = System.Drawing.Color.White;
            this.m_cmbBeforeFilePathColumn.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
            this.m_cmbBeforeFilePathColumn.Location = new System.Drawing.Point(307, 56);
            this.m_cmbBeforeFilePathColumn.Name = "m_cmbBeforeFilePathColumn";
            this.m_cmbBeforeFilePathColumn.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            this.m_cmbBeforeFilePathColumn.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_cmbBeforeFilePathColumn.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbBeforeFilePathColumn.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_cmbBeforeFilePathColumn.ScrollBarMinimumThumbHight = 10;
            this.m_cmbBeforeFilePathColumn.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_cmbBeforeFilePathColumn.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbBeforeFilePathColumn.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_cmbBeforeFilePathColumn.SelectedIndex = -1;
            this.m_cmbBeforeFilePathColumn.Size = new System.Drawing.Size(80, 21);
            this.m_cmbBeforeFilePathColumn.TabIndex = 9;
            this.m_cmbBeforeFilePathColumn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbBeforeFilePathColumn.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_cmbAfterFilePathColumn
            // 
            this.m_cmbAfterFilePathColumn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbAfterFilePathColumn.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbAfterFilePathColumn.ButtonHot")));
            this.m_cmbAfterFilePathColumn.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbAfterFilePathColumn.ButtonNormal")));
            this.m_cmbAfterFilePathColumn.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbAfterFilePathColumn.ButtonPressed")));
            this.m_cmbAfterFilePathColumn.DropDownHeight = 100;
            this.m_cmbAfterFilePathColumn.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbAfterFilePathColumn.ForeColor = System.Drawing.Color.White;
            this.m_cmbAfterFilePathColumn.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
            this.m_cmbAfterFilePathColumn.ItemHotForeColor = System.Drawing.Color.White;
            this.m_cmbAfterFilePathColumn.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
            this.m_cmbAfterFilePathColumn.Location = new System.Drawing.Point(307, 83);
            this.m_cmbAfterFilePathColumn.Name = "m_cmbAfterFilePathColumn";
            this.m_cmbAfterFilePathColumn.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            this.m_cmbAfterFilePathColumn.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_cmbAfterFilePathColumn.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbAfterFilePathColumn.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_cmbAfterFilePathColumn.ScrollBarMinimumThumbHight = 10;
            this.m_cmbAfterFilePathColumn.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_cmbAfterFilePathColumn.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbAfterFilePathColumn.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_cmbAfterFilePathColumn.SelectedIndex = -1;
            this.m_cmbAfterFilePathColumn.Size = new System.Drawing.Size(80, 21);
            this.m_cmbAfterFilePathColumn.TabIndex = 11;
            this.m_cmbAfterFilePathColumn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbAfterFilePathColumn.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_lblStartingRow
            // 
            this.m_lblStartingRow.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblStartingRow.ForeColor = System.Drawing.Color.White;
            this.m_lblStartingRow.Location = new System.Drawing.Point(110, 110);
            this.m_lblStartingRow.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblStartingRow.Name = "m_lblStartingRow";
            this.m_lblStartingRow.Size = new System.Drawing.Size(191, 21);
            this.m_lblStartingRow.TabIndex = 12;
            this.m_lblStartingRow.Text = "Starting row";
            this.m_lblStartingRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cmbStaringRow
            // 
            this.m_cmbStaringRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbStaringRow.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbStaringRow.ButtonHot")));
            this.m_cmbStaringRow.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbStaringRow.ButtonNormal")));
            this.m_cmbStaringRow.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbStaringRow.ButtonPressed")));
            this.m_cmbStaringRow.DropDownHeight = 100;
            this.m_cmbStaringRow.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbStaringRow.ForeColor = System.Drawing.Color.White;
            this.m_cmbStaringRow.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
            this.m_cmbStaringRow.ItemHotForeColor = System.Drawing.Color.White;
            this.m_cmbStaringRow.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
            this.m_cmbStaringRow.Location = new System.Drawing.Point(307, 110);
            this.m_cmbStaringRow.Name = "m_cmbStaringRow";
            this.m_cmbStaringRow.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            this.m_cmbStaringRow.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_cmbStaringRow.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbStaringRow.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_cmbStaringRow.ScrollBarMinimumThumbHight = 10;
            this.m_cmbStaringRow.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_cmbStaringRow.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbStaringRow.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_cmbStaringRow.SelectedIndex = -1;
            this.m_cmbStaringRow.Size = new System.Drawing.Size(80, 21);
            this.m_cmbStaringRow.TabIndex = 13;
            this.m_cmbStaringRow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbStaringRow.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_chkRelativePath
            // 
            this.m_chkRelativePath.Location = new System.Drawing.Point(113, 30);
            this.m_chkRelativePath.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkRelativePath.Name = "m_chkRelativePath";
            this.m_chkRelativePath.Size = new System.Drawing.Size(96, 19);
            this.m_chkRelativePath.TabIndex = 5;
            this.m_chkRelativePath.Text = "Relative path";
            this.m_chkRelativePath.UseVisualStyleBackColor = true;
            // 
            // m_txtRelativePathRoot
            // 
            this.m_txtRelativePathRoot.AcceptsReturn = false;
            this.m_txtRelativePathRoot.AccetpsTab = false;
            this.m_txtRelativePathRoot.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtRelativePathRoot.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtRelativePathRoot.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtRelativePathRoot.ForeColor = System.Drawing.Color.White;
            this.m_txtRelativePathRoot.HideSelection = true;
            this.m_txtRelativePathRoot.Location = new System.Drawing.Point(215, 31);
            this.m_txtRelativePathRoot.MaxLength = 32767;
            this.m_txtRelativePathRoot.Modified = false;
            this.m_txtRelativePathRoot.Multiline = false;
            this.m_txtRelativePathRoot.Name = "m_txtRelativePathRoot";
            this.m_txtRelativePathRoot.PasswordChar = '\0';
            this.m_txtRelativePathRoot.ReadOnly = true;
            this.m_txtRelativePathRoot.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtRelativePathRoot.SelectedText = "";
            this.m_txtRelativePathRoot.SelectionLength = 0;
            this.m_txtRelativePathRoot.SelectionStart = 0;
            this.m_txtRelativePathRoot.Size = new System.Drawing.Size(274, 19);
            this.m_txtRelativePathRoot.TabIndex = 6;
            this.m_txtRelativePathRoot.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtRelativePathRoot.WordWrap = true;
            // 
            // m_btnRelativePathRoot
            // 
            this.m_btnRelativePathRoot.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnRelativePathRoot.Enabled = false;
            this.m_btnRelativePathRoot.Location = new System.Drawing.Point(495, 31);
            this.m_btnRelativePathRoot.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.m_btnRelativePathRoot.Name = "m_btnRelativePathRoot";
            this.m_btnRelativePathRoot.Size = new System.Drawing.Size(19, 19);
            this.m_btnRelativePathRoot.TabIndex = 7;
            this.m_btnRelativePathRoot.Text = "altoBorderingButton1";
            this.m_btnRelativePathRoot.UseVisualStyleBackColor = true;
            // 
            // MappingRuleSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_btnRelativePathRoot);
            this.Controls.Add(this.m_txtRelativePathRoot);
            this.Controls.Add(this.m_chkRelativePath);
            this.Controls.Add(this.m_cmbStaringRow);
            this.Controls.Add(this.m_lblStartingRow);
            this.Controls.Add(this.m_cmbAfterFilePathColumn);
            this.Controls.Add(this.m_cmbBeforeFilePathColumn);
            this.Controls.Add(this.m_cmbSheet);
            this.Controls.Add(this.m_lblSheet);
            this.Controls.Add(this.m_lblNewFilePath);
            this.Controls.Add(this.m_lblOriginalFilePath);
            this.Controls.Add(this.m_btnOpenExcelFile);
            this.Controls.Add(this.m_txtExcelFile);
            this.Controls.Add(this.m_lblExcelFile);
            this.Controls.Add(this.m_picLogo);
            this.Controls.Add(this.m_picRemoveButton);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.MaximumSize = new System.Drawing.Size(520, 139);
            this.MinimumSize = new System.Drawing.Size(520, 139);
            this.Name = "MappingRuleSettingsPanel";
            this.Size = new System.Drawing.Size(520, 139);
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picRemoveButton)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion // UI Components Setup

        #region UI Components
        /// <summary>
        /// Created in InitializeComponent; the other part of the class attaches their event
        /// handlers in OnLoad.
        /// </summary>
        AltoBorderingButton m_btnOpenExcelFile;
        AltoTextBox m_txtExcelFile;
        System.Windows.Forms.Label m_lblExcelFile;
        RemoveButtonPicuterBox m_picRemoveButton;
        System.Windows.Forms.PictureBox m_picLogo;
        System.Windows.Forms.Label m_lblOriginalFilePath;
        System.Windows.Forms.Label m_lblNewFilePath;
        System.Windows.Forms.Label m_lblSheet;
        AltoComboBox2 m_cmbSheet;
        AltoComboBox2 m_cmbBeforeFilePathColumn;
        AltoComboBox2 m_cmbAfterFilePathColumn;
        System.Windows.Forms.Label m_lblStartingRow;
        AltoComboBox2 m_cmbStaringRow;
        AltoCheckBox m_chkRelativePath;
        AltoTextBox m_txtRelativePathRoot;
        AltoBorderingButton m_btnRelativePathRoot;
        #endregion // UI Components
    }
}
