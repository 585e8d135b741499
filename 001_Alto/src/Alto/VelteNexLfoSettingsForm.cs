/*
 * Editor form for one LFO, built in code. It has a curve preview, a shape list and one slider for
 * each name in NUMBER_PARAMETERS. Each control is tied to the LFO parameter of the same name. User
 * edits write straight into the LFO object, repaint the preview and raise UpdateCurve. LoadValues
 * goes the other way, copying the LFO's values into the controls while m_bLoading stops that copy
 * from being written back.
 */
using Alto.Controls;
using Alto.Controls.VelteNexControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VelteNex.Data;

namespace Alto
{
    /// <summary>
    /// Editor of one LFO modulator: shape, amplitude, frequency, phase and attack, with a preview
    /// of the resulting curve. Closing only hides the form, so the owner panel can show it again.
    /// </summary>
    public class VelteNexLfoSettingsForm : AltoFormBase
    {
        /// <summary>
        /// The handler receives the form itself, so one handler can serve several LFO editors.
        /// </summary>
        public delegate void VelteNexLfoSettingsFormEventHandler(VelteNexLfoSettingsForm sender);

        /// <summary>
        /// Raised after each user edit and by both reset methods. The constructor's first load does
        /// not raise it.
        /// </summary>
        public event VelteNexLfoSettingsFormEventHandler UpdateCurve;

        /// <summary>
        /// These names are keys into the LFO's Parameters and also each slider's ParameterName,
        /// which is how slider_ValueChanged finds the parameter to write.
        /// </summary>
        private static readonly string[] NUMBER_PARAMETERS = { "Amplitude", "Frequency", "Phase", "Attack" };

        /// <summary>
        /// The LFO is written in place by every edit, so any other holder of this object sees the
        /// changes at once.
        /// </summary>
        private readonly LFO m_lfoData;
        private readonly string m_lfoName;
        private readonly Color m_curveColor;
        private readonly VelteNexComboBoxPanel m_cmbShape;
        private readonly List<AltoVelteNexSliderPanel> m_sliders = new List<AltoVelteNexSliderPanel>();
        private readonly AltoDoubleBufferedPanel m_pnlCurve;
        private readonly AltoButton m_btnOk;
        /// <summary>
        /// True only while LoadValues fills the controls.
        /// </summary>
        private bool m_bLoading;

        public VelteNexLfoSettingsForm(string lfoName, LFO lfoData, Color curveColor)
        {
            m_lfoName = lfoName;
            m_lfoData = lfoData;
            m_curveColor = curveColor;

            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            BackColor = VelteNexToolForm.COLOR_PIE_FILL;
            ForeColor = Color.White;
            Font = new Font("Calibri", 9F);
            ClientSize = new Size(440, 300);
            Padding = new Padding(3, 40, 3, 3);

            m_pnlCurve = new AltoDoubleBufferedPanel
            {
                Location = new Point(12, 40),
                Size = new Size(416, 110),
                BackColor = VelteNexEffectPanelBase.BACKGROUND_DARK_DARK,
            };
            m_pnlCurve.Paint += m_pnlCurve_Paint;
            Controls.Add(m_pnlCurve);

            // The casts require Shape to be an EnumParameter and the four number entries to be
            // NumberParameters; any other type throws InvalidCastException.
            EnumParameter shape = (EnumParameter)m_lfoData.Parameters["Shape"];
            m_cmbShape = new VelteNexComboBoxPanel
            {
                ParameterName = "Shape",
                Title = shape.Name,
                Items = shape.m_valueNames,
                Location = new Point(12, 160),
                Width = 200,
            };
            m_cmbShape.IndexChanged += m_cmbShape_IndexChanged;
            Controls.Add(m_cmbShape);

            for (int i = 0; i < NUMBER_PARAMETERS.Length; i++)
            {
                NumberParameter p = (NumberParameter)m_lfoData.Parameters[NUMBER_PARAMETERS[i]];
                AltoVelteNexSliderPanel slider = new AltoVelteNexSliderPanel
                {
                    Width = 200,
                    ParameterName = NUMBER_PARAMETERS[i],
                    DisplayingParameterName = p.Name,
                    IsInteger = p.m_type == NumberParameter.NumberType.Integer,
                    ValueScale = p.m_scale,
                    Unit = p.m_unit,
                };
                // Each slider sits in a 2 x 2 grid right of and below the shape list.
                int column = (i + 1) % 2;
                // Counting the shape list as grid cell 0, slider i takes cell i + 1. So Amplitude
                // goes to (228, 160), Frequency to (12, 206), Phase to (228, 206) and Attack to
                // (12, 252).
                int row = (i + 1) / 2;
                slider.Location = new Point(12 + column * 216, 160 + row * 46);
                slider.SetRealRange(p.m_minValue, p.m_maxValue);
                slider.DisabledRandomRange();
                slider.ProhibitChangeModulationSource();
                slider.ValueChanged += slider_ValueChanged;
                m_sliders.Add(slider);
                Controls.Add(slider);
            }

            m_btnOk = new AltoButton
            {
                Kind = AltoButton.ButtonKind.VelteNex_Ok,
                Size = new Size(73, 22),
                Location = new Point(ClientSize.Width - 85, ClientSize.Height - 32),
                DialogResult = DialogResult.OK,
            };
            // OK only hides the form. Edits are already in the LFO, so there is nothing left to
            // apply.
            m_btnOk.Click += (sender, e) => { Visible = false; };
            Controls.Add(m_btnOk);
            AcceptButton = m_btnOk;
            // Escape also triggers OK and just hides the form. Edits are made live, so there is
            // nothing to discard.
            CancelButton = m_btnOk;
            ResumeLayout(false);

            LoadValues();
        }

