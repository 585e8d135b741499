/*
 * A panel that passes each of its layout changes and window messages to a CustomScrollBarInfra
 * bound to itself. Adding or removing a child, resizing the panel, and moving or resizing any
 * child all call CheckScrollBarEnable.
 */
using System.Windows.Forms;
using System;

namespace Alto.Controls.SpeechSynthesizer
{
    public class SpeechSynthesizerCharacterDialogueExcelSettingsListBox : Panel
    {
        private CustomScrollBarInfra m_customScrollBarInfra;

        public SpeechSynthesizerCharacterDialogueExcelSettingsListBox()
        {
            this.DoubleBuffered = true;

            m_customScrollBarInfra = new CustomScrollBarInfra(this);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            m_customScrollBarInfra.CheckScrollBarEnable();

            // These child handlers rerun the check when content shifts inside the panel, not only
            // when children come and go.
            e.Control.SizeChanged += Control_SizeChanged;
            e.Control.LocationChanged += Control_LocationChanged;
            base.OnControlAdded(e);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            m_customScrollBarInfra.CheckScrollBarEnable();

            // Detaching mirrors OnControlAdded, so a removed child no longer triggers checks.
            e.Control.SizeChanged -= Control_SizeChanged;
            e.Control.LocationChanged -= Control_LocationChanged;
            base.OnControlRemoved(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            m_customScrollBarInfra.CheckScrollBarEnable();

            base.OnSizeChanged(e);
        }

        protected override void WndProc(ref Message m)
        {
            // The default handler runs first, so CheckScrollBarMessage sees each message after the
            // panel has processed it.
            base.WndProc(ref m);

            m_customScrollBarInfra.CheckScrollBarMessage(m);
        }

        private void Control_SizeChanged(object sender, EventArgs e)
        {
            m_customScrollBarInfra.CheckScrollBarEnable();
        }

        private void Control_LocationChanged(object sender, EventArgs e)
        {
            m_customScrollBarInfra.CheckScrollBarEnable();
        }
    }
}
