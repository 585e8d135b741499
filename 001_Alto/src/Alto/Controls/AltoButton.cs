/*
 * Draws a Windows Forms button entirely from four bitmaps (normal, hot, pressed and disabled)
 * instead of the standard look. Setting Kind makes ChangeImages load a matching set of four images
 * from Properties.Resources and resize the control to the normal image. Setting ForeNormalImage
 * and the other Fore*Image properties supplies a set directly. The mouse overrides record a
 * ButtonState, and OnPaint reads that state together with Enabled and Focused to choose which
 * bitmap to draw and whether to add a dotted focus rectangle. Painting clears to the parent's
 * background colour, so the control needs a Parent whenever it paints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Alto.Controls
{
    public class AltoButton : Button
    {
        /// <summary>
        /// Selects the image set that ChangeImages loads. UserSetting has no case there, so
        /// choosing it leaves the current four images in place. It also turns off the focus
        /// rectangle in OnPaint.
        /// </summary>
        public enum ButtonKind
        {
            /// <summary>
            /// User setting set with ForeNormalImage, ForeHotImage, ForePressedImage, ForeDisabledImage
            /// </summary>
            UserSetting,
            OK,
            Cancel,
            Add,
            Edit,
            Yes,
            No,
            Abort,
            Close,
            Generate,
            BatchRename,
            Process,
            Analysis,
            Correction,
            Search,
            Check,
            ProjectLauncherNew,
            ProjectLauncherOpen,
            ProjectLauncherBrowse,
            Export,
            Remove,
            Replace,
            Voices,
            ADX2LanguageAddThem,
            ADX2LanguageIgnoreThem,
            VelteNex_Add,
            VelteNex_Cancel,
            VelteNex_No,
            VelteNex_Ok,
            VelteNex_Replace,
            VelteNex_Yes,
            VelteNex_Close,
            Load,
            Save,
            Plus,
            Minus,
        }

        /// <summary>
        /// Defaults to OK to match the OK resources given to the four image fields below. The
        /// constructor does not call ChangeImages, so Image and Size are not set until Kind or
        /// ForeNormalImage is assigned.
        /// </summary>
        private ButtonKind m_buttonKind = ButtonKind.OK;

        #region enums
        /// <summary>
        /// Has no disabled member, because OnPaint reads Enabled directly and draws the disabled
        /// image whatever the mouse state is.
        /// </summary>
        private enum ButtonState
        {
            Normal,
            Hot,
            Pressed
        }
        #endregion

        #region member variables
        /// <summary>
        /// Starts at Normal, the enum's default value, and is only changed by the mouse overrides
        /// below.
        /// </summary>
        private ButtonState m_buttonState;

        /// <summary>
        /// Besides storing the image, the setter makes it the base Image and resizes the control to
        /// its exact pixel size, then repaints. The value therefore has to be a real image, since
        /// its Size is read at once.
        /// </summary>
        public Image ForeNormalImage
        {
            get { return m_normal; }
            set
            {
                m_normal = value;
                Image = m_normal;
                Size = m_normal.Size;
                Refresh();
            }
        }
        /// <summary>
        /// Unlike ForeNormalImage, this setter neither repaints nor resizes, so the new image first
        /// shows on the next paint in the Hot state. The pressed and disabled setters below behave
        /// the same way.
        /// </summary>
        public Image ForeHotImage
        {
            get { return m_hot; }
            set { m_hot = value; }
        }
        public Image ForePressedImage
        {
            get { return m_pressed; }
            set { m_pressed = value; }
        }
        public Image ForeDisabledImage
        {
            get { return m_disabled; }
            set { m_disabled = value; }
        }
        public Color FocusedRectangleColor
        {
            get { return m_focusedRectangleColor; }
            set
            {
                m_focusedRectangleColor = value;
                Refresh();
            }
        }
        public Padding FocusedRectanglePadding
        {
            get { return m_focusedRectanglePadding; }
            set
            {
                m_focusedRectanglePadding = value;
                Refresh();
            }
        }

        /// <summary>
        /// Assigning a kind swaps all four images at once and resizes the control through
        /// ChangeImages, even if the value is unchanged.
        /// </summary>
        public ButtonKind Kind
        {
            get { return m_buttonKind; }
            set { m_buttonKind = value; ChangeImages(); }
        }

        private Image m_normal = Properties.Resources.OKNormal;
        private Image m_hot = Properties.Resources.OKHover;
        private Image m_pressed = Properties.Resources.OKSelected;
        private Image m_disabled = Properties.Resources.OKDisabled;
        private Color m_focusedRectangleColor = Color.White;
        private Padding m_focusedRectanglePadding = new Padding(0, 0, 1, 1);
        #endregion

        #region Constructor
        public AltoButton()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region overridden Methods

        /// <summary>
        /// Draws only whole bitmaps at their natural size from the top-left corner, and does not
        /// call base.OnPaint, so the standard button face and text never appear.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Clearing to the parent's colour means any transparent pixels in the bitmaps show the
            // parent's background. This needs Parent to be non-null, which OnParentChanged keeps
            // in mind by repainting once a parent is assigned.
            e.Graphics.Clear(Parent.BackColor);

            // When disabled, the hover and press state is ignored and no focus rectangle is drawn.
            if (Enabled)
            {
                switch (m_buttonState)
                {
                    case ButtonState.Hot:
                        e.Graphics.DrawImage(m_hot, 0, 0, m_hot.Width, m_hot.Height);

                        break;
                    case ButtonState.Normal:
                        e.Graphics.DrawImage(m_normal, 0, 0, m_normal.Width, m_normal.Height);
                        break;
                    case ButtonState.Pressed:
                        e.Graphics.DrawImage(m_pressed, 0, 0, m_pressed.Width, m_pressed.Height);
                        break;
                }

                // Buttons with user-supplied images get no focus cue from this control.
                if (Focused && m_buttonKind != ButtonKind.UserSetting)
                {
                    Rectangle focusedRect = new Rectangle();
                    // The rectangle is inset from the control edges. For a 100×30 button it starts
                    // at (2,1) and is 95×25, so it ends at x=97 and y=26.
                    const int magicNumber = 5;
                    focusedRect.X = 2;
                    focusedRect.Y = 1;
                    focusedRect.Width = Width - magicNumber;
                    focusedRect.Height = Height - magicNumber;
                    // The using block disposes the pen right after this one rectangle is drawn.
                    using (Pen pen = new Pen(Color.Black, 1))
                    {
                        pen.DashStyle = DashStyle.Dot;
                        e.Graphics.DrawRectangle(pen, focusedRect);
                    }
                }
            }
            else
                e.Graphics.DrawImage(m_disabled, 0, 0, m_disabled.Width, m_disabled.Height);
        }
        /// <summary>
        /// Repaints after a re-parent so the cleared background takes the new parent's BackColor.
        /// When the control is removed, Parent is null and no repaint is attempted.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (Parent != null)
                Refresh();
        }
        /// <summary>
        /// The state is stored before the base handler runs, so any repaint raised during that call
        /// already draws the new image. The other three mouse overrides follow the same order.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            m_buttonState = ButtonState.Hot;

            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            m_buttonState = ButtonState.Normal;

            base.OnMouseLeave(e);
        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            m_buttonState = ButtonState.Pressed;

            base.OnMouseDown(mevent);
        }
        /// <summary>
        /// Returns to Hot rather than Normal because the pointer is still over the control when the
        /// button is released.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            m_buttonState = ButtonState.Hot;

            base.OnMouseUp(mevent);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Replaces all four state images with the resource set for m_buttonKind. The Analysis and
        /// Correction kinds use resources whose names end in 1, and a few VelteNex pressed images
        /// are spelled Prossed, so new cases must copy resource names exactly.
        /// </summary>
        private void ChangeImages()
        {
            switch (m_buttonKind)
            {
                case ButtonKind.OK:
                    m_disabled = Properties.Resources.OKDisabled;
                    m_hot = Properties.Resources.OKHover;
                    m_normal = Properties.Resources.OKNormal;
                    m_pressed = Properties.Resources.OKSelected;
                    break;
                case ButtonKind.Cancel:
                    m_disabled = Properties.Resources.CancelDisabled;
                    m_hot = Properties.Resources.CancelHover;
                    m_normal = Properties.Resources.CancelNormal;
                    m_pressed = Properties.Resources.CancelSelected;
                    break;
                case ButtonKind.Add:
                    m_disabled = Properties.Resources.AddDisabled;
                    m_hot = Properties.Resources.AddHover;
                    m_normal = Properties.Resources.AddNormal;
                    m_pressed = Properties.Resources.AddSelected;

                    break;
                case ButtonKind.Edit:
                    m_disabled = Properties.Resources.EditDisabled;
                    m_hot = Properties.Resources.EditHover;
                    m_normal = Properties.Resources.EditNormal;
                    m_pressed = Properties.Resources.EditSelected;
                    break;
                case ButtonKind.No:
                    m_disabled = Properties.Resources.NODisabled;
                    m_hot = Properties.Resources.NOHover;
                    m_normal = Properties.Resources.NONormal;
                    m_pressed = Properties.Resources.NOSelected;
                    break;
                case ButtonKind.Yes:
                    m_disabled = Properties.Resources.YESDisabled;
                    m_hot = Properties.Resources.YESHover;
                    m_normal = Properties.Resources.YESNormal;
                    m_pressed = Properties.Resources.YESSelected;
                    break;
                case ButtonKind.Abort:
                    m_disabled = Properties.Resources.AbortDisabled;
                    m_hot = Properties.Resources.AbortHover;
                    m_normal = Properties.Resources.AbortNormal;
                    m_pressed = Properties.Resources.AbortSelected;
                    break;
                case ButtonKind.Close:
                    m_disabled = Properties.Resources.CloseDisabled;
                    m_hot = Properties.Resources.CloseHover;
                    m_normal = Properties.Resources.CloseNormal;
                    m_pressed = Properties.Resources.CloseSelected;
                    break;
                case ButtonKind.Generate:
                    m_disabled = Properties.Resources.GenerateDisabled;
                    m_hot = Properties.Resources.GenerateHover;
                    m_normal = Properties.Resources.GenerateNormal;
                    m_pressed = Properties.Resources.GenerateSelected;
                    break;
                case ButtonKind.BatchRename:
                    m_disabled = Properties.Resources.RenameDisabled;
                    m_hot = Properties.Resources.RenameHover;
                    m_normal = Properties.Resources.RenameNormal;
                    m_pressed = Properties.Resources.RenameSelected;
                    break;
                case ButtonKind.Process:
                    m_disabled = Properties.Resources.ProcessDisabled;
                    m_hot = Properties.Resources.ProcessHover;
                    m_normal = Properties.Resources.ProcessNormal;
                    m_pressed = Properties.Resources.ProcessSelected;
                    break;
                case ButtonKind.Analysis:
                    m_disabled = Properties.Resources.AnalysisDisabled1;
                    m_hot = Properties.Resources.AnalysisHover1;
                    m_pressed = Properties.Resources.AnalysisSelected1;
                    m_normal = Properties.Resources.AnalysisNormal1;
                    break;
                case ButtonKind.Correction:
                    m_disabled = Properties.Resources.CorrectionDisabled1;
                    m_hot = Properties.Resources.CorrectionHover1;
                    m_normal = Properties.Resources.CorrectionNormal1;
                    m_pressed = Properties.Resources.CorrectionSelected1;
                    break;
                case ButtonKind.Search:
                    m_disabled = Properties.Resources.SearchDisabled;
                    m_hot = Properties.Resources.SearchHot;
                    m_normal = Properties.Resources.SearchNormal;
                    m_pressed = Properties.Resources.SearchPressed;
                    break;
                case ButtonKind.Check:
                    m_disabled = Properties.Resources.CheckDisabled;
                    m_hot = Properties.Resources.CheckHot;
                    m_normal = Properties.Resources.CheckNormal;
                    m_pressed = Properties.Resources.CheckPressed;
                    break;

                case ButtonKind.ProjectLauncherBrowse:
                    m_disabled = Properties.Resources.PLBrowseDisabled;
                    m_hot = Properties.Resources.PLBrowseHot;
                    m_normal = Properties.Resources.PLBrowseNormal;
                    m_pressed = Properties.Resources.PLBrowsePressed;
                    break;

                case ButtonKind.ProjectLauncherNew:
                    m_disabled = Properties.Resources.PLNewDisabled;
                    m_hot = Properties.Resources.PLNewHot;
                    m_normal = Properties.Resources.PLNewNormal;
                    m_pressed = Properties.Resources.PLNewPressed;
                    break;


                case ButtonKind.ProjectLauncherOpen:
                    m_disabled = Properties.Resources.PLOpenDisabled;
                    m_hot = Properties.Resources.PLOpenHot;
                    m_normal = Properties.Resources.PLOpenNormal;
                    m_pressed = Properties.Resources.PLOpenPressed;
                    break;


                case ButtonKind.Export:
                    m_disabled = Properties.Resources.ExportDisabled;
                    m_hot = Properties.Resources.ExportHot;
                    m_normal = Properties.Resources.ExportNormal;
                    m_pressed = Properties.Resources.ExportPressed;
                    break;


                case ButtonKind.Remove:
                    m_disabled = Properties.Resources.RemoveDisabled;
                    m_hot = Properties.Resources.RemoveHot;
                    m_normal = Properties.Resources.RemoveNormal;
                    m_pressed = Properties.Resources.RemovePressed;
                    break;


                case ButtonKind.Replace:
                    m_disabled = Properties.Resources.ReplaceDisabled;
                    m_hot = Properties.Resources.ReplaceHot;
                    m_normal = Properties.Resources.ReplaceNormal;
                    m_pressed = Properties.Resources.ReplacePressed;
                    break;

                case ButtonKind.Voices:
                    m_disabled = Properties.Resources.VoicesDisabled;
                    m_hot = Properties.Resources.VoicesHot;
                    m_normal = Properties.Resources.VoicesNormal;
                    m_pressed = Properties.Resources.VoicesPressed;
                    break;


                case ButtonKind.ADX2LanguageAddThem:
                    m_disabled = Properties.Resources.EPADX2LangAddThemDisabled;
                    m_hot = Properties.Resources.EPADX2LangAddThemHot;
                    m_normal = Properties.Resources.EPADX2LangAddThemNormal;
                    m_pressed = Properties.Resources.EPADX2LangAddThemPressed;
                    break;

                case ButtonKind.ADX2LanguageIgnoreThem:
                    m_disabled = Properties.Resources.EPADX2LangIgnoreThemDisabled;
                    m_hot = Properties.Resources.EPADX2LangIgnoreThemHot;
                    m_normal = Properties.Resources.EPADX2LangIgnoreThemNormal;
                    m_pressed = Properties.Resources.EPADX2LangIgnoreThemPressed;
                    break;

                case ButtonKind.VelteNex_Add:
                    m_disabled = Properties.Resources.VelteNex_BTN_AddDisabled;
                    m_hot = Properties.Resources.VelteNex_BTN_AddHot;
                    m_normal = Properties.Resources.VelteNex_BTN_AddNormal;
                    m_pressed = Properties.Resources.VelteNex_BTN_AddPressed;
                    break;

                case ButtonKind.VelteNex_Cancel:
                    m_disabled = Properties.Resources.VelteNex_BTN_CancelDisabled;
                    m_hot = Properties.Resources.VelteNex_BTN_CancelHot;
                    m_normal = Properties.Resources.VelteNex_BTN_CancelNormal;
                    m_pressed = Properties.Resources.VelteNex_BTN_CancelProssed;
                    break;

                case ButtonKind.VelteNex_No:
                    m_disabled = Properties.Resources.VelteNex_BTN_NoDisabled;
                    m_hot = Properties.Resources.VelteNex_BTN_NoHot;
                    m_normal = Properties.Resources.VelteNex_BTN_NoNormal;
                    m_pressed = Properties.Resources.VelteNex_BTN_NoPressed;
                    break;

                case ButtonKind.VelteNex_Ok:
                    m_disabled = Properties.Resources.VelteNex_BTN_OkDisabled;
                    m_hot = Properties.Resources.VelteNex_BTN_OkHot;
                    m_normal = Properties.Resources.VelteNex_BTN_OkNormal;
                    m_pressed = Properties.Resources.VelteNex_BTN_OkPressed;
                    break;

                case ButtonKind.VelteNex_Replace:
                    m_disabled = Properties.Resources.VelteNex_BTN_ReplaceDisabled;
                    m_hot = Properties.Resources.VelteNex_BTN_ReplaceHot;
                    m_normal = Properties.Resources.VelteNex_BTN_ReplaceNormal;
                    m_pressed = Properties.Resources.VelteNex_BTN_ReplacePressed;
                    break;

                case ButtonKind.VelteNex_Yes:
                    m_disabled = Properties.Resources.VelteNex_BTN_YesDisabled;
                    m_hot = Properties.Resources.VelteNex_BTN_YesHot;
                    m_normal = Properties.Resources.VelteNex_BTN_YesNormal;
                    m_pressed = Properties.Resources.VelteNex_BTN_YesProssed;
                    break;

                case ButtonKind.VelteNex_Close:
                    m_disabled = Properties.Resources.VelteNex_BTN_CloseDisabled;
                    m_hot = Properties.Resources.VelteNex_BTN_CloseHot;
                    m_normal = Properties.Resources.VelteNex_BTN_CloseNormal;
                    m_pressed = Properties.Resources.VelteNex_BTN_ClosePressed;
                    break;

                case ButtonKind.Load:
                    m_disabled = Properties.Resources.LoadDisabled;
                    m_hot = Properties.Resources.LoadHover;
                    m_normal = Properties.Resources.LoadNormal;
                    m_pressed = Properties.Resources.LoadSelected;
                    break;

                case ButtonKind.Save:
                    m_disabled = Properties.Resources.SaveDisabled;
                    m_hot = Properties.Resources.SaveHover;
                    m_normal = Properties.Resources.SaveNormal;
                    m_pressed = Properties.Resources.SaveSelected;
                    break;

                case ButtonKind.Plus:
                    m_disabled = Properties.Resources.PlusDisabled;
                    m_hot = Properties.Resources.PlusHover;
                    m_normal = Properties.Resources.PlusNormal;
                    m_pressed = Properties.Resources.PlusSelected;
                    break;

                case ButtonKind.Minus:
                    m_disabled = Properties.Resources.MinusDisabled;
                    m_hot = Properties.Resources.MinusHover;
                    m_normal = Properties.Resources.MinusNormal;
                    m_pressed = Properties.Resources.MinusSelected;
                    break;
            }

            // Runs for every kind, including UserSetting, which matches no case. In that case the
            // existing normal image is simply re-applied as the base Image and control size.
            Image = m_normal;
            Size = m_normal.Size;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Disposes only the designer components container, then lets the base Button release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        /// <summary> Required designer variable.</summary>
        private System.ComponentModel.IContainer components;

        /// <summary> Required method for Designer support - do not modify
        ///	the contents of this method with the code editor. </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
