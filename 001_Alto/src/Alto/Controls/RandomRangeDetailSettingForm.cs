using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// Lets the random range of an AltoRandomRangeSlider be typed in: the value is the half width
    /// of the range in the slider's inner units, 0 to 1. ValueChanged follows every edit so the
    /// slider can preview it; only OK is meant to commit it.
    /// </summary>
    public class RandomRangeDetailSettingForm : AltoFormBase
    {
        public delegate void RandomRangeDetailSettingFormEventHandler(RandomRangeDetailSettingForm sender);

        public event RandomRangeDetailSettingFormEventHandler ValueChanged;

        private AltoLabel m_lblValue;
        private AltoNumericUpDown m_nudValue;
        private AltoButton m_btnOK;
        private AltoButton m_btnCancel;

        public RandomRangeDetailSettingForm(float value)
        {
            InitializeComponent();
            m_nudValue.Value = value;
            m_nudValue.ValueChanged += m_nudValue_ValueChanged;
        }

        public float Value
        {
            get { return (float)m_nudValue.Value; }
        }

        public void SetVelteNexColor()
        {
            BackColor = VelteNexToolForm.COLOR_BACKGROUND;
            PieFillColor = VelteNexToolForm.COLOR_PIE_FILL;
            m_btnOK.Kind = AltoButton.ButtonKind.VelteNex_Ok;
            m_btnCancel.Kind = AltoButton.ButtonKind.VelteNex_Cancel;
        }

        private void m_nudValue_ValueChanged(double value)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this);
            }
        }

        private void InitializeComponent()
        {
            m_lblValue = new AltoLabel();
            m_nudValue = new AltoNumericUpDown();
            m_btnOK = new AltoButton();
            m_btnCancel = new AltoButton();
            SuspendLayout();

            m_lblValue.AutoSize = true;
            m_lblValue.ForeColor = Color.White;
            m_lblValue.Location = new Point(23, 24);
            m_lblValue.Text = "Random range";

            m_nudValue.IsInteger = false;
            m_nudValue.DigitsForNotIntegerValue = 3;
            m_nudValue.Minimum = 0;
            m_nudValue.Maximum = 1;
            m_nudValue.Increment = 0.001;
            m_nudValue.Location = new Point(120, 20);
            m_nudValue.Size = new Size(80, 21);

            m_btnOK.DialogResult = DialogResult.OK;
            m_btnOK.Kind = AltoButton.ButtonKind.OK;
            m_btnOK.Location = new Point(48, 60);
            m_btnOK.Size = new Size(73, 22);

            m_btnCancel.DialogResult = DialogResult.Cancel;
            m_btnCancel.Kind = AltoButton.ButtonKind.Cancel;
            m_btnCancel.Location = new Point(127, 60);
            m_btnCancel.Size = new Size(73, 22);

            AutoScaleMode = AutoScaleMode.Dpi;
            AcceptButton = m_btnOK;
            CancelButton = m_btnCancel;
            ClientSize = new Size(223, 100);
            Controls.Add(m_lblValue);
            Controls.Add(m_nudValue);
            Controls.Add(m_btnOK);
            Controls.Add(m_btnCancel);
            FormBorderStyle = FormBorderStyle.None;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Random range";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
