namespace Alto
{
  partial class RenameToolSelectLanguageForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameToolSelectLanguageForm));
      this.m_adgvLanguages = new Alto.Controls.AltoDataGirdView();
      this.m_columnLanguages = new Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn();
      this.m_btnCancel = new Alto.Controls.AltoButton();
      this.m_btnOk = new Alto.Controls.AltoButton();
      this.m_lblLanguages = new Alto.Controls.AltoLabel();
      this.m_lblCharacters = new Alto.Controls.AltoLabel();
      this.m_adgvCharacters = new Alto.Controls.AltoDataGirdView();
      this.fullTextCheckBoxCellColumn1 = new Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn();
      ((System.ComponentModel.ISupportInitialize)(this.m_adgvLanguages)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_adgvCharacters)).BeginInit();
      this.SuspendLayout();
      // 
      // m_adgvLanguages
      // 
      this.m_adgvLanguages.AllowUserToAddRows = false;
      this.m_adgvLanguages.AllowUserToDeleteRows = false;
      this.m_adgvLanguages.AllowUserToResizeColumns = false;
      this.m_adgvLanguages.AllowUserToResizeRows = false;
      this.m_adgvLanguages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.m_adgvLanguages.BackgroundColor = System.Drawing.Color.FromArgb(32, 47, 64);
      this.m_adgvLanguages.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.m_adgvLanguages.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      this.m_adgvLanguages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.m_adgvLanguages.ColumnHeadersVisible = false;
      this.m_adgvLanguages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
      this.m_columnLanguages});
      this.m_adgvLanguages.GridColor = System.Drawing.Color.FromArgb(32, 47, 64);
      this.m_adgvLanguages.Location = new System.Drawing.Point(13, 39);
      this.m_adgvLanguages.Margin = new System.Windows.Forms.Padding(3, 2, 3, 6);
      this.m_adgvLanguages.MultiSelect = false;
      this.m_adgvLanguages.Name = "m_adgvLanguages";
      this.m_adgvLanguages.RowHeadersVisible = false;
      this.m_adgvLanguages.RowTemplate.Height = 21;
      this.m_adgvLanguages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.m_adgvLanguages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.m_adgvLanguages.ShowCellErrors = false;
      this.m_adgvLanguages.ShowCellToolTips = false;
      this.m_adgvLanguages.ShowEditingIcon = false;
      this.m_adgvLanguages.ShowRowErrors = false;
      this.m_adgvLanguages.Size = new System.Drawing.Size(356, 257);
      this.m_adgvLanguages.TabIndex = 1;
      // 
      // m_columnLanguages
      // 
      this.m_columnLanguages.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(32, 47, 64);
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(40, 59, 80);
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
      this.m_columnLanguages.DefaultCellStyle = dataGridViewCellStyle1;
      this.m_columnLanguages.HeaderText = "Languages";
      this.m_columnLanguages.Name = "m_columnLanguages";
      this.m_columnLanguages.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // m_btnCancel
      // 
      this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
      this.m_btnCancel.Location = new System.Drawing.Point(296, 604);
      this.m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
      this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
      this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
      this.m_btnCancel.TabIndex = 5;
      this.m_btnCancel.Text = "altoButton2";
      this.m_btnCancel.UseVisualStyleBackColor = true;
      // 
      // m_btnOk
      // 
      this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
      this.m_btnOk.Location = new System.Drawing.Point(217, 604);
      this.m_btnOk.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
      this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
      this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
      this.m_btnOk.Name = "m_btnOk";
      this.m_btnOk.Size = new System.Drawing.Size(73, 22);
      this.m_btnOk.TabIndex = 4;
      this.m_btnOk.Text = "altoButton1";
      this.m_btnOk.UseVisualStyleBackColor = true;
      // 
      // m_lblLanguages
      // 
      this.m_lblLanguages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.m_lblLanguages.AutoSize = true;
      this.m_lblLanguages.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
      this.m_lblLanguages.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_lblLanguages.Location = new System.Drawing.Point(13, 20);
      this.m_lblLanguages.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
      this.m_lblLanguages.Name = "m_lblLanguages";
      this.m_lblLanguages.Size = new System.Drawing.Size(354, 14);
      this.m_lblLanguages.TabIndex = 0;
      this.m_lblLanguages.Text = "Please select the languages for which you want to add the files.";
      // 
      // m_lblCharacters
      // 
      this.m_lblCharacters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.m_lblCharacters.AutoSize = true;
      this.m_lblCharacters.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
      this.m_lblCharacters.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_lblCharacters.Location = new System.Drawing.Point(13, 312);
      this.m_lblCharacters.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
      this.m_lblCharacters.Name = "m_lblCharacters";
      this.m_lblCharacters.Size = new System.Drawing.Size(354, 14);
      this.m_lblCharacters.TabIndex = 2;
      this.m_lblCharacters.Text = "Please select the characters for whom you want to add the files.";
      // 
      // m_adgvCharacters
      // 
      this.m_adgvCharacters.AllowUserToAddRows = false;
      this.m_adgvCharacters.AllowUserToDeleteRows = false;
      this.m_adgvCharacters.AllowUserToResizeColumns = false;
      this.m_adgvCharacters.AllowUserToResizeRows = false;
      this.m_adgvCharacters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.m_adgvCharacters.BackgroundColor = System.Drawing.Color.FromArgb(32, 47, 64);
      this.m_adgvCharacters.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.m_adgvCharacters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      this.m_adgvCharacters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.m_adgvCharacters.ColumnHeadersVisible = false;
      this.m_adgvCharacters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
      this.fullTextCheckBoxCellColumn1});
      this.m_adgvCharacters.GridColor = System.Drawing.Color.FromArgb(32, 47, 64);
      this.m_adgvCharacters.Location = new System.Drawing.Point(13, 331);
      this.m_adgvCharacters.Margin = new System.Windows.Forms.Padding(3, 2, 3, 6);
      this.m_adgvCharacters.MultiSelect = false;
      this.m_adgvCharacters.Name = "m_adgvCharacters";
      this.m_adgvCharacters.RowHeadersVisible = false;
      this.m_adgvCharacters.RowTemplate.Height = 21;
      this.m_adgvCharacters.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.m_adgvCharacters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.m_adgvCharacters.ShowCellErrors = false;
      this.m_adgvCharacters.ShowCellToolTips = false;
      this.m_adgvCharacters.ShowEditingIcon = false;
      this.m_adgvCharacters.ShowRowErrors = false;
      this.m_adgvCharacters.Size = new System.Drawing.Size(356, 257);
      this.m_adgvCharacters.TabIndex = 3;
      // 
      // fullTextCheckBoxCellColumn1
      // 
      this.fullTextCheckBoxCellColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(32, 47, 64);
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(40, 59, 80);
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
      this.fullTextCheckBoxCellColumn1.DefaultCellStyle = dataGridViewCellStyle2;
      this.fullTextCheckBoxCellColumn1.HeaderText = "Languages";
      this.fullTextCheckBoxCellColumn1.Name = "fullTextCheckBoxCellColumn1";
      this.fullTextCheckBoxCellColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // RenameToolSelectLanguageForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(382, 639);
      this.Controls.Add(this.m_adgvCharacters);
      this.Controls.Add(this.m_lblCharacters);
      this.Controls.Add(this.m_adgvLanguages);
      this.Controls.Add(this.m_btnCancel);
      this.Controls.Add(this.m_btnOk);
      this.Controls.Add(this.m_lblLanguages);
      this.DoubleBuffered = true;
      this.DrawBorder = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "RenameToolSelectLanguageForm";
      this.Padding = new System.Windows.Forms.Padding(10);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Select Language";
      ((System.ComponentModel.ISupportInitialize)(this.m_adgvLanguages)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_adgvCharacters)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private Alto.Controls.AltoLabel m_lblLanguages;
    private Alto.Controls.AltoButton m_btnOk;
    private Alto.Controls.AltoButton m_btnCancel;
    private Alto.Controls.AltoDataGirdView m_adgvLanguages;
    private Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn m_columnLanguages;
    private Alto.Controls.AltoLabel m_lblCharacters;
    private Alto.Controls.AltoDataGirdView m_adgvCharacters;
    private Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn fullTextCheckBoxCellColumn1;
  }
}
