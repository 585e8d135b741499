using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Alto.Data;

namespace Alto
{
    /// <summary>
    /// Helpers that several windows share: the program's own fonts, common control set-up, the
    /// folder picker, and the project's characters per language.
    /// </summary>
    public static class GUIUtils
    {
        public enum PrivateFontNames
        {
            DidactGothic_Regular,
        }

        private static PrivateFontCollection m_privateFonts = new PrivateFontCollection();

        /// <summary>
        /// The fonts that ship in the program's resources, by name. A font resource that can't be
        /// read leaves the generic sans-serif family in its place.
        /// </summary>
        public static readonly Dictionary<PrivateFontNames, FontFamily> FONT_FAMILIES = LoadPrivateFonts();

        private static Dictionary<PrivateFontNames, FontFamily> LoadPrivateFonts()
        {
            Dictionary<PrivateFontNames, FontFamily> families = new Dictionary<PrivateFontNames, FontFamily>();
            families[PrivateFontNames.DidactGothic_Regular] = LoadPrivateFont(Properties.Resources.DidactGothic_Regular);
            return families;
        }

        private static FontFamily LoadPrivateFont(byte[] data)
        {
            int count = m_privateFonts.Families.Length;
            if (data != null && data.Length > 0)
            {
                IntPtr buffer = Marshal.AllocCoTaskMem(data.Length);
                try
                {
                    Marshal.Copy(data, 0, buffer, data.Length);
                    m_privateFonts.AddMemoryFont(buffer, data.Length);
                }
                catch (Exception)
                {
                }
                finally
                {
                    Marshal.FreeCoTaskMem(buffer);
                }
            }
            return m_privateFonts.Families.Length > count ? m_privateFonts.Families[count] : FontFamily.GenericSansSerif;
        }

        /// <summary>
        /// Gives the controls of the listed types (all controls when none is listed) the font and
        /// the fore colour, and, when recursive, their children too; the excluded ones keep theirs.
        /// </summary>
        public static void SetFontAndForeColor(Font font, Color foreColor, Control.ControlCollection controls, bool recursive, Control[] excluded, params Type[] types)
        {
            foreach (Control control in controls)
            {
                if (excluded != null && excluded.Contains(control))
                {
                    continue;
                }
                if (types == null || types.Length == 0 || types.Any(t => t.IsInstanceOfType(control)))
                {
                    control.Font = font;
                    control.ForeColor = foreColor;
                }
                if (recursive)
                {
                    SetFontAndForeColor(font, foreColor, control.Controls, true, excluded, types);
                }
            }
        }

        /// <summary>
        /// Gives the labels among the controls the program's own font at their size (or the given
        /// font) and a transparent background.
        /// </summary>
        public static void SetupLabels(Control.ControlCollection controls, Font font = null)
        {
            foreach (Control control in controls)
            {
                Label label = control as Label;
                if (label != null)
                {
                    label.Font = font ?? new Font(FONT_FAMILIES[PrivateFontNames.DidactGothic_Regular], label.Font.Size, label.Font.Style);
                    label.BackColor = Color.Transparent;
                }
            }
        }

        /// <summary>
        /// Lets the user pick a folder; returns its path, or null when the dialog is cancelled.
        /// </summary>
        public static string DisplayFolderPickingDialog(IWin32Window owner, string initialDirectory, string title, bool showNewFolderButton)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = title;
                dialog.SelectedPath = initialDirectory;
                dialog.ShowNewFolderButton = showNewFolderButton;
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    return dialog.SelectedPath;
                }
                return null;
            }
        }

        /// <summary>
        /// The extra data (character, actor, line) of each file of the language in the open project.
        /// </summary>
        private static Dictionary<string, FileExtraData> GetExtraData(string language)
        {
            if (language == Globals.Project.SourceProject.ReferenceLanguage)
            {
                return Globals.Project.RefFilesExtraData;
            }
            Dictionary<string, FileExtraData> extraData;
            if (Globals.Project.LocFilesExtraData != null && Globals.Project.LocFilesExtraData.TryGetValue(language, out extraData))
            {
                return extraData;
            }
            return null;
        }

        /// <summary>
        /// The characters that speak the language's files, each once, in order of appearance.
        /// </summary>
        public static List<string> GetAllCharacterNamesOfTargetLanguage(string language)
        {
            Dictionary<string, FileExtraData> extraData = GetExtraData(language);
            if (extraData == null)
            {
                return new List<string>();
            }
            return extraData.Values.Where(d => d != null && !string.IsNullOrEmpty(d.Character)).Select(d => d.Character).Distinct().ToList();
        }

        /// <summary>
        /// The language's files spoken by any of the characters.
        /// </summary>
        public static List<string> GetAllFileNamesByLanguageAndCharacterNames(string language, string[] characterNames)
        {
            Dictionary<string, FileExtraData> extraData = GetExtraData(language);
            if (extraData == null)
            {
                return new List<string>();
            }
            return extraData.Where(d => d.Value != null && characterNames.Contains(d.Value.Character)).Select(d => d.Key).ToList();
        }
    }
}
