/*
 * Edits a float in a text box. Typed text is parsed only on Enter, Up/Down or leaving the box; the
 * parsed value is rounded when IsInterger is set, clamped to Minimum..Maximum and written back
 * formatted through Value. ValueChanged follows each committed or stepped value. EndOfKeyInput is
 * raised once per ending, with m_bEnding absorbing the nested Leave.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// Text box for typing a number in place of a value label. Enter commits the text (clamped to
    /// Minimum..Maximum), Up/Down step by Increment, and Enter, Escape or leaving the box end the
    /// input.
    /// </summary>
    public class AltoNumericTextBox : TextBox
    {
        public delegate void AltoNumericTextBoxEventHandler(AltoNumericTextBox sender);

        public event AltoNumericTextBoxEventHandler ValueChanged;
        public event AltoNumericTextBoxEventHandler EndOfKeyInput;

        private float m_value;
        private bool m_bEnding;

        public float Minimum { get; set; }
        public float Maximum { get; set; } = 100.0f;
        public float Increment { get; set; } = 1.0f;
        public bool IsInterger { get; set; }

        public float Value
        {
            get { return m_value; }
            set
            {
                // Rounds first, then clamps: with 0..100 and IsInterger set, 100.6 becomes 100.
                // Math.Round sends halves to the even neighbour, so 2.5 becomes 2.
                m_value = Math.Max(Minimum, Math.Min(Maximum, IsInterger ? (float)Math.Round(value) : value));
                Text = IsInterger ? m_value.ToString("0", CultureInfo.CurrentCulture) : m_value.ToString("0.00", CultureInfo.CurrentCulture);
                // Selects the new text so that the next keystroke replaces it.
                SelectAll();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Digits, sign, decimal separators and control keys only.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && "-.,".IndexOf(e.KeyChar) < 0)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // SuppressKeyPress keeps Enter and Escape from reaching the box as characters;
                    // Escape skips CommitText here.
                    e.SuppressKeyPress = true;
                    CommitText();
                    EndInput();
                    return;
                case Keys.Escape:
                    e.SuppressKeyPress = true;
                    EndInput();
                    return;
                case Keys.Up:
                case Keys.Down:
                    e.Handled = true;
                    // Commits the typed text first so the step starts from it: "4.5" with
                    // Increment 1 gives 5.5, or 5 when IsInterger is set, since 4.5 first rounds
                    // to 4. A parsable text therefore raises ValueChanged twice, once here and
                    // once after the step.
                    CommitText();
                    Value = m_value + (e.KeyCode == Keys.Up ? Increment : -Increment);
                    ValueChanged?.Invoke(this);
                    return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            CommitText();
            EndInput();
        }

        private void CommitText()
        {
            float parsed;
            // Current culture first, then invariant, so "1.5" still parses where the decimal
            // separator is a comma. Unparsable text changes nothing and raises no event.
            if (float.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out parsed)
                || float.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
            {
                Value = parsed;
                ValueChanged?.Invoke(this);
            }
        }

        private void EndInput()
        {
            // Removing the box from its parent moves the focus, which raises Leave again.
            if (m_bEnding) return;
            // The flag is cleared after the handlers return, so the next edit can end again.
            m_bEnding = true;
            EndOfKeyInput?.Invoke(this);
            m_bEnding = false;
        }
    }
}
