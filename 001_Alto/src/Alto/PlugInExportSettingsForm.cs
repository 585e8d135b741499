/*
 * Settings dialog and driver for exporting the project through an exporter plug-in. The Exporter
 * property must be set before the path button is clicked or Export is called, because both use the
 * plug-in without a null check. The path button shows a save dialog with the plug-in's filter and
 * enables Export. Export then hands the chosen path, the reference language, the other languages
 * and each reference file's localized paths to the plug-in. Unlike the Excel form, it keeps its
 * own static folder rather than using the base class fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alto.Controls;
using AltoPlugIns;

namespace Alto
{
	/// <summary>
	/// Setting of exporting project
	/// </summary>
	public class PlugInExportSettingsForm : ExportProjectSettingsFormBase
	{
		/// <summary>
		/// Shared by all instances for the life of the process, so the dialog reopens in the last
		/// used folder; it starts at Documents.
		/// </summary>
		private static string	m_s_lastSaveLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
		private IExporterPlugIn m_exporter;

		private IContainer components;
		private AltoLabel m_lblProject;
		private AltoTextBox m_txtProject;
		private AltoBorderingButton m_btnProject;
		private AltoCheckBox m_chkOpenAfterExport;
		private AltoButton m_btnOk;
		private AltoButton m_btnCancel;

		public IExporterPlugIn Exporter
		{ set { m_exporter = value; } }

		public PlugInExportSettingsForm()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			// Change Form Icon
			IconImage = Properties.Resources.PluginSelected;

			// Border
			m_txtProject.BackColor = BackColor;

			// Only direct child controls are restyled; the loop does not descend into nested
			// controls.
			foreach (Control control in Controls)
			{
				control.ForeColor = Color.White;
				control.Font = Font;
			}


			m_btnOk.Enabled			= false;
			m_btnProject.Click		+= new EventHandler(m_btnProject_Click);

			base.OnLoad(e);
		}

		public bool Export()
		{
			/* 
			 * call plugin in DLL
			 */

			m_exporter.Initialize(m_txtProject.Text);

			string					referenceLanguage		= Globals.Project.SourceProject.ReferenceLanguage;
			List<string>			srcLangues				= new List<string>();
			Dictionary<string, List<string>> localizedPaths = new Dictionary<string, List<string>>();

			// Build Data for Export.
			foreach (string filePath in Globals.Project.ReferencePaths)
			{
				localizedPaths.Add(filePath, new List<string>());

				foreach (string language in Globals.Project.SourceProject.Languages)
				{
					if (language != Globals.Project.SourceProject.ReferenceLanguage)
					{
						// The check keeps srcLangues distinct, because this inner loop repeats for
						// every reference path.
						if (!srcLangues.Contains(language))
						{
							srcLangues.Add(language);
						}

						localizedPaths[filePath].Add(Globals.Project.SourceProject.GetLocalizedPath(filePath, language));
					}
				}
			}

			bool retValue = m_exporter.Export(	referenceLanguage,
												srcLangues,
												localizedPaths);



			if (retValue && m_chkOpenAfterExport.Checked)
			{
				// Runs only after a successful export, opening the exported file with the program
				// the shell associates with its extension.
				System.Diagnostics.Process.Start(m_txtProject.Text);
			}

			return retValue;
			
		}

		private void m_btnProject_Click(object sender, EventArgs e)
		{
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = m_s_lastSaveLocation;
                dialog.Filter		= m_exporter.ProjectFilterString;
                dialog.FilterIndex	= 1;

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_txtProject.Text			= dialog.FileName;
                    m_s_lastSaveLocation		= System.IO.Path.GetDirectoryName(dialog.FileName);
                    // OK is enabled directly here instead of through CheckOkButtonEnable, which
                    // this form does not override.
                    m_btnOk.Enabled				= true;
                }
            }
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlugInExportSettingsForm));
            this.m_lblProject = new Alto.Controls.AltoLabel();
            this.m_txtProject = new Alto.Controls.AltoTextBox();
            this.m_btnProject = new Alto.Controls.AltoBorderingButton();
            this.m_chkOpenAfterExport = new Alto.Controls.AltoCheckBox();
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.SuspendLayout();
            // 
            // m_lblProject
            // 
            this.m_lblProject.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblProject.Location = new System.Drawing.Point(183, 23);
            this.m_lblProject.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblProject.Name = "m_lblProject";
            this.m_lblProject.Size = new System.Drawing.Size(48, 20);
            this.m_lblProject.TabIndex = 0;
            this.m_lblProject.Text = "Project";
            this.m_lblProject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtProject
            // 
            this.m_txtProject.AcceptsReturn = false;
            this.m_txtProject.AccetpsTab = false;
            this.m_txtProject.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtProject.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtProject.HideSelection = true;
            this.m_txtProject.Location = new System.Drawing.Point(237, 23);
            this.m_txtProject.MaxLength = 32767;
            this.m_txtProject.Modified = false;
            this.m_txtProject.Multiline = false;
            this.m_txtProject.Name = "m_txtProject";
            this.m_txtProject.PasswordChar = '\0';
            this.m_txtProject.ReadOnly = true;
            this.m_txtProject.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtProject.SelectedText = "";
            this.m_txtProject.SelectionLength = 0;
            this.m_txtProject.SelectionStart = 0;
            this.m_txtProject.Size = new System.Drawing.Size(348, 20);
            this.m_txtProject.TabIndex = 1;
            this.m_txtProject.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtProject.WordWrap = true;
            // 
            // m_btnProject
            // 
            this.m_btnProject.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnProject.Location = new System.Drawing.Point(591, 23);
            this.m_btnProject.Name = "m_btnProject";
            this.m_btnProject.Size = new System.Drawing.Size(19, 20);
            this.m_btnProject.TabIndex = 2;
            this.m_btnProject.Text = "altoBorderingButton1";
            this.m_btnProject.UseVisualStyleBackColor = true;
            // 
            // m_chkOpenAfterExport
            // 
            this.m_chkOpenAfterExport.Checked = true;
            this.m_chkOpenAfterExport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkOpenAfterExport.Location = new System.Drawing.Point(183, 67);
            this.m_chkOpenAfterExport.Margin = new System.Windows.Forms.Padding(3, 21, 3, 3);
            this.m_chkOpenAfterExport.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkOpenAfterExport.Name = "m_chkOpenAfterExport";
            this.m_chkOpenAfterExport.Size = new System.Drawing.Size(121, 22);
            this.m_chkOpenAfterExport.TabIndex = 3;
            this.m_chkOpenAfterExport.Text = "Open after export";
            this.m_chkOpenAfterExport.UseVisualStyleBackColor = true;
            // 
            // m_btnOk
            // 
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.Export;
            this.m_btnOk.Location = new System.Drawing.Point(458, 67);
            this.m_btnOk.Margin = new System.Windows.Forms.Padding(3, 21, 3, 3);
            this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(73, 22);
            this.m_btnOk.TabIndex = 4;
            this.m_btnOk.Text = "altoButton1";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(537, 67);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 21, 3, 3);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 5;
            this.m_btnCancel.Text = "altoButton1";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // PlugInExportSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(633, 112);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_chkOpenAfterExport);
            this.Controls.Add(this.m_btnProject);
            this.Controls.Add(this.m_txtProject);
            this.Controls.Add(this.m_lblProject);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PlugInExportSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PlugInExportSettingsForm";
            this.ResumeLayout(false);

		}

		#endregion
	}
}