        /// <summary>
        /// Puts every LFO parameter back to its default and shows it.
        /// </summary>
        public void ResetParameters()
        {
            foreach (Parameter p in m_lfoData.Parameters.Values)
            {
                p.Value = p.DefaultValue;
            }
            // The controls are reloaded after all defaults are set, so the preview is drawn once
            // from the final values.
            LoadValues();
            UpdateCurve?.Invoke(this);
        }

        /// <summary>
        /// Shows the values the LFO holds now, e.g. after a preset was read into it.
        /// </summary>
        public void ResetParametersFromLoad()
        {
            LoadValues();
            UpdateCurve?.Invoke(this);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The owner panel keeps this instance, so a user close only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Visible = false;
            }
            // Other close reasons, such as the owner closing, pass through and close the form.
            base.OnFormClosing(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The 30-pixel header strip lies inside the 40-pixel top padding, above the curve
            // panel.
            Rectangle rectHeader = new Rectangle(2, 1, Width - 5, 30);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(39, 47, 56)))
            {
                e.Graphics.FillRectangle(brush, rectHeader);
                brush.Color = m_curveColor;
                e.Graphics.FillRectangle(brush, rectHeader.X, rectHeader.Y, 6, rectHeader.Height);
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                // The 14-pixel circle starts at 30 / 2 - 7 = 8, so it is centred in the strip.
                e.Graphics.FillEllipse(brush, rectHeader.X + 21, rectHeader.Y + rectHeader.Height / 2 - 7, 14, 14);
            }
            using (Font font = new Font(Font.FontFamily, 12.0f))
            {
                Rectangle rectText = new Rectangle(rectHeader.X + 37, rectHeader.Y, rectHeader.Width - 37, rectHeader.Height);
                TextRenderer.DrawText(e.Graphics, m_lfoName, font, rectText, Color.White, TextFormatFlags.VerticalCenter);
            }
        }

        private void LoadValues()
        {
            // Filling the controls raises their change events; those must not write back.
            m_bLoading = true;
            // The shape value is the index of the selected item.
            m_cmbShape.SelectedIndex = (short)m_lfoData.Parameters["Shape"].Value;
            foreach (AltoVelteNexSliderPanel slider in m_sliders)
            {
                slider.SetRealValue((float)m_lfoData.Parameters[slider.ParameterName].Value);
            }
            m_bLoading = false;
            // The repaint comes after the flag is cleared and draws the values just loaded.
            m_pnlCurve.Refresh();
        }

        private void m_cmbShape_IndexChanged(VelteNexComboBoxPanel sender)
        {
            // Ignores the change events that LoadValues itself triggers.
            if (m_bLoading) return;
            m_lfoData.Parameters[sender.ParameterName].Value = sender.SelectedIndex;
            ParameterChanged();
        }

        private void slider_ValueChanged(AltoVelteNexSliderPanel sender, float value, float randomMin, float randomMax)
        {
            if (m_bLoading) return;
            m_lfoData.Parameters[sender.ParameterName].Value = value;
            ParameterChanged();
        }

        private void ParameterChanged()
        {
            // Refresh paints at once, so the preview follows the slider while it is dragged.
            m_pnlCurve.Refresh();
            UpdateCurve?.Invoke(this);
        }

        private void m_pnlCurve_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = m_pnlCurve.ClientRectangle;
            e.Graphics.DrawImage(VelteNexGridBackgroundManager.GetImage(rect.Size), rect);
            // The grid background is drawn first. DrawLines needs at least two points, so a
            // narrower panel shows only the grid.
            if (rect.Width < 2) return;
            // One shape sample per pixel column, so sample i is drawn at x = i.
            float[] shape = m_lfoData.GetLFOShape((uint)rect.Width);
            PointF[] points = new PointF[shape.Length];
            // In the 110-pixel panel, a value of 1 lands at y 0 and a value of -1 at y 109.
            for (int i = 0; i < shape.Length; i++)
            {
                // Shape values run from -1 (bottom) to 1 (top).
                points[i] = new PointF(i, (rect.Height - 1) * (1 - MathUtils.Remap(shape[i], -1, 1, 0, 1)));
            }
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            using (Pen pen = new Pen(m_curveColor, 1.0f))
            {
                e.Graphics.DrawLines(pen, points);
            }
        }
    }
}
