/*
 * Builds the editor panels of a plug-in settings form and wraps a shared speech synthesizer.
 * PlugInFormUtils turns each plug-in parameter into a panel holding a label and an editor control.
 * The editor's Tag carries the PropertyInfo of the plug-in property. The SetValueTo* methods later
 * read that Tag and write the edited value back to the plug-in by reflection. GetMainControl
 * locates the editor again by its exact control type. SpeechUtils keeps one static synthesizer and
 * its installed-voice list; Initialize must succeed first, and the voice and format indexes the
 * other methods take are positions in those lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using System.IO;

using Microsoft.Speech.Synthesis;
using System.Collections.ObjectModel;
using Microsoft.Speech.AudioFormat;

using AltoPlugIns;

using Alto.Controls;
using Alto.Controls.BatchRenamer;


namespace Alto.Utils
{
    /// <summary>
    /// Builds one panel per parameter kind and writes control values back to plug-in properties. A
    /// Get*Part call and its matching SetValueTo* call must agree on the property's runtime type,
    /// because values are cast or boxed to int, float, short, bool or string.
    /// </summary>
    public static class PlugInFormUtils
    {
        /// <summary>
        /// Every label and editor built here uses this font, so rows line up in height before the
        /// per-row height equalisation runs.
        /// </summary>
        private const string FONT_NAME = "Calibri";
        private const int FONT_SIZE_CONTROL = 9;

        /// <summary>
        /// Fixed pixel widths of the editors; labels instead size to their text.
        /// </summary>
        private const int WIDTH_TEXT_BOX = 200;
        private const int WIDTH_NUMERIC_UP_DOWN = 80;
        private const int WIDTH_COMBO_BOX = 150;
        private const int WIDTH_LIST_BOX = 200;
        private const int HEIGHT_LIST_BOX = 100;

        /// <summary>
        /// MARGIN_CONTROL_SMALL separates a label from its editor; MARGIN_CONTROL separates an
        /// editor from a trailing button, either the path button or the select-all button.
        /// </summary>
        private const int MARGIN_CONTROL = 6;
        private const int MARGIN_CONTROL_SMALL = 1;


        /// <summary>
        /// Maps the parameter's subclass to the editor type that its Get*Part method put in the
        /// panel, then returns the first child of exactly that type. Returns null for any other
        /// parameter subclass or when no child matches. The match compares exact runtime types, so
        /// a control derived from the target type is not found.
        /// </summary>
        public static  Control GetMainControl(PlugInParameterAttribute param, AltoDoubleBufferedPanel partPanel)
        {
            Control ctrl = null;
            if (param is PlugInStringParameter)
            {
                ctrl = GetControlFromPanel(partPanel, typeof(AltoTextBox));
            }
            else if (param is PlugInNumberParameter)
            {
                ctrl = GetControlFromPanel(partPanel, typeof(AltoNumericUpDown));
            }
            else if (param is PlugInEnumParameter)
            {
                ctrl = GetControlFromPanel(partPanel, typeof(AltoComboBox));
            }
            else if (param is PlugInBooleanParameter)
            {
                ctrl = GetControlFromPanel(partPanel, typeof(AltoCheckBox));
            }
            else if (param is PlugInLanguagesParameter)
            {
                ctrl = GetControlFromPanel(partPanel, typeof(AltoListBox));
            }
            return ctrl;
        }

        /// <summary>
        /// When bUsedPlugIn is false the box shows the parameter's default; otherwise it reads the
        /// plug-in's current property value, which must be a string. Path-type parameters also get
        /// a browse button whose Tag points back to the text box, so the click handlers know which
        /// box to fill.
        /// </summary>
        public static AltoDoubleBufferedPanel GetTextBoxPart(PlugInStringParameter param, PropertyInfo propInfo, IPlugIn plugin,
                                                             bool bUsedPlugIn, Color backColor)
        {
            AltoDoubleBufferedPanel   pnl  = PlugInFormUtils.GetPartPanel(param.m_line);
            AltoLabel                  lbl = PlugInFormUtils.GetNameOrUnitLabel(param.m_name);
            AltoTextBox                txt = new AltoTextBox();            

            txt.Name      = param.m_name;
            txt.Font      = new Font(PlugInFormUtils.FONT_NAME, (float) PlugInFormUtils.FONT_SIZE_CONTROL);
            txt.ForeColor = Color.White;
            txt.BackColor = backColor;                        
            txt.Location  = new Point(lbl.Right + MARGIN_CONTROL_SMALL, 0);
            txt.Width     = PlugInFormUtils.WIDTH_TEXT_BOX;

            if (!bUsedPlugIn)
            {   
                txt.Text = param.m_defValue;
            }
            else
            {                
                txt.Text = (string) propInfo.GetValue(plugin, null);
            }
            // SetValueToStringParameter depends on this Tag to know which property to write.
            txt.Tag = propInfo;

            // Label and editor get the taller of their two heights so their text centres on one
            // line. For example, a preferred label height of 15 and a box height of 22 give both
            // 22.
            int newHeight = new List<int>() { lbl.PreferredHeight, txt.Height }.Max();
            lbl.Height    = newHeight;
            txt.Height    = newHeight;
            
            pnl.Controls.Add(lbl);
            pnl.Controls.Add(txt);
            
            // The button is built for every string type, but only the path cases below add it to
            // the panel.
            AltoBorderingButton btn = new AltoBorderingButton();
            btn.Width       = Alto.Properties.Resources.PathButtonNormal.Width;
            btn.Height      = newHeight;
            btn.Location    = new Point(txt.Right + MARGIN_CONTROL, 0);            
            btn.ButtonKind  = AltoBorderingButton.Kind.Path;
            btn.Tag         = txt;
        
            // The path cases make the box read-only, so a path can only be entered through the
            // dialog that the button opens.
            switch (param.m_stringType)
            {
                case StringType.FileReadPath:
                {
                    btn.Click += (sender, e) => { textButton_Click_OpenFile(sender, e); };
                    pnl.Controls.Add(btn);
                    txt.ReadOnly = true;
                }
                break;

                case StringType.FileWritePath:
                {
                    btn.Click += (sender, e) => { textButton_Click_SaveFile(sender, e); };
                    pnl.Controls.Add(btn);
                    txt.ReadOnly = true;
                }
                break;

                case StringType.FolderPath:
                {
                    btn.Click += (sender, e) => { textButton_Click_SelectFolder(sender, e); };
                    pnl.Controls.Add(btn);
                    txt.ReadOnly = true;
                }
                break;

                // A plain string keeps an editable box and gets no button.
                case StringType.String:
                default:
                break;
            }
            return pnl;
        }


        /// <summary>
        /// The numeric box uses the parameter's range, and the integer flag decides both how the
        /// current value is read and the step size. A unit label follows the box directly, without
        /// a margin, and all three controls share the tallest height.
        /// </summary>
        public static AltoDoubleBufferedPanel GetNumberPart(PlugInNumberParameter param, PropertyInfo propInfo, IPlugIn plugin, bool bUsedPlugIn)
        {
            AltoDoubleBufferedPanel pnl  = PlugInFormUtils.GetPartPanel(param.m_line);
            AltoLabel               nlbl = PlugInFormUtils.GetNameOrUnitLabel(param.m_name);
            AltoNumericUpDown       nud  = new AltoNumericUpDown()
            {
                Name = param.m_name,
                Font = new System.Drawing.Font(PlugInFormUtils.FONT_NAME, (float) PlugInFormUtils.FONT_SIZE_CONTROL),
                ForeColor = Color.White,
                TextAlign = HorizontalAlignment.Center,
                IsInteger = param.m_bInteger,
                Maximum   = param.m_maxValue,
                Minimum   = param.m_minValue,
                Location  = new Point(nlbl.Right + PlugInFormUtils.MARGIN_CONTROL_SMALL, 0),
                Width     = PlugInFormUtils.WIDTH_NUMERIC_UP_DOWN
                
                
            };
            if (!bUsedPlugIn)
            {
                nud.Value = param.m_defValue;
            }
            else
            {
                // The boxed property value is unboxed as int or float, so the property's declared
                // type must match m_bInteger exactly or the cast throws.
                nud.Value = param.m_bInteger ? (int)propInfo.GetValue(plugin, null) : (float)propInfo.GetValue(plugin, null);
            }
            // Integer parameters step by 1; others step by 0.1.
            if (param.m_bInteger)
            {
                nud.Increment = 1;
            }
            else
            {
                nud.Increment = 0.1;
            }

            nud.Tag = propInfo;

            AltoLabel unitLabel = PlugInFormUtils.GetNameOrUnitLabel(param.m_unit);
            // The unit label sits flush against the box's right edge. An empty unit still yields a
            // label, so the row keeps the same three-control shape.
            unitLabel.Location  = new Point(nud.Right, 0);            

            int newHeight = new List<int>() { nlbl.PreferredHeight, nud.Height, unitLabel.PreferredHeight }.Max();
            nlbl.Height      = newHeight;
            nud.Height       = newHeight;
            unitLabel.Height = newHeight;

            pnl.Controls.Add(nlbl);
            pnl.Controls.Add(nud);
            pnl.Controls.Add(unitLabel);
            
           return pnl;
        }

        /// <summary>
        /// Fills the combo box with the parameter's value names in order, so item positions equal
        /// enum values. Selecting by casting the value to int relies on the values being
        /// consecutive from 0 in the same order as m_valueNames.
        /// </summary>
        public static AltoDoubleBufferedPanel GetEnumPart(PlugInEnumParameter param, PropertyInfo propInfo, IPlugIn plugin, bool bUsedPlugIn)
        {
            AltoDoubleBufferedPanel pnl  = PlugInFormUtils.GetPartPanel(param.m_line);
            AltoLabel               lbl = PlugInFormUtils.GetNameOrUnitLabel(param.m_name);
            AltoComboBox            cmb = new AltoComboBox()
            {
                Name      = param.m_name,
                Font      = new System.Drawing.Font(PlugInFormUtils.FONT_NAME, (float) PlugInFormUtils.FONT_SIZE_CONTROL),
                ForeColor = Color.White,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Location  = new Point(lbl.Right + MARGIN_CONTROL_SMALL, 0),
                Width     = PlugInFormUtils.WIDTH_COMBO_BOX
            };            
            
            // The items must be added before SelectedIndex is set, or there is no entry to select.
            cmb.Items.AddRangeForAltoComboBox(param.m_valueNames, cmb);
            if (!bUsedPlugIn)
            {
                cmb.SelectedIndex = (int)param.m_defValue;
            }
            else
            {
                cmb.SelectedIndex = (int)propInfo.GetValue(plugin, null);
            }

            // SetValueToEnumParameter uses this Tag and writes SelectedIndex back as a short.
            cmb.Tag = propInfo;

            // To align with the other controls
            AltoLabel    unitLabel = PlugInFormUtils.GetNameOrUnitLabel(param.m_unit);
            unitLabel.Location     = new Point(cmb.Right, 0);

            int newHeight   = new List<int>() { lbl.PreferredHeight, cmb.Height, unitLabel.PreferredHeight }.Max();
            lbl.Height      = newHeight;
            cmb.Height      = newHeight;
            unitLabel.Height = newHeight;
            
            pnl.Controls.Add(lbl);
            pnl.Controls.Add(cmb);
            pnl.Controls.Add(unitLabel);

            return pnl;
        }

        /// <summary>
        /// Builds a name label plus an auto-sized check box. Clicking the label toggles the box
        /// through chkNameLabel_Click.
        /// </summary>
        public static AltoDoubleBufferedPanel GetBooleanPart(PlugInBooleanParameter param, PropertyInfo propInfo, IPlugIn plugin, bool bUsedPlugIn)
        {
            AltoDoubleBufferedPanel pnl  = PlugInFormUtils.GetPartPanel(param.m_line);
            AltoLabel               lbl  = PlugInFormUtils.GetNameOrUnitLabel(param.m_name);
            AltoCheckBox            chk  = new AltoCheckBox();
            chk.AutoSize      = true;
            chk.Name          = param.m_name;
            chk.Font          = new Font(PlugInFormUtils.FONT_NAME, (float)PlugInFormUtils.FONT_SIZE_CONTROL);
            chk.ForeColor     = Color.White;
            chk.TextAlign     = System.Drawing.ContentAlignment.MiddleLeft;
            chk.CheckAlign    = System.Drawing.ContentAlignment.MiddleLeft;
            // With AutoSize on, the zero size is replaced by the box's own computed size.
            chk.Size          = new System.Drawing.Size(0, 0);
            chk.Location      = new Point(lbl.Right + MARGIN_CONTROL_SMALL, 0);

            if (!bUsedPlugIn)
            {
                chk.Checked = param.m_defValue;
            }
            else
            {                
                chk.Checked = (bool)propInfo.GetValue(plugin, null);
            }

            chk.Tag = propInfo;
            // The label's Tag holds the check box so that the shared label-click handler can find
            // which box to toggle.
            lbl.Tag = chk;
            lbl.Click += new System.EventHandler(chkNameLabel_Click);
            

            int newHeight = new List<int>() { lbl.PreferredHeight, chk.Height }.Max();
            lbl.Height = newHeight;
            chk.Height = newHeight;
            
            pnl.Controls.Add(lbl);
            pnl.Controls.Add(chk);
            
            return pnl;
        }

        /// <summary>
        /// Does nothing when the Tag is not a PropertyInfo. It picks an int or float conversion
        /// from the control's IsInteger flag, so the target property must have that type. An int
        /// conversion drops any fractional part rather than rounding it.
        /// </summary>
        public static void SetValueToNumberParameter(IPlugIn plugIn, AltoNumericUpDown nud)
        {
            PropertyInfo propInfo = nud.Tag as PropertyInfo;
            if (propInfo != null)
            {
                if (nud.IsInteger)
                {
                    propInfo.SetValue(plugIn, (int)nud.Value, null);
                }
                else
                {
                    propInfo.SetValue(plugIn, (float)nud.Value, null);
                }
            }
        }

        public static void SetValueToBooleanParameter(IPlugIn plugIn, AltoCheckBox chk)
        {
            PropertyInfo propInfo = chk.Tag as PropertyInfo;
            if (propInfo != null)
            {
                propInfo.SetValue(plugIn, chk.Checked, null);
            }
        }

        /// <summary>
        /// Writes the selected position as a short. A combo with no selection has index -1, which
        /// is written as -1.
        /// </summary>
        public static void SetValueToEnumParameter(IPlugIn plugIn, AltoComboBox cmb)
        {
            PropertyInfo propInfo = cmb.Tag as PropertyInfo;
            if (propInfo != null)
            {
                propInfo.SetValue(plugIn, (short)cmb.SelectedIndex, null);
            }
        }

        public static void SetValueToStringParameter(IPlugIn plugIn, AltoTextBox txt)
        {
            PropertyInfo propInfo = txt.Tag as PropertyInfo;
            if (propInfo != null)
            {
                propInfo.SetValue(plugIn, txt.Text, null);
            }
        }

        /// <summary>
        /// Builds a check-box list of the project's languages under a description label
        /// (m_description, not m_name), plus a select-all button below the list's right edge.
        /// </summary>
        public static AltoDoubleBufferedPanel GetLanguageListPart(PlugInLanguagesParameter param, PropertyInfo propInfo, IPlugIn plugin, bool bUsedPlugIc)
        {
            AltoDoubleBufferedPanel pnl  = PlugInFormUtils.GetPartPanel(param.m_line);
            AltoLabel               lbl  = PlugInFormUtils.GetNameOrUnitLabel(param.m_description);
            AltoListBox             lst  = new AltoListBox();

            lst.BackColor = Color.FromArgb(32, 47, 64);

            lst.Name      = param.m_name;
            lst.Font      = new Font(PlugInFormUtils.FONT_NAME, (float)PlugInFormUtils.FONT_SIZE_CONTROL);
            lst.ForeColor = Color.White;            
            lst.Size      = new Size(PlugInFormUtils.WIDTH_LIST_BOX, PlugInFormUtils.HEIGHT_LIST_BOX);
            // The list is placed under the label, not beside it as in the other parts.
            lst.Location  = new Point(0, lbl.Bottom);
            
           List<string> langList = new List<string>();            

            // The reference language is held back from the sorted list. For example, languages
            // {fr, en, de} with reference en give [de, fr], and [en, de, fr] when
            // m_bIncludeReference is set.
            foreach (string languageCode in Globals.Project.SourceProject.Languages)
            {
                if (languageCode == Globals.Project.SourceProject.ReferenceLanguage)
                {
                    continue;
                }
                langList.Add(languageCode);
            }
            // Sorting happens before the optional insert, so the reference language, when
            // included, always stays first.
            langList.Sort();
            if (param.m_bIncludeReference)
            {
                langList.Insert(0, Globals.Project.SourceProject.ReferenceLanguage);
            }

            lst.AddTextCheckBoxes(langList, langList, false, false);
            
            lst.Tag       = propInfo;

            // "Select All" button
            BatchRenamerAllFileCheckeButton selectAllButton = new BatchRenamerAllFileCheckeButton();
            // The button starts in Deselect mode. Its ModeChanged event checks or unchecks every
            // entry of the list held in its Tag.
            selectAllButton.CurrentMode = BatchRenamerAllFileCheckeButton.Mode.Deselect;  
            selectAllButton.Width       = selectAllButton.Image.Width;
            selectAllButton.Height      = selectAllButton.Image.Height;
            // Right-aligned under the list, separated from it by MARGIN_CONTROL.
            selectAllButton.Location    = new Point(lst.Right - selectAllButton.Width, lst.Bottom + PlugInFormUtils.MARGIN_CONTROL);
            selectAllButton.Tag         = lst;
            
            selectAllButton.ModeChanged += new BatchRenamerAllFileCheckeButton.ButtonModeChangeEventHandler(btn_ModeChanged);

            pnl.Controls.Add(lbl);
            pnl.Controls.Add(lst);
            pnl.Controls.Add(selectAllButton);

            return pnl;
        }

        /// <summary>
        /// Stores the checked language texts from the list box into the plug-in property. Nothing
        /// is written when the Tag is not a PropertyInfo.
        /// </summary>
        public static void SetValueToLanguageParameter(IPlugIn plugIn, AltoListBox lst)
        {
            PropertyInfo propInfo = lst.Tag as PropertyInfo;
            if (propInfo != null)
            {
                propInfo.SetValue(plugIn, lst.GetCheckedTextList(), null);
            }
        }


        /// <summary>
        /// Creates the container for one parameter row; it grows and shrinks to fit its children.
        /// The parameter's m_line value is kept in Tag for whoever arranges the panels.
        /// </summary>
        private static AltoDoubleBufferedPanel GetPartPanel(ushort line)
        {            
            AltoDoubleBufferedPanel pnl = new AltoDoubleBufferedPanel()
            {
                AutoSize         = true,
                AutoSizeMode     = AutoSizeMode.GrowAndShrink,
                Tag              = line,
            };

            return pnl;
        }

        /// <summary>
        /// Creates a white, left-middle-aligned label in the shared font.
        /// </summary>
        private static AltoLabel GetNameOrUnitLabel(string text)
        {
            AltoLabel lbl = new AltoLabel()
            {
                Font      = new System.Drawing.Font(PlugInFormUtils.FONT_NAME, (float) PlugInFormUtils.FONT_SIZE_CONTROL),
                ForeColor = Color.White,
                Text      = text,
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
            };
            // Width is fixed to the text's preferred width so that the next control, placed at
            // lbl.Right plus a margin, sits right after the text.
            lbl.Width = lbl.PreferredWidth;

            return lbl;
        }

        /// <summary>
        /// Linear scan of the panel's direct children only; nested controls are not searched.
        /// </summary>
        private static Control GetControlFromPanel(AltoDoubleBufferedPanel pnl, Type targetControlType)
        {
            foreach (object ctrl in pnl.Controls)
            {
                if (ctrl.GetType().Equals(targetControlType))
                {
                    Control control = ctrl as Control;
                    if (control != null)
                    {
                        return control;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// The dialog starts in the folder of the file already in the text box, or in the user's
        /// Personal folder when the box is empty. The box is only updated when the user confirms
        /// with OK and the sender's Tag is a text box.
        /// </summary>
        private static void textButton_Click_OpenFile(object sender, EventArgs e)
        {
            string    folderName = string.Empty;
            AltoTextBox  txt     = null;
            Control   ctrl       = sender as Control;
            if (ctrl != null)
            {
                txt = ctrl.Tag as AltoTextBox;
                if (txt != null && txt.Text != string.Empty)
                {
                    // The directory part of the current text becomes the dialog's starting folder.
                    folderName = Path.GetDirectoryName(txt.Text);
                }
            }
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = false;
                if (folderName != string.Empty)
                {
                    dlg.InitialDirectory = folderName;
                }
                else
                {
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }

                if (dlg.ShowDialog() == DialogResult.OK && txt != null)
                {
                    txt.Text = dlg.FileName;
                }
            }
        }


        private static void textButton_Click_SaveFile(object sender, EventArgs e)
        {
            string   folderName = string.Empty;
            AltoTextBox txt     = null;
            Control ctrl        = sender as Control;
            if (ctrl != null)
            {
                txt = ctrl.Tag as AltoTextBox;
                if (txt != null && txt.Text != string.Empty)
                {
                    folderName = Path.GetDirectoryName(txt.Text);
                }
            }
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                if (folderName != string.Empty)
                {
                    dlg.InitialDirectory = folderName;
                }
                else
                {
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }

                if (dlg.ShowDialog() == DialogResult.OK && txt != null)
                {
                    txt.Text = dlg.FileName;
                }
            }
        }
        
        /// <summary>
        /// Seeds MainForm.SelectFolder with the box's current text through the ref argument. When
        /// that call returns true, the folder value it leaves in the argument replaces the box
        /// text.
        /// </summary>
        private static void textButton_Click_SelectFolder(object sender, EventArgs e)
        {
            string folder = string.Empty;
            AltoTextBox txt = null;
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                txt = ctrl.Tag as AltoTextBox;
                if (txt != null && txt.Text != string.Empty)
                {
                    folder = txt.Text;
                }
            }
            if (MainForm.SelectFolder(ref folder) && txt != null)
            {
                txt.Text = folder;
            }
        }
        
        /// <summary>
        /// Flips the check box stored in the clicked label's Tag, so a click on the name acts like
        /// a click on the box.
        /// </summary>
        private static void chkNameLabel_Click(object sender, EventArgs e)
        {
            AltoLabel lbl = sender as AltoLabel;
            if (lbl != null)
            {
                AltoCheckBox checkBox = lbl.Tag as AltoCheckBox;
                if (checkBox != null)
                {
                    checkBox.Checked = !checkBox.Checked;
                }
            }
        }

        /// <summary>
        /// Select mode checks every entry of the list in the button's Tag; any other mode unchecks
        /// every entry.
        /// </summary>
        private static void btn_ModeChanged(BatchRenamerAllFileCheckeButton sender,
                                            BatchRenamerAllFileCheckeButton.Mode mode)
        {
            AltoListBox lst = sender.Tag as AltoListBox;
            if (lst != null)
            {
                if (mode == BatchRenamerAllFileCheckeButton.Mode.Select)
                {
                    lst.SetSameCheckToAllTextCheckBox(true);
                }
                else
                {
                    lst.SetSameCheckToAllTextCheckBox(false);
                }
            }
        }
    }

    /// <summary>
    /// Static wrapper over one SpeechSynthesizer and its installed voices. Every method except
    /// GetTwoLetterISOLanguageNames throws unless m_synth has been created. Several methods derive
    /// a person name from a voice Id by taking the text between its last two underscores.
    /// </summary>
    public class SpeechUtils
    {
        /// <summary>
        /// Voice, rate, volume and format choices for GenerateFile. GenerateFile checks VoiceIndex
        /// against m_voices, Volume against 0..100, Rate against -10..10 and FormatIndex against
        /// the chosen voice's formats.
        /// </summary>
        public class SpeechSettings
        {
            public int VoiceIndex;
            public int Rate;
            public int Volume;
            public int FormatIndex;

            public SpeechSettings(int voiceIndex, int rate, int volume)
            {
                VoiceIndex = voiceIndex;
                Rate       = rate;
                Volume     = volume;
                // The first supported audio format of the voice is the default.
                FormatIndex = 0;
            }
        }

        /// <summary>
        /// Stays assigned even when the voice lookup in Initialize then fails. The null checks
        /// elsewhere therefore only show that construction succeeded.
        /// </summary>
        private static SpeechSynthesizer m_synth;

        /// <summary>
        /// Voice indexes used throughout this class are positions in this collection, in the order
        /// GetInstalledVoices returned them.
        /// </summary>
        private static ReadOnlyCollection<InstalledVoice> m_voices;

        /// <summary>
        /// Returns false on any of three failures: the synthesizer cannot be constructed, it is
        /// null, or no voices are found or the lookup throws. Each failure reports its message on
        /// the console when Globals.FromCommandLine is set, and in a message box otherwise.
        /// </summary>
        public static bool Initialize()
        {
            try
            {
                m_synth = new SpeechSynthesizer();                
            }
            catch 
            {
                string message = @"The Microsoft Speech Platform run-time is not installed on your machine." + 
                                 Environment.NewLine + 
                                 "Please check Alto's documentation to see how to install it.";
                if (Globals.FromCommandLine)
                {
                    Console.WriteLine("error: " + message);
                }
                else
                {
                    AltoMessageBox.Show(message, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                }
                return false;
            }
            
            if (m_synth == null)
            {
                string  message =  @"Cannot initialize the Microsoft Speech Synthesizer." + 
                                Environment.NewLine + 
                                "Please make sure that it is correctly installed on your system.";
                if (Globals.FromCommandLine)
                {
                    Console.WriteLine("error: " + message);
                }
                else
                {
                    AltoMessageBox.Show(message, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                }
                return false;
            }

            try
            {
                // An empty voice list is treated like a failed lookup, so success here guarantees
                // at least one voice.
                m_voices = m_synth.GetInstalledVoices();
                if (m_voices == null || m_voices.Count == 0)
                {
                    string message = @"Could not find any compatible voices on your machine." +
                                      Environment.NewLine +
                                      "You can download run-time languages (i.e. voices) for the Microsoft Speech Platform on Microsoft's web site." +
                                      Environment.NewLine +
                                      "Please note that the versions of the voices you install must correspond to the version of the speech synthesizer you have on your machine.";
                    if (Globals.FromCommandLine)
                    {
                        Console.WriteLine("error: " + message);
                    }
                    else
                    {
                        AltoMessageBox.Show(message, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                string message = @"Could not find any compatible voices on your machine." +
                                 Environment.NewLine +
                                 "You can download run-time languages (i.e. voices) for the Microsoft Speech Platform on Microsoft's web site." +
                                 Environment.NewLine +
                                 "Please note that the versions of the voices you install must correspond to the version of the speech synthesizer you have on your machine.";
                if (Globals.FromCommandLine)
                {
                    Console.WriteLine("error: " + message);
                }
                else
                {
                    AltoMessageBox.Show(message, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns one person name per installed voice, in voice-index order. An Id with no
        /// underscore makes Remove throw, because LastIndexOf returns -1.
        /// </summary>
        public static List<string> GetPersonNames()
        {
            if (m_synth == null)
            {
                throw new Exception("Speech synthesizer was not initialized!");
            }
            List<string> names = new List<string>();
            foreach (InstalledVoice voice in m_voices)
            {
                string personName = voice.VoiceInfo.Id;
                // For an Id shaped like X_Y_Z, cutting from the last underscore leaves X_Y, and
                // cutting up to the new last underscore leaves Y.
                personName = personName.Remove(personName.LastIndexOf("_"));
                personName = personName.Remove(0, personName.LastIndexOf("_") + 1);
                names.Add(personName);
            }
            return names;
        }

        /// <summary>
        /// Returns the position of the first voice whose person name equals speaker, ignoring case,
        /// or -1 when none matches. The position is a valid SpeechSettings.VoiceIndex.
        /// </summary>
        public static int GetVoiceIndex(string speaker)
        {
            if (m_synth == null)
            {
                throw new Exception("Speech synthesizer was not initialized!");
            }
            int i = 0;
            foreach (InstalledVoice voice in m_voices)
            {
                string personName = voice.VoiceInfo.Id;
                personName = personName.Remove(personName.LastIndexOf("_"));
                personName = personName.Remove(0, personName.LastIndexOf("_") + 1);
                if (string.Compare(personName, speaker, true) == 0)
                {
                    return i;
                }
                i++;
            }
            return -1;
        }

        /// <summary>
        /// Builds one display string per voice, in voice-index order. Each string holds the
        /// culture's display name, the person name, and the gender and age values.
        /// </summary>
        public static List<string> GetVoiceNames()
        {
            if (m_synth == null)
            {
                throw new Exception("Speech synthesizer was not initialized!");
            }
            List<string> names = new List<string>();
            foreach (InstalledVoice voice in m_voices)
            {
                VoiceInfo info     = voice.VoiceInfo;
                string personName  = info.Id;
                personName         = personName.Remove(personName.LastIndexOf("_"));                
                personName         = personName.Remove(0, personName.LastIndexOf("_") + 1);
                // For example, a voice with person name Y gives "<culture display name>  ->  Y
                // (<gender>,<age>)".
                string name        = info.Culture.DisplayName + "  ->  " + personName + " (" + info.Gender.ToString() + "," + info.Age.ToString() + ")";
                names.Add(name);
            }
            return names;
        }

        /// <summary>
        /// Keys are culture names such as en-US; values are the same display strings as
        /// GetVoiceNames. Enumeration order is not relied on.
        /// </summary>
        public static Dictionary<string, string> GetVoiceNameDictionary()
        {
            if (m_synth == null)
            {
                throw new Exception("Speech synthesizer was not initialized!");
            }
            Dictionary<string, string> names = new Dictionary<string, string>();
            foreach (InstalledVoice voice in m_voices)
            {
                VoiceInfo info    = voice.VoiceInfo;
                string personName = info.Id;
                personName        = personName.Remove(personName.LastIndexOf("_"));
                personName        = personName.Remove(0, personName.LastIndexOf("_") + 1);
                string name       = info.Culture.DisplayName + "  ->  " + personName + " (" + info.Gender.ToString() + "," + info.Age.ToString() + ")";

                if (!names.ContainsKey(info.Culture.Name))
                {
                    names.Add(info.Culture.Name, name);
                }
                else
                {
                    // A repeated culture gets a numeric suffix equal to the keys already taken for
                    // that culture. For example, the first en-US voice is keyed en-US, the second
                    // en-US_1 (one existing key) and the third en-US_2.
                    names.Add(info.Culture.Name + "_" + names.Keys.Count(key => key == info.Culture.Name || key.StartsWith(info.Culture.Name + "_")).ToString(), name);
                }
            }
            return names;
        }

        /// <summary>
        /// Lists the voice's supported formats in order, so a position in the result is a valid
        /// SpeechSettings.FormatIndex. Only the upper bound of voiceIndex is checked here; a
        /// negative index reaches the collection indexer.
        /// </summary>
        public static List<string> GetVoiceEncodingFormats(int voiceIndex)
        {
            if (m_synth == null)
            {
                throw new Exception("Speech synthezizer was not initialized!");
            }
            if (voiceIndex >= m_voices.Count)
            {
                throw new Exception("Invalid voice index!");
            }

            List<string> names = new List<string>();
            foreach (SpeechAudioFormatInfo fi in m_voices[voiceIndex].VoiceInfo.SupportedAudioFormats)
            {
                // For example, 22050 samples per second, 16 bits and one channel give "22050 Hz,
                // 16-bit, mono". Any channel count other than 1 is labelled stereo.
                string name = fi.SamplesPerSecond.ToString() + " Hz, ";
                name += fi.BitsPerSample.ToString() + "-bit, ";
                
                if (fi.ChannelCount == 1)
                {
                    name += "mono";
                }
                else
                {
                    name += "stereo";
                }
                names.Add(name);
            }
            return names;
        }

        /// <summary>
        /// Reads m_voices directly, so Initialize must have succeeded first. One entry is returned
        /// per voice, duplicates included.
        /// </summary>
        public static List<string> GetTwoLetterISOLanguageNames()
        {
            List<string> languages = new List<string>();
            foreach (InstalledVoice voice in m_voices)
            {
                languages.Add(voice.VoiceInfo.Culture.TwoLetterISOLanguageName);
            }
            return languages;
        }

        /// <summary>
        /// Synthesises text into a WAV file at path. Every setting is validated before the
        /// synthesizer is touched, so an invalid setting throws without changing its state. The
        /// method returns true when it finishes; failures surface as exceptions.
        /// </summary>
        public static bool GenerateFile(string path, string text, SpeechSettings settings)
        {
            if (m_synth == null)
            {
                throw new Exception("Speech synthezizer was not initialized!");
            }
            if (settings.VoiceIndex >= m_voices.Count)
            {
                throw new Exception("Invalid voice index");
            }
            // The accepted ranges are volume 0..100 and rate -10..10.
            if (settings.Volume < 0 || settings.Volume > 100)
            {
                throw new Exception("Invalid volume setting!");
            }
            if (settings.Rate < -10 || settings.Rate > 10)
            {
                throw new Exception("Invalid rate setting!");
            }

            VoiceInfo voiceInfo = m_voices[settings.VoiceIndex].VoiceInfo;
            if (settings.FormatIndex >= voiceInfo.SupportedAudioFormats.Count)
            {
                throw new Exception("Invalid format index");
            }

            // Voice, rate and volume are set on the shared synthesizer and stay in effect for
            // later calls.
            m_synth.SelectVoice(voiceInfo.Name);
            m_synth.Rate   = settings.Rate;
            m_synth.Volume = settings.Volume;
            
            SpeechAudioFormatInfo fi = voiceInfo.SupportedAudioFormats[settings.FormatIndex];

            // The output format is rebuilt from the chosen format's sample rate, bit depth and
            // channel count, then the synchronous Speak writes the file.
            m_synth.SetOutputToWaveFile(path, new SpeechAudioFormatInfo(fi.SamplesPerSecond, (AudioBitsPerSample)fi.BitsPerSample, (AudioChannel)fi.ChannelCount));
            m_synth.Speak(text);

            // Resetting the output stops the shared synthesizer from writing to this file on any
            // later Speak.
            m_synth.SetOutputToNull();

            return true;
        }
    }
}
