/*
 * Draws one checkable dialogue row and turns clicks on it into state changes and events. Draw and
 * OnClick use the same fixed area widths, so the check box column on the left and the button
 * column on the right are found the same way when painting and when hit-testing. A check box click
 * goes through Checked, which raises CheckedChanged. A button click flips Playback and then raises
 * DialoguePlayback or DialogueStop according to its new value. Setting Playback or HasWaveFile
 * directly raises nothing and repaints nothing here.
 */
using System.Drawing;
using System.Windows.Forms;
using Alto.Properties;
using Alto.Utils;

namespace Alto.Controls.SpeechSynthesizer
{
    /// <summary>
    /// One dialogue line of the speech synthesizer list: a check box on the left, the character
    /// name in its colour, the line, and a play/stop button on the right once a wave file exists.
    /// </summary>
    public class SpeechSynthesizerListBoxItem : ALBItemBase
    {
        public delegate void SpeechSynthesizerListBoxItemEventHandler(SpeechSynthesizerListBoxItem sender);

        public event SpeechSynthesizerListBoxItemEventHandler CheckedChanged;
        public event SpeechSynthesizerListBoxItemEventHandler DialoguePlayback;
        public event SpeechSynthesizerListBoxItemEventHandler DialogueStop;

        /// <summary>
        /// Horizontal layout in pixels: 20 for the check box column, 35 for the button column, and
        /// the rest of the row for the name and the line.
        /// </summary>
        private const int ITEM_HEIGHT = 20;
        private const int CHECK_BOX_AREA_WIDTH = 20;
        private const int PLAY_BUTTON_AREA_WIDTH = 35;

        private readonly Color m_characterNameColor;
        private bool m_bChecked;

        public SpeechSynthesizerListBoxItem(string text, int top, int width, string characterName, int characterNameWidth, Color characterNameColor)
            : base(top, width, ITEM_HEIGHT)
        {
            Text = text;
            CharacterName = characterName;
            CharacterNameWidth = characterNameWidth;
            m_characterNameColor = characterNameColor;
        }

        public string Text { get; private set; }

        public string CharacterName { get; private set; }

        public int CharacterNameWidth { get; private set; }

        public SpeechSynthesizerUtils.OutputData OutputData { get; set; }

        /// <summary>
        /// Decides both whether the button is drawn and whether OnClick reacts to clicks in the
        /// button column.
        /// </summary>
        public bool HasWaveFile { get; set; }

        public bool Playback { get; set; }

        /// <summary>
        /// Raises CheckedChanged only when the value changes.
        /// </summary>
        public bool Checked
        {
            get { return m_bChecked; }
            set
            {
                if (m_bChecked != value)
                {
                    m_bChecked = value;
                    if (CheckedChanged != null)
                    {
                        CheckedChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// Character name and line, in list coordinates.
        /// </summary>
        public Rectangle DialogueRectangle
        {
            // For a row 300 wide this gives X 20 and width 300 - 20 - 35 = 245, so the button
            // column starts at X 265.
            get { return new Rectangle(CHECK_BOX_AREA_WIDTH, Top, Width - CHECK_BOX_AREA_WIDTH - PLAY_BUTTON_AREA_WIDTH, Height); }
        }

        public bool CheckMouseEnter(Point point)
        {
            // The point has to be in the same coordinates as Top, without the offsetY that Draw
            // adds.
            return DialogueRectangle.Contains(point);
        }

        public override void Draw(Graphics g, int offsetY)
        {
            int top = Top + offsetY;
            Image checkBox = m_bChecked ? Resources.CheckBoxSelected : Resources.CheckBoxNormal;
            g.DrawImage(checkBox, (CHECK_BOX_AREA_WIDTH - checkBox.Width) / 2, top + (Height - checkBox.Height) / 2, checkBox.Width, checkBox.Height);

            Rectangle dialogue = DialogueRectangle;
            // Only Y is moved to the drawn row; X and width still come from the stored layout.
            dialogue.Y = top;
            if (CharacterName != null)
            {
                TextRenderer.DrawText(g, CharacterName, ALTOLISTBOXITEM_FONT, new Rectangle(dialogue.X, top, CharacterNameWidth, Height), m_characterNameColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            // The line always starts after CharacterNameWidth, so the name column stays reserved
            // even when CharacterName is null.
            dialogue.X += CharacterNameWidth;
            dialogue.Width -= CharacterNameWidth;
            TextRenderer.DrawText(g, Text, ALTOLISTBOXITEM_FONT, dialogue, m_bChecked ? Color.White : Color.Gray,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);

            if (HasWaveFile)
            {
                Image button = Playback ? Resources.SSTStopNormal : Resources.SSTPlayNormal;
                g.DrawImage(button, Width - PLAY_BUTTON_AREA_WIDTH + (PLAY_BUTTON_AREA_WIDTH - button.Width) / 2, top + (Height - button.Height) / 2, button.Width, button.Height);
            }
        }

        /// <summary>
        /// The check box toggles Checked; the play button starts or stops this line's playback.
        /// </summary>
        public override void OnClick(Point point)
        {
            // X is measured from the item's left edge, which DialogueRectangle takes as 0.
            if (point.X < CHECK_BOX_AREA_WIDTH)
            {
                Checked = !Checked;
            }
            else if (HasWaveFile && point.X >= Width - PLAY_BUTTON_AREA_WIDTH)
            {
                // Playback is flipped first, so the event that follows names the new state: true
                // raises DialoguePlayback, false raises DialogueStop.
                Playback = !Playback;
                var handler = Playback ? DialoguePlayback : DialogueStop;
                if (handler != null)
                {
                    handler(this);
                }
            }
        }
    }
}
