using Alto.Controls;

namespace Valdezo.Controls
{
    /// <summary>
    /// Numeric box of Valdezo forms: the Alto one, plus dropping text typed but not committed.
    /// </summary>
    public class ValdezoNumericUpDown : AltoNumericUpDown
    {
        /// <summary>
        /// Writes the committed value back into the text, which also raises ValueChanged.
        /// </summary>
        public void UndoText()
        {
            Value = Value;
        }
    }
}
