/*
 * Shows the compressor's seven parameter sliders next to a graph of its transfer curve and keeps
 * the graph current. GetSpecificContentControls positions the sliders and creates the curve panel;
 * its field stays null until then, so SliderValueChanged ignores any change that arrives earlier.
 * UpdateCurveImage reads Threshold, Ratio and Knee from the rack's parameters, draws the curve
 * into a bitmap kept in a field and refreshes the panel. The panel's Paint handler then draws
 * grid, bitmap, border and disabled overlay, in that order. OnLoad draws the first image.
 */
using System.Windows.Forms;
using Alto.Properties;
using System.Collections.Generic;
using VelteNex.Data;
using System.Drawing;
using VelteNex.DSP;
using System.Linq;

namespace Alto.Controls.VelteNexControls
{
    [VelteNexEffectPanel(typeof(VelteNex.Data.Compressor))]
    public partial class VelteNexCompressorPanel : VelteNexEffectPanelBase
    {
        /// <summary>
        /// Graph panel created in GetSpecificContentControls and used as the null check for
        /// readiness.
        /// </summary>
        private AltoDoubleBufferedPanel m_pnlCurve;
        /// <summary>
        /// Curve image reused between redraws; it is created once, at the panel's size on the first
        /// draw.
        /// </summary>
        private Bitmap m_bmpCurve;

        public VelteNexCompressorPanel(RackInstance rackInstance) : base(rackInstance)
        {
            InitializeComponent();
        }

        protected override Image GetIcon()
        {
            return Resources.VelteNex_Rack_Icon_Compressor;
        }

        protected override Control[] GetSpecificContentControls()
        {
            var textThreshold = GetRandomRangeSlider("Threshold");
            textThreshold.Location = TitleLabelLeftBottom;

            var textRatio = GetRandomRangeSlider("Ratio");
            textRatio.Location = new Point(textThreshold.Right + 6, textThreshold.Top);

            var textKnee = GetRandomRangeSlider("Knee");
            textKnee.Location = new Point(textRatio.Right + 6, textRatio.Top);

            var textPreGain = GetRandomRangeSlider("PreGain");
            textPreGain.Location = new Point(textRatio.Left, textRatio.Bottom + 6);

            var textPostGain = GetRandomRangeSlider("PostGain");
            textPostGain.Location = new Point(textPreGain.Right + 6, textPreGain.Top);

            var textAttackTime = GetRandomRangeSlider("Attack Time");
            textAttackTime.Location = new Point(textPreGain.Left, textPreGain.Bottom + 6);

            var textReleaseTime = GetRandomRangeSlider("Release Time");
            textReleaseTime.Location = new Point(textPostGain.Left, textPostGain.Bottom + 6);

            // The graph goes under Threshold, in the left column, beside the PreGain, PostGain,
            // Attack and Release sliders.
            m_pnlCurve = new AltoDoubleBufferedPanel() { Location = new Point(textThreshold.Left, textThreshold.Bottom + 6), BackColor = VelteNexEffectPanelBase.BACKGROUND_DARK };
            m_pnlCurve.Paint += m_pnlCurve_Paint;
            // Height spans from the PreGain top to the Attack Time bottom, so the graph matches
            // the two slider rows next to it.
            m_pnlCurve.Height = textAttackTime.Bottom - textPreGain.Top;
            m_pnlCurve.Width = textThreshold.Width;

            return new List<Control> { m_pnlCurve, textThreshold, textRatio, textKnee, textPreGain, textPostGain, textAttackTime, textReleaseTime }.ToArray();
        }

        protected override void SliderValueChanged(NumberParameter parameter)
        {
            if (m_pnlCurve == null)
            {
                //コントロールがまだ準備できていないので、何もしない
                return;
            }

            // Only a parameter whose Name equals one of these strings triggers a redraw; every
            // other change is ignored.
            var compressorParamNames = new List<string> { "Threshold", "Ratio (1:x)", "Knee" };
            if (compressorParamNames.Contains(parameter.Name))
            {
                UpdateCurveImage();
            }
        }

        /// <summary>
        /// m_pnlCurve must already be set here, because UpdateCurveImage reads its size.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            //最初は画像がないので作る
            UpdateCurveImage();

            base.OnLoad(e);
        }

        private void UpdateCurveImage()
        {
            // Any of the three parameters not found in the rack stays 0.
            float threshold = 0;
            float ratio = 0;
            float kneeDB = 0;

            foreach (var item in RackInstance.Rack.Parameters)
            {
                if (item.Key == "Threshold")
                {
                    threshold = (float)item.Value.Value;
                }
                else if (item.Key == "Ratio")
                {
                    // The double cast drops the fraction, so a ratio of 2.7 is drawn as 2.
                    ratio = (int)(float)item.Value.Value;
                }
                else if (item.Key == "Knee")
                {
                    kneeDB = (float)item.Value.Value;
                }
            }

            if (m_bmpCurve == null)
            {
                m_bmpCurve = new Bitmap(m_pnlCurve.Width, m_pnlCurve.Height);
            }

            using (Graphics g = Graphics.FromImage(m_bmpCurve))
            {
                // Clearing to transparent lets the grid painted underneath show through the
                // bitmap.
                g.Clear(Color.Transparent);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                //コンプレッサー曲線を描画座標に変換する
                var points = new List<PointF>();
                // The curve points are fractions of the graph: X runs left to right and Y from
                // bottom to top. The arguments include a range of -96 to 12 and a sample count
                // equal to the panel width.
                var curvePoints = CompressorCurveUtils.GetCompressorCurve(threshold, ratio, kneeDB, m_pnlCurve.Width, -96, 12).Points;

                foreach (var item in curvePoints)
                {
                    // Y is flipped for screen coordinates; with a height of 100, a Y of 0.25 lands
                    // at pixel row 75.
                    PointF p = new PointF(m_bmpCurve.Width * item.X, (m_bmpCurve.Height * (1 - item.Y)));
                    if (float.IsInfinity(p.Y) || float.IsNaN(p.Y))
                    {
                        // A non-finite Y is pinned to the bottom edge, so the polygon and the
                        // lines get valid coordinates.
                        p.Y = m_bmpCurve.Height;
                    }
                    points.Add(p);
                }

                //半透明の影を付く
                using (SolidBrush brushShadow = new SolidBrush(
                    Color.FromArgb(32, Color.Red)))
                {
                    List<PointF> shadowPoints = new List<PointF>(points);
                    // Adds two points straight below the last and first curve points, which closes
                    // the area under the curve into a fillable polygon.
                    shadowPoints.Add(new PointF(points.Last().X, m_bmpCurve.Height));
                    shadowPoints.Add(new PointF(points.First().X, m_bmpCurve.Height));
                    g.FillPolygon(brushShadow, shadowPoints.ToArray());
                }

                g.DrawLines(Pens.Red, points.ToArray());
            }

            // Refresh repaints at once, so the new bitmap appears straight after a slider change.
            m_pnlCurve.Refresh();
        }

        private void m_pnlCurve_Paint(object sender, PaintEventArgs e)
        {
            // Later layers are drawn over earlier ones, so the disabled overlay covers everything
            // else.
            DrawCurveGraphGrid(m_pnlCurve, e);
            if (m_bmpCurve != null)
            {
                e.Graphics.DrawImage(m_bmpCurve, m_pnlCurve.ClientRectangle);
            }
            DrawCurveGraphBorder(m_pnlCurve, e);
            DrawCurveGraphDisabled(m_pnlCurve, e);
        }
    }
}
