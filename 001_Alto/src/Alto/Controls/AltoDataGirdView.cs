/*
 * Keeps a vertical scroll bar that counts rows in step with the grid. Each scroll, row add or
 * removal, resize, one-row wheel step and outermost EndUpdate recomputes the bar's visibility,
 * bounds, range and position from the grid. Moving the bar sets the first displayed row. A flag
 * blocks the bar's own ValueChanged while the grid writes to it, so the two never feed back into
 * each other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// A DataGridView whose vertical scrolling goes through an AltoVScrollBar in the program's
    /// colors, laid over the grid's right edge while rows overflow. BeginUpdate and EndUpdate
    /// hold the layout and painting while many rows change.
    /// </summary>
    public class AltoDataGirdView : DataGridView
    {
        private const int SCROLL_BAR_WIDTH = 12;

        /// <summary>
        /// A child of the grid, placed by UpdateScrollBar. Its Value is a row index, not a pixel
        /// offset.
        /// </summary>
        private readonly AltoVScrollBar m_vScrollBar = new AltoVScrollBar();
        /// <summary>
        /// Depth of nested BeginUpdate calls. While it is above zero, UpdateScrollBar returns at
        /// once.
        /// </summary>
        private int m_updateCount;
        /// <summary>
        /// Set while UpdateScrollBar writes the bar, so the ValueChanged this causes does not move
        /// the grid to a row it has just read.
        /// </summary>
        private bool m_bSyncingScrollBar;

        public AltoDataGirdView()
        {
            m_vScrollBar.Width = SCROLL_BAR_WIDTH;
            m_vScrollBar.Minimum = 0;
            m_vScrollBar.SmallChange = 1;
            m_vScrollBar.Visible = false;
            m_vScrollBar.ValueChanged += new EventHandler(m_vScrollBar_ValueChanged);
            Controls.Add(m_vScrollBar);
        }

        /// <summary>
        /// True: a wheel notch scrolls one row; false: the grid scrolls as usual.
        /// </summary>
        public bool OneRowScrolling { get; set; }

        public Color ScrollTrackColor
        {
            get { return m_vScrollBar.TrackColor; }
            set { m_vScrollBar.TrackColor = value; }
        }

        public Color ScrollThumbNormalColor
        {
            get { return m_vScrollBar.ThumbNormalColor; }
            set { m_vScrollBar.ThumbNormalColor = value; }
        }

        public Color ScrollThumbMoveColor
        {
            get { return m_vScrollBar.ThumbMovedColor; }
            set { m_vScrollBar.ThumbMovedColor = value; }
        }

        public Color ScrollButtonNormalColor
        {
            get { return m_vScrollBar.ArrowNormalColor; }
            set { m_vScrollBar.ArrowNormalColor = value; }
        }

        public Color ScrollButtonHotColor
        {
            get { return m_vScrollBar.ArrowHoverColro; }
            set { m_vScrollBar.ArrowHoverColro = value; }
        }

        public Color ScrollButtonPressedColor
        {
            get { return m_vScrollBar.ArrowPressedColor; }
            set { m_vScrollBar.ArrowPressedColor = value; }
        }

        /// <summary>
        /// Calls nest; only the outermost EndUpdate lays out and repaints.
        /// </summary>
        public void BeginUpdate()
        {
            // Only the first of nested calls suspends layout, matching the single ResumeLayout in
            // the outermost EndUpdate.
            if (m_updateCount++ == 0)
            {
                SuspendLayout();
            }
        }

        public void EndUpdate()
        {
            // The count is checked before decrementing, so an EndUpdate without a BeginUpdate does
            // nothing and the count never goes below zero.
            if (m_updateCount > 0 && --m_updateCount == 0)
            {
                ResumeLayout(true);
                // The bar is synced after layout resumes, because every update during the batch
                // was skipped.
                UpdateScrollBar();
                Invalidate();
            }
        }

        /// <summary>
        /// The scroll bar counts rows: its range is the row count and its page the rows in view.
        /// </summary>
        private void UpdateScrollBar()
        {
            // The bar keeps its last state during a batch, and also when the grid's ScrollBars
            // setting excludes vertical.
            if (m_updateCount > 0 || (ScrollBars & ScrollBars.Vertical) == 0)
            {
                return;
            }
            // At least 1, so LargeChange is never zero on an empty or very short grid. For
            // example, 50 rows with 10 in view give a visible bar with Maximum 50 and LargeChange
            // 10.
            int displayed = Math.Max(1, DisplayedRowCount(false));
            m_vScrollBar.Visible = RowCount > displayed;
            m_vScrollBar.Bounds = new Rectangle(ClientSize.Width - SCROLL_BAR_WIDTH, 0, SCROLL_BAR_WIDTH, ClientSize.Height);
            m_bSyncingScrollBar = true;
            m_vScrollBar.Maximum = RowCount;
            m_vScrollBar.LargeChange = displayed;
            // FirstDisplayedScrollingRowIndex is -1 when there are no rows, so it is raised to 0.
            m_vScrollBar.Value = Math.Max(0, FirstDisplayedScrollingRowIndex);
            m_bSyncingScrollBar = false;
            // Keeps the bar above the grid's other child controls so it stays visible.
            m_vScrollBar.BringToFront();
        }

        private void m_vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Values outside the rows are ignored, since DataGridView throws when
            // FirstDisplayedScrollingRowIndex is set out of range.
            if (!m_bSyncingScrollBar && m_vScrollBar.Value >= 0 && m_vScrollBar.Value < RowCount)
            {
                FirstDisplayedScrollingRowIndex = m_vScrollBar.Value;
            }
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            UpdateScrollBar();
        }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            UpdateScrollBar();
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            UpdateScrollBar();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateScrollBar();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (OneRowScrolling && RowCount > 0)
            {
                // Each wheel event moves one row, whatever the size of Delta. For example, with
                // first row 5, a Delta of +120 gives 4 and -120 gives 6. The result is then kept
                // within 0 to RowCount - 1.
                int first = Math.Max(0, FirstDisplayedScrollingRowIndex) - Math.Sign(e.Delta);
                FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(RowCount - 1, first));
                UpdateScrollBar();
                return;
            }
            // Without OneRowScrolling, or with no rows, the grid's own wheel handling runs.
            base.OnMouseWheel(e);
        }
    }
}
