/*
 * Shows modal message dialogs with a chosen icon and button set, and returns the button the user
 * pressed as a DialogResult. Every Show overload builds a private form, sets the static shown
 * flag, picks a start position, runs ShowDialog and then clears the flag. The form sizes itself
 * around a wrapping label and adds right-aligned buttons below it. A derived form swaps in
 * VelteNex button kinds and colors by overriding the virtual button-kind hooks, which the base
 * constructor calls while it lays out the buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Alto
{
    public static class AltoMessageBox
    {
        public enum AltoMessageBoxIcon
        {
            Cross = 0,
            Information = 1,
            Message = 2,
            Question = 3,
            Warning = 4,
        }
        public enum AltoMessageBoxButtons
        {
            OK = 0,
            OKCancel = 1,
            YesNo = 2,
            ReplaceAddCancel = 3,
        }

        /// <summary>
        /// Shared by every overload and both form types. It is set just before a dialog opens and
        /// cleared once ShowDialog returns.
        /// </summary>
        private static bool m_s_shown;
        /// <summary>
        /// Callers can check this to learn whether one of these dialogs is open at the moment.
        /// </summary>
        public static bool IsShown
        {
            get
            {
                return m_s_shown;
            }
        }

        /// <summary>
        /// Has no owner, so the dialog is centered on the screen. TopMost keeps it above other
        /// windows even though no parent is given.
        /// </summary>
        public static DialogResult Show(string text, AltoMessageBoxButtons buttons, AltoMessageBoxIcon icon)
        {
            DialogResult result = DialogResult.None;

            // Display in the center of the screen.
            using (AltoMessageBoxForm form = new AltoMessageBoxForm(text, buttons, icon))
            {
                m_s_shown = true;

                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.TopMost = true;
                result = form.ShowDialog();

                m_s_shown = false;
            }

            return result;
        }

        /// <summary>
        /// CenterParent places the dialog over the owner passed to ShowDialog, which also makes the
        /// owner modal until the dialog closes.
        /// </summary>
        public static DialogResult Show(string text, IWin32Window owner, AltoMessageBoxButtons buttons, AltoMessageBoxIcon icon)
        {
            DialogResult result = DialogResult.None;

            // Display in the center of the owner form.
            using (AltoMessageBoxForm form = new AltoMessageBoxForm(text, buttons, icon))
            {
                m_s_shown = true;

                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.TopMost = true;
                result = form.ShowDialog(owner);

                m_s_shown = false;
            }

            return result;
        }

        /// <summary>
        /// center is the wanted middle point of the dialog. It is turned into a top-left corner by
        /// subtracting half the form's size, which the constructor has already computed.
        /// </summary>
        public static DialogResult Show(string text, Point center, AltoMessageBoxButtons buttons, AltoMessageBoxIcon icon)
        {
            DialogResult result = DialogResult.None;

            // Manually calculate the center and then display there.
            using (AltoMessageBoxForm form = new AltoMessageBoxForm(text, buttons, icon))
            {
                m_s_shown = true;

                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.Manual;
                form.TopMost = true;
                // For example, center (500, 400) and a 300x200 form give Location (350, 300).
                // center is a struct parameter, so the caller's Point is not changed.
                center.X -= form.Width / 2;
                center.Y -= form.Height / 2;
                form.Location = center;
                result = form.ShowDialog();

                m_s_shown = false;
            }

            return result;
        }

        // VelteNex shortcut
        public static DialogResult ShowVelteNexColor(string text, IWin32Window owner, AltoMessageBoxButtons buttons, AltoMessageBoxIcon icon, bool displayInCenterManually = false)
        {
            DialogResult result = DialogResult.None;

            // Display in the center of the owner form.
            using (AltoMessageBoxVelteNexColorForm form = new AltoMessageBoxVelteNexColorForm(text, buttons, icon))
            {
                m_s_shown = true;

                form.ShowInTaskbar = false;
                form.TopMost = true;
                form.StartPosition = FormStartPosition.CenterParent;

                if (displayInCenterManually)
                {
                    form.StartPosition = FormStartPosition.Manual;
                    // owner only exposes a handle, so the matching Control is looked up to read
                    // its size and convert coordinates.
                    Control ownerForm = Control.FromHandle(owner.Handle);

                    int owner_width_center = ownerForm.Width / 2;
                    int owner_height_center = ownerForm.Height / 2;
                    int form_width_center = form.Width / 2;
                    int form_height_center = form.Height / 2;

                    // These offsets are relative to the owner's client origin, which is why
                    // PointToScreen converts them to screen coordinates. For example, a 800x600
                    // owner and a 300x200 form give (250, 200) in client space.
                    int width = owner_width_center - form_width_center;
                    int height = owner_height_center - form_height_center;

                    Point pt = ownerForm.PointToScreen(new Point(width, height));
                    form.Location = pt;

                    // center form position should be within the screen
                    Screen current_screen = Screen.FromHandle(owner.Handle);
                    Rectangle current_screen_workarea = current_screen.WorkingArea;

                    // if out of work area, open in center
                    if ((form.Top < current_screen_workarea.Top) ||
                        (form.Left < current_screen_workarea.Left) ||
                        (form.Right > current_screen_workarea.Right) ||
                        (form.Bottom > current_screen_workarea.Bottom))
                    {
                        form.StartPosition = FormStartPosition.CenterParent;
                    }
                }

                result = form.ShowDialog(owner);

                m_s_shown = false;
            }

            return result;
        }
        
        /// <summary>
        /// Borderless dialog body built on AltoFormBase. All layout happens in the constructor, so
        /// Width and Height are final before any Show overload reads them.
        /// </summary>
        private class AltoMessageBoxForm : AltoFormBase
        {
            private System.ComponentModel.IContainer m_components;

            public AltoMessageBoxForm(string text, AltoMessageBoxButtons buttons, AltoMessageBoxIcon icon)
            {
                InitializeComponent();
                this.DoubleBuffered = true;

                // Sets the icon image before layout. The label starts at x = 100, which leaves a
                // column to its left.
                this.SetIcon(icon);
                m_borderLocation = 80;

                Label lbl = new Label();
                // The maximum height of 0 leaves height unlimited, so AutoSize wraps long text at
                // 1024 pixels and grows the label downwards. The minimum size gives short messages
                // a 160x80 box.
                lbl.MinimumSize = new Size(160, 80);
                lbl.MaximumSize = new Size(1024, 0);
                lbl.AutoSize = true;
                lbl.TextAlign = ContentAlignment.MiddleLeft;
                lbl.Text = text;
                lbl.Font = new Font("Calibri", 10F);
                lbl.ForeColor = Color.White;
                // The label goes in first so that SetButtons can place the buttons relative to its
                // final Right and Bottom.
                lbl.Location = new Point(100, this.Padding.Top);
                this.Controls.Add(lbl);

                // For example, a label with Right = 400 and Padding.Right = 10 gives a width of
                // 420. Height takes the bottom of the button row plus three times the bottom
                // padding.
                this.Width = lbl.Bounds.Right + (this.Padding.Right * 2);
                this.Height = SetButtons(buttons, lbl) + (this.Padding.Bottom * 3);
            }

            // Clean up any resources being used.
            protected override void Dispose(bool disposing)
            {
                // m_components is created in InitializeComponent and is disposed only on an
                // explicit Dispose, not during finalization.
                if (disposing && (m_components != null))
                {
                    m_components.Dispose();
                }
                base.Dispose(disposing);
            }

            protected virtual void SetIcon(AltoMessageBoxIcon icon)
            {
                // An icon value outside the enum matches no case and leaves m_iconImage as it was.
                switch (icon)
                {
                    case AltoMessageBoxIcon.Cross:
                        m_iconImage = Properties.Resources.AMBCross;
                        break;
                    case AltoMessageBoxIcon.Information:
                        m_iconImage = Properties.Resources.AMBInformation;
                        break;
                    case AltoMessageBoxIcon.Message:
                        m_iconImage = Properties.Resources.AMBMessage;
                        break;
                    case AltoMessageBoxIcon.Question:
                        m_iconImage = Properties.Resources.AMBQuestion;
                        break;
                    case AltoMessageBoxIcon.Warning:
                        m_iconImage = Properties.Resources.AMBWarning;
                        break;
                }
            }

            /// <summary>
            /// These virtual hooks choose the visual kind of each button. SetButtons calls them
            /// from the base constructor, so a derived form's overrides already apply during that
            /// first layout.
            /// </summary>
            protected virtual Controls.AltoButton.ButtonKind GetOKButton()
            {
                return Alto.Controls.AltoButton.ButtonKind.OK;
            }

            protected virtual Controls.AltoButton.ButtonKind GetCancelButton()
            {
                return Alto.Controls.AltoButton.ButtonKind.Cancel;
            }

            protected virtual Controls.AltoButton.ButtonKind GetNoButton()
            {
                return Alto.Controls.AltoButton.ButtonKind.No;
            }

            protected virtual Controls.AltoButton.ButtonKind GetYesButton()
            {
                return Alto.Controls.AltoButton.ButtonKind.Yes;
            }

            protected virtual Controls.AltoButton.ButtonKind GetAddButton()
            {
                return Alto.Controls.AltoButton.ButtonKind.Add;
            }

            protected virtual Controls.AltoButton.ButtonKind GetReplaceButton()
            {
                return Alto.Controls.AltoButton.ButtonKind.Replace;
            }

            private void InitializeComponent()
            {
                this.m_components = new System.ComponentModel.Container();
                this.AutoScaleMode = AutoScaleMode.None;
                this.Text = "AltoMessageBox";
            }

            /// <summary>
            /// The rightmost button lines up with the label's right edge, 15 pixels below it. Each
            /// further button sits to its left with a 6-pixel gap on the same row. The return value
            /// is the bottom of that row. A buttons value outside the enum adds no buttons and
            /// returns 0.
            /// </summary>
            private int SetButtons(AltoMessageBoxButtons buttons, Label lbl)
            {
                int newFormHeight = 0;

                switch (buttons)
                {
                    case AltoMessageBoxButtons.OK:
                        {
                            Controls.AltoButton okButton = new Controls.AltoButton();
                            okButton.Kind = this.GetOKButton();
                            okButton.Location = new Point(lbl.Right - okButton.Width, lbl.Bottom + 15);
                            okButton.DialogResult = DialogResult.OK;
                            this.Controls.Add(okButton);

                            newFormHeight = okButton.Bottom;
                        }
                        break;
                    case AltoMessageBoxButtons.OKCancel:
                        {
                            // Cancel goes in first because it takes the rightmost slot, and OK's
                            // position is worked out from Cancel's Left.
                            Controls.AltoButton cancelButton = new Controls.AltoButton();
                            cancelButton.Kind = this.GetCancelButton();
                            cancelButton.Location = new Point(lbl.Right - cancelButton.Width, lbl.Bottom + 15);
                            cancelButton.DialogResult = DialogResult.Cancel;
                            this.Controls.Add(cancelButton);

                            Controls.AltoButton okButton = new Controls.AltoButton();
                            okButton.Kind = this.GetOKButton();
                            okButton.Location = new Point(cancelButton.Left - okButton.Width - 6, cancelButton.Top);
                            okButton.DialogResult = DialogResult.OK;
                            this.Controls.Add(okButton);

                            newFormHeight = cancelButton.Bottom;
                        }
                        break;
                    case AltoMessageBoxButtons.YesNo:
                        {
                            // As with OK/Cancel, the negative choice sits on the right and Yes
                            // sits to its left.
                            Controls.AltoButton noButton = new Controls.AltoButton();
                            noButton.Kind = this.GetNoButton();
                            noButton.Location = new Point(lbl.Right - noButton.Width, lbl.Bottom + 15);
                            noButton.DialogResult = DialogResult.No;
                            this.Controls.Add(noButton);

                            Controls.AltoButton yesButton = new Controls.AltoButton();
                            yesButton.Kind = this.GetYesButton();
                            yesButton.Location = new Point(noButton.Left - yesButton.Width - 6, noButton.Top);
                            yesButton.DialogResult = DialogResult.Yes;
                            this.Controls.Add(yesButton);

                            newFormHeight = noButton.Bottom;
                        }
                        break;
                    case AltoMessageBoxButtons.ReplaceAddCancel:
                        // Replace/Add/Cancel
                        {
                            // The order from left to right is Replace, Add, Cancel. Each button is
                            // positioned from the Left of the one to its right.
                            Controls.AltoButton cancelButton = new Controls.AltoButton();
                            cancelButton.Kind = this.GetCancelButton();
                            cancelButton.Location = new Point(lbl.Right - cancelButton.Width, lbl.Bottom + 15);
                            cancelButton.DialogResult = DialogResult.Cancel;
                            this.Controls.Add(cancelButton);

                            Controls.AltoButton okButton = new Controls.AltoButton();
                            // The Add button returns DialogResult.OK, so callers read OK as Add.
                            okButton.Kind = this.GetAddButton();
                            okButton.Location = new Point(cancelButton.Left - okButton.Width - 6, cancelButton.Top);
                            okButton.DialogResult = DialogResult.OK;
                            this.Controls.Add(okButton);

                            Controls.AltoButton noButton = new Controls.AltoButton();
                            // The Replace button returns DialogResult.Yes, so callers read Yes as
                            // Replace and Cancel as Cancel.
                            noButton.Kind = this.GetReplaceButton();
                            noButton.Location = new Point(okButton.Left - noButton.Width - 6, cancelButton.Top);
                            noButton.DialogResult = DialogResult.Yes;

                            this.Controls.Add(noButton);
                            newFormHeight = cancelButton.Bottom;
                        }
                        break;
                }

                return newFormHeight;
            }
        }

        /// <summary>
        /// Only colors and button kinds change here. Layout and sizing come unchanged from the base
        /// constructor, which has already run by the time BackColor is set.
        /// </summary>
        private class AltoMessageBoxVelteNexColorForm : AltoMessageBoxForm
        {
            public AltoMessageBoxVelteNexColorForm(string text, AltoMessageBoxButtons buttons, AltoMessageBoxIcon icon)
                : base(text, buttons, icon)
            {
                // These are set after the base constructor runs, so they replace whatever
                // background and fill color the base form had set.
                this.BackColor = VelteNexToolForm.COLOR_BACKGROUND;
                this.PieFillColor = VelteNexToolForm.COLOR_PIE_FILL;
            }

            /// <summary>
            /// Each override maps a standard button role to its VelteNex variant. The DialogResult
            /// assigned in SetButtons stays the same.
            /// </summary>
            protected override Controls.AltoButton.ButtonKind GetAddButton()
            {
                return Alto.Controls.AltoButton.ButtonKind.VelteNex_Add;
            }

            protected override Controls.AltoButton.ButtonKind GetCancelButton()
            {
                return Alto.Controls.AltoButton.ButtonKind.VelteNex_Cancel;
            }

            protected override Controls.AltoButton.ButtonKind GetNoButton()
            {
                return Alto.Controls.AltoButton.ButtonKind.VelteNex_No;
            }

            protected override Controls.AltoButton.ButtonKind GetOKButton()
            {
                return Alto.Controls.AltoButton.ButtonKind.VelteNex_Ok;
            }

            protected override Controls.AltoButton.ButtonKind GetReplaceButton()
            {
                return Alto.Controls.AltoButton.ButtonKind.VelteNex_Replace;
            }

            protected override Controls.AltoButton.ButtonKind GetYesButton()
            {
                return Alto.Controls.AltoButton.ButtonKind.VelteNex_Yes;
            }
        }
    }
}
