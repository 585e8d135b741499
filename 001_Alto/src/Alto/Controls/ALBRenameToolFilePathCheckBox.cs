/*
 * Draws a file line of the batch renamer. The check box image and the path go on the left half of
 * the line. The previewed new name goes on the right half in its own colour, and only while the
 * box is checked. AltoListBox also uses RenamedFileNameRectangle to find which new name lies under
 * the cursor for its tooltip.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// A file of the batch renamer: the path on the left half of the line, the previewed new file
    /// name on the right half.
    /// </summary>
    public class ALBRenameToolFilePathCheckBox : ALBFilePathCheckBox
    {
        private static readonly Color RENAMED_FILE_NAME_COLOR = Color.FromArgb(22, 227, 233);

        public ALBRenameToolFilePathCheckBox(string filePath, bool bChecked, int top, int width, int xOffset)
            : base(filePath, null, bChecked, top, width, xOffset)
        {
            RenamedFileName = string.Empty;
        }

        /// <summary>
        /// Empty while no preview has been made for the file.
        /// </summary>
        public string RenamedFileName { get; set; }

        public Rectangle RenamedFileNameRectangle
        {
            get
            {
                Rectangle rect = TextRectangle;
                // The right half starts at the midpoint and takes the odd pixel. For example, a
                // text area at X 20 with width 301 gives a rectangle at X 170 with width 151. The
                // rectangle is in list coordinates, so callers must remove UserTopPosition before
                // testing a panel point.
                return new Rectangle(rect.X + rect.Width / 2, rect.Y, rect.Width - rect.Width / 2, rect.Height);
            }
        }

        public override void Draw(Graphics g, int offsetY)
        {
            int top = Top + offsetY;
            Image checkBox = Checked ? Properties.Resources.CheckBoxSelected : Properties.Resources.CheckBoxNormal;
            // Centres the image horizontally in the CHECK_BOX_AREA_WIDTH column right of XOffset,
            // and vertically in the line.
            g.DrawImage(checkBox, XOffset + (CHECK_BOX_AREA_WIDTH - checkBox.Width) / 2, top + (Height - checkBox.Height) / 2, checkBox.Width, checkBox.Height);

            Rectangle rect = TextRectangle;
            Rectangle renamed = RenamedFileNameRectangle;
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            // The path gets only the left half; PathEllipsis shortens its middle to fit. Unchecked
            // files are drawn grey.
            TextRenderer.DrawText(g, Text, ALTOLISTBOXITEM_FONT, new Rectangle(rect.X, top, renamed.X - rect.X, Height), Checked ? Color.White : Color.Gray, flags | TextFormatFlags.PathEllipsis);
            // An unchecked file shows no new name, even when a preview has been set for it.
            if (Checked && RenamedFileName != string.Empty)
            {
                TextRenderer.DrawText(g, RenamedFileName, ALTOLISTBOXITEM_FONT, new Rectangle(renamed.X, top, renamed.Width, Height), RENAMED_FILE_NAME_COLOR, flags | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
