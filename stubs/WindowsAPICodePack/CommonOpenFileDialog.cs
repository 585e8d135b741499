// Replaces the Windows API Code Pack's shell dialogs (Microsoft.WindowsAPICodePack.Dialogs): the
// program only imports the namespace, so this holds just the open dialog's name, which gives the
// namespace a type; nothing in the program calls it.
namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public class CommonOpenFileDialog
    {
    }
}
