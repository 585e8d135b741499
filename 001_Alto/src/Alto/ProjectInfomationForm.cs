/*
 * A read-only dialog showing details of the project held in Globals.Project. InitializeComponent
 * builds and places the controls. OnLoad then paints the separator, recolors labels and text
 * boxes, and fills each field from the project file and its source project. A project with an
 * empty path gets placeholder text instead of file data. The single button closes the dialog with
 * a Cancel result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using Alto.Controls;
using Alto.Data;

namespace Alto
{
    public class ProjectInfomationForm : AltoFormBase
    {
        private System.ComponentModel.IContainer components;
        private AltoLabel altoLabel1;
        private AltoLabel altoLabel2;
        private AltoLabel altoLabel3;
        private AltoLabel altoLabel4;
        private AltoLabel altoLabel5;
        private AltoLabel altoLabel6;
        private AltoLabel altoLabel7;
        private AltoLabel altoLabel8;
        private AltoLabel altoLabel9;
        private AltoLabel altoLabel10;
        private TextBox m_txtProjectName;
        private TextBox m_txtProjectPath;
        private AltoLabel m_lblAuthor;
        private AltoLabel m_lblCreated;
        private AltoLabel m_lblLastUpdated;
        private AltoLabel m_lblTypeOfProject;
        private TextBox m_txtSourceProjectPath;
        private AltoLabel m_lblReferenceLanguage;
        private AltoLabel m_lblNumberOfRefFiles;
        private AltoPictureBox m_picSeparetor;
        private AltoListBox m_listLocalizedLanguages;
        private AltoButton altoButton1;
        private AltoLabel altoLabel11;
        private AltoLabel m_lblProjectFileVersion;

        public ProjectInfomationForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Every field is set before base.OnLoad runs, so handlers of the Load event see a filled
        /// form.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Line.
            var bitmap = new Bitmap(m_picSeparetor.Width, m_picSeparetor.Height);
            using (var graphic = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(Color.FromArgb(111, 121, 132)))
            {
                graphic.FillRectangle(brush, m_picSeparetor.ClientRectangle);
            }
            m_picSeparetor.Image = bitmap;

            // Only the form's direct children are visited. The list box, picture box and button
            // keep their designer colors.
            foreach (Control control in this.Controls)
            {
                if (control is AltoLabel)
                {
                    control.ForeColor = Color.White;
                    continue;
                }

                if (control is TextBox)
                {
                    control.BackColor = this.BackColor;
                    control.ForeColor = Color.White;
                }
            }

            // Fill in the text boxes.
            if (Globals.Project.Path != string.Empty)
            {
                m_txtProjectName.Text = Path.GetFileNameWithoutExtension(Globals.Project.Path);
                m_txtProjectPath.Text = Path.GetDirectoryName(Globals.Project.Path);
                m_lblProjectFileVersion.Text = Globals.Project.Version.ToString();

                // This is the current Windows account, not whoever created the file. The unsaved
                // branch uses Environment.UserName instead, which has no domain part.
                m_lblAuthor.Text = WindowsIdentity.GetCurrent().Name;
                m_lblCreated.Text = File.GetCreationTime(Globals.Project.Path).ToString(CultureInfo.CurrentCulture);
                m_lblLastUpdated.Text = File.GetLastWriteTime(Globals.Project.Path).ToString(CultureInfo.CurrentCulture);
            }
            else
            {
                m_txtProjectName.Text = "new project";
                m_txtProjectPath.Text = "not saved yet";
                m_lblProjectFileVersion.Text = "n/a";
                m_lblAuthor.Text = Environment.UserName;
                m_lblCreated.Text = "n/a";
                m_lblLastUpdated.Text = "n/a";
            }

            m_lblTypeOfProject.Text = Globals.Project.SourceProject.ProjectType.ToFriendlyString();
            // Plug-in projects get the importer's name and version appended, e.g. "Plug-In (Name,
            // Ver 1.0)". The as-cast skips this if the object is not a PluginProject.
            if(Globals.Project.SourceProject.ProjectType == SourceProject.SourceProjectType.Plugin)
            {
                PluginProject pluginProject = Globals.Project.SourceProject as PluginProject;
                if(pluginProject != null) {
                    string extraDetail = " (" + pluginProject.Importer.Name + ", Ver " + pluginProject.Importer.Version.ToString() +  ")";
                    m_lblTypeOfProject.Text += extraDetail;
                }
            }
            m_txtSourceProjectPath.Text = Globals.Project.SourceProject.ProjectPath;

            m_lblReferenceLanguage.Text = Globals.Project.SourceProject.ReferenceLanguage;

            m_lblNumberOfRefFiles.Text = Globals.Project.SourceProject.GetReferencePaths().Count.ToString();

            // Add the languages except reference languge.
            var languages = new List<string>(Globals.Project.SourceProject.Languages);
            // List.Remove drops only the first match and does nothing if the reference language is
            // absent.
            languages.Remove(Globals.Project.SourceProject.ReferenceLanguage);
            m_listLocalizedLanguages.AddLabels(languages, true, false);

            base.OnLoad(e);
            // Focus is moved after base.OnLoad so the close button starts focused.
            this.altoButton1.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// altoButton1 is both the form's CancelButton and returns DialogResult.Cancel, so pressing
        /// Esc and clicking it close the dialog the same way.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectInfomationForm));
            this.altoLabel1 = new AltoLabel();
            this.altoLabel2 = new AltoLabel();
            this.altoLabel3 = new AltoLabel();
            this.altoLabel4 = new AltoLabel();
            this.altoLabel5 = new AltoLabel();
            this.altoLabel6 = new AltoLabel();
            this.altoLabel7 = new AltoLabel();
            this.altoLabel8 = new AltoLabel();
            this.altoLabel9 = new AltoLabel();
            this.altoLabel10 = new AltoLabel();
            this.m_txtProjectName = new TextBox();
            this.m_txtProjectPath = new TextBox();
            this.m_lblAuthor = new AltoLabel();
            this.m_lblCreated = new AltoLabel();
            this.m_lblLastUpdated = new AltoLabel();
            this.m_lblTypeOfProject = new AltoLabel();
            this.m_txtSourceProjectPath = new TextBox();
            this.m_lblReferenceLanguage = new AltoLabel();
            this.m_lblNumberOfRefFiles = new AltoLabel();
            this.m_picSeparetor = new AltoPictureBox();
            this.m_listLocalizedLanguages = new AltoListBox();
            this.altoButton1 = new AltoButton();
            this.altoLabel11 = new AltoLabel();
            this.m_lblProjectFileVersion = new AltoLabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_picSeparetor)).BeginInit();
            this.SuspendLayout();
            // 
            // altoLabel1
            // 
            this.altoLabel1.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel1.Location = new System.Drawing.Point(183, 23);
            this.altoLabel1.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.altoLabel1.Name = "altoLabel1";
            this.altoLabel1.Size = new System.Drawing.Size(148, 15);
            this.altoLabel1.TabIndex = 0;
            this.altoLabel1.Text = "Project name:";
            this.altoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel2
            // 
            this.altoLabel2.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel2.Location = new System.Drawing.Point(183, 44);
            this.altoLabel2.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.altoLabel2.Name = "altoLabel2";
            this.altoLabel2.Size = new System.Drawing.Size(148, 15);
            this.altoLabel2.TabIndex = 1;
            this.altoLabel2.Text = "Project path:";
            this.altoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel3
            // 
            this.altoLabel3.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel3.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel3.Location = new System.Drawing.Point(183, 86);
            this.altoLabel3.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.altoLabel3.Name = "altoLabel3";
            this.altoLabel3.Size = new System.Drawing.Size(148, 15);
            this.altoLabel3.TabIndex = 2;
            this.altoLabel3.Text = "Author:";
            this.altoLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel4
            // 
            this.altoLabel4.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel4.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel4.Location = new System.Drawing.Point(183, 107);
            this.altoLabel4.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.altoLabel4.Name = "altoLabel4";
            this.altoLabel4.Size = new System.Drawing.Size(148, 15);
            this.altoLabel4.TabIndex = 3;
            this.altoLabel4.Text = "Created:";
            this.altoLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel5
            // 
            this.altoLabel5.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel5.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel5.Location = new System.Drawing.Point(183, 128);
            this.altoLabel5.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.altoLabel5.Name = "altoLabel5";
            this.altoLabel5.Size = new System.Drawing.Size(148, 15);
            this.altoLabel5.TabIndex = 4;
            this.altoLabel5.Text = "Last updated:";
            this.altoLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel6
            // 
            this.altoLabel6.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel6.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel6.Location = new System.Drawing.Point(183, 180);
            this.altoLabel6.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.altoLabel6.Name = "altoLabel6";
            this.altoLabel6.Size = new System.Drawing.Size(148, 15);
            this.altoLabel6.TabIndex = 5;
            this.altoLabel6.Text = "Type of project:";
            this.altoLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel7
            // 
            this.altoLabel7.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel7.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel7.Location = new System.Drawing.Point(183, 201);
            this.altoLabel7.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.altoLabel7.Name = "altoLabel7";
            this.altoLabel7.Size = new System.Drawing.Size(148, 15);
            this.altoLabel7.TabIndex = 6;
            this.altoLabel7.Text = "Source project path:";
            this.altoLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel8
            // 
            this.altoLabel8.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel8.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel8.Location = new System.Drawing.Point(183, 222);
            this.altoLabel8.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.altoLabel8.Name = "altoLabel8";
            this.altoLabel8.Size = new System.Drawing.Size(148, 15);
            this.altoLabel8.TabIndex = 7;
            this.altoLabel8.Text = "Reference language:";
            this.altoLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel9
            // 
            this.altoLabel9.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel9.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel9.Location = new System.Drawing.Point(183, 264);
            this.altoLabel9.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.altoLabel9.Name = "altoLabel9";
            this.altoLabel9.Size = new System.Drawing.Size(148, 15);
            this.altoLabel9.TabIndex = 8;
            this.altoLabel9.Text = "Localized languages:";
            this.altoLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel10
            // 
            this.altoLabel10.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel10.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel10.Location = new System.Drawing.Point(183, 243);
            this.altoLabel10.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.altoLabel10.Name = "altoLabel10";
            this.altoLabel10.Size = new System.Drawing.Size(148, 15);
            this.altoLabel10.TabIndex = 9;
            this.altoLabel10.Text = "Number of reference files:";
            this.altoLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtProjectName
            // 
            this.m_txtProjectName.BackColor = System.Drawing.Color.White;
            this.m_txtProjectName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtProjectName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtProjectName.Location = new System.Drawing.Point(364, 23);
            this.m_txtProjectName.Name = "m_txtProjectName";
            this.m_txtProjectName.ReadOnly = true;
            this.m_txtProjectName.Size = new System.Drawing.Size(304, 15);
            this.m_txtProjectName.TabIndex = 10;
            // 
            // m_txtProjectPath
            // 
            this.m_txtProjectPath.BackColor = System.Drawing.Color.White;
            this.m_txtProjectPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtProjectPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtProjectPath.Location = new System.Drawing.Point(364, 44);
            this.m_txtProjectPath.Name = "m_txtProjectPath";
            this.m_txtProjectPath.ReadOnly = true;
            this.m_txtProjectPath.Size = new System.Drawing.Size(304, 15);
            this.m_txtProjectPath.TabIndex = 11;
            // 
            // m_lblAuthor
            // 
            this.m_lblAuthor.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblAuthor.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblAuthor.Location = new System.Drawing.Point(361, 86);
            this.m_lblAuthor.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.m_lblAuthor.Name = "m_lblAuthor";
            this.m_lblAuthor.Size = new System.Drawing.Size(307, 15);
            this.m_lblAuthor.TabIndex = 12;
            this.m_lblAuthor.Text = "Author name";
            this.m_lblAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblCreated
            // 
            this.m_lblCreated.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblCreated.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblCreated.Location = new System.Drawing.Point(361, 107);
            this.m_lblCreated.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.m_lblCreated.Name = "m_lblCreated";
            this.m_lblCreated.Size = new System.Drawing.Size(307, 15);
            this.m_lblCreated.TabIndex = 13;
            this.m_lblCreated.Text = "Created date";
            this.m_lblCreated.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblLastUpdated
            // 
            this.m_lblLastUpdated.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblLastUpdated.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblLastUpdated.Location = new System.Drawing.Point(361, 128);
            this.m_lblLastUpdated.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.m_lblLastUpdated.Name = "m_lblLastUpdated";
            this.m_lblLastUpdated.Size = new System.Drawing.Size(307, 15);
            this.m_lblLastUpdated.TabIndex = 14;
            this.m_lblLastUpdated.Text = "Last update date";
            this.m_lblLastUpdated.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblTypeOfProject
            // 
            this.m_lblTypeOfProject.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblTypeOfProject.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTypeOfProject.Location = new System.Drawing.Point(361, 180);
            this.m_lblTypeOfProject.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.m_lblTypeOfProject.Name = "m_lblTypeOfProject";
            this.m_lblTypeOfProject.Size = new System.Drawing.Size(307, 15);
            this.m_lblTypeOfProject.TabIndex = 15;
            this.m_lblTypeOfProject.Text = "Type of project";
            this.m_lblTypeOfProject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtSourceProjectPath
            // 
            this.m_txtSourceProjectPath.BackColor = System.Drawing.Color.White;
            this.m_txtSourceProjectPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtSourceProjectPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtSourceProjectPath.Location = new System.Drawing.Point(364, 201);
            this.m_txtSourceProjectPath.Name = "m_txtSourceProjectPath";
            this.m_txtSourceProjectPath.ReadOnly = true;
            this.m_txtSourceProjectPath.Size = new System.Drawing.Size(304, 15);
            this.m_txtSourceProjectPath.TabIndex = 16;
            // 
            // m_lblReferenceLanguage
            // 
            this.m_lblReferenceLanguage.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblReferenceLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblReferenceLanguage.Location = new System.Drawing.Point(361, 222);
            this.m_lblReferenceLanguage.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.m_lblReferenceLanguage.Name = "m_lblReferenceLanguage";
            this.m_lblReferenceLanguage.Size = new System.Drawing.Size(307, 15);
            this.m_lblReferenceLanguage.TabIndex = 17;
            this.m_lblReferenceLanguage.Text = "RefrenceLangugae";
            this.m_lblReferenceLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblNumberOfRefFiles
            // 
            this.m_lblNumberOfRefFiles.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblNumberOfRefFiles.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblNumberOfRefFiles.Location = new System.Drawing.Point(361, 243);
            this.m_lblNumberOfRefFiles.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.m_lblNumberOfRefFiles.Name = "m_lblNumberOfRefFiles";
            this.m_lblNumberOfRefFiles.Size = new System.Drawing.Size(307, 15);
            this.m_lblNumberOfRefFiles.TabIndex = 18;
            this.m_lblNumberOfRefFiles.Text = "Number of reference files";
            this.m_lblNumberOfRefFiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_picSeparetor
            // 
            this.m_picSeparetor.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_picSeparetor.Location = new System.Drawing.Point(183, 161);
            this.m_picSeparetor.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.m_picSeparetor.Name = "m_picSeparetor";
            this.m_picSeparetor.Size = new System.Drawing.Size(485, 1);
            this.m_picSeparetor.TabIndex = 19;
            this.m_picSeparetor.TabStop = false;
            // 
            // m_listLocalizedLanguages
            // 
            this.m_listLocalizedLanguages.BackColor = System.Drawing.Color.FromArgb(32, 47, 64);
            this.m_listLocalizedLanguages.ListBackColor = System.Drawing.Color.FromArgb(32, 47, 64);
            this.m_listLocalizedLanguages.Location = new System.Drawing.Point(364, 264);
            this.m_listLocalizedLanguages.Name = "m_listLocalizedLanguages";
            this.m_listLocalizedLanguages.Size = new System.Drawing.Size(304, 96);
            this.m_listLocalizedLanguages.TabIndex = 20;
            // 
            // altoButton1
            // 
            this.altoButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.altoButton1.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            this.altoButton1.Location = new System.Drawing.Point(595, 383);
            this.altoButton1.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.altoButton1.MaximumSize = new System.Drawing.Size(73, 22);
            this.altoButton1.MinimumSize = new System.Drawing.Size(73, 22);
            this.altoButton1.Name = "altoButton1";
            this.altoButton1.Size = new System.Drawing.Size(73, 22);
            this.altoButton1.TabIndex = 21;
            this.altoButton1.Text = "altoButton1";
            this.altoButton1.UseVisualStyleBackColor = true;
            // 
            // altoLabel11
            // 
            this.altoLabel11.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel11.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel11.Location = new System.Drawing.Point(183, 65);
            this.altoLabel11.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.altoLabel11.Name = "altoLabel11";
            this.altoLabel11.Size = new System.Drawing.Size(148, 15);
            this.altoLabel11.TabIndex = 22;
            this.altoLabel11.Text = "Project file version:";
            this.altoLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblProjectFileVersion
            // 
            this.m_lblProjectFileVersion.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblProjectFileVersion.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblProjectFileVersion.Location = new System.Drawing.Point(361, 65);
            this.m_lblProjectFileVersion.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.m_lblProjectFileVersion.Name = "m_lblProjectFileVersion";
            this.m_lblProjectFileVersion.Size = new System.Drawing.Size(307, 15);
            this.m_lblProjectFileVersion.TabIndex = 23;
            this.m_lblProjectFileVersion.Text = "Project file version";
            this.m_lblProjectFileVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProjectInfomationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.altoButton1;
            this.ClientSize = new System.Drawing.Size(691, 428);
            this.Controls.Add(this.m_lblProjectFileVersion);
            this.Controls.Add(this.altoLabel11);
            this.Controls.Add(this.altoButton1);
            this.Controls.Add(this.m_listLocalizedLanguages);
            this.Controls.Add(this.m_picSeparetor);
            this.Controls.Add(this.m_lblNumberOfRefFiles);
            this.Controls.Add(this.m_lblReferenceLanguage);
            this.Controls.Add(this.m_txtSourceProjectPath);
            this.Controls.Add(this.m_lblTypeOfProject);
            this.Controls.Add(this.m_lblLastUpdated);
            this.Controls.Add(this.m_lblCreated);
            this.Controls.Add(this.m_lblAuthor);
            this.Controls.Add(this.m_txtProjectPath);
            this.Controls.Add(this.m_txtProjectName);
            this.Controls.Add(this.altoLabel10);
            this.Controls.Add(this.altoLabel9);
            this.Controls.Add(this.altoLabel8);
            this.Controls.Add(this.altoLabel7);
            this.Controls.Add(this.altoLabel6);
            this.Controls.Add(this.altoLabel5);
            this.Controls.Add(this.altoLabel4);
            this.Controls.Add(this.altoLabel3);
            this.Controls.Add(this.altoLabel2);
            this.Controls.Add(this.altoLabel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconImage = global::Alto.Properties.Resources.ProjectInfomationIcon;
            this.Name = "ProjectInfomationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Project Infomation";
            ((System.ComponentModel.ISupportInitialize)(this.m_picSeparetor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
