// Replaces the Windows API Code Pack's shell dialogs (Microsoft.WindowsAPICodePack.Dialogs): the
// program only imports the namespace, so this holds just the open dialog, which hands on to the
// WinForms FolderBrowserDialog (folder picker) or OpenFileDialog.
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None,
        Ok,
        Cancel,
    }

    public class CommonOpenFileDialog : System.IDisposable
    {
        public string Title { get; set; }

        public bool IsFolderPicker { get; set; }

        /// <summary>The chosen folder or file once ShowDialog returned Ok.</summary>
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog(IWin32Window owner = null)
        {
            if (IsFolderPicker)
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.Description = Title;
                    if (dialog.ShowDialog(owner) != DialogResult.OK)
                        return CommonFileDialogResult.Cancel;
                    FileName = dialog.SelectedPath;
                }
            }
            else
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Title = Title;
                    if (dialog.ShowDialog(owner) != DialogResult.OK)
                        return CommonFileDialogResult.Cancel;
                    FileName = dialog.FileName;
                }
            }
            return CommonFileDialogResult.Ok;
        }

        public void Dispose()
        {
        }
    }
}
