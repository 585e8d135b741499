/*
 * Draws a fixed 180 by 100 tile for one LFO modulation: a colored dot, the LFO name, and the LFO
 * waveform sampled once per pixel column, with faint vertical lines drawn from the curve to the
 * middle line. SetLFOData must run before anything but the focus outline is drawn or clicks open
 * the settings form. It stores the data, builds a form centered over the parent and repaints.
 * Edits in the form mark the project as modified and redraw the tile. A left-button drag past the
 * tile's edge starts a drag-and-drop carrying the modulation object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls.VelteNexControls.Modulators
{
    public partial class VelteNexLfoModulatorPanel : UserControl
    {
        #region Members

        /// <summary>
        /// All four members stay at their defaults until SetLFOData fills them.
        /// </summary>
        private VelteNex.Data.LFO                    m_lfo;
        private VelteNex.Data.Parameter.Modulation   m_modulation;
        private VelteNexLfoSettingsForm              m_form;
        private string m_lfoName = string.Empty;

        #endregion

        #region Constructor

        public VelteNexLfoModulatorPanel()
        {
            InitializeComponent();
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        #endregion

        #region Events

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_lfo != null)
            {
                ModulationExt.DrawDot(m_modulation, e, new Point(3, 3), 14);
                
                Rectangle rect = new Rectangle();
                rect.X = 20;   
                rect.Y = 3;
                rect.Width = this.Width - rect.X - 3;
                rect.Height = 14;
                TextRenderer.DrawText(e.Graphics, m_lfoName, this.Font, rect, ModulationExt.GetColor(m_modulation), TextFormatFlags.VerticalCenter);

                // The curve box matches the envelope tile: top 23, width 172 and height 72 on the
                // 180 by 100 tile.
                rect = new Rectangle(3, rect.Bottom + 6, this.Width - 8, 0);
                rect.Height = this.Height - (rect.Top + 5);
                // Any exception thrown while sampling or drawing is caught and discarded, so the
                // tile still gets its focus frame.
                try
                {
                    List<PointF> curveVisual = new List<PointF>();
                    // Asks for one sample per pixel column of the curve box, so 172 samples on
                    // this tile.
                    float[] shape = m_lfo.GetLFOShape((UInt32)rect.Width);
                    for (int i = 0; i < shape.Length; i++)
                    {
                        // The Remap result r is flipped with 1 - r so larger results sit higher.
                        // With r = 0.75, the point lands at 23 + 72*0.25 = 41.
                        PointF point = new PointF(rect.X + i, rect.Height * (1 - MathUtils.Remap(shape[i], -1, 1, 0, 1)) + rect.Top);
                        curveVisual.Add(point);
                    }

                    using (Pen backLine = new Pen(Color.FromArgb(32, ModulationExt.GetColor(m_modulation)), 1))
                    {
                        // Each sample gets a translucent vertical line to the box's middle, Top +
                        // Height/2 = 23 + 36 = 59, which shades the band between the curve and the
                        // center line.
                        curveVisual.ForEach(p =>
                        {
                            e.Graphics.DrawLine(backLine, p.X, p.Y, p.X, rect.Top + rect.Height / 2);
                        });
                    }

                    using (Pen curve = new Pen(ModulationExt.GetColor(m_modulation), 1))
                    {
                        e.Graphics.DrawLines(curve, curveVisual.ToArray());
                    }
                }
                catch (Exception ex)
                {
                }
            }

            // The dotted focus frame is drawn last so it sits over the curve.
            if (this.Focused)
            {
                e.Graphics.SmoothingMode = SmoothingMode.Default;
                using (Pen p = new Pen(Color.White, 1.0f))
                {
                    p.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawRectangle(p, 0, 0, this.Width - 3, this.Height - 3);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // A drag carrying m_modulation starts only while the left button is held and
            // e.Location falls outside ClientRectangle.
            if ((e.Button == MouseButtons.Left) && !this.ClientRectangle.Contains(e.Location))
                this.DoDragDrop(m_modulation, DragDropEffects.Move);
            base.OnMouseMove(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (m_form != null))
            {
                // m_form exists only after SetLFOData; before that a left click does nothing.
                if (!m_form.Visible)
                {
                    m_form.Show(this);
                }
                else
                {
                    m_form.BringToFront();
                }
            }

            base.OnMouseClick(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Repaints at once so the focus frame appears.
            this.Refresh();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Repaints at once so the focus frame disappears.
            this.Refresh();
            base.OnLostFocus(e);
        }

        #endregion

        #region Public

        /// <summary>
        /// Each call replaces m_form with a new form centered on Parent, which must already be set.
        /// The closing Refresh shows the new curve right away.
        /// </summary>
        public void SetLFOData(string name, VelteNex.Data.LFO data, VelteNex.Data.Parameter.Modulation modulation)
        {
            m_lfoName = name;
            m_lfo = data;
            m_modulation = modulation;

            m_form = new VelteNexLfoSettingsForm(m_lfoName, m_lfo, ModulationExt.GetColor(m_modulation));
            m_form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            m_form.UpdateCurve += new VelteNexLfoSettingsForm.VelteNexLfoSettingsFormEventHandler(m_form_UpdateCurve);
            m_form.VisibleChanged += new EventHandler(m_form_VisibleChanged);
            int x = this.Parent.Left + this.Parent.Width / 2 - m_form.Width / 2;
            int y = this.Parent.Top + this.Parent.Height / 2 - m_form.Height / 2;
            m_form.Location = new Point(x, y);
            
            this.Refresh();
        }

        public void ResetParameters()
        {
            // Hides the form before resetting it.
            CloseSettingsForm();
            if (m_form != null)
            {
                m_form.ResetParameters();
            }
        }

        public void ResetParametersFromLoad()
        {
            // Same as ResetParameters, but calls the form's load-time reset instead.
            CloseSettingsForm();
            if (m_form != null)
            {
                m_form.ResetParametersFromLoad();
            }
        }

        public void CloseSettingsForm()
        {
            // Hides the form without disposing it, so the next click reuses it.
            if (m_form != null)
            {
                m_form.Visible = false;
            }
        }

        #endregion

        #region Privates

        private void m_form_UpdateCurve(VelteNexLfoSettingsForm sender)
        {
            // Any curve change in the form marks the project as modified and redraws the waveform.
            VelteNex.VelteNex.IsModified = true;
            this.Refresh();
        }

        void m_form_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on both show and hide, bringing the parent container above its siblings.
            this.Parent.BringToFront();
        }
        #endregion
    }
}
