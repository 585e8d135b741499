/*
 * Builds the Filter effect panel from four controls: a type combo box, a curve preview panel, a
 * cutoff slider and a resonance slider. It keeps a bitmap of the filter's frequency response in
 * step with the rack's Type, Cutoff and Resonance parameters. Any slider or combo change, the
 * panel's load, or a call to UpdateCurve re-reads those parameters and redraws the bitmap. The
 * curve panel's Paint handler then layers the grid, the bitmap, the border and a disabled overlay.
 * GetSpecificContentControls must run before the curve or cutoff-range methods, because it creates
 * the fields they use.
 */
using Alto.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using VelteNex;
using VelteNex.Data;
using VelteNex.DSP;

namespace Alto.Controls.VelteNexControls
{
    /// <summary>
    /// Control panel for a base VelteNex Filter
    /// </summary>
    [VelteNexEffectPanel(typeof(Filter))]
    public class VelteNexFilterPanel : VelteNexEffectPanelBase
    {
        private AltoDoubleBufferedPanel m_pnlCurve;
        private Bitmap m_bmpCurve;
        private AltoVelteNexSliderPanel m_sliderCutoff;
        private IContainer components;

        public VelteNexFilterPanel(RackInstance rackInstance) : base(rackInstance)
        {
            InitializeComponent();
        }

        protected override Image GetIcon()
        {
            return Resources.VelteNex_Rack_Icon_Filter;
        }

        protected override Control[] GetSpecificContentControls()
        {
            var combo = GetComboBoxPanel("Type", 100);
            combo.DropDownHeight = 100;
            combo.Location = TitleLabelLeftBottom;
            combo.Width = 200;
            m_pnlCurve = new AltoDoubleBufferedPanel()
            {
                Location = new Point(combo.Right + 6, combo.Top),
                BackColor = BACKGROUND_DARK,
                Width = 200
            };
            m_pnlCurve.Paint += m_pnlCurve_Paint;

            var cutoffSlider = GetRandomRangeSlider("Cutoff");
            cutoffSlider.Left = m_pnlCurve.Right + 6;
            cutoffSlider.Top = m_pnlCurve.Top;
            m_sliderCutoff = cutoffSlider;

            var resonanceSlider = GetRandomRangeSlider("Resonance");
            resonanceSlider.Location = new Point(cutoffSlider.Left, cutoffSlider.Bottom + 6);

            // The curve box spans from the cutoff slider's top to the resonance slider's bottom,
            // including the 6 px gap, so it lines up with both sliders.
            m_pnlCurve.Height = resonanceSlider.Bottom - cutoffSlider.Top;

            return new Control[] { combo, m_pnlCurve, cutoffSlider, resonanceSlider };
        }

        /// <summary>
        /// The curve is rebuilt on every slider change, whichever parameter changed.
        /// </summary>
        protected override void SliderValueChanged(NumberParameter parameter)
        {
            UpdateCurveImage();
        }

        protected override void ComboBoxSelectedIndexChanged(EnumParameter parameter)
        {
            UpdateCurveImage();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The bitmap is drawn before base loading, so the first paint already has a curve.
            UpdateCurveImage();
            base.OnLoad(e);
        }

        public void UpdateCutoffSliderMaximumValue()
        {
            var parameter = RackInstance.Rack.Parameters["Cutoff"] as NumberParameter;

            if (parameter != null)
            {
                // The inner slider position is saved here so it can be restored after the range is
                // reset.
                var val = m_sliderCutoff.InnerValue;

                //set the maximum range (in terms of "inner" numbers rather than the real values)
                //     this is done to ensure the slider increments at even intervals
                //     which is not the case when slider value is based off of real values
                var realMax = Math.Min((float)(int)(VelteNex.VelteNex.SampleRate / 2f), parameter.m_maxValue);
                m_sliderCutoff.SetRealValueRange(parameter.m_minValue, realMax);    //must be set first
                m_sliderCutoff.InnerValue = val;
            }
        }

        public void UpdateCurve()
        {
            UpdateCurveImage();
            // Unlike UpdateCurveImage, this also repaints the whole panel, not only the curve box.
            Refresh();
        }

        private void UpdateCurveImage()
        {
            // These defaults are used for any of the three parameters the rack does not contain.
            var type = VelteNex.DSP.MultiModeFilter.Type.None;
            var cutoff = 0.0f;
            var res = 0.0f;

            foreach (var parameter in RackInstance.Rack.Parameters)
            {
                if (parameter.Key == "Type")
                {
                    // The stored value is used as an index into the enum's declared values, not
                    // cast straight to the enum.
                    type = (VelteNex.DSP.MultiModeFilter.Type)Enum.GetValues(typeof(VelteNex.DSP.MultiModeFilter.Type)).GetValue((short)parameter.Value.Value);
                }
                else if (parameter.Key == "Cutoff")
                {
                    cutoff = (float)parameter.Value.Value;
                }
                else if (parameter.Key == "Resonance")
                {
                    res = (float)parameter.Value.Value;
                }
            }

            // The bitmap is created on first use at the curve panel's current size and reused on
            // later updates.
            if (m_bmpCurve == null)
                m_bmpCurve = new Bitmap(m_pnlCurve.Width, m_pnlCurve.Height);

            using (var graphics = Graphics.FromImage(m_bmpCurve))
            {
                graphics.Clear(Color.Transparent);
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                List<PointF> curvePoints = new List<PointF>();
                // Each returned point's X is used directly as a pixel column.
                var points = EQCurveUtils.GetFrequencyResponseFromFilter(type, cutoff, res, m_bmpCurve.Width);
                foreach (var pt in points)
                {
                    // Y is treated as a 0 to 1 level and flipped, because screen Y grows downward.
                    // With a height of 60, a Y of 0.75 maps to row 15.
                    var pt2 = new PointF(pt.X, m_bmpCurve.Height * (1f - pt.Y));

                    //just in case
                    if (float.IsInfinity(pt2.Y) || float.IsNaN(pt2.Y))
                        pt2.Y = m_bmpCurve.Height;

                    curvePoints.Add(pt2);
                }
                using (var sb = new SolidBrush(Color.FromArgb(32, Color.Red)))
                {
                    // Two corners on the bottom edge, at the last and first X, close the polygon.
                    // This fills the area under the curve with red at alpha 32.
                    var enCandle = new List<PointF>(curvePoints);
                    enCandle.Add(new PointF(curvePoints.Last().X, m_bmpCurve.Height));
                    enCandle.Add(new PointF(curvePoints.First().X, m_bmpCurve.Height));
                    graphics.FillPolygon(sb, enCandle.ToArray());
                }
                graphics.DrawLines(Pens.Red, curvePoints.ToArray());
            }
            m_pnlCurve.Refresh();
        }

        private void m_pnlCurve_Paint(object sender, PaintEventArgs e)
        {
            // The grid is painted under the curve bitmap; the border and disabled overlay are
            // painted over it.
            DrawCurveGraphGrid(m_pnlCurve, e);
            if (m_bmpCurve != null)
                e.Graphics.DrawImage(m_bmpCurve, m_pnlCurve.ClientRectangle);
            DrawCurveGraphBorder(m_pnlCurve, e);
            DrawCurveGraphDisabled(m_pnlCurve, e);
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "VelteNexFilterPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
