/*
 * Sends mouse-wheel messages to the control under the mouse even when another control holds focus.
 * Each instance wraps one control: it takes over the control's window handle and tracks whether
 * the control is hovered through MouseEnter, Enter, MouseLeave and Leave. It registers itself as
 * an application-wide message filter while the control has a parent. When a wheel message arrives
 * and the control is hovered but not focused, PreFilterMessage re-targets the message to the
 * control and swallows it. Disposal of the control removes the filter and every handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Alto
{
    public class MouseWheelMessageRedirector : NativeWindow, IMessageFilter
    {
        private const int WM_MOUSEWHEEL = 0x020A;
        private Control m_control;
        private Control m_previousParent;
        private bool m_bCanChangePreviousParent;
        private HashSet<int> m_messages;
        private bool m_bIsMouseOverControl;
        private bool m_bIsFilterAdded;

        /// <summary>
        /// Wraps every descendant of target, but not target itself. The new instance isn't stored,
        /// because its event subscriptions on the control and, when added, the message filter keep
        /// it reachable.
        /// </summary>
        public static void SetRedirect(Control target)
        {
            foreach (Control c in GetAllControls(target))
            {
                MouseWheelMessageRedirector mwMsgRedirector = new MouseWheelMessageRedirector(c);
            }        
        }
        /// <summary>
        /// Wraps target and all its descendants with a fixed parent that later ParentChanged events
        /// won't overwrite.
        /// </summary>
        public static void SetRedirect(Control target, Control parent)
        {
            MouseWheelMessageRedirector mwMsgRedirector = new MouseWheelMessageRedirector(target, parent);

            foreach (Control c in GetAllControls(target))
            {
                MouseWheelMessageRedirector mwMsgRedirector2 = new MouseWheelMessageRedirector(c, parent);
            }            
        }

        /// <summary>
        /// Depth-first pre-order: each child is listed before its own descendants, and an empty
        /// Controls collection yields an empty array.
        /// </summary>
        private static Control[] GetAllControls(Control control)
        {
            List<Control> list = new List<Control>();
            foreach (Control c in control.Controls)
            {
                list.Add(c);
                list.AddRange(GetAllControls(c));
            }
            return list.ToArray();
        }

        public MouseWheelMessageRedirector(Control control)
        {
            m_control = control;
            // Reading Handle creates the window if it doesn't exist yet; assigning it lets WndProc
            // pass redirected messages on to the control's own window procedure.
            AssignHandle(control.Handle);

            m_messages = new HashSet<int>(new int[] { WM_MOUSEWHEEL });
            m_previousParent = control.Parent;
            m_bCanChangePreviousParent = true;
            // The flag mirrors the AddMessageFilter call below, which happens only for a control
            // that already has a parent.
            m_bIsFilterAdded = control.Parent != null;
            m_control.Disposed += new EventHandler(m_control_Disposed);
            m_bIsMouseOverControl = false;
            
            m_control.ParentChanged += new EventHandler(m_control_ParentChanged);
            m_control.MouseEnter += new EventHandler(m_control_MouseEnter);
            m_control.Enter += new EventHandler(m_control_Enter);            
            m_control.MouseLeave += new EventHandler(m_control_MouseLeave);
            m_control.Leave += new EventHandler(m_control_Leave);

            if (m_control.Parent != null)
                Application.AddMessageFilter(this);
        }

        public MouseWheelMessageRedirector(Control control, Control parent)
        {
            m_control = control;
            AssignHandle(control.Handle);

            m_messages = new HashSet<int>(new int[] { WM_MOUSEWHEEL });
            m_previousParent = parent;
            // False here keeps the given parent fixed; the other constructor follows the control's
            // current parent instead.
            m_bCanChangePreviousParent = false;
            m_bIsFilterAdded = control.Parent != null;
            m_control.Disposed += new EventHandler(m_control_Disposed);
            m_bIsMouseOverControl = false;

            m_control.ParentChanged += new EventHandler(m_control_ParentChanged);
            m_control.MouseEnter += new EventHandler(m_control_MouseEnter);            
            m_control.Enter += new EventHandler(m_control_Enter);
            m_control.MouseLeave += new EventHandler(m_control_MouseLeave);            
            m_control.Leave += new EventHandler(m_control_Leave);
            
            if (m_control.Parent != null)
                Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // All four conditions must hold: the message is a wheel message, the control can take
            // focus but doesn't have it, and a mouse or focus entry last marked it as hovered.
            if (m_messages.Contains(m.Msg) && m_control.CanFocus && !m_control.Focused && m_bIsMouseOverControl)
            {
                // Rewriting HWnd re-targets the message before it reaches the control's window
                // procedure; returning true stops the application from also dispatching the
                // original to the focused window.
                m.HWnd = m_control.Handle;                
                WndProc(ref m);
                return true;
            }
            return false;
        }

        private void m_control_ParentChanged(object sender, EventArgs e)
        {
            // Losing the parent removes the filter. A filter is added again only when none is
            // currently added, so adding can't repeat.
            if (m_control.Parent == null)
            {
                if (m_bIsFilterAdded)
                {
                    Application.RemoveMessageFilter(this);
                    m_bIsFilterAdded = false;
                }
            }
            else if (!m_bIsFilterAdded)
            {
                Application.AddMessageFilter(this);
                m_bIsFilterAdded = true;
            }

            // Only instances built without an explicit parent follow the new parent, which becomes
            // null when the control is removed.
            if (m_bCanChangePreviousParent)
                m_previousParent = m_control.Parent;            
        }
        private void m_control_MouseEnter(object sender, EventArgs e)
        {
            m_bIsMouseOverControl = true;
        }
        private void m_control_Disposed(object sender, EventArgs e)
        {
            if (m_bIsFilterAdded)
            {
                Application.RemoveMessageFilter(this);
                m_bIsFilterAdded = false;
            }
            // Each removal builds a new delegate, which still matches the registered one because
            // delegates compare equal by target and method.
            m_control.ParentChanged -= new EventHandler(m_control_ParentChanged);
            m_control.MouseEnter -= new EventHandler(m_control_MouseEnter);
            m_control.Enter -= new EventHandler(m_control_Enter);
            m_control.MouseLeave -= new EventHandler(m_control_MouseLeave);
            m_control.Leave -= new EventHandler(m_control_Leave);
            m_control.Disposed -= new EventHandler(m_control_Disposed);
        }
        /// <summary>
        /// Focus entering the control counts as hovering too, and Leave clears it just as
        /// MouseLeave does.
        /// </summary>
        private void m_control_Enter(object sender, EventArgs e)
        {
            m_bIsMouseOverControl = true;
        }
        private void m_control_MouseLeave(object sender, EventArgs e)
        {
            m_bIsMouseOverControl = false;
        }
        private void m_control_Leave(object sender, EventArgs e)
        {
            m_bIsMouseOverControl = false;
        }
    }
}
