/*
 * Builds the spectral delay effect panel: four sliders plus three bar-graph editors for the
 * per-band level, delay and feedback lists. Each editor is a MultiBarsPanel that carries its own
 * NumberListParameter. Its List values are drawn as bars and edited with the mouse, where vertical
 * position sets the band under the cursor, or with the keyboard, where Left/Right move the
 * selected band and Up/Down/Home/End change its value. Edits are clamped to 0..1. All three
 * editors share the band count m_numberOfBands and the selected index m_idxActiveBand, so one
 * selection marks the same band in each. GetSpecificContentControls must run before any editor
 * paints, because it sets the band count and creates the editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using VelteNex;
using VelteNex.Data;

using Alto.Properties;

namespace Alto.Controls.VelteNexControls
{
    /// <summary>
    /// Tags the panel with the SpectralDelay data type it edits.
    /// </summary>
    [VelteNexEffectPanel(typeof(VelteNex.Data.SpectralDelay))]
    public class VelteNexSpectralDelayPanel : VelteNexEffectPanelBase
    {
        /// <summary>
        /// Number of columns drawn and hit-tested in each editor. It is read from the "Bands"
        /// parameter when controls are built and re-read when the Bands slider changes.
        /// GetBandRectangles indexes the list up to this count, so it must not exceed the list
        /// length.
        /// </summary>
        private int m_numberOfBands;

        /// <summary>
        /// Fill for the selected band while its editor has focus.
        /// </summary>
        private static readonly Color COLOR_OF_ACTIVE_BAND = Color.FromArgb(255, 11, 11);
        /// <summary>
        /// Fill for the selected band while its editor is not focused.
        /// </summary>
        private static readonly Color COLOR_OF_ACTIVE_BAND_DARK = Color.FromArgb(165, 7, 7);
        /// <summary>
        /// Fill for every band that is not selected.
        /// </summary>
        private static readonly Color COLOR_OF_BAND = Color.FromArgb(128, 6, 6);

        /// <summary>
        /// Selected band index, or -1 for none, shared by all three editors. A left-button mouse
        /// event sets it to the band hit, or -1 if the cursor lies in no band.
        /// </summary>
        private int m_idxActiveBand;
        private MultiBarsPanel m_bandLevels;
        private MultiBarsPanel m_bandDelays;
        private MultiBarsPanel m_bandFeedback;

        /// <summary>
        /// Double-buffered panel that carries the list it edits, so the shared handlers can find
        /// their data from sender alone.
        /// </summary>
        private class MultiBarsPanel : AltoDoubleBufferedPanel
        {
            public NumberListParameter Parameter;
        }

        private IContainer components = null;

        public VelteNexSpectralDelayPanel(RackInstance rackInstance)
            : base(rackInstance)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates one bar editor as wide as a slider and two slider heights plus 12 pixels tall;
        /// for example, a 40-pixel slider gives a 92-pixel editor. All three editors use the same
        /// handlers, which resolve panel and list from sender.
        /// </summary>
        private MultiBarsPanel InitializeBandsPanel(Point location, int sliderWidth, int sliderHeight, NumberListParameter numberListParameter)
        {
            MultiBarsPanel velteNexMultiBarsPanel = new MultiBarsPanel()
            {
                Location = location,
                BackColor = VelteNexEffectPanelBase.BACKGROUND_DARK,
                Width = sliderWidth,
                Height = sliderHeight * 2 + 12,
                BorderStyle = BorderStyle.None,
                Parameter = numberListParameter,
            };

            velteNexMultiBarsPanel.BeSelectable();

            velteNexMultiBarsPanel.Paint += new PaintEventHandler(m_pnlBands_Paint);
            velteNexMultiBarsPanel.MouseDown += new MouseEventHandler(m_pnlBands_MouseDown);
            velteNexMultiBarsPanel.MouseMove += new MouseEventHandler(m_pnlBands_MouseMove);
            velteNexMultiBarsPanel.MouseUp += new MouseEventHandler(m_pnlBands_MouseUp);
            velteNexMultiBarsPanel.MouseClick += new MouseEventHandler(m_pnlBands_MouseClick);
            velteNexMultiBarsPanel.GotFocus += new EventHandler(m_pnlBands_GotFocus);
            velteNexMultiBarsPanel.LostFocus += new EventHandler(m_pnlBands_LostFocus);
            velteNexMultiBarsPanel.PreviewKeyDown += new PreviewKeyDownEventHandler(m_pnlBands_PreviewKeyDown);

            return velteNexMultiBarsPanel;
        }

        /// <summary>
        /// Splits the panel width evenly into m_numberOfBands columns. With linkValue true, each
        /// bar is Height*value tall and sits on the bottom edge, for painting. With false, every
        /// column is full height, for hit testing. Example: width 200 with 8 bands gives 25-pixel
        /// columns; height 92 and value 0.5 give a bar at y=46 with height 46.
        /// </summary>
        private RectangleF[] GetBandRectangles(bool linkValue, AltoDoubleBufferedPanel bandPanel, List<float> list)
        {
            RectangleF[] ret = null;

            float barWidth = ((float)bandPanel.Width / (float)m_numberOfBands);
            ret = new RectangleF[m_numberOfBands];

            // One-based loop, so each rectangle and list entry is read at idxBand - 1.
            for (int idxBand = 1; idxBand <= m_numberOfBands; ++idxBand)
            {
                float barHeight = bandPanel.Height * list[idxBand - 1];

                float y = bandPanel.Height - barHeight;
                if (!linkValue)
                {
                    y = 0;
                    barHeight = bandPanel.Height;
                }

                ret[idxBand - 1] = new RectangleF(barWidth * (idxBand - 1), y, barWidth, barHeight);
            }

            return ret;
        }

        /// <summary>
        /// Maps the mouse Y to a value, 1 at the top edge and 0 at the bottom. It clamps because a
        /// drag held past the panel gives Y outside it. Example: height 92 and Y 23 give 1 - 0.25 =
        /// 0.75.
        /// </summary>
        private float GetBandValueByMouse(int mouseY, AltoDoubleBufferedPanel bandPanel)
        {
            float value = 1.0f - (float)mouseY / (float)bandPanel.Height;
            return Math.Max(0, Math.Min(1, value));
        }

        /// <summary>
        /// Acts only while the left button is down. It finds the column whose interior strictly
        /// contains X, using full-height rectangles so a click above a short bar still hits it. It
        /// then stores the value, selects that band and flags the document modified. Down, Move, Up
        /// and Click all call this, so a drag sweeps values across bands.
        /// </summary>
        private void UpdateBandValue(MouseEventArgs e, AltoDoubleBufferedPanel bandPanel, List<float> list)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Cleared first, so a point on a column border or outside every column leaves no
                // band selected and the list unchanged.
                m_idxActiveBand = -1;

                RectangleF[] bandRects = GetBandRectangles(false, bandPanel, list);
                if (bandRects != null)
                {
                    for (int idxBand = 0; idxBand < bandRects.Length; ++idxBand)
                    {
                        if (e.X > bandRects[idxBand].Left && e.X < bandRects[idxBand].Right)
                        {
                            list[idxBand] = GetBandValueByMouse(e.Y, bandPanel);
                            m_idxActiveBand = idxBand;

                            VelteNex.VelteNex.IsModified = true;
                            break;
                        }
                    }
                }

                // Repaints only this editor.
                bandPanel.Refresh();
            }
        }

        /// <summary>
        /// Keyboard step for the selected band, defaulting to band 0 when none is selected. The sum
        /// is clamped to 0..1; for example, 0.995 + 0.01 gives 1. Refresh on the whole panel
        /// repaints all three editors.
        /// </summary>
        private void UpdateBandValue(float addValue, List<float> list)
        {
            if (m_idxActiveBand == -1)
            {
                m_idxActiveBand = 0;
            }

            float value = list[m_idxActiveBand] + addValue;
            value = Math.Max(0, Math.Min(1, value));

            list[m_idxActiveBand] = value;

            VelteNex.VelteNex.IsModified = true;
            this.Refresh();
        }

        /// <summary>
        /// Moves the selection one column and wraps at both ends. With no selection, Right picks
        /// band 0 and Left picks the last band. Example with 8 bands: at 7, Right gives 8, which
        /// wraps to 0.
        /// </summary>
        private void UpdateBandIndexByKey(bool positive, AltoDoubleBufferedPanel bandPanel, List<float> list)
        {
            RectangleF[] bandRects = GetBandRectangles(false, bandPanel, list);
            if (bandRects != null)
            {
                if (m_idxActiveBand == -1)
                {
                    m_idxActiveBand = positive ? 0 : bandRects.Length - 1;
                }
                else
                {
                    m_idxActiveBand = m_idxActiveBand + (positive ? 1 : -1);
                    if (m_idxActiveBand == -1)
                    {
                        m_idxActiveBand = bandRects.Length - 1;
                    }
                    else if (m_idxActiveBand == bandRects.Length)
                    {
                        m_idxActiveBand = 0;
                    }
                }
            }

            bandPanel.Refresh();
        }

        /// <summary>
        /// Paints bars sized by value. The selected band gets a light full-height column plus a
        /// bright bar when focused, or a dark red bar otherwise. Dividers, the border, a dotted
        /// focus frame and the disabled overlay follow in that order.
        /// </summary>
        void m_pnlBands_Paint(object sender, PaintEventArgs e)
        {
            RectangleF[] bandRects = GetBandRectangles(true, (MultiBarsPanel)sender, ((MultiBarsPanel)sender).Parameter.List);
            if (bandRects != null)
            {
                using (SolidBrush brush = new SolidBrush(COLOR_OF_BAND))
                {
                    for (int idxBand = 0; idxBand < bandRects.Length; ++idxBand)
                    {
                        if (idxBand == m_idxActiveBand)
                        {
                            if (((MultiBarsPanel)sender).Focused)
                            {
                                brush.Color = VelteNexEffectPanelBase.BACKGROUND_LIGHT;
                                e.Graphics.FillRectangle(brush, bandRects[idxBand].Left, 0, bandRects[idxBand].Width, ((MultiBarsPanel)sender).Height);

                                brush.Color = COLOR_OF_ACTIVE_BAND;
                            }
                            else
                            {
                                brush.Color = COLOR_OF_ACTIVE_BAND_DARK;
                            }
                        }

                        e.Graphics.FillRectangle(brush, bandRects[idxBand]);

                        // Restores the normal colour so only the selected band is drawn
                        // differently.
                        brush.Color = COLOR_OF_BAND;
                    }
                }

                using (Pen pen = new Pen(VelteNexEffectPanelBase.BACKGROUND_DARK_DARK, 1))
                {
                    foreach(RectangleF bandRect in bandRects)
                    {
                        // One-pixel divider at each column's right edge.
                        e.Graphics.DrawLine(pen, bandRect.Right, 0, bandRect.Right, ((MultiBarsPanel)sender).Height);
                    }
                }
            }

            DrawCurveGraphBorder((MultiBarsPanel)sender, e);

            if (((MultiBarsPanel)sender).Focused)
            {
                using (Pen pen = new Pen(Color.FromArgb(128, Color.White), 1))
                {
                    pen.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawRectangle(pen, 0, 0, ((MultiBarsPanel)sender).Width - 1, ((MultiBarsPanel)sender).Height - 1);
                }
            }

            // Drawn last so the disabled overlay covers everything painted before it.
            DrawCurveGraphDisabled((MultiBarsPanel)sender, e);
        }

        /// <summary>
        /// Takes focus first, so later arrow keys reach this editor and the paint code uses the
        /// focused colours.
        /// </summary>
        private void m_pnlBands_MouseDown(object sender, MouseEventArgs e)
        {
            ((MultiBarsPanel)sender).Focus();
            UpdateBandValue(e, ((MultiBarsPanel)sender), ((MultiBarsPanel)sender).Parameter.List);
        }

        private void m_pnlBands_MouseMove(object sender, MouseEventArgs e)
        {
            // Changes values only while the left button is held, since UpdateBandValue ignores
            // other buttons.
            UpdateBandValue(e, ((MultiBarsPanel)sender), ((MultiBarsPanel)sender).Parameter.List);
        }

        private void m_pnlBands_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateBandValue(e, ((MultiBarsPanel)sender), ((MultiBarsPanel)sender).Parameter.List);
        }

        private void m_pnlBands_MouseClick(object sender, MouseEventArgs e)
        {
            UpdateBandValue(e, ((MultiBarsPanel)sender), ((MultiBarsPanel)sender).Parameter.List);
        }

        /// <summary>
        /// Repaints to switch to the focused highlight and dotted frame.
        /// </summary>
        private void m_pnlBands_GotFocus(object sender, EventArgs e)
        {
            ((MultiBarsPanel)sender).Refresh();
        }

        /// <summary>
        /// Repaints to drop the focus frame and darken the selected band.
        /// </summary>
        private void m_pnlBands_LostFocus(object sender, EventArgs e)
        {
            ((MultiBarsPanel)sender).Refresh();
        }

        private void m_pnlBands_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marks the key as input so arrows and Home/End stay with this editor instead of
            // moving focus. Other keys are reset to keep their usual handling.
            e.IsInputKey = true;
            switch (e.KeyCode)
            {
                case Keys.Left:
                    UpdateBandIndexByKey(false, ((MultiBarsPanel)sender), ((MultiBarsPanel)sender).Parameter.List);
                    break;
                case Keys.Right:
                    UpdateBandIndexByKey(true, ((MultiBarsPanel)sender), ((MultiBarsPanel)sender).Parameter.List);
                    break;
                case Keys.Up:
                    // Steps of 0.01 apply to the selected band of this editor's list.
                    UpdateBandValue(0.01f, ((MultiBarsPanel)sender).Parameter.List);
                    break;
                case Keys.Down:
                    UpdateBandValue(-0.01f, ((MultiBarsPanel)sender).Parameter.List);
                    break;
                case Keys.Home:
                    // A step of ±2 always clamps, so Home sets 1 and End sets 0.
                    UpdateBandValue(2, ((MultiBarsPanel)sender).Parameter.List);
                    break;
                case Keys.End:
                    UpdateBandValue(-2, ((MultiBarsPanel)sender).Parameter.List);
                    break;
                default:
                    e.IsInputKey = false;
                    break;
            }
        }

        protected override Image GetIcon()
        {
            return Resources.VelteNex_Rack_Icon_SpectralDelay;
        }

        /// <summary>
        /// Reads the band count, then lays out the controls. The Bands slider sits under the title,
        /// the three editors form a row 6 pixels below it, and the Amplitude, Delay and Feedback
        /// sliders form a row under the editors. Sliders and editors share a width, so each slider
        /// lines up under an editor.
        /// </summary>
        protected override Control[] GetSpecificContentControls()
        {
            m_numberOfBands = ((NumberParameter)RackInstance.Rack.Parameters["Bands"]).GetInt();

            AltoVelteNexSliderPanel sliderBands = GetRandomRangeSlider("Bands");
            AltoVelteNexSliderPanel sliderAmplitude = GetRandomRangeSlider("Amplitude");
            AltoVelteNexSliderPanel sliderDelay = GetRandomRangeSlider("Delay");
            AltoVelteNexSliderPanel sliderFeedback = GetRandomRangeSlider("Feedback");

            sliderBands.Location = TitleLabelLeftBottom;

            m_bandLevels = InitializeBandsPanel(new Point(sliderBands.Left, sliderBands.Bottom + 6),
                sliderBands.Width, sliderBands.Height, RackInstance.Rack.Parameters["Band Levels"] as NumberListParameter);

            m_bandDelays = InitializeBandsPanel(new Point(m_bandLevels.Right + 6, m_bandLevels.Top),
                sliderBands.Width, sliderBands.Height, RackInstance.Rack.Parameters["Band Delays"] as NumberListParameter);

            m_bandFeedback = InitializeBandsPanel(new Point(m_bandDelays.Right + 6, m_bandLevels.Top),
                sliderBands.Width, sliderBands.Height, RackInstance.Rack.Parameters["Band Feedback"] as NumberListParameter);

            sliderAmplitude.Location = new Point(m_bandLevels.Left, m_bandLevels.Bottom + 6);

            sliderDelay.Location = new Point(sliderAmplitude.Right + 6, sliderAmplitude.Top);

            sliderFeedback.Location = new Point(sliderDelay.Right + 6, sliderDelay.Top);

            // Only the band count affects the editors, so only this slider gets a handler here.
            sliderBands.ValueChanged += new AltoVelteNexSliderPanel.AltoVelteNexSliderPanelValueChangeEventHandler(sliderBands_ValueChanged);

            return new Control[] { sliderBands, sliderAmplitude, sliderDelay, sliderFeedback, 
                m_bandLevels, m_bandDelays, m_bandFeedback };
        }

        /// <summary>
        /// Runs when the cached count differs from the slider value. It then takes the count from
        /// parameter.GetInt(), clears a selection that is now out of range, and repaints all three
        /// editors. Example: count 8 and selection 6, slider set to 4, give count 4 and selection
        /// -1.
        /// </summary>
        void sliderBands_ValueChanged(AltoVelteNexSliderPanel sender, float value, float randomMin, float randomMax)
        {
            if (RackInstance != null && RackInstance.Rack.Parameters.ContainsKey(sender.ParameterName))
            {
                NumberParameter parameter = RackInstance.Rack.Parameters[sender.ParameterName] as NumberParameter;

                if (parameter != null)
                {
                    if (m_numberOfBands != (int)value)
                    {
                        m_numberOfBands = parameter.GetInt();
                        if (m_idxActiveBand >= m_numberOfBands)
                        {
                            m_idxActiveBand = -1;
                        }

                        m_bandLevels.Refresh();
                        m_bandDelays.Refresh();
                        m_bandFeedback.Refresh();
                    }
                }
            }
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
            // VelteNexSpectralDelayPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "VelteNexSpectralDelayPanel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
