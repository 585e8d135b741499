/*
 * Hosts a spectrogram display in a borderless window with a close button and a vertical scroller,
 * and paints its own background and a one-pixel black outline. Holding the left mouse button on
 * the form's surface and moving drags the window. Escape or the close button closes it, and Return
 * and Space are marked handled. The scroller is hidden on load, but the mouse wheel still steps
 * its first visible position by the small increment, clamped to the scrollable range, and then
 * repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Alto.Controls;
using Alto.DSP;
using Alto.Forms;
using System.Drawing.Drawing2D;
using Alto.Properties;

namespace Alto
{
    public partial class SpectrogramForm : Form
    {
        /// <summary>
        /// Width of vertical scroller
        /// </summary>
        private const int SCROLLER_WIDTH = 12;

        /// <summary>
        /// Gap between right edge of scroll bars and right edge of window
        /// </summary>
        private const int SCROLLER_MARGIN_X = 6;

        /// <summary>
        /// Height of the header (title) at top of the list
        /// </summary>
        private const int LIST_HEADER_HEIGHT = 40;

        /// <summary>
        /// Nominal height of one line item in the list
        /// </summary>
        private const int LIST_ITEM_HEIGHT = 14;

        private readonly Color COLOR_LIST_TITLE = Color.FromArgb(255, 255, 255);
        private readonly Color COLOR_LIST_TEXT = Color.FromArgb(180, 180, 180);
        private readonly Color COLOR_LIST_TEXT_HIGHLIGHTED = Color.FromArgb(250, 250, 250);
        private readonly Color COLOR_LIST_BACK_HIGHLIGHTED = Color.FromArgb(91, 93, 101);
        private readonly Color COLOR_LIST_FRAME = Color.FromArgb(150, 150, 150);
        private readonly Color COLOR_WINDOW_BACK = Color.FromArgb(41, 55, 72);

        /// <summary>
        /// Drag state: MouseDown sets both fields, MouseMove reads them, and MouseUp clears the
        /// flag; the anchor is in client coordinates.
        /// </summary>
        private bool m_bMovingForm = false;
        private Point m_movingAnchor = Point.Empty;

        public SpectrogramDisplay SpectrogramDisplay
        {
            get { return m_spectrogramDisplay; }
            // The setter only replaces the field; the control added to Controls in
            // InitializeComponent stays on the form.
            set
            {
                m_spectrogramDisplay = value;
            }
        }

        public SpectrogramForm()
        {
            InitializeComponent();
        }

        private void SpectrogramForm_Load(object sender, EventArgs e)
        {
            m_vsScroller.Visible = false;
            // The wheel handler is attached to the form itself, so wheel input still moves the
            // scroller even though the scroller was just hidden.
            this.MouseWheel += new MouseEventHandler(m_vsScroller_MouseWheel);
        }

        private void SpectrogramForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.Clear(COLOR_WINDOW_BACK);

            g.SmoothingMode = SmoothingMode.HighQuality;

            // Width and height are reduced by one so the right and bottom edges of the outline
            // fall inside the form.
            Rectangle outline = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            g.DrawRectangle(new Pen(Color.Black, 1), outline);
        }

        private void m_btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SpectrogramForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    this.Close();
                    break;

                case Keys.Return:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;

                case Keys.Space:
                    e.Handled = true;
                    break;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Returning true treats Return as already processed here, so it is not dispatched
                // further as a command key.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void SpectrogramForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_movingAnchor = new Point(e.X, e.Y);
                m_bMovingForm = true;
                this.Cursor = System.Windows.Forms.Cursors.SizeAll;
            }
        }

        private void SpectrogramForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && m_bMovingForm)
            {
                m_bMovingForm = false;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void SpectrogramForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bMovingForm)
            {
                // The anchor stays fixed in client coordinates, so each move shifts the form by
                // the cursor's offset from it. For example, anchor (10,10) and cursor (15,8) move
                // the form 5 right and 2 up, putting the grab point back under the cursor.
                this.Left += e.X - m_movingAnchor.X;
                this.Top += e.Y - m_movingAnchor.Y;
            }
        }

        private void m_vsScroller_PositionChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void m_vsScroller_MouseWheel(object sender, MouseEventArgs e)
        {
            Int64 delta = 0;

            // A zero delta is not positive, so it takes the downward branch.
            if (Math.Sign(e.Delta) > 0)         //  wheel up: move up one increment
            {
                // Signed Int64 arithmetic lets the result go below zero before clamping; with
                // FirstVisible 0 and SmallIncrement 1 it becomes -1, then 0.
                delta = (Int64)m_vsScroller.FirstVisible - (Int64)m_vsScroller.SmallIncrement;
                if (delta < 0)
                    delta = 0;
            }
            else                //  wheel down:  move down one increment
            {
                delta = (Int64)m_vsScroller.FirstVisible + (Int64)m_vsScroller.SmallIncrement;
                // The last valid first position is FullRange minus VisibleRange; with the designer
                // values 100 and 50, stepping from 50 gives 51, which is clamped back to 50.
                if (delta > (Int64)(m_vsScroller.FullRange - m_vsScroller.VisibleRange))
                    delta = (Int64)(m_vsScroller.FullRange - m_vsScroller.VisibleRange);
            }

            this.m_vsScroller.FirstVisible = (ulong)delta;
            this.Refresh();
        }
    }
}
