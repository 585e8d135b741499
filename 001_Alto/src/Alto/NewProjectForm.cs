/*
 * Builds a borderless dialog that lists one clickable image button for each built-in project type
 * and one for each loaded importer plug-in, stacked in an auto-sizing panel. The constructor fills
 * the panel in a fixed order, then places OK and Cancel beneath it and sizes the form from the
 * panel's bounds. Clicking a button records its project type, and for plug-in buttons the matching
 * importer, then enables OK; a double-click also presses OK. OK and Cancel carry DialogResult
 * values, and the choice is exposed through SelectedProjectType and SelectedImporter.
 */
using Alto.Controls;
using Alto.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alto
{
    public class NewProjectForm : AltoFormBase
    {
        /// <summary>
        /// Top-left corner of the button panel. With the 436-pixel button width, the panel's right
        /// edge sits at 616, which is where AddPanelToForm right-aligns Cancel.
        /// </summary>
        private readonly Point PANEL_LOCATION = new Point(180, 20);
        private readonly Size PROJECT_BUTTON_SIZE = new Size(436, 50);

        private const int FORM_WIDTH = 636;
        /// <summary>
        /// Vertical gap between stacked buttons, so each button's top is 60 pixels below the
        /// previous one.
        /// </summary>
        private const int PROJECT_BUTTON_TOP_MARGIN = 10;

        private AltoDoubleBufferedPanel m_panel;

        /// <summary>
        /// Buttons are compared with this by type, not by identity, so every plug-in button counts
        /// as selected whenever any plug-in is chosen.
        /// </summary>
        private ProjectType m_selectedProjectType;
        /// <summary>
        /// Keys are the plug-in buttons only. Built-in buttons are never added, which is why
        /// btn_Click looks here only for the Plugin type.
        /// </summary>
        private Dictionary<AltoNewProjectButton, AltoPlugIns.IImporterPlugIn> m_importerDictionary;
        private AltoPlugIns.IImporterPlugIn m_selectedImporter;

        public ProjectType SelectedProjectType
        {
          get
          {
            return m_selectedProjectType;
          }
        }

        public AltoPlugIns.IImporterPlugIn SelectedImporter
        {
          get
          {
            return m_selectedImporter;
          }
        }

        public NewProjectForm()
        {
            this.InitializeComponent();

            IconImage = Resources.LeftIconNewPorjectForm;

            // OK stays disabled until btn_Click records a choice.
            m_btnOk.Enabled = false;
            // Lets Esc close the form through the Cancel button's DialogResult.
            CancelButton = m_btnCancel;

            InitPanel();

            AddProjectButtonToPanel(
              ProjectType.SingleLanguage,
              "Easily analyze and correct a group of files from a single language in a folder. Can be switched to a multi-language project later.",
              Resources.SingleNormal, Resources.SingleHot, Resources.SingleSelected);

            AddProjectButtonToPanel(
              ProjectType.Local,
              "Select the root folder in which all the audio files are located. Files in different languages can be organized in subfolders or have prefixes / suffixes.",
              Resources.LocalNormal, Resources.LocalHover, Resources.LocalSelected);

            AddProjectButtonToPanel(
              ProjectType.Excel,
              "Open an Excel Workbook that includes the paths to the audio files. Paths for the various languages can be organized in columns or different sheets.",
              Resources.ExcelNormal, Resources.ExcelHover, Resources.ExcelSelected);

            AddProjectButtonToPanel(
              ProjectType.ADX2,
              "Synchronize with an ADX2 project. ADX2 is a game audio middleware from CRI Middleware.",
              Resources.Adx2Normal, Resources.Adx2Hover, Resources.Adx2Selected);

            AddProjectButtonToPanel(
              ProjectType.Fabric,
              "Synchronize with a Fabric project. Fabric is a middleware from Tazman Audio which extends Unity’s audio functionality.",
              Resources.FabricNormal, Resources.FabricHover, Resources.FabricSelected);

            AddProjectButtonToPanel(
              ProjectType.FMODStudio,
              "Synchronize with a FMOD Studio project. FMOD is a game audio middleware from Firelight Technologies.",
              Resources.FmodNormal, Resources.FmodHover, Resources.FmodSelected);

            AddProjectButtonToPanel(
              ProjectType.Wwise,
              "Synchronize with a Wwise project. Wwise is a game audio middleware from AudioKinetic. Supports version 2014.1 and higher.",
              Resources.WwiseNormal, Resources.WwiseHover, Resources.WwiseSelected);

            m_importerDictionary = new Dictionary<AltoNewProjectButton, AltoPlugIns.IImporterPlugIn>();
            // Each importer gets its own button of type Plugin, labelled with its name and
            // description. The returned button becomes the dictionary key.
            foreach (AltoPlugIns.IImporterPlugIn plugIn in Globals.PlugInManager.Importers)
            {
              m_importerDictionary.Add(AddProjectButtonToPanel(
                ProjectType.Plugin,
                plugIn.Name + " - " + plugIn.Description,
                Resources.PluginNormal, Resources.PluginHover, Resources.PluginSelected),
                plugIn);
            }

            // Must come after every button is added, because OK, Cancel and the form height are
            // computed from the panel's final bounds.
            AddPanelToForm();
        }

        private void InitPanel()
        {
          m_panel = new AltoDoubleBufferedPanel();
          m_panel.AutoSize = true;
          m_panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        private void AddPanelToForm()
        {
          m_panel.Location = PANEL_LOCATION;

          Controls.Add(m_panel);

          // With seven buttons and no plug-ins, the panel spans 180 to 616 and 20 to 430. Cancel
          // goes to x = 616 - 73 = 543, and y = 430 + 3 + 10 = 443, adding the panel's bottom
          // margin and Cancel's top margin of 10.
          int x = m_panel.Right - m_btnCancel.Width;
          int y = m_panel.Bottom + m_panel.Margin.Bottom + m_btnCancel.Margin.Top;
          m_btnCancel.Location = new Point(x, y);

          // Places OK left of Cancel, separated by both buttons' facing margins: 543 - 3 - 3 - 73
          // = 464.
          x = m_btnCancel.Left - m_btnCancel.Margin.Left - m_btnOk.Margin.Right - m_btnOk.Width;
          m_btnOk.Location = new Point(x, y);

          // Form height ends just below Cancel plus its bottom margin and the form's bottom
          // padding. The width is fixed.
          int height = m_btnCancel.Bottom + m_btnCancel.Margin.Bottom + Padding.Bottom;

          Size = new Size(FORM_WIDTH, height);
        }

        AltoNewProjectButton AddProjectButtonToPanel(ProjectType projectType, string description, Image normal, Image hot, Image selected)
        {
          AltoNewProjectButton btn = new AltoNewProjectButton(projectType, normal, hot, selected);
          btn.Cursor = Cursors.Hand;
          btn.Font = new Font("Calibri", 9f);
          btn.Size = PROJECT_BUTTON_SIZE;

          // The first button sits at 0. Each later one sits at the previous control's bottom plus
          // 10, so tops run 0, 60, 120 and so on.
          int top = 0;
          if (m_panel.Controls.Count > 0)
          {
            top = m_panel.Controls[m_panel.Controls.Count - 1].Bottom + PROJECT_BUTTON_TOP_MARGIN;
          }
          btn.Location = new Point(0, top);
          btn.Text = description;

          // All buttons share these handlers, which tell buttons apart through the sender.
          btn.MouseEnter += new EventHandler(this.btn_MouseEnter);
          btn.MouseLeave += new EventHandler(this.btn_MouseLeave);
          btn.Click += new EventHandler(this.btn_Click);
          btn.DoubleClick += new EventHandler(this.btn_DoubleClick);

          m_panel.Controls.Add(btn);

          return btn;
        }

        void SetNormalToAllButtons()
        {
          foreach (object control in m_panel.Controls)
          {
            AltoNewProjectButton btn = control as AltoNewProjectButton;
            if (btn != null)
            {
              btn.SetNormalImage();
            }
          }
        }

        private void btn_MouseEnter(object sender, EventArgs e)
        {
          AltoNewProjectButton btn = sender as AltoNewProjectButton;
          // Hover and leave images are skipped for the selected type, so the selected image
          // survives mouse movement.
          if (btn != null && btn.ProjectType != m_selectedProjectType)
          {
            btn.SetHotImage();
          }
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
          AltoNewProjectButton btn = sender as AltoNewProjectButton;
          if (btn != null && btn.ProjectType != m_selectedProjectType)
          {
            btn.SetNormalImage();
          }
        }

        private void btn_Click(object sender, EventArgs e)
        {
          AltoNewProjectButton btn = sender as AltoNewProjectButton;
          if (btn != null)
          {
            // Resets every button first so only the clicked one shows the selected image.
            SetNormalToAllButtons();
            m_selectedProjectType = btn.ProjectType;
            btn.SetSelectedImage();

            // Non-plug-in choices clear the importer, so a previously chosen plug-in is not
            // returned.
            if (m_selectedProjectType == ProjectType.Plugin)
            {
              m_selectedImporter = m_importerDictionary[btn];
            }
            else
            {
              m_selectedImporter = null;
            }
            m_btnOk.Enabled = true;
          }
        }

        private void btn_DoubleClick(object sender, EventArgs e)
        {
          // Relies on the first click of the pair having already run btn_Click, which selected the
          // button and enabled OK.
          m_btnOk.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
          if (disposing && components != null)
          {
            components.Dispose();
          }
          base.Dispose(disposing);
        }

        private IContainer components = null;
        private AltoButton m_btnOk;
        private AltoButton m_btnCancel;

        /// <summary>
        /// The designer locations and ClientSize are replaced by AddPanelToForm. Only the sizes,
        /// margins, kinds and DialogResult values here feed the final layout.
        /// </summary>
        private void InitializeComponent()
        {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewProjectForm));
          this.m_btnCancel = new Alto.Controls.AltoButton();
          this.m_btnOk = new Alto.Controls.AltoButton();
          this.SuspendLayout();
          // 
          // m_btnCancel
          // 
          this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.m_btnCancel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
          this.m_btnCancel.Location = new System.Drawing.Point(543, 29);
          this.m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 10, 0, 3);
          this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
          this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
          this.m_btnCancel.Name = "m_btnCancel";
          this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
          this.m_btnCancel.TabIndex = 100;
          this.m_btnCancel.Text = "Cancel";
          this.m_btnCancel.UseVisualStyleBackColor = true;
          // 
          // m_btnOk
          // 
          this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
          this.m_btnOk.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
          this.m_btnOk.Location = new System.Drawing.Point(464, 29);
          this.m_btnOk.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
          this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
          this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
          this.m_btnOk.Name = "m_btnOk";
          this.m_btnOk.Size = new System.Drawing.Size(73, 22);
          this.m_btnOk.TabIndex = 99;
          this.m_btnOk.Text = "OK";
          this.m_btnOk.UseVisualStyleBackColor = true;
          // 
          // NewProjectForm
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
          this.ClientSize = new System.Drawing.Size(625, 64);
          this.Controls.Add(this.m_btnCancel);
          this.Controls.Add(this.m_btnOk);
          this.DoubleBuffered = true;
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.Name = "NewProjectForm";
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = "NewProjectForm";
          this.ResumeLayout(false);
        }
    }
}
