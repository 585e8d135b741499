using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// A check box whose text is a file path; a path too long for the line is shortened in its
    /// middle so the file name stays readable.
    /// </summary>
    public class ALBFilePathCheckBox : ALBTextCheckBox
    {
        public ALBFilePathCheckBox(string filePath, object userData, bool bChecked, int top, int width, int xOffset)
            : base(filePath, userData, bChecked, top, width, xOffset)
        {
        }

        protected override TextFormatFlags TextFlags
        {
            get { return TextFormatFlags.PathEllipsis; }
        }
    }
}
