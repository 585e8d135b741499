/*
 * Builds the wave shaper panel. A Type combo box and Saturation slider sit on the left, a curve
 * preview in the middle, and Pre-gain, Post-gain and Block DC on the right. The preview is a
 * cached bitmap that UpdateCurveImage redraws from the current Type and Saturation on load, on a
 * Saturation change and on a Type change. The panel's Paint only places the bitmap between a grid
 * and a border. The bitmap is sized from m_pnlCurve on first use, so GetSpecificContentControls
 * must create and size that panel before UpdateCurveImage runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VelteNex;
using Alto.Properties;
using VelteNex.DSP;

namespace Alto.Controls.VelteNexControls
{
    [VelteNexEffectPanel(typeof(VelteNex.Data.WaveShaper))]
    public class VelteNexWaveShaperPanel : VelteNexEffectPanelBase
    {
        private AltoDoubleBufferedPanel m_pnlCurve;
        /// <summary>
        /// Created once at the curve panel's size on the first redraw, then reused. Paint stretches
        /// it to the panel's client rectangle.
        /// </summary>
        private Bitmap m_bmpCurve;

        private IContainer components = null;

        public VelteNexWaveShaperPanel(VelteNex.Data.RackInstance rackInstance)
            : base(rackInstance)
        {
            InitializeComponent();
        }

        protected override Image GetIcon()
        {
            return Resources.VelteNex_Rack_Icon_Saturator;
        }

        /// <summary>
        /// Lays out the controls in three columns. The combo box takes the slider's height, and the
        /// curve panel spans from the top of Pre-gain to the bottom of the Block DC box, so it
        /// matches the right column's height.
        /// </summary>
        protected override Control[] GetSpecificContentControls()
        {
            VelteNexComboBoxPanel comboBoxPanel = GetComboBoxPanel("Type", 200);
            comboBoxPanel.Location = TitleLabelLeftBottom;
            comboBoxPanel.DropDownHeight = 120;

            AltoVelteNexSliderPanel fXSliderPanel1 = GetRandomRangeSlider("Saturation");
            fXSliderPanel1.Top = comboBoxPanel.Bottom + 6;
            fXSliderPanel1.Left = comboBoxPanel.Left;

            comboBoxPanel.Height = fXSliderPanel1.Height;

            m_pnlCurve = new AltoDoubleBufferedPanel()
            {
                Top = comboBoxPanel.Top,
                Left = comboBoxPanel.Right + 6,
                BackColor = VelteNexEffectPanelBase.BACKGROUND_DARK,
                Width = 200,
            };
            m_pnlCurve.Paint += new PaintEventHandler(m_pnlCurve_Paint);

            AltoVelteNexSliderPanel fXSliderPanel2 = GetRandomRangeSlider("Pre-gain");
            fXSliderPanel2.Top = comboBoxPanel.Top;
            fXSliderPanel2.Left = m_pnlCurve.Right + 6;

            AltoVelteNexSliderPanel fXSliderPanel3 = GetRandomRangeSlider("Post-gain");
            fXSliderPanel3.Top = fXSliderPanel2.Bottom + 6;
            fXSliderPanel3.Left = fXSliderPanel2.Left;

            VelteNexCheckBox checkBox = GetCheckBox("Block DC", 69);
            checkBox.Top = fXSliderPanel3.Bottom + 6;
            checkBox.Left = fXSliderPanel3.Left;

            m_pnlCurve.Height = checkBox.Bottom - fXSliderPanel2.Top;

            return new List<Control>()
      {
        comboBoxPanel,
        fXSliderPanel1,
        m_pnlCurve,
        fXSliderPanel2,
        fXSliderPanel3,
        checkBox
      }.ToArray();
        }

        protected override void SliderValueChanged(VelteNex.Data.NumberParameter parameter)
        {
            // UpdateCurveImage needs the curve panel, so changes before the panel exists are
            // ignored.
            if (m_pnlCurve == null)
            {
                return;
            }

            // Only Saturation changes the curve; the gain sliders do not.
            switch (parameter.Name)
            {
                case "Saturation":
                    UpdateCurveImage();
                    break;
            }
        }

        protected override void ComboBoxSelectedIndexChanged(VelteNex.Data.EnumParameter parameter)
        {
            switch (parameter.Name)
            {
                case "Type":
                    UpdateCurveImage();
                    break;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Draws the curve before base loading runs, so the bitmap exists for the first paint.
            UpdateCurveImage();

            base.OnLoad(e);
        }

        /// <summary>
        /// Scans the rack parameters for Type and Saturation, falling back to ATan and 0 if either
        /// is missing. Type is stored as an Int16 index into the declared order of the enum values.
        /// The curve points are then drawn into the cached bitmap as a translucent red area under a
        /// red line.
        /// </summary>
        private void UpdateCurveImage()
        {
            VelteNex.DSP.Saturator.Type type = VelteNex.DSP.Saturator.Type.ATan;
            float saturationAmount = 0f;
            foreach (KeyValuePair<string, VelteNex.Data.Parameter> parameter in this.RackInstance.Rack.Parameters)
            {
                if (parameter.Key == "Type")
                {
                    type = (VelteNex.DSP.Saturator.Type)Enum.GetValues(typeof(
            VelteNex.DSP.Saturator.Type
            )).GetValue((int)(Int16)parameter.Value.Value);
                }
                else if (parameter.Key == "Saturation")
                {
                    saturationAmount = (float)parameter.Value.Value;
                }
            }

            if (this.m_bmpCurve == null)
            {
                this.m_bmpCurve = new Bitmap(this.m_pnlCurve.Width, this.m_pnlCurve.Height);
            }
            using (Graphics graphics = Graphics.FromImage(this.m_bmpCurve))
            {
                // Clears to transparent because the bitmap is reused, and so the grid painted
                // beneath it shows through.
                graphics.Clear(Color.Transparent);
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                List<PointF> pointFs = new List<PointF>();

                foreach (PointF curvePt in SaturatorCurveUtils.GetSaturatorCurve(type, saturationAmount, this.m_bmpCurve.Width))
                {
                    // Passes X through. Y is remapped from -1..1 to 0..1 and subtracted from 1, so
                    // larger values are drawn nearer the top; for example, a remapped 0.75 in a
                    // 100-pixel bitmap gives y = 25.
                    PointF drawPt = new PointF(curvePt.X, this.m_bmpCurve.Height * (1.0f - MathUtils.Remap(curvePt.Y, -1, 1, 0, 1)));

                    if (float.IsInfinity(drawPt.Y) || float.IsNaN(drawPt.Y))
                    {
                        // An infinite or NaN Y is pinned to the bottom edge so the polygon and
                        // line stay drawable.
                        drawPt.Y = this.m_bmpCurve.Height;
                    }

                    pointFs.Add(drawPt);
                }

                using (SolidBrush brush = new SolidBrush(Color.FromArgb(32, Color.Red)))
                {
                    List<PointF> plusPoint = new List<PointF>(pointFs);

                    // Adds two points on the bottom edge under the last and first curve points,
                    // closing the polygon so the fill covers the area beneath the curve.
                    plusPoint.Add(new PointF(pointFs.Last().X, m_bmpCurve.Height));
                    plusPoint.Add(new PointF(pointFs.First().X, m_bmpCurve.Height));

                    graphics.FillPolygon(brush, plusPoint.ToArray());
                }
                graphics.DrawLines(Pens.Red, pointFs.ToArray());
            }
            m_pnlCurve.Refresh();
        }

        private void m_pnlCurve_Paint(object sender, PaintEventArgs e)
        {
            // Paint order is grid, then curve bitmap, then border, then disabled overlay, so each
            // layer sits over the one before it.
            DrawCurveGraphGrid(m_pnlCurve, e);

            if (this.m_bmpCurve != null)
            {
                e.Graphics.DrawImage(this.m_bmpCurve, m_pnlCurve.ClientRectangle);
            }

            DrawCurveGraphBorder(m_pnlCurve, e);
            DrawCurveGraphDisabled(m_pnlCurve, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VelteNexWaveShaperPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "VelteNexWaveShaperPanel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
