/*
 * Dialog for choosing an export target. It shows three built-in targets plus one tile per loaded
 * exporter plug-in, each drawn as a clickable image-and-text tile stacked in an auto-sizing panel.
 * The constructor builds the tiles in order and records which tile belongs to which plug-in. It
 * then places the panel and sizes the form around it, so that step has to come after every tile is
 * added. Clicking a tile, or pressing Space or Return on a focused one, resets all tiles, marks
 * that one selected, stores its type and any exporter, and enables OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alto.Controls;
using AltoPlugIns;

namespace Alto
{
    public class ExportProjectForm : AltoFormBase
    {
        #region Constants
        /// <summary>
        /// Vertical gap between stacked tiles, also used as the top margin of OK and Cancel so the
        /// button row sits at the same spacing below the last tile.
        /// </summary>
        private const int EXPORT_PROJECT_BUTTON_TOP_MARGIN = 10;
        /// <summary>
        /// Every tile has this size; the paint handler lays out its image and text against it.
        /// </summary>
        private readonly Size EXPORT_PROJECT_BUTTON_SIZE = new Size(436, 50);
        private readonly Point PANEL_LOCATION = new Point(180, 20);
        #endregion

        #region Public property
        /// <summary>
        /// Both values are set together in btnPanel_Click. SelectedExporter is non-null only when
        /// the chosen type is Plugin, and before any click both hold their default values.
        /// </summary>
        public ExportProjectType SelectedExportProjectType { get { return m_selectedExportProjectType; } }
        public IExporterPlugIn SelectedExporter { get { return m_selectedExporter; } }
        #endregion

        #region Private variables
        /// <summary>
        /// Also drives hover styling: a tile whose type equals this value keeps its look on mouse
        /// enter and leave. Because every plug-in tile has type Plugin, selecting one plug-in stops
        /// hover styling on all plug-in tiles.
        /// </summary>
        ExportProjectType m_selectedExportProjectType;
        private AltoDoubleBufferedPanel m_panel;
        /// <summary>
        /// Holds only the plug-in tiles. btnPanel_Click checks the type before looking a tile up
        /// here.
        /// </summary>
        private Dictionary<AltoDoubleBufferedPanel, IExporterPlugIn> m_exporterDictionary;
        private IExporterPlugIn m_selectedExporter;
        private System.ComponentModel.IContainer components;
        private AltoButton m_btnOk;
        private AltoButton m_btnCancel;
        #endregion

        public ExportProjectForm()
        {
            InitializeComponent();
            IconImage = Properties.Resources.LeftIconExportProjectForm;
            // OK stays disabled until a tile is clicked, so the dialog cannot return OK without a
            // selection.
            m_btnOk.Enabled = false;
            // Escape maps to Cancel. There is no AcceptButton; Return is handled by the tiles'
            // PreviewKeyDown instead.
            CancelButton = m_btnCancel;

            // The panel must exist before any tile is added, since AddExportProjectButton reads
            // its control count for position and tab order.
            InitPanel();
            AddExportProjectButton(ExportProjectType.ADX2,
                "Export the Alto project to ADX2. Audio files are added as materials and cues are automatically created.",
                Properties.Resources.Adx2Normal,
                Properties.Resources.Adx2Hover,
                Properties.Resources.Adx2Selected);
            AddExportProjectButton(ExportProjectType.Wwise,
                "Export the Alto project to Wwise. Audio files will be added and events will be automatically created.",
                Properties.Resources.WwiseNormal,
                Properties.Resources.WwiseHover,
                Properties.Resources.WwiseSelected);

            AddExportProjectButton(ExportProjectType.Excel,
                "Export the project to Excel. The paths to the reference and localized files are organized in spreadsheets.",
                Properties.Resources.ExcelNormal,
                Properties.Resources.ExcelHover,
                Properties.Resources.ExcelSelected);

            // Only plug-in tiles are keyed here, so the map is created after the built-in tiles;
            // each tile returned by AddExportProjectButton becomes the key for its exporter.
            m_exporterDictionary = new Dictionary<AltoDoubleBufferedPanel, IExporterPlugIn>();
            foreach (var exporterPlugIn in Globals.PlugInManager.Exporters)
            {
                m_exporterDictionary.Add(AddExportProjectButton(ExportProjectType.Plugin,
                   exporterPlugIn.Name + " - " + exporterPlugIn.Description,
                   Properties.Resources.PluginNormal,
                   Properties.Resources.PluginHover,
                   Properties.Resources.PluginSelected), exporterPlugIn);
            }

            // Must come last, because it measures the finished panel to place OK and Cancel and to
            // set the form height.
            AddPanelToForm();
        }

        #region Private methods
        private void InitPanel()
        {
            m_panel = new AltoDoubleBufferedPanel();
            // GrowAndShrink lets the panel fit the stacked tiles, and AddPanelToForm relies on
            // that size.
            m_panel.AutoSize = true;
            m_panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_panel.TabIndex = 0;
        }

        /// <summary>
        /// Builds one tile whose Tag carries its type, text and the images for its normal, hover
        /// and selected states, which the handlers below read. Tiles stack downwards: with 50-pixel
        /// tiles and a 10-pixel gap they land at y = 0, 60, 120, 180. Each tile gets the current
        /// tile count as its tab index. The tile is returned so the caller can map it to a plug-in.
        /// </summary>
        private AltoDoubleBufferedPanel AddExportProjectButton(ExportProjectType type, string description, Image imageNormal, Image imageHot, Image imageSelected)
        {
            ExportProjectTypeButtonData data = new ExportProjectTypeButtonData(type, description, imageNormal, imageHot, imageSelected);

            AltoDoubleBufferedPanel btn = new AltoDoubleBufferedPanel();
            btn.BeSelectable();
            btn.Cursor = Cursors.Hand;
            btn.Font = new Font("Calibri", 9);
            btn.Size = EXPORT_PROJECT_BUTTON_SIZE;
            btn.Tag = data;
            btn.BackgroundImage = data.ImageNormal;
            btn.ForeColor = Color.DarkGray;
            btn.TabIndex = m_panel.Controls.Count;
            btn.Paint += btnPanel_Paint;
            btn.LostFocus += btnPanel_LostFocus;
            btn.GotFocus += btnPanel_GotFocus;
            btn.Click += btnPanel_Click;
            btn.PreviewKeyDown += btnPanel_PreviewKeyDown;
            btn.MouseEnter += btnPanel_MouseEnter;
            btn.MouseLeave += btnPanel_MouseLeave;
            btn.DoubleClick += btnPanel_DoubleClick;

            int y = 0;
            if (m_panel.Controls.Count > 0)
            {
                y = m_panel.Controls[m_panel.Controls.Count - 1].Bottom + EXPORT_PROJECT_BUTTON_TOP_MARGIN;
            }

            btn.Location = new Point(0, y);

            m_panel.Controls.Add(btn);

            return btn;
        }

        /// <summary>
        /// Places the panel at (180, 20) and puts Cancel under it, right-aligned with the panel's
        /// right edge. OK goes to the left of Cancel, separated by both buttons' facing margins. At
        /// 96 DPI with a 436-wide panel, Cancel's left is 616 − 73 = 543 and OK's is 543 − 3 − 3 −
        /// 73 = 464. The form keeps its width, and its height ends Padding.Bottom below Cancel's
        /// bottom margin.
        /// </summary>
        private void AddPanelToForm()
        {
            m_panel.Location = PANEL_LOCATION;
            Controls.Add(m_panel);

            int x = m_panel.Right - m_btnCancel.Width;
            int y = m_panel.Bottom + m_panel.Margin.Bottom + m_btnCancel.Margin.Top;

            m_btnCancel.Location = new Point(x, y);
            x = m_btnCancel.Left - m_btnCancel.Margin.Left - m_btnOk.Margin.Right - m_btnOk.Width;
            m_btnOk.Location = new Point(x, y);

            int height = m_btnCancel.Bottom + m_btnCancel.Margin.Bottom + Padding.Bottom;
            Size = new Size(Width, height);
        }

        /// <summary>
        /// Returns every tile to its normal image and grey text. btnPanel_Click calls this before
        /// restyling the clicked tile, so only that tile looks selected.
        /// </summary>
        private void SetImageNormalToAllExportProjectTypeButton()
        {
            foreach (var obj in m_panel.Controls)
            {
                AltoDoubleBufferedPanel item = obj as AltoDoubleBufferedPanel;
                if (item != null)
                {
                    ExportProjectTypeButtonData data = item.Tag as ExportProjectTypeButtonData;
                    if (data != null)
                    {
                        item.BackgroundImage = data.ImageNormal;
                        item.ForeColor = Color.DarkGray;
                    }
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Draws the tile by hand: the image near the left edge, centred vertically, then the
        /// description wrapped and centred vertically to its right, then a dotted outline while the
        /// tile has focus.
        /// </summary>
        private void btnPanel_Paint(object sender, PaintEventArgs e)
        {
            // Clearing to the form's colour paints over the default background-image drawing, so
            // only the layout below shows.
            e.Graphics.Clear(this.BackColor);

            AltoDoubleBufferedPanel panel = sender as AltoDoubleBufferedPanel;
            if (panel != null)
            {
                Rectangle rect = Rectangle.Empty;
                if (panel.BackgroundImage != null)
                {
                    rect = new Rectangle(3, 0, panel.BackgroundImage.Width, panel.BackgroundImage.Height);
                    // Centres the image vertically; for example, a 40-pixel-high image in a
                    // 50-pixel tile gets Y = 25 − 20 = 5.
                    rect.Y = (panel.Height / 2) - panel.BackgroundImage.Height / 2;
                    e.Graphics.DrawImage(panel.BackgroundImage, rect.X, rect.Y, rect.Width, rect.Height);
                }

                ExportProjectTypeButtonData data = panel.Tag as ExportProjectTypeButtonData;

                if (data != null)
                {
                    TextFormatFlags format = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;

                    // The text area starts at x 121 and leaves 3 pixels on the other sides, so on
                    // a 436 by 50 tile it measures 312 by 44.
                    rect.X = 121;
                    rect.Y = 3;
                    rect.Width = panel.Width - rect.X - 3;
                    rect.Height = panel.Height - 6;
                    TextRenderer.DrawText(e.Graphics, data.ProjectTypeDescription, panel.Font, rect, panel.ForeColor, format);
                }

                if (panel.Focused)
                {
                    // One pixel smaller than the tile because DrawRectangle's outline reaches X +
                    // Width and Y + Height, which would otherwise fall outside the tile.
                    rect = new Rectangle(0, 0, panel.Width - 1, panel.Height - 1);
                    using (Pen pen = new Pen(Color.Black))
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        e.Graphics.DrawRectangle(pen, rect);
                    }
                }
            }
        }

        /// <summary>
        /// Both focus handlers repaint at once so the dotted outline appears and disappears with
        /// focus.
        /// </summary>
        private void btnPanel_LostFocus(object sender, EventArgs e)
        {
            AltoDoubleBufferedPanel panel = sender as AltoDoubleBufferedPanel;
            if (panel != null)
            {
                panel.Refresh();
            }
        }

        private void btnPanel_GotFocus(object sender, EventArgs e)
        {
            AltoDoubleBufferedPanel panel = sender as AltoDoubleBufferedPanel;
            if (panel != null)
            {
                panel.Refresh();
            }
        }

        /// <summary>
        /// Shared by mouse clicks, Space, Return and double-click. Focus comes first so the outline
        /// follows the selection. The reset then clears any earlier selection before this tile gets
        /// the selected image and white text.
        /// </summary>
        private void btnPanel_Click(object sender, EventArgs e)
        {
            AltoDoubleBufferedPanel panel = sender as AltoDoubleBufferedPanel;

            if (panel != null)
            {
                panel.Focus();
                SetImageNormalToAllExportProjectTypeButton();

                ExportProjectTypeButtonData data = panel.Tag as ExportProjectTypeButtonData;

                if (data != null)
                {
                    m_selectedExportProjectType = data.ExportProjectType;
                    panel.BackgroundImage = data.ImageSelected;
                    panel.ForeColor = Color.White;

                    // Only plug-in tiles are in m_exporterDictionary, so the lookup is guarded by
                    // the type. Choosing a built-in target clears any exporter picked earlier.
                    if (m_selectedExportProjectType == ExportProjectType.Plugin)
                    {
                        m_selectedExporter = m_exporterDictionary[panel];
                    }
                    else
                    {
                        m_selectedExporter = null;
                    }
                }

                m_btnOk.Enabled = true;
            }
        }

        /// <summary>
        /// Space only selects the tile. Return selects it and then confirms through OK, which
        /// closes the dialog with DialogResult.OK.
        /// </summary>
        private void btnPanel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            AltoDoubleBufferedPanel panel = sender as AltoDoubleBufferedPanel;

            if (panel != null)
            {
                if (e.KeyCode == Keys.Space)
                {
                    btnPanel_Click(panel, EventArgs.Empty);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    btnPanel_Click(panel, EventArgs.Empty);
                    btnPanel_DoubleClick(panel, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Hover styling skips a tile whose type is the selected one, so the selected look is not
        /// overwritten. MouseLeave restores the normal look under the same test.
        /// </summary>
        private void btnPanel_MouseEnter(object sender, EventArgs e)
        {
            AltoDoubleBufferedPanel panel = sender as AltoDoubleBufferedPanel;

            if (panel != null)
            {
                ExportProjectTypeButtonData data = panel.Tag as ExportProjectTypeButtonData;

                if (data != null && m_selectedExportProjectType != data.ExportProjectType)
                {
                    panel.BackgroundImage = data.ImageHot;
                    panel.ForeColor = Color.White;
                }
            }
        }

        private void btnPanel_MouseLeave(object sender, EventArgs e)
        {
            AltoDoubleBufferedPanel panel = sender as AltoDoubleBufferedPanel;

            if (panel != null)
            {
                ExportProjectTypeButtonData data = panel.Tag as ExportProjectTypeButtonData;

                if (data != null && m_selectedExportProjectType != data.ExportProjectType)
                {
                    panel.BackgroundImage = data.ImageNormal;
                    panel.ForeColor = Color.DarkGray;
                }
            }
        }

        /// <summary>
        /// A double-click raises Click first, so OK is already enabled when PerformClick runs;
        /// PerformClick does nothing on a disabled button.
        /// </summary>
        private void btnPanel_DoubleClick(object sender, EventArgs e)
        {
            m_btnOk.PerformClick();
        }
        #endregion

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
        /// <summary>
        /// Only OK and Cancel are built here. Their locations are replaced by AddPanelToForm, while
        /// their margins feed its layout. Tab indices 99 and 100 keep both buttons after the tile
        /// panel in tab order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportProjectForm));
            this.m_btnOk = new AltoButton();
            this.m_btnCancel = new AltoButton();
            this.SuspendLayout();
            // 
            // m_btnOk
            // 
            this.m_btnOk.DialogResult = DialogResult.OK;
            this.m_btnOk.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_btnOk.Kind = AltoButton.ButtonKind.OK;
            this.m_btnOk.Location = new Point(453, 19);
            this.m_btnOk.Margin = new Padding(3, EXPORT_PROJECT_BUTTON_TOP_MARGIN, 3, 3);
            this.m_btnOk.MaximumSize = new Size(73, 22);
            this.m_btnOk.MinimumSize = new Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new Size(73, 22);
            this.m_btnOk.TabIndex = 99;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_btnCancel.Kind = AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new Point(532, 19);
            this.m_btnCancel.Margin = new Padding(3, EXPORT_PROJECT_BUTTON_TOP_MARGIN, 0, 3);
            this.m_btnCancel.MaximumSize = new Size(73, 22);
            this.m_btnCancel.MinimumSize = new Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new Size(73, 22);
            this.m_btnCancel.TabIndex = 100;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // ExportProjectForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(625, 64);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExportProjectForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ExportProjectForm";
            this.ResumeLayout(false);
        }
        #endregion

        #region ExportProjectTypeButtonData
        /// <summary>
        /// Read-only bundle stored in each tile's Tag, from which every handler reads the tile's
        /// type, text and state images.
        /// </summary>
        private class ExportProjectTypeButtonData
        {
            public string ProjectTypeDescription { get { return m_projectTypeDescrition; } }
            public Image ImageNormal { get { return m_imgNormal; } }
            public Image ImageHot { get { return m_imgHot; } }
            public Image ImageSelected { get { return m_imgSelected; } }
            public ExportProjectType ExportProjectType { get { return m_exportProjectType; } }

            string m_projectTypeDescrition = string.Empty;
            Image m_imgNormal;
            Image m_imgHot;
            Image m_imgSelected;
            ExportProjectType m_exportProjectType;

            public ExportProjectTypeButtonData(ExportProjectType type, string description, Image normal, Image hot, Image selected)
            {
                m_exportProjectType = type;
                m_projectTypeDescrition = description;
                m_imgNormal = normal;
                m_imgHot = hot;
                m_imgSelected = selected;
            }
        }
        #endregion
    }
}
