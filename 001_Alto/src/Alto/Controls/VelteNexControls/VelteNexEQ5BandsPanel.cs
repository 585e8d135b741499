/*
 * Shows a five-band equalizer's response as a cached red curve in a focusable panel, next to
 * Pre-gain and Post-gain sliders, and opens an edit dialog on click or Return. The constructor
 * takes the "EQ Control" parameter. GetSpecificContentControls builds the layout and records the
 * curve panel's size. UpdateCurveCacheImage then renders DrawEqCurve into a bitmap of that size,
 * and pnlCurve_Paint copies that bitmap onto the panel between the grid and the border. The bitmap
 * has to be rebuilt whenever the filters change, which happens after the dialog closes or through
 * UpdateCurve.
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

namespace Alto.Controls.VelteNexControls
{
    using Data = VelteNex.Data;
    using DSP = VelteNex.DSP;
    /// <summary>
    /// 五頻イコライザのエフェクトパネル
    /// </summary>
    [VelteNexEffectPanel(typeof(Data.EQ5Bands))]
    public class VelteNexEQ5BandsPanel : VelteNexEffectPanelBase
    {
        #region Fields
        /// <summary>
        /// Size of the curve panel, captured when the controls are built. It stays Empty until then
        /// and fixes the size of the cached bitmap.
        /// </summary>
        private Size m_sizeOfCurvePanel = Size.Empty;
        /// <summary>
        /// The equalizer parameter whose filters are drawn. The same object is handed to the edit
        /// dialog, so edits made there appear once the cache is redrawn.
        /// </summary>
        private Data.EQCurveParameter m_eqCurveParameter;
        /// <summary>
        /// Cached curve image. It is created on the first redraw, then cleared and redrawn in
        /// place, and it is not resized if the panel size changes later.
        /// </summary>
        private Bitmap m_bmpCurve;
        private IContainer components;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rackInstance"></param>
        public VelteNexEQ5BandsPanel(Data.RackInstance rackInstance) :base(rackInstance)
        {
            this.InitializeComponent();
            // A direct cast is used, so a parameter of another type fails here with
            // InvalidCastException.
            m_eqCurveParameter = (Data.EQCurveParameter)rackInstance.Rack.Parameters["EQ Control"];
        }
        #endregion

        #region Methods
        /// <summary>
        /// アイコンを取得する
        /// </summary>
        /// <returns></returns>
        protected override Image GetIcon()
        {
            return Resources.VelteNex_Rack_Icon_EQ;
        }

        /// <summary>
        /// 独自のコンテンツのコントロール配列を取得する
        /// </summary>
        /// <returns>独自のコンテンツのコントロールの配列</returns>
        protected override Control[] GetSpecificContentControls()
        {
            AltoVelteNexSliderPanel pre_gain_Slider = this.GetRandomRangeSlider("Pre-gain");
            pre_gain_Slider.Top = this.TitleLabelLeftBottom.Y;
            // Both sliders sit in a column 203 px from the right edge of the contents area. The
            // curve panel fills the space to their left, less a 6 px gap, and spans their combined
            // height. For example, with ContentsPanelWidth 600 and a title corner X of 10, the
            // sliders start at 397 and the curve is 397 − 6 − 10 = 381 px wide.
            pre_gain_Slider.Left = this.ContentsPanelWidth - 203;
            AltoVelteNexSliderPanel post_gain_Slider = this.GetRandomRangeSlider("Post-gain");
            post_gain_Slider.Left = pre_gain_Slider.Left;
            post_gain_Slider.Top = pre_gain_Slider.Bottom + 6;
            AltoDoubleBufferedPanel pnl_curve = new AltoDoubleBufferedPanel()
            {
                Location = this.TitleLabelLeftBottom,
                BackColor = VelteNexEffectPanelBase.BACKGROUND_DARK,
                Width = pre_gain_Slider.Left - 6 - this.TitleLabelLeftBottom.X,
                Height = post_gain_Slider.Bottom - pre_gain_Slider.Top,
                Cursor = Cursors.Hand,
            };
            pnl_curve.BeSelectable();
            pnl_curve.Paint += pnlCurve_Paint;
            pnl_curve.Click += pnlCurve_Click;
            pnl_curve.GotFocus += pnlCurve_GotFocus;
            pnl_curve.LostFocus += pnlCurve_LostFocus;
            pnl_curve.PreviewKeyDown += pnlCurve_PreviewKeyDown;
            // Recorded here because UpdateCurveCacheImage sizes the bitmap from this field, so the
            // controls must be built before the first cache update.
            m_sizeOfCurvePanel = pnl_curve.Size;
            return new Control[] { pnl_curve, pre_gain_Slider, post_gain_Slider };
        }

        /// <summary>
        /// ロード時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The cache is built before the base load runs, so the bitmap already exists when that
            // processing continues.
            this.UpdateCurveCacheImage();
            base.OnLoad(e);
        }

        /// <summary>
        /// キャッシュしている画像を作り直して再描画する
        /// </summary>
        public void UpdateCurve()
        {
            this.UpdateCurveCacheImage();
            // Refresh repaints synchronously, so the new bitmap is visible as soon as this
            // returns.
            this.Refresh();
        }

        /// <summary>
        /// EQのカーブを描く
        /// </summary>
        /// <param name="g">グラフィック対象</param>
        /// <param name="size">描く範囲のサイズ</param>
        private void DrawEqCurve(Graphics g, Size size)
        {
            // The filters are evaluated at the engine sample rate. The call passes size.Width,
            // asks for dB, and gives +12 and -24 as the bounds.
            DSP.EQCurveData curveData = DSP.EQCurveUtils.BiquadsToFrequencyResponse(m_eqCurveParameter.EqInstance.Filters, VelteNex.VelteNex.SampleRate, size.Width, DSP.EQCurveUtils.Unit.dB, +12, -24);
            PointF[] curvePoints = new PointF[curveData.FrequencyResponse.Length];

            for (int i = 0; i < curvePoints.Length; i++)
            {
                curvePoints[i].X = i;
                // Maps dB onto the panel height. Subtracting +-24 adds 24, and dividing by 36
                // turns the -24..+12 dB span into 0..1, which is then flipped because screen Y
                // grows downward. With height 90, 0 dB gives 90 × (1 − 24/36) = 30, +12 dB gives
                // 0, and -24 dB gives 90.
                curvePoints[i].Y = size.Height * (1 - (curveData.FrequencyResponse[i] - +-24) / 36.0f);
                // Non-finite results are pinned to the bottom edge so the polygon and line calls
                // get finite coordinates.
                if (float.IsNaN(curvePoints[i].Y) || float.IsInfinity(curvePoints[i].Y))
                {
                    curvePoints[i].Y = size.Height;
                }
                // Anything below -24 dB is clamped to the bottom edge; only the lower side is
                // clamped.
                curvePoints[i].Y = Math.Min(size.Height, curvePoints[i].Y);
            }

            using (var solidBrush = new SolidBrush(Color.FromArgb(32, Color.Red)))
            {
                // Adding the bottom-right and bottom-left corners closes the curve into a region
                // under it, which is filled with translucent red (alpha 32).
                var list = new List<PointF>(curvePoints);
                list.Add(new PointF(curvePoints.Last().X, size.Height));
                list.Add(new PointF(curvePoints.First().X, size.Height));

                g.FillPolygon(solidBrush, list.ToArray());
            }

            // Smoothing is turned on only for the outline, after the fill has been drawn.
            g.SmoothingMode = SmoothingMode.HighQuality;
            using (var pen = new Pen(Color.Red, 1.0f))
            {
                g.DrawLines(pen, curvePoints);
            }
        }

        /// <summary>
        /// EQのカーブを描いた画像をキャッシュする
        /// </summary>
        private void UpdateCurveCacheImage()
        {
            if (m_bmpCurve == null)
            {
                // Needs a nonzero m_sizeOfCurvePanel, which exists only after
                // GetSpecificContentControls has run.
                m_bmpCurve = new Bitmap(m_sizeOfCurvePanel.Width, m_sizeOfCurvePanel.Height);
            }

            using (Graphics g = Graphics.FromImage(m_bmpCurve))
            {
                // Clearing to transparent lets the grid drawn beneath the bitmap in pnlCurve_Paint
                // show through around the curve.
                g.Clear(Color.Transparent);
                DrawEqCurve(g, this.m_bmpCurve.Size);
            }
        }

        private void pnlCurve_Paint(object sender, PaintEventArgs e)
        {
            AltoDoubleBufferedPanel panel = sender as AltoDoubleBufferedPanel;
            if (panel != null)
            {
                // Paint order matters: the grid comes first, then the cached curve, the border and
                // the focus rectangle. DrawCurveGraphDisabled comes last, so its output covers
                // everything under it.
                this.DrawCurveGraphGrid(panel, e);
                if (m_bmpCurve != null)
                {
                    e.Graphics.DrawImage(m_bmpCurve, 0, 0, m_bmpCurve.Width, m_bmpCurve.Height);
                }
                this.DrawCurveGraphBorder(panel, e);
                if (panel.Focused)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.Default;
                    using (var pen = new Pen(Color.White, 1.0f))
                    {
                        pen.DashStyle = DashStyle.Dot;
                        // Width − 1 and Height − 1 keep the dotted rectangle's right and bottom
                        // edges inside the panel.
                        e.Graphics.DrawRectangle(pen, 0, 0, panel.Width - 1, panel.Height - 1);
                    }
                }
                this.DrawCurveGraphDisabled(panel, e);
            }
        }

        private void pnlCurve_Click(object sender, EventArgs e)
        {
            AltoDoubleBufferedPanel panel = sender as AltoDoubleBufferedPanel;
            if (panel != null)
            {
                using (var eqform = new VelteNexEq5BandsEditForm(m_eqCurveParameter))
                {
                    // The dialog's result is ignored. The cache is redrawn after any close,
                    // because the dialog works on the shared parameter object.
                    eqform.ShowDialog(this);
                    this.UpdateCurveCacheImage();
                    panel.Refresh();
                }
            }
        }

        /// <summary>
        /// Repaints so the dotted focus rectangle appears; pnlCurve_LostFocus does the same to
        /// remove it.
        /// </summary>
        private void pnlCurve_GotFocus(object sender, EventArgs e)
        {
            AltoDoubleBufferedPanel panel = sender as AltoDoubleBufferedPanel;
            if (panel != null)
            {
                panel.Refresh();
            }
        }

        private void pnlCurve_LostFocus(object sender, EventArgs e)
        {
            AltoDoubleBufferedPanel panel = sender as AltoDoubleBufferedPanel;
            if (panel != null)
            {
                panel.Refresh();
            }
        }

        private void pnlCurve_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            AltoDoubleBufferedPanel panel = sender as AltoDoubleBufferedPanel;
            if (panel != null)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Marking Return as an input key lets the panel take it as a normal key
                    // instead of leaving it to dialog-key processing. PerformClick is then called
                    // on the panel.
                    e.IsInputKey = true;
                    panel.PerformClick();
                }
            }
        }

        /// <summary>
        /// クリーンアップ
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal, then always defers to the
            // base class.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
        #endregion
    }
}
