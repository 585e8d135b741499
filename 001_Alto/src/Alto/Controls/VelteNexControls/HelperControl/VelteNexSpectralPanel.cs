/*
 * Keeps a list of peaks in normalised 0..1 coordinates, edits it through the mouse, the keyboard
 * and public methods, and paints each peak as a filled triangle whose base lies on the bottom
 * edge. ToPixel and ToPosition convert between that space and pixels, with Y flipped so that 1 is
 * the top, and HitTest, painting and rectangle selection all go through them. Edits change m_peaks
 * in place and then call Raise, which repaints and hands listeners a freshly cloned array, so
 * handlers never hold the panel's own objects. Selection is shared by SelectedPeakIndex, where
 * uint.MaxValue means none, and MultiSelection. The keyboard prefers MultiSelection once a
 * rectangle selection has ended with at least one peak.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace VelteNex.Controls
{
    public delegate void SpectralPanelEventHandler(PeakData[] peaks);

    /// <summary>
    /// Editor of a small set of spectral peaks (noise bands). Left click on an empty spot adds a
    /// peak, dragging a peak moves it, right click removes it, the mouse wheel over a peak widens
    /// or narrows it, and a Ctrl+drag marks several peaks. Every edit raises the matching event
    /// with a copy of all peaks.
    /// </summary>
    public class VelteNexSpectralPanel : Control
    {
        public enum MaximumPeakExclusionMode { LowestOne, OldestOne }
        public enum MaximumPeakExclusionDrawMode { Gray, Hide }
        /// <summary>
        /// None when idle, Selecting while a Ctrl+drag rectangle is open, and Selected after mouse
        /// up found at least one peak inside it.
        /// </summary>
        public enum MultiSelectionMode { None, Selecting, Selected }

        public struct PeakVisualSettings
        {
            public float Radius { get; set; }
            public float EdgeWidth { get; set; }
            public Color NormalEdgeColor { get; set; }
            public Color HotEdgeColor { get; set; }
            public Color SelectedEdgeColor { get; set; }
        }

        public struct MultiSelectionRectangleVisualSettings
        {
            public Color EdgeColor { get; set; }
            public DashStyle EdgeDashStyle { get; set; }
            public float EdgeWidth { get; set; }
            public int FillAlpha { get; set; }
            public Color FillColor { get; set; }
        }

        public class MultiSelectionState
        {
            public MultiSelectionMode Mode { get; internal set; }
            public List<uint> SelectedIndexList { get; } = new List<uint>();
        }

        /// <summary>
        /// Degrees added or removed per wheel notch or ExpendPeakWidth call, before the angle is
        /// clamped.
        /// </summary>
        private const float ANGLE_STEP = 5.0f;

        private List<PeakData> m_peaks = new List<PeakData>();
        private readonly Random m_random = new Random();
        /// <summary>
        /// Index of the peak under the mouse, used for the hot edge colour, or -1; only a change of
        /// it triggers a repaint.
        /// </summary>
        private int m_hotIndex = -1;
        private bool m_bDragging;
        private Point m_selectionStart;
        private Rectangle m_selectionRectangle;

        public event SpectralPanelEventHandler PeakAdded;
        public event SpectralPanelEventHandler PeakRemoved;
        public event SpectralPanelEventHandler PeakPositionMoved;
        public event SpectralPanelEventHandler PeakAngleChanged;

        public PeakData[] Peaks
        {
            // Each read builds new clones, so changing the returned array or its peaks has no
            // effect on the panel.
            get { return m_peaks.Select(p => p.Clone()).ToArray(); }
            set
            {
                // The incoming peaks are cloned too, and every selection is dropped because old
                // indices may no longer fit the new list. The count is not limited here; surplus
                // peaks are only greyed or hidden when painting.
                m_peaks = value == null ? new List<PeakData>() : value.Select(p => p.Clone()).ToList();
                SelectedPeakIndex = uint.MaxValue;
                MultiSelection.Mode = MultiSelectionMode.None;
                MultiSelection.SelectedIndexList.Clear();
                Invalidate();
            }
        }

        /// <summary>
        /// Limit used when a click adds a peak and when painting decides which peaks are surplus.
        /// </summary>
        public uint MaximumPeakCount { get; set; } = 8;
        public uint SelectedPeakIndex { get; set; } = uint.MaxValue;
        public MultiSelectionState MultiSelection { get; } = new MultiSelectionState();
        public Color PeakColor { get; set; } = Color.Cyan;
        public Color FrameColor { get; set; } = Color.Black;
        public uint GridHorizontalLineCount { get; set; } = 1;
        public uint GridVerticalLineCount { get; set; } = 1;
        public float InitialPeakDegreeAngle { get; set; }
        public float MinimumPeakDegreeAngle { get; set; }
        public float MaximumPeakDegreeAngle { get; set; } = 120.0f;
        public float ShiftXPositionValue { get; set; } = 0.001f;
        public float ShiftYPositionValue { get; set; } = 0.001f;
        public string NoPeakText { get; set; } = string.Empty;
        public MaximumPeakExclusionMode CurrentExclusionMode { get; set; }
        public MaximumPeakExclusionDrawMode CurrentExclusionDrawMode { get; set; }
        public PeakVisualSettings PeakVisual { get; set; }
        public MultiSelectionRectangleVisualSettings MultiSelectionRectangleVisual { get; set; }

        public VelteNexSpectralPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.FromArgb(24, 28, 32);
            PeakVisual = new PeakVisualSettings { Radius = 4.0f, EdgeWidth = 1.0f, NormalEdgeColor = Color.Black, HotEdgeColor = Color.Gray, SelectedEdgeColor = Color.White };
            MultiSelectionRectangleVisual = new MultiSelectionRectangleVisualSettings { EdgeColor = Color.Black, EdgeDashStyle = DashStyle.Dot, EdgeWidth = 1.0f, FillAlpha = 128, FillColor = Color.White };
        }

        #region Editing

        public void RandomPeaks(List<uint> indices)
        {
            foreach (uint i in ValidIndices(indices))
            {
                // Random positions cover the whole 0..1 square, and the angle is drawn uniformly
                // between the minimum and maximum angles. Only PeakPositionMoved is raised,
                // although the angles change as well.
                m_peaks[(int)i].Position = new PointF((float)m_random.NextDouble(), (float)m_random.NextDouble());
                SetAngle(m_peaks[(int)i], MinimumPeakDegreeAngle + (float)m_random.NextDouble() * (MaximumPeakDegreeAngle - MinimumPeakDegreeAngle));
            }
            Raise(PeakPositionMoved);
        }

        public void RandomAllPeaks()
        {
            RandomPeaks(AllIndices());
        }

        public void CreateRandomPeaks()
        {
            // Random.Next excludes its upper bound, so this adds from 1 up to MaximumPeakCount
            // peaks, and exactly one when the maximum is 0. New peaks are appended to the existing
            // ones, so the total can pass the maximum; painting then treats the extras as
            // excluded.
            int count = m_random.Next(1, (int)Math.Max(1, MaximumPeakCount) + 1);
            for (int i = 0; i < count; i++)
            {
                PeakData peak = new PeakData(new PointF((float)m_random.NextDouble(), (float)m_random.NextDouble()), 0, 0);
                SetAngle(peak, MinimumPeakDegreeAngle + (float)m_random.NextDouble() * (MaximumPeakDegreeAngle - MinimumPeakDegreeAngle));
                m_peaks.Add(peak);
            }
            Raise(PeakAdded);
        }

        public void RemovePeaks(List<uint> indices)
        {
            // Indices are removed from the highest down, so each RemoveAt leaves the lower indices
            // valid; removing {1, 3} deletes index 3 first, then index 1.
            foreach (uint i in ValidIndices(indices).OrderByDescending(i => i))
            {
                m_peaks.RemoveAt((int)i);
            }
            // Selection is cleared because the remaining peaks have moved to new indices.
            ClearSelection();
            Raise(PeakRemoved);
        }

        public void RemoveAllPeaks()
        {
            m_peaks.Clear();
            ClearSelection();
            Raise(PeakRemoved);
        }

        /// <summary>
        /// Y grows upwards, so Up adds to Y; every shift is clamped to 0..1 in Shift.
        /// </summary>
        public void ShiftUpPeaks(float value, List<uint> indices) { Shift(0, value, indices); }
        public void ShiftDownPeaks(float value, List<uint> indices) { Shift(0, -value, indices); }
        public void ShiftLeftPeaks(float value, List<uint> indices) { Shift(-value, 0, indices); }
        public void ShiftRightPeaks(float value, List<uint> indices) { Shift(value, 0, indices); }

        /// <summary>
        /// Spreads the peaks evenly over the frequency axis, keeping their left-to-right order.
        /// </summary>
        public void EvenlyPeaks()
        {
            // ordered holds the same peak objects, so setting their positions moves the peaks in
            // m_peaks while the list order stays as it was. With three peaks X becomes 0.25, 0.5
            // and 0.75, leaving the ends 0 and 1 empty.
            List<PeakData> ordered = m_peaks.OrderBy(p => p.Position.X).ToList();
            for (int i = 0; i < ordered.Count; i++)
            {
                ordered[i].Position = new PointF((i + 1.0f) / (ordered.Count + 1.0f), ordered[i].Position.Y);
            }
            Raise(PeakPositionMoved);
        }

        /// <summary>
        /// Gives every peak the height of the highest one.
        /// </summary>
        public void AlignmentPeakHeight()
        {
            if (m_peaks.Count == 0) return;
            // The highest peak is the one with the largest Y, since 1 is the top.
            float top = m_peaks.Max(p => p.Position.Y);
            m_peaks.ForEach(p => p.Position = new PointF(p.Position.X, top));
            Raise(PeakPositionMoved);
        }

        public void ExpendPeakWidth(List<uint> indices, bool expand)
        {
            foreach (uint i in ValidIndices(indices))
            {
                SetAngle(m_peaks[(int)i], m_peaks[(int)i].Angle + (expand ? ANGLE_STEP : -ANGLE_STEP));
            }
            Raise(PeakAngleChanged);
        }

        #endregion

        #region Mouse and keys

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Taking focus lets the arrow and Delete keys reach OnKeyDown after a click.
            Focus();
            int hit = HitTest(e.Location);
            // A right click removes only a peak that was hit, and never starts a drag or a
            // selection.
            if (e.Button == MouseButtons.Right)
            {
                if (hit >= 0)
                {
                    RemovePeaks(new List<uint> { (uint)hit });
                }
                return;
            }
            if (e.Button != MouseButtons.Left) return;

            // Ctrl starts a rectangle selection from this point instead of selecting or adding a
            // peak.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                MultiSelection.Mode = MultiSelectionMode.Selecting;
                MultiSelection.SelectedIndexList.Clear();
                m_selectionStart = e.Location;
                m_selectionRectangle = new Rectangle(e.Location, Size.Empty);
                return;
            }
            // A plain left click ends any multi selection before choosing a single peak.
            ClearSelection();
            if (hit >= 0)
            {
                SelectedPeakIndex = (uint)hit;
                m_bDragging = true;
            }
            else
            {
                // LowestOne drops the peak with the smallest Y, the first one in list order on a
                // tie. OldestOne drops the first peak in the list, since new peaks are appended.
                // No PeakRemoved is raised for the dropped peak, and the Count > 0 test lets a
                // maximum of 0 still add to an empty list.
                if (m_peaks.Count >= MaximumPeakCount && m_peaks.Count > 0)
                {
                    // The limit is kept by dropping one peak before the new one goes in.
                    PeakData excluded = CurrentExclusionMode == MaximumPeakExclusionMode.LowestOne
                        ? m_peaks.OrderBy(p => p.Position.Y).First() : m_peaks[0];
                    m_peaks.Remove(excluded);
                }
                PeakData peak = new PeakData(ToPosition(e.Location), 0, 0);
                SetAngle(peak, InitialPeakDegreeAngle);
                m_peaks.Add(peak);
                // The new peak is selected and dragging starts at once, so holding the button
                // after the click moves it.
                SelectedPeakIndex = (uint)(m_peaks.Count - 1);
                m_bDragging = true;
                Raise(PeakAdded);
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MultiSelection.Mode == MultiSelectionMode.Selecting)
            {
                // The rectangle is normalised from the start point and the current point, so
                // dragging up or left still gives a positive width and height.
                m_selectionRectangle = Rectangle.FromLTRB(Math.Min(m_selectionStart.X, e.X), Math.Min(m_selectionStart.Y, e.Y),
                    Math.Max(m_selectionStart.X, e.X), Math.Max(m_selectionStart.Y, e.Y));
                Invalidate();
                return;
            }
            // uint.MaxValue fails this test, so a drag with no valid selection does nothing. Each
            // move raises PeakPositionMoved.
            if (m_bDragging && SelectedPeakIndex < m_peaks.Count)
            {
                m_peaks[(int)SelectedPeakIndex].Position = ToPosition(e.Location);
                Raise(PeakPositionMoved);
                return;
            }
            int hot = HitTest(e.Location);
            if (hot != m_hotIndex)
            {
                m_hotIndex = hot;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_bDragging = false;
            if (MultiSelection.Mode == MultiSelectionMode.Selecting)
            {
                MultiSelection.SelectedIndexList.Clear();
                for (int i = 0; i < m_peaks.Count; i++)
                {
                    // A peak counts as selected when its rounded apex pixel lies inside the
                    // rectangle; Rectangle.Contains leaves out the right and bottom edges.
                    if (m_selectionRectangle.Contains(Point.Round(ToPixel(m_peaks[i].Position))))
                    {
                        MultiSelection.SelectedIndexList.Add((uint)i);
                    }
                }
                MultiSelection.Mode = MultiSelection.SelectedIndexList.Count > 0 ? MultiSelectionMode.Selected : MultiSelectionMode.None;
                m_selectionRectangle = Rectangle.Empty;
                Invalidate();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int hit = HitTest(e.Location);
            if (hit >= 0)
            {
                // A positive wheel delta widens the peak by ANGLE_STEP; any other delta narrows
                // it.
                ExpendPeakWidth(new List<uint> { (uint)hit }, e.Delta > 0);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                // Without this, WinForms treats the arrow keys as focus navigation and OnKeyDown
                // never sees them.
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // With no multi selection, the single selected index is used. When that index is
            // uint.MaxValue, ValidIndices drops it, but the called method still raises its event.
            List<uint> targets = MultiSelection.Mode == MultiSelectionMode.Selected
                ? MultiSelection.SelectedIndexList : new List<uint> { SelectedPeakIndex };
            switch (e.KeyCode)
            {
                case Keys.Up: ShiftUpPeaks(ShiftYPositionValue, targets); break;
                case Keys.Down: ShiftDownPeaks(ShiftYPositionValue, targets); break;
                case Keys.Left: ShiftLeftPeaks(ShiftXPositionValue, targets); break;
                case Keys.Right: ShiftRightPeaks(ShiftXPositionValue, targets); break;
                case Keys.Delete: RemovePeaks(targets); break;
            }
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            using (Pen gridPen = new Pen(Color.FromArgb(60, 69, 80), 1.0f))
            {
                for (uint i = 1; i <= GridVerticalLineCount; i++)
                {
                    // Lines sit at i / (n + 1) of the size, so three vertical lines on a 200 px
                    // panel fall at 50, 100 and 150.
                    int x = (int)(Width * i / (GridVerticalLineCount + 1));
                    g.DrawLine(gridPen, x, 0, x, Height);
                }
                for (uint i = 1; i <= GridHorizontalLineCount; i++)
                {
                    int y = (int)(Height * i / (GridHorizontalLineCount + 1));
                    g.DrawLine(gridPen, 0, y, Width, y);
                }
            }

            if (m_peaks.Count == 0 && !string.IsNullOrEmpty(NoPeakText))
            {
                TextRenderer.DrawText(g, NoPeakText, Font, ClientRectangle, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            g.SmoothingMode = SmoothingMode.HighQuality;
            // Computed once per paint; Contains below compares peak objects by reference.
            List<PeakData> excluded = GetExcludedPeaks();
            PeakVisualSettings visual = PeakVisual;
            for (int i = 0; i < m_peaks.Count; i++)
            {
                bool isExcluded = excluded.Contains(m_peaks[i]);
                if (isExcluded && CurrentExclusionDrawMode == MaximumPeakExclusionDrawMode.Hide) continue;
                Color color = isExcluded ? Color.Gray : PeakColor;
                PointF apex = ToPixel(m_peaks[i].Position);
                // Width is a fraction of the panel, so a width of 0.5 gives a base half the panel
                // wide, centred under the apex.
                float halfWidth = m_peaks[i].Width * Width / 2.0f;
                PointF[] triangle = { new PointF(apex.X - halfWidth, Height), apex, new PointF(apex.X + halfWidth, Height) };
                using (SolidBrush fill = new SolidBrush(Color.FromArgb(64, color)))
                using (Pen line = new Pen(color, 1.0f))
                {
                    g.FillPolygon(fill, triangle);
                    g.DrawLines(line, triangle);
                }
                bool selected = i == SelectedPeakIndex || MultiSelection.SelectedIndexList.Contains((uint)i);
                // Selected beats hot, and hot beats normal.
                Color edge = selected ? visual.SelectedEdgeColor : (i == m_hotIndex ? visual.HotEdgeColor : visual.NormalEdgeColor);
                RectangleF handle = new RectangleF(apex.X - visual.Radius, apex.Y - visual.Radius, visual.Radius * 2, visual.Radius * 2);
                using (SolidBrush brush = new SolidBrush(color))
                using (Pen pen = new Pen(edge, Math.Max(visual.EdgeWidth, 1.0f)))
                {
                    g.FillEllipse(brush, handle);
                    g.DrawEllipse(pen, handle);
                }
            }

            if (MultiSelection.Mode == MultiSelectionMode.Selecting && m_selectionRectangle.Width > 0 && m_selectionRectangle.Height > 0)
            {
                MultiSelectionRectangleVisualSettings rv = MultiSelectionRectangleVisual;
                // FillAlpha is clamped to 0..255 and then halved, so the default of 128 paints at
                // 64.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(Math.Max(0, Math.Min(255, rv.FillAlpha)) / 2, rv.FillColor)))
                using (Pen pen = new Pen(rv.EdgeColor, Math.Max(rv.EdgeWidth, 1.0f)) { DashStyle = rv.EdgeDashStyle })
                {
                    g.FillRectangle(brush, m_selectionRectangle);
                    g.DrawRectangle(pen, m_selectionRectangle);
                }
            }

            g.SmoothingMode = SmoothingMode.Default;
            using (Pen frame = new Pen(FrameColor, 1.0f))
            {
                // Width - 1 and Height - 1 keep the right and bottom lines inside the client area.
                g.DrawRectangle(frame, 0, 0, Width - 1, Height - 1);
            }
            base.OnPaint(e);
        }

        #region Helpers

        private void Shift(float dx, float dy, List<uint> indices)
        {
            foreach (uint i in ValidIndices(indices))
            {
                PointF p = m_peaks[(int)i].Position;
                // Each axis is clamped on its own, so a peak at an edge still moves along the
                // other axis.
                m_peaks[(int)i].Position = new PointF(Clamp01(p.X + dx), Clamp01(p.Y + dy));
            }
            Raise(PeakPositionMoved);
        }

        private void SetAngle(PeakData peak, float angle)
        {
            // With the default maximum of 120, an angle of 60 gives a width of 0.5; a maximum of 0
            // or below gives a width of 0.
            peak.Angle = Math.Max(MinimumPeakDegreeAngle, Math.Min(MaximumPeakDegreeAngle, angle));
            // The width grows with the apex angle: the maximum angle spans the whole axis.
            peak.Width = MaximumPeakDegreeAngle > 0 ? peak.Angle / MaximumPeakDegreeAngle : 0;
        }

        private List<PeakData> GetExcludedPeaks()
        {
            if (m_peaks.Count <= MaximumPeakCount) return new List<PeakData>();
            IEnumerable<PeakData> order = CurrentExclusionMode == MaximumPeakExclusionMode.LowestOne
                ? m_peaks.OrderBy(p => p.Position.Y) : (IEnumerable<PeakData>)m_peaks;
            // The surplus is Count - MaximumPeakCount peaks: with LowestOne the ones with the
            // smallest Y, otherwise the first ones in list order, matching the peak a click would
            // drop.
            return order.Take(m_peaks.Count - (int)MaximumPeakCount).ToList();
        }

        private IEnumerable<uint> ValidIndices(List<uint> indices)
        {
            // Out-of-range indices, including uint.MaxValue, and duplicates are dropped, and the
            // result is materialised before any caller changes m_peaks.
            return indices.Where(i => i < m_peaks.Count).Distinct().ToList();
        }

        private List<uint> AllIndices()
        {
            return Enumerable.Range(0, m_peaks.Count).Select(i => (uint)i).ToList();
        }

        private void ClearSelection()
        {
            SelectedPeakIndex = uint.MaxValue;
            MultiSelection.Mode = MultiSelectionMode.None;
            MultiSelection.SelectedIndexList.Clear();
        }

        private void Raise(SpectralPanelEventHandler handler)
        {
            Invalidate();
            // The repaint is requested first, and listeners receive the state after the edit.
            handler?.Invoke(Peaks);
        }

        private int HitTest(Point location)
        {
            // The hit area is a square, not a circle, reaching at least 5 px from the centre; the
            // default radius of 4 gives 6.
            float radius = Math.Max(PeakVisual.Radius, 3.0f) + 2.0f;
            // Searching from the end picks the peak painted last, which is the one on top.
            for (int i = m_peaks.Count - 1; i >= 0; i--)
            {
                PointF p = ToPixel(m_peaks[i].Position);
                if (Math.Abs(p.X - location.X) <= radius && Math.Abs(p.Y - location.Y) <= radius) return i;
            }
            return -1;
        }

        private PointF ToPixel(PointF position)
        {
            // Multiplying by Width - 1 maps 1 to the last pixel column; Y is flipped so 1 is the
            // top row.
            return new PointF(position.X * (Width - 1), (1.0f - position.Y) * (Height - 1));
        }

        private PointF ToPosition(Point pixel)
        {
            // Inverse of ToPixel. Math.Max(1, ...) avoids dividing by zero on a one-pixel or empty
            // control, and the result is clamped to 0..1.
            return new PointF(Clamp01(pixel.X / (float)Math.Max(1, Width - 1)), Clamp01(1.0f - pixel.Y / (float)Math.Max(1, Height - 1)));
        }

        private static float Clamp01(float value)
        {
            return Math.Max(0.0f, Math.Min(1.0f, value));
        }

        #endregion
    }
}
