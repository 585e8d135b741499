/*
 * Common base form that keeps a single title bar reference and changes how Escape and
 * cancel-closing behave. Adding a ValdezoTitleBar records it once and rejects a second. An Escape
 * seen by ProcessDialogKey sets a flag that makes OnKeyUp swallow Escape key-ups. Closing with a
 * Cancel result tells top-level numeric up-down controls to undo their text.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

using Valdezo.Controls;
using Alto.Properties;

namespace Valdezo
{
    /// <summary>
    /// Base class of Valdezo form
    /// </summary>
    /// <remarks>
    /// This is very tightly coupled with Valdezo
    /// </remarks>
    public partial class ValdezoFormBase : Alto.AltoFormBase
    {
        #region Fields (2)

        protected ValdezoTitleBar m_titleBar;
        /// <summary>
        /// Set when Escape passes through ProcessDialogKey; nothing shown here clears it.
        /// </summary>
        protected bool m_blKeyDownEsc = false;

        #endregion Fields

        #region Constructor (1)

        /// <summary>
        /// Constructor
        /// </summary>
        public ValdezoFormBase()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Protected methods (3)

        /// <remarks/>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            // A form may hold only one ValdezoTitleBar; adding a second throws, so m_titleBar
            // always refers to the first one added.
            if (e.Control is ValdezoTitleBar)
            {
                if (m_titleBar != null)
                {
                    throw new Exception("ValdezoFormBase has already an ValdezoTitleBar");
                }

                m_titleBar = e.Control as ValdezoTitleBar;
            }
        }

        /// <summary>
        /// Handle a key press event.
        /// </summary>
        /// <param name="keyData">A key instance.</param>
        /// <returns>A boolean.</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (Keys.Escape == keyData)
            {
                m_blKeyDownEsc = true;
            }

            // The flag is only recorded; the base class still processes Escape, which can trigger
            // the form's CancelButton.
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// OnKeyUp
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Once the flag is set, an Escape key-up is marked handled and never reaches the base
            // OnKeyUp; other keys pass through.
            if (e.KeyCode == Keys.Escape && m_blKeyDownEsc)
            {
                e.Handled = true;
            }
            else
            {
                base.OnKeyUp(e);
            }
        }

        /// <remarks/>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
            {
                // Only direct children of the form are visited; numeric up-downs nested inside
                // panels or other containers are not restored.
                foreach (var control in this.Controls)
                {
                    if (control is ValdezoNumericUpDown)
                    {
                        (control as ValdezoNumericUpDown).UndoText();
                    }
                }
            }

            base.OnFormClosing(e);

        }

        /// <remarks/>
        [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
        protected override void DefWndProc(ref Message m)
        {
            base.DefWndProc(ref m);
        }

        #endregion Protected methods

        #region Nested Types (1)

        /// <summary>
        /// Pairs a control with its Enabled value captured at construction; later changes to the
        /// control are not reflected.
        /// </summary>
        private class ValdezoEnabledControl
        {
            #region Constructor (1)

            public ValdezoEnabledControl(Control control)
            {
                Control = control;
                Enabled = control.Enabled;
            }

            #endregion Constructor

            #region Properties (2)

            public Control Control { get; private set; }

            public bool Enabled { get; private set; }

            #endregion Properties
        }

        #endregion Nested Types
    }
}
