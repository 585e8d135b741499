/*
 * Draws a fixed 180 by 100 tile for one envelope modulation: a colored dot, the envelope name, and
 * the envelope curve with a faint fill beneath it, all in the modulation's color. SetEnvelopeData
 * must be called before the tile shows anything but its focus outline or responds to clicks. It
 * stores the data and builds the settings form, centered over the parent. A left click opens that
 * form or brings it to the front. Edits made in the form mark the global project as modified and
 * repaint the tile. Dragging with the left button past the tile's edge starts a drag-and-drop that
 * carries the modulation object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls.VelteNexControls.Modulators
{
    public partial class VelteNexEnvelopeModulatorPanel : UserControl
    {
        #region Members

        /// <summary>
        /// All four members stay at their defaults until SetEnvelopeData fills them.
        /// </summary>
        private VelteNex.Data.Envelope               m_envelope;
        private VelteNex.Data.Parameter.Modulation   m_modulation;
        private VelteNexEnvelopeSettingsForm   m_form;
        private string m_envelopeName = string.Empty;

        #endregion

        #region Constructor

        public VelteNexEnvelopeModulatorPanel()
        {
            InitializeComponent();
            // The border is set here in code; the designer file leaves it unset.
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        #endregion

        #region Events

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Before SetEnvelopeData, m_envelope is null and only the focus outline can be drawn.
            if (m_envelope != null)
            {
                ModulationExt.DrawDot(m_modulation, e, new Point(3, 3), 14);

                Rectangle rect = new Rectangle();
                rect.X = 20;   
                rect.Y = 3;
                // The name box starts at x 20, just past the 14-pixel dot drawn at x 3; on the
                // 180-wide tile its width is 180 - 20 - 3 = 157.
                rect.Width = this.Width - rect.X - 3;
                rect.Height = 14;
                TextRenderer.DrawText(e.Graphics, m_envelopeName, this.Font, rect, ModulationExt.GetColor(m_modulation), TextFormatFlags.VerticalCenter);

                // The curve box starts 6 pixels below the name row's bottom at 17, giving top 23.
                // On the 100 by 180 tile it is 172 wide and 100 - 28 = 72 high.
                rect = new Rectangle(3, rect.Bottom + 6, this.Width - 8, 0);
                rect.Height = this.Height - (rect.Top + 5);
                try
                {
                    // Points are scaled from 0..1 into the curve box, with Y flipped because
                    // screen Y grows downward. The point (0.5, 0.25) maps to X = 3 + 172*0.5 = 89
                    // and Y = 23 + 72*0.75 = 77. Only EvaluateException is caught around this
                    // block.
                    List<PointF> pointList = (List<PointF>)m_envelope.Parameters["Envelope"].Value;
                    List<PointF> pointDraw = new List<PointF>();
                    foreach (var point in pointList)
                    {
                        PointF calible = new PointF();
                        calible.X = (float)(rect.Left + rect.Width * point.X);
                        calible.Y = (float)(rect.Top + rect.Height * (1 - point.Y));
                        pointDraw.Add(calible);
                    }

                    using (SolidBrush fill = new SolidBrush(Color.FromArgb(32, ModulationExt.GetColor(m_modulation))))
                    {
                        // The polygon goes from bottom-left up to the first point's height,
                        // follows the curve, runs across at the last point's height to the right
                        // edge, then down. This closes the area under the curve. First and Last
                        // need at least one point.
                        List<PointF> pointArray = new List<PointF>();
                        pointArray.Add(new PointF(rect.Left, rect.Bottom));

                        pointArray.Add(new PointF(rect.Left, pointDraw.First().Y));

                        pointArray.AddRange(pointDraw);

                        pointArray.Add(new PointF(rect.Right, pointDraw.Last().Y));

                        pointArray.Add(new PointF(rect.Right, rect.Bottom));

                        e.Graphics.FillPolygon(fill, pointArray.ToArray(), FillMode.Alternate);
                    }

                    using (Pen curve = new Pen(ModulationExt.GetColor(m_modulation), 1.0f))
                    {
                        e.Graphics.DrawLines(curve, pointDraw.ToArray());
                    }
                }
                catch (EvaluateException ex)
                {
                }
            }

            // The dotted focus frame is drawn after the curve, so it sits on top.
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
            // e.Location falls outside the client area. Presses that stay inside are left to OnMouseClick.
            if ((e.Button == MouseButtons.Left) && !this.ClientRectangle.Contains(e.Location))
                this.DoDragDrop(m_modulation, DragDropEffects.Move);

            base.OnMouseMove(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (m_form != null))
            {
                // m_form exists only after SetEnvelopeData; before that a left click does nothing.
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
            // Repaints at once so the focus frame appears without waiting for another
            // invalidation.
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
        /// Each call builds a new settings form and replaces m_form. Parent must already be set,
        /// because the form is centered on it: a 400 by 300 parent at (100, 50) with a 200 by 150
        /// form gives (200, 125). Unlike SetLFOData, this method does not repaint.
        /// </summary>
        public void SetEnvelopeData(string name, VelteNex.Data.Envelope data, VelteNex.Data.Parameter.Modulation modulation)
        {
            m_envelopeName = name;
            m_envelope = data;
            m_modulation = modulation;

            m_form = new VelteNexEnvelopeSettingsForm(m_envelopeName, m_envelope, ModulationExt.GetColor(m_modulation));
            m_form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            m_form.UpdateEnvelope += new VelteNexEnvelopeSettingsForm.VelteNexEnvelopeSettingsFormEventHandler(m_form_UpdateEnvelope);
            m_form.VisibleChanged += new EventHandler(m_form_VisibleChanged);
            int x = this.Parent.Left + this.Parent.Width / 2 - m_form.Width / 2;
            int y = this.Parent.Top + this.Parent.Height / 2 - m_form.Height / 2;
            m_form.Location = new Point(x, y);
        }

        public void ResetParameters()
        {
            // Hides the form before resetting it, so a visible form is not left open while its
            // values change.
            CloseSettingsForm();
            if (m_form != null)
            {
                m_form.ResetParameters();
            }
        }

        public void CloseSettingsForm()
        {
            // Hides the form without disposing it, so the next left click shows the same form
            // again.
            if (m_form != null)
            {
                m_form.Visible = false;
            }
        }

        #endregion

        #region Privates

        private void m_form_UpdateEnvelope(VelteNexEnvelopeSettingsForm sender)
        {
            // Any change in the form marks the whole project as modified and redraws this tile's
            // curve.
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
