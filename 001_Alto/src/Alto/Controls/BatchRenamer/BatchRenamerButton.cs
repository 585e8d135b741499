/*
 * An image button whose pictures come from one of sixteen resource families chosen by Kind, and
 * whose look follows the pointer and the enabled state. Each family has Normal, Hot, Selected and
 * Disabled bitmaps. OnCreateControl and OnEnabledChanged pick Normal or Disabled, pointer entry
 * and mouse up pick Hot, mouse down picks Selected, and pointer exit goes back to Normal. Every
 * handler switches on Kind, so Kind should be set before the control is created and must be one of
 * the listed values for a picture to appear. OnPaint draws whatever Image holds, or the Kind name
 * as text when it holds nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alto.Controls.BatchRenamer
{
    public class BatchRenamerButton : Button
    {
        /// <summary>
        /// Each value maps to its own BR resource family in every switch below. Adding a value
        /// means adding a case to all six switches; otherwise Image is left unchanged for that
        /// kind.
        /// </summary>
        public enum ButtonKind
        {
            Files,
            Folder,
            Language,
            Clear,
            AddConditionRule,
            AddAddingRule,
            AddRemovingRule,
            AddReplacingRule,
            AddMappingRule,
            Upward,
            Downward,
            Leftward,
            Rightward,
            AddNewPreset,
            RemovePreset,
            RenamePreset
        }
        /// <summary>
        /// A plain auto-property with no side effects, so changing it after creation does not swap
        /// the picture until the next mouse or enabled-state event. It defaults to Files, the first
        /// enum value.
        /// </summary>
        public ButtonKind Kind { get; set; }

        public BatchRenamerButton()
        {
            // Paints to an off-screen buffer first, which reduces flicker because every state
            // change repaints the whole control through Refresh.
            DoubleBuffered = true;
        }

        /// <summary>
        /// Returning true for the four arrow keys makes them reach the button's own key events,
        /// instead of being used to move focus between controls.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            // Every other key, such as Tab, is classified by Button as usual.
            return base.IsInputKey(keyData);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Sets the starting picture from both Kind and Enabled, so a button created while
            // disabled begins with its Disabled bitmap.
            switch (Kind)
            {
                case ButtonKind.Clear:
                    // Each case picks Normal when the button is enabled and Disabled otherwise;
                    // the same pairs appear again in OnEnabledChanged and must be kept in step
                    // with these.
                    Image = (Enabled ? Properties.Resources.BRClearFilesNormal : Properties.Resources.BRClearFilesDisabled);
                    break;
                case ButtonKind.Files:
                    Image = (Enabled ? Properties.Resources.BRAddFilesNormal : Properties.Resources.BRAddFilesDisabled);
                    break;
                case ButtonKind.Folder:
                    Image = (Enabled ? Properties.Resources.BRAddFolderNormal : Properties.Resources.BRAddFolderDisabled);
                    break;
                case ButtonKind.Language:
                    Image = (Enabled ? Properties.Resources.BRAddLanguageNormal : Properties.Resources.BRAddLanguageDisabled);
                    break;
                case ButtonKind.AddAddingRule:
                    Image = (Enabled ? Properties.Resources.BRAddAddingRuleNormal : Properties.Resources.BRAddAddingRuleDisabled);
                    break;
                case ButtonKind.AddConditionRule:
                    Image = (Enabled ? Properties.Resources.BRAddConditionRuleNormal : Properties.Resources.BRAddConditionRuleDisabled);
                    break;
                case ButtonKind.AddRemovingRule:
                    Image = (Enabled ? Properties.Resources.BRAddRemovingRuleNormal : Properties.Resources.BRAddRemovingRuleDisabled);
                    break;
                case ButtonKind.AddReplacingRule:
                    Image = (Enabled ? Properties.Resources.BRAddReplacingRuleNormal : Properties.Resources.BRAddReplacingRuleDisabled);
                    break;
                case ButtonKind.AddMappingRule:
                    Image = (Enabled ? Properties.Resources.BRAddMappingRuleNormal : Properties.Resources.BRAddMappingRuleDisabled);
                    break;

                case ButtonKind.Upward:
                    Image = (Enabled ? Properties.Resources.BRUpwardNormal : Properties.Resources.BRUpwardDisabled);
                    break;
                case ButtonKind.Downward:
                    Image = (Enabled ? Properties.Resources.BRDownwardNormal : Properties.Resources.BRDownwardDisabled);
                    break;
                case ButtonKind.Leftward:
                    Image = (Enabled ? Properties.Resources.BRLeftwardNormal : Properties.Resources.BRLeftwardDisabled);
                    break;
                case ButtonKind.Rightward:
                    Image = (Enabled ? Properties.Resources.BRRightwardNormal : Properties.Resources.BRRightwardDisabaled);
                    break;

                case ButtonKind.AddNewPreset:
                    Image = (Enabled ? Properties.Resources.BRAddNewPresetNormal : Properties.Resources.BRAddNewPresetDisable);
                    break;
                case ButtonKind.RemovePreset:
                    Image = (Enabled ? Properties.Resources.BRRemovePresetNormal : Properties.Resources.BRRemovePresetDisabled);
                    break;
                case ButtonKind.RenamePreset:
                    Image = (Enabled ? Properties.Resources.BRRenamePresetNormal : Properties.Resources.BRRenamePresetDisabled);
                    break;
            }
        }

        /// <summary>
        /// Replaces Button's own drawing completely: no border, face or Text is drawn, only the
        /// bitmap or the fallback name, plus the focus rectangle.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Clearing first matters because the bitmap is drawn at its own size and is not
            // stretched. If the control is 32 by 32 and the image is 24 by 24, the right and
            // bottom 8 pixels keep BackColor.
            e.Graphics.Clear(BackColor);
            // Image stays null when Kind matches no case in the switches and no image was assigned
            // from outside.
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, 0, 0, Image.Width, Image.Height);
            }
            else
            {
                // Fallback when there is no bitmap: the enum name, for example "AddMappingRule",
                // is drawn centred over the whole control in dark cyan on BackColor.
                TextRenderer.DrawText(e.Graphics, Enum.GetName(typeof(ButtonKind), Kind), Font, new Rectangle(0, 0, Width, Height), Color.DarkCyan, BackColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            // フォーカス文字表示
            if (Focused)
            {
                // Drawn only while the button has focus, for example after tabbing to it; the pen
                // is disposed when the using block ends.
                using (Pen pen = new Pen(Color.Black, 1))
                {
                    pen.DashStyle = DashStyle.Dot;
                    // Width - 1 and Height - 1 keep the right and bottom edges of the one-pixel
                    // dotted border inside the control. A 24 by 24 button gets a rectangle over
                    // pixels 0 to 23.
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Hot picture while the pointer is over the button. The image is swapped and repainted
            // before the base call raises MouseEnter, so subscribers already see the new look.
            switch (Kind)
            {
                case ButtonKind.Clear:
                    Image = Properties.Resources.BRClearFilesHot;
                    break;
                case ButtonKind.Files:
                    Image = Properties.Resources.BRAddFilesHot;
                    break;
                case ButtonKind.Folder:
                    Image = Properties.Resources.BRAddFolderHot;
                    break;
                case ButtonKind.Language:
                    Image = Properties.Resources.BRAddLanguageHot;
                    break;
                case ButtonKind.AddAddingRule:
                    Image = Properties.Resources.BRAddAddingRuleHot;
                    break;
                case ButtonKind.AddConditionRule:
                    Image = Properties.Resources.BRAddConditionRuleHot;
                    break;
                case ButtonKind.AddRemovingRule:
                    Image = Properties.Resources.BRAddRemovingRuleHot;
                    break;
                case ButtonKind.AddReplacingRule:
                    Image = Properties.Resources.BRAddReplacingRuleHot;
                    break;
                case ButtonKind.AddMappingRule:
                    Image = Properties.Resources.BRAddMappingRuleHot;
                    break;
                case ButtonKind.Upward:
                    Image = Properties.Resources.BRUpwardHot;
                    break;
                case ButtonKind.Downward:
                    Image = Properties.Resources.BRDownwardHot;
                    break;
                case ButtonKind.Leftward:
                    Image = Properties.Resources.BRLeftwardHot;
                    break;
                case ButtonKind.Rightward:
                    Image = Properties.Resources.BRRightwardHot;
                    break;
                case ButtonKind.AddNewPreset:
                    Image = Properties.Resources.BRAddNewPresetHot;
                    break;
                case ButtonKind.RemovePreset:
                    Image = Properties.Resources.BRRemovePresetHot;
                    break;
                case ButtonKind.RenamePreset:
                    Image = Properties.Resources.BRRenamePresetHot;
                    break;
            }
            // Refresh repaints immediately, so the new bitmap appears without waiting for a later
            // paint message.
            Refresh();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Goes back to Normal on exit without looking at Enabled; only OnCreateControl and
            // OnEnabledChanged choose the Disabled bitmaps.
            switch (Kind)
            {
                case ButtonKind.Clear:
                    Image = Properties.Resources.BRClearFilesNormal;
                    break;
                case ButtonKind.Files:
                    Image = Properties.Resources.BRAddFilesNormal;
                    break;
                case ButtonKind.Folder:
                    Image = Properties.Resources.BRAddFolderNormal;
                    break;
                case ButtonKind.Language:
                    Image = Properties.Resources.BRAddLanguageNormal;
                    break;
                case ButtonKind.AddAddingRule:
                    Image = Properties.Resources.BRAddAddingRuleNormal;
                    break;
                case ButtonKind.AddConditionRule:
                    Image = Properties.Resources.BRAddConditionRuleNormal;
                    break;
                case ButtonKind.AddRemovingRule:
                    Image = Properties.Resources.BRAddRemovingRuleNormal;
                    break;
                case ButtonKind.AddReplacingRule:
                    Image = Properties.Resources.BRAddReplacingRuleNormal;
                    break;
                case ButtonKind.AddMappingRule:
                    Image = Properties.Resources.BRAddMappingRuleNormal;
                    break;
                case ButtonKind.Upward:
                    Image = Properties.Resources.BRUpwardNormal;
                    break;
                case ButtonKind.Downward:
                    Image = Properties.Resources.BRDownwardNormal;
                    break;
                case ButtonKind.Leftward:
                    Image = Properties.Resources.BRLeftwardNormal;
                    break;
                case ButtonKind.Rightward:
                    Image = Properties.Resources.BRRightwardNormal;
                    break;
                case ButtonKind.AddNewPreset:
                    Image = Properties.Resources.BRAddNewPresetNormal;
                    break;
                case ButtonKind.RemovePreset:
                    Image = Properties.Resources.BRRemovePresetNormal;
                    break;
                case ButtonKind.RenamePreset:
                    Image = Properties.Resources.BRRenamePresetNormal;
                    break;
            }
            Refresh();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Selected picture for a press of any mouse button, because mevent.Button is not
            // checked, unlike the left-button test in the all-files check button.
            switch (Kind)
            {
                case ButtonKind.Clear:
                    Image = Properties.Resources.BRClearFilesSelected;
                    break;
                case ButtonKind.Files:
                    Image = Properties.Resources.BRAddFilesSelected;
                    break;
                case ButtonKind.Folder:
                    Image = Properties.Resources.BRAddFolderSelected;
                    break;
                case ButtonKind.Language:
                    Image = Properties.Resources.BRAddLanguageSelected;
                    break;
                case ButtonKind.AddAddingRule:
                    Image = Properties.Resources.BRAddAddingRuleSelected;
                    break;
                case ButtonKind.AddConditionRule:
                    Image = Properties.Resources.BRAddConditionRuleSelected;
                    break;
                case ButtonKind.AddRemovingRule:
                    Image = Properties.Resources.BRAddRemovingRuleSelected;
                    break;
                case ButtonKind.AddReplacingRule:
                    Image = Properties.Resources.BRAddReplacingRuleSelected;
                    break;
                case ButtonKind.AddMappingRule:
                    Image = Properties.Resources.BRAddMappingRuleSelected;
                    break;
                case ButtonKind.Upward:
                    Image = Properties.Resources.BRUpwardSelected;
                    break;
                case ButtonKind.Downward:
                    Image = Properties.Resources.BRDownwardSelected;
                    break;
                case ButtonKind.Leftward:
                    Image = Properties.Resources.BRLeftwardSelected;
                    break;
                case ButtonKind.Rightward:
                    Image = Properties.Resources.BRRightwardSelected;
                    break;
                case ButtonKind.AddNewPreset:
                    Image = Properties.Resources.BRAddNewPresetSelected;
                    break;
                case ButtonKind.RemovePreset:
                    Image = Properties.Resources.BRRemovePresetSelected;
                    break;
                case ButtonKind.RenamePreset:
                    Image = Properties.Resources.BRRenamePresetSelected;
                    break;
            }
            Refresh();
            // The base call comes after the swap, so MouseDown subscribers run with the Selected
            // picture already shown.
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Mouse up restores the same Hot picture that OnMouseEnter sets, again for any mouse
            // button.
            switch (Kind)
            {
                case ButtonKind.Clear:
                    Image = Properties.Resources.BRClearFilesHot;
                    break;
                case ButtonKind.Files:
                    Image = Properties.Resources.BRAddFilesHot;
                    break;
                case ButtonKind.Folder:
                    Image = Properties.Resources.BRAddFolderHot;
                    break;
                case ButtonKind.Language:
                    Image = Properties.Resources.BRAddLanguageHot;
                    break;
                case ButtonKind.AddAddingRule:
                    Image = Properties.Resources.BRAddAddingRuleHot;
                    break;
                case ButtonKind.AddConditionRule:
                    Image = Properties.Resources.BRAddConditionRuleHot;
                    break;
                case ButtonKind.AddRemovingRule:
                    Image = Properties.Resources.BRAddRemovingRuleHot;
                    break;
                case ButtonKind.AddReplacingRule:
                    Image = Properties.Resources.BRAddReplacingRuleHot;
                    break;
                case ButtonKind.AddMappingRule:
                    Image = Properties.Resources.BRAddMappingRuleHot;
                    break;
                case ButtonKind.Upward:
                    Image = Properties.Resources.BRUpwardHot;
                    break;
                case ButtonKind.Downward:
                    Image = Properties.Resources.BRDownwardHot;
                    break;
                case ButtonKind.Leftward:
                    Image = Properties.Resources.BRLeftwardHot;
                    break;
                case ButtonKind.Rightward:
                    Image = Properties.Resources.BRRightwardHot;
                    break;
                case ButtonKind.AddNewPreset:
                    Image = Properties.Resources.BRAddNewPresetHot;
                    break;
                case ButtonKind.RemovePreset:
                    Image = Properties.Resources.BRRemovePresetHot;
                    break;
                case ButtonKind.RenamePreset:
                    Image = Properties.Resources.BRRenamePresetHot;
                    break;
            }
            Refresh();
            base.OnMouseUp(mevent);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Works out the resting picture again for the new Enabled value, using the same Normal
            // and Disabled pairs as OnCreateControl.
            switch (Kind)
            {
                case ButtonKind.Clear:
                    Image = (Enabled ? Properties.Resources.BRClearFilesNormal : Properties.Resources.BRClearFilesDisabled);
                    break;
                case ButtonKind.Files:
                    Image = (Enabled ? Properties.Resources.BRAddFilesNormal : Properties.Resources.BRAddFilesDisabled);
                    break;
                case ButtonKind.Folder:
                    Image = (Enabled ? Properties.Resources.BRAddFolderNormal : Properties.Resources.BRAddFolderDisabled);
                    break;
                case ButtonKind.Language:
                    Image = (Enabled ? Properties.Resources.BRAddLanguageNormal : Properties.Resources.BRAddLanguageDisabled);
                    break;
                case ButtonKind.AddAddingRule:
                    Image = (Enabled ? Properties.Resources.BRAddAddingRuleNormal : Properties.Resources.BRAddAddingRuleDisabled);
                    break;
                case ButtonKind.AddConditionRule:
                    Image = (Enabled ? Properties.Resources.BRAddConditionRuleNormal : Properties.Resources.BRAddConditionRuleDisabled);
                    break;
                case ButtonKind.AddRemovingRule:
                    Image = (Enabled ? Properties.Resources.BRAddRemovingRuleNormal : Properties.Resources.BRAddRemovingRuleDisabled);
                    break;
                case ButtonKind.AddReplacingRule:
                    Image = (Enabled ? Properties.Resources.BRAddReplacingRuleNormal : Properties.Resources.BRAddReplacingRuleDisabled);
                    break;
                case ButtonKind.AddMappingRule:
                    Image = (Enabled ? Properties.Resources.BRAddMappingRuleNormal : Properties.Resources.BRAddMappingRuleDisabled);
                    break;
                case ButtonKind.Upward:
                    Image = (Enabled ? Properties.Resources.BRUpwardNormal : Properties.Resources.BRUpwardDisabled);
                    break;
                case ButtonKind.Downward:
                    Image = (Enabled ? Properties.Resources.BRDownwardNormal : Properties.Resources.BRDownwardDisabled);
                    break;
                case ButtonKind.Leftward:
                    Image = (Enabled ? Properties.Resources.BRLeftwardNormal : Properties.Resources.BRLeftwardDisabled);
                    break;
                case ButtonKind.Rightward:
                    Image = (Enabled ? Properties.Resources.BRRightwardNormal : Properties.Resources.BRRightwardDisabaled);
                    break;
                case ButtonKind.AddNewPreset:
                    Image = (Enabled ? Properties.Resources.BRAddNewPresetNormal : Properties.Resources.BRAddNewPresetDisable);
                    break;
                case ButtonKind.RemovePreset:
                    Image = (Enabled ? Properties.Resources.BRRemovePresetNormal : Properties.Resources.BRRemovePresetDisabled);
                    break;
                case ButtonKind.RenamePreset:
                    Image = (Enabled ? Properties.Resources.BRRenamePresetNormal : Properties.Resources.BRRenamePresetDisabled);
                    break;
            }
            Refresh();
            // The base call comes last, so EnabledChanged subscribers see the picture that matches
            // the new state.
            base.OnEnabledChanged(e);
        }
    }
}
