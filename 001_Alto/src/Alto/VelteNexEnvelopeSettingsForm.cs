/*
 * Provides a borderless dialog for editing an envelope: a polyline of points with X and Y meant to
 * stay within 0..1, held as a List<PointF> under the "Envelope" parameter of the Envelope passed
 * to the constructor. Mouse, keyboard, buttons and a context menu all edit that list directly,
 * converting between data space and panel pixels through m_rectDrawArea and tracking the selected
 * nodes by index in m_listMoveTargetNodes. Most edits end by repainting the panel and raising
 * UpdateEnvelope so the owner can read the changed points. A left press either grabs the node
 * under the pointer or, on empty space, starts a rubber-band selection that later moves grow; the
 * selection outlives the release, so buttons and arrow keys can act on it. The first and last
 * nodes can't be removed and keep their X when dragged or nudged, while interior nodes are clamped
 * between their neighbours so X stays in ascending order.
 */
using Alto.Controls;
using Alto.Controls.VelteNexControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using VelteNex.Data;

namespace Alto
{
    /// <summary>
    /// Holds all editing state as fields shared by the mouse, key and button handlers, so a
    /// selection made with the mouse is what the buttons and arrow keys then act on.
    /// </summary>
    public class VelteNexEnvelopeSettingsForm : AltoFormBase
    {
        /// <summary>
        /// Signature of UpdateEnvelope; the sender is the form itself, so a subscriber reads the
        /// edited points through its own reference to the Envelope it supplied.
        /// </summary>
        public delegate void VelteNexEnvelopeSettingsFormEventHandler(VelteNexEnvelopeSettingsForm sender);

        public VelteNexEnvelopeSettingsForm()
        {
            // The designer sets the panel back color to the same 39,47,56 used for the header
            // strip in OnPaint.
            InitializeComponent();

            this.BackColor = VelteNexToolForm.COLOR_PIE_FILL;
        }

        /// <summary>
        /// Only this constructor stores the envelope, wires the handlers and sets the colors; the
        /// parameterless one builds just the designer layout.
        /// </summary>
        public VelteNexEnvelopeSettingsForm(
            string envelopeName,
            Envelope envelopeData,
            Color curveColor)
            : this()
        {
            m_envelopeData = envelopeData;

            m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);

            // SetupEnvelopePanel must run after InitializeComponent, because it sizes
            // m_rectDrawArea from the panel's current size.
            SetupEnvelopePanel();
            SetupContextMenuStrip();
            SetupButtons();

            m_curveColor = curveColor;
            // Has to follow the m_curveColor assignment, since GetColor scales whatever
            // m_curveColor holds at that moment; with 200,100,40 the hot color is 150,75,30 and
            // the pressed color 100,50,20.
            m_curveColorHot = this.GetColor(0.75f);
            m_curveColorPressed = this.GetColor(0.5f);

            m_envelopeName = envelopeName;
        }

        /// <summary>
        /// Paints a 30-pixel header band: a 6-pixel strip in the curve color at the left edge, then
        /// a 15-pixel gap, a 14-pixel circle in the curve color, and the envelope name in white.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var rectHeader = new Rectangle(2, 1, this.Width - 5, 30);

            using (var brushBackground = new SolidBrush(Color.FromArgb(39, 47, 56)))
            {
                e.Graphics.FillRectangle(brushBackground, rectHeader);
                // Each step from here shrinks Width by as much as it moves X, so the right edge
                // stays where it was and the text rectangle ends up taking the remaining width.
                rectHeader.Width -= 6;

                // The same brush is reused, so the circle drawn below is also filled in the curve
                // color.
                brushBackground.Color = m_curveColor;
                e.Graphics.FillRectangle(brushBackground, rectHeader.X, rectHeader.Y, 6, rectHeader.Height);
                rectHeader.X += 6; 

                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                
                rectHeader.X += 15;
                rectHeader.Width -= 15;
                // Centres the 14-pixel circle: 1 + 30 / 2 - 7 = 9, so it spans y 9 to 23 around
                // the band's middle at 16.
                int deltaY = rectHeader.Y + rectHeader.Height / 2 - 7 ;
                e.Graphics.FillEllipse(brushBackground, rectHeader.X, deltaY, 14, 14);

                using (var penEllipse = new Pen(Color.FromArgb(23, 25, 31)))
                {
                    e.Graphics.DrawEllipse(penEllipse, rectHeader.X, deltaY, 14, 14);
                }
                rectHeader.X += (16);
                rectHeader.Width -= (16);

                using (var font = new Font(Font.FontFamily, 12.0f))
                {
                    TextRenderer.DrawText(e.Graphics, m_envelopeName, font,
                                    rectHeader, Color.White, TextFormatFlags.VerticalCenter);

                }
            }
        }

        /// <summary>
        /// Replaces the points with the generator's modulated sine and, through ResetEnvelope,
        /// clears the selection, raises UpdateEnvelope and repaints.
        /// </summary>
        public void ResetParameters()
        {
            ResetEnvelope(EnvelopeGenerator.GetModulatedSineEnvelope());
        }


        #region private methods - setup

        /// <summary>
        /// Insets the drawing area by 4.5 pixels on each side so node circles (radius 4.5) at 0 or
        /// 1 stay inside the panel; the extra 3 keeps them clear of the right and bottom edges
        /// where the focus border is drawn. At the designer size of 403 by 213 this gives a 391 by
        /// 201 area.
        /// </summary>
        private void SetupEnvelopePanel()
        {
            m_rectDrawArea.X = 4.5f;
            m_rectDrawArea.Y = 4.5f;
            // Computed once here only, so a later resize of the panel (it is anchored left and
            // right) does not change the mapping used by GetCurveData and the mouse code.
            m_rectDrawArea.Width = m_pnlEnvelope.Width - 9 - 3;
            m_rectDrawArea.Height = m_pnlEnvelope.Height - 9 - 3;

            // Makes the panel able to take focus so it receives PreviewKeyDown, and so the dotted
            // focus border in the panel's paint handler has something to show.
            m_pnlEnvelope.BeSelectable();

            // Repaints on focus changes because the panel's paint handler draws the dotted border
            // only while the panel is focused.
            m_pnlEnvelope.GotFocus += (sender, e) =>
            {
                m_pnlEnvelope.Refresh();
            };

            m_pnlEnvelope.LostFocus += (sender, e) =>
            {
                m_pnlEnvelope.Refresh();
            };

            m_pnlEnvelope.Paint += new PaintEventHandler(m_pnlEnvelope_Paint);

            m_pnlEnvelope.MouseMove += new MouseEventHandler(m_pnlEnvelope_MouseMove);
            m_pnlEnvelope.MouseDown += new MouseEventHandler(m_pnlEnvelope_MouseDown);
            m_pnlEnvelope.MouseUp += new MouseEventHandler(m_pnlEnvelope_MouseUp);

            m_pnlEnvelope.MouseDoubleClick += new MouseEventHandler(m_pnlEnvelope_MouseDoubleClick);
            m_pnlEnvelope.PreviewKeyDown += new PreviewKeyDownEventHandler(m_pnlEnvelope_PreviewKeyDown);
        }

        /// <summary>
        /// Builds one menu item per name in EnvelopeGenerator.ENVELOPE_NAMES, all sharing
        /// tsmiEnvelope_Click, which tells them apart by their text; a separator and a "Reverse"
        /// item follow.
        /// </summary>
        private void SetupContextMenuStrip()
        {
            m_contextMenuStrip.ForeColor = this.ForeColor;
            m_contextMenuStrip.Renderer = new VelteNexToolStripRenderer();

            var tsmiItemList = new List<ToolStripMenuItem>();
            foreach (var itemName in EnvelopeGenerator.ENVELOPE_NAMES)
            {
                var tsmiItem = new ToolStripMenuItem(itemName);
                tsmiItem.Click += new System.EventHandler(this.tsmiEnvelope_Click);

                tsmiItemList.Add(tsmiItem);
            }

            m_contextMenuStrip.Items.AddRange(tsmiItemList.ToArray());
            m_contextMenuStrip.Items.Add(new ToolStripSeparator());

            var tsmiReverse = new ToolStripMenuItem("Reverse");
            tsmiReverse.Click += new EventHandler(tsmiReverse_Click);
            m_contextMenuStrip.Items.Add(tsmiReverse);
        }

        private void SetupButtons()
        {
            m_btnRandom.Click += new EventHandler(m_btnRandom_Click);
            m_btnClear.Click += new EventHandler(m_btnClear_Click);

            m_btnEvenly.Click += new EventHandler(m_btnEvenly_Click);
            m_btnAlign.Click += new EventHandler(m_btnAlign_Click);

            m_btnLeft.Click += new EventHandler(this.m_btnLeft_Click);
            m_btnRight.Click += new EventHandler(this.m_btnRight_Click);
            m_btnUp.Click += new EventHandler(this.m_btnUp_Click);
            m_btnDown.Click += new EventHandler(this.m_btnDown_Click);
        }
        #endregion

        #region private methods - edit nodes

        /// <summary>
        /// Records the first node whose circle contains the pointer; it leaves m_idxHotNode
        /// untouched when none does, which is why the mouse-move handler sets it to -1 before
        /// calling.
        /// </summary>
        private void CheckHotNode(Point mouseLocation, RectangleF[] nodeRectangles)
        {
            for (int i = 0; i < nodeRectangles.Length; i++)
            {
                if (nodeRectangles[i].Contains(mouseLocation))
                {
                    this.m_idxHotNode = i;
                    break;
                }
            }
        }

        /// <summary>
        /// On a press over a node, keeps the current selection if that node is already in it, so a
        /// group can be dragged by any of its members; otherwise the node becomes the only
        /// selection. A press over no node clears the selection, which lets BeginMultiSelect start
        /// a rubber band.
        /// </summary>
        private void GetSingleMoveTargetNodeIndex(Point mouseLocation, RectangleF[] nodeRectangles)
        {
            bool bSelectNode = false;

            for (int i = 0; i < nodeRectangles.Length; i++)
            {
                if (nodeRectangles[i].Contains(mouseLocation))
                {
                    if (!m_listMoveTargetNodes.Contains(i))
                    {
                        m_listMoveTargetNodes.Clear();
                        m_listMoveTargetNodes.Add(i);
                    }

                    // Seeds both points of the drag source with the press location so the first
                    // MoveMultipleNodes call applies a zero offset.
                    m_multiNodeMoveSource.Point1 = mouseLocation;
                    m_multiNodeMoveSource.Point2 = mouseLocation;

                    bSelectNode = true;

                    break;
                }
            }


            if (!bSelectNode)
            {
                m_listMoveTargetNodes.Clear();
            }
        }

        /// <summary>
        /// Maps the pointer back to data space and clamps it. With the 391 by 201 area, a pointer
        /// at (200, 155) gives X = (200 - 4.5) / 391 = 0.5 and Y = 1 - (155 - 4.5) / 201 ≈ 0.25.
        /// </summary>
        private void MoveSingleNode(Point mouseLocation)
        {
            var envelopeData = (List<PointF>)m_envelopeData.Parameters["Envelope"].Value;

            int idx = m_listMoveTargetNodes.First();
            PointF currentPoint = envelopeData[idx];

            // The first and last nodes only move vertically, so the curve keeps spanning the full
            // width.
            if (!(idx == 0 || idx == envelopeData.Count - 1))
            {
                float leftX = envelopeData[idx - 1].X;
                float rightX = envelopeData[idx + 1].X;

                float fNewX = (mouseLocation.X - m_rectDrawArea.Left) / m_rectDrawArea.Width;

                // Clamping to the neighbours' X keeps the points in ascending X order, which
                // AddNode's segment search and the drawn polyline both rely on.
                currentPoint.X = Math.Max(leftX, Math.Min(rightX, fNewX));
            }

            currentPoint.Y = Math.Max(0, Math.Min(1, 1 - (mouseLocation.Y - m_rectDrawArea.Top) / m_rectDrawArea.Height));

            envelopeData[idx] = currentPoint;
        }

        /// <summary>
        /// Shifts every selected node by the offset between the two pointer locations recorded
        /// before this call, then shifts the record forward, so each move applies the offset of the
        /// previous step. After a press at (100,50) and moves to (110,50) and (120,50), the first
        /// move applies 0 and the second applies 10 / 391 ≈ 0.026 in X.
        /// </summary>
        private void MoveMultipleNodes(Point mouseLocation)
        {
            List<PointF> envelopeData = (List<PointF>)m_envelopeData.Parameters["Envelope"].Value;

            float fSourceDeltaX = (float)(m_multiNodeMoveSource.Point2.X - m_multiNodeMoveSource.Point1.X) / m_rectDrawArea.Width;
            // Negated so the offset reads as newer minus older, since Point1 holds the newer
            // location.
            fSourceDeltaX *= -1;

            // Not negated: screen Y grows downwards while data Y grows upwards, so older minus
            // newer is already the upward offset.
            float fSourceDeltaY = (float)(m_multiNodeMoveSource.Point2.Y - m_multiNodeMoveSource.Point1.Y) / m_rectDrawArea.Height;

            foreach (var index in m_listMoveTargetNodes)
            {
                PointF currentPoint = envelopeData[index];

                // Endpoints and interior nodes follow the same X rules as in MoveSingleNode; each
                // interior node is clamped against its neighbours' values at that moment, which
                // may already include this step's shift.
                if (!(index == 0 || index == envelopeData.Count - 1))
                {
                    float leftX = envelopeData[index - 1].X;
                    float rightX = envelopeData[index + 1].X;

                    float xToAdd = currentPoint.X + fSourceDeltaX;

                    currentPoint.X = Math.Max(leftX, Math.Min(rightX, xToAdd));
                }

                currentPoint.Y = Math.Max(0, Math.Min(1, currentPoint.Y + fSourceDeltaY));

                envelopeData[index] = currentPoint;
            }

            m_multiNodeMoveSource.Point2 = m_multiNodeMoveSource.Point1;
            m_multiNodeMoveSource.Point1 = mouseLocation;
        }

        /// <summary>
        /// Starts a rubber band only when the press hit no node, since GetSingleMoveTargetNodeIndex
        /// has just cleared the selection in that case.
        /// </summary>
        private void BeginMultiSelect(Point mouseLocation)
        {
            if (m_listMoveTargetNodes.Count == 0)
            {
                m_multiSelectRectanglePoints.Point1 = mouseLocation;
                m_multiSelectRectanglePoints.Point2 = mouseLocation;

                m_bUpdateMultiSelect = true;
            }
        }

        /// <summary>
        /// Rebuilds the selection from scratch on each move, adding in ascending index order every
        /// node whose circle rectangle overlaps the band at all.
        /// </summary>
        private void UpdateMultiSelect(Point mouseLocation, RectangleF[] nodeRectangles)
        {
            if (m_bUpdateMultiSelect)
            {
                m_multiSelectRectanglePoints.Point2 = mouseLocation;
                m_listMoveTargetNodes.Clear();

                Rectangle rect = this.GetMultiSelectRectangle();
                var rectSelect = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);

                for (int i = 0; i < nodeRectangles.Length; i++)
                {
                    if (rectSelect.IntersectsWith(nodeRectangles[i]))
                    {
                        m_listMoveTargetNodes.Add(i);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the band corners to PointTuple.Emptry so nothing stale is drawn; the selection
        /// the band produced stays in m_listMoveTargetNodes.
        /// </summary>
        private void EndMultiSelect()
        {
            if (m_bUpdateMultiSelect)
            {
                m_multiSelectRectanglePoints = PointTuple.Emptry;
                m_bUpdateMultiSelect = false;
            }
        }

        /// <summary>
        /// Converts the pointer to data space, clamped to 0..1, and inserts a node into the first
        /// segment whose X range contains it, which keeps X ascending. If no segment contains it,
        /// for example with fewer than two points, nothing is inserted.
        /// </summary>
        private void AddNode(Point mouseLocation)
        {
            float xValue = Math.Max(0, Math.Min(1, (mouseLocation.X - m_rectDrawArea.Left) / m_rectDrawArea.Width));
            float yValue = Math.Max(0, Math.Min(1, 1 - (mouseLocation.Y - m_rectDrawArea.Top) / m_rectDrawArea.Height));

            var envelopeData = (List<PointF>)m_envelopeData.Parameters["Envelope"].Value;
            for (int i = 0; i < envelopeData.Count - 1; i++)
            {
                float currX = envelopeData[i].X;
                float nextX = envelopeData[i + 1].X;

                if ((xValue >= currX) && (xValue <= nextX))
                {
                    envelopeData.Insert(i + 1, new PointF(xValue, yValue));
                    return;
                }
            }
        }

        /// <summary>
        /// Looks only at interior nodes, so the first and last can never be removed by a
        /// double-click.
        /// </summary>
        private void RemoveNode(Point mouseLocation)
        {
            var envelopeData = (List<PointF>)m_envelopeData.Parameters["Envelope"].Value;
            RectangleF[] nodeRectangles = this.GetNodeRectangles(this.GetCurveData());
            for (int i = 1; i < nodeRectangles.Length - 1; i++)
            {
                RectangleF rect = nodeRectangles[i];
                if (rect.Contains(mouseLocation))
                {
                    // The selection is cleared before the removal because every index after i
                    // shifts down by one and would point at a different node.
                    m_listMoveTargetNodes.Clear();
                    m_pnlEnvelope.Refresh();

                    envelopeData.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Nudges each selected interior node by 0.01 in X, clamped between its neighbours; the
        /// endpoints are skipped. The caller repaints, since this method doesn't.
        /// </summary>
        private void MoveHorizontalFromKey(bool gotoWest)
        {
            var envelopeData = (List<PointF>)m_envelopeData.Parameters["Envelope"].Value;

            foreach (var index in this.m_listMoveTargetNodes)
            {
                if (index != 0 && index != envelopeData.Count - 1)
                {
                    PointF currentPoint = envelopeData[index];

                    float leftX = envelopeData[index - 1].X;
                    float rightX = envelopeData[index + 1].X;

                    float xToUpdate = currentPoint.X + (gotoWest ? -.01f : 0.01f);
                    currentPoint.X = Math.Max(leftX, Math.Min(rightX, xToUpdate));

                    envelopeData[index] = currentPoint;
                }
            }

            if (UpdateEnvelope != null)
            {
                UpdateEnvelope(this);
            }
        }

        /// <summary>
        /// Nudges every selected node, endpoints included, by 0.01 in Y, clamped to 0..1. Passing
        /// true lowers Y, which draws the node lower because GetCurveData flips Y; the Up key and
        /// button pass false.
        /// </summary>
        private void MoveVerticalFromKey(bool gotoNorth)
        {
            var envelopeData = (List<PointF>)m_envelopeData.Parameters["Envelope"].Value;

            foreach (var index in this.m_listMoveTargetNodes)
            {
                PointF currentPoint = envelopeData[index];

                float yToUpdate = currentPoint.Y + (gotoNorth ? -.01f : 0.01f);
                currentPoint.Y = Math.Max(0, Math.Min(1, yToUpdate));

                envelopeData[index] = currentPoint;
            }

            if (UpdateEnvelope != null)
            {
                UpdateEnvelope(this);
            }
        }

        /// <summary>
        /// Removes the selected interior nodes. It collects point values rather than indices
        /// because each removal shifts the indices after it; List.Remove then deletes the first
        /// point equal to each value.
        /// </summary>
        private void RemoveAllNode()
        {
            List<PointF> envelopeData = (List<PointF>)m_envelopeData.Parameters["Envelope"].Value;

            var removeIndexList = new List<PointF>();

            foreach (var index in this.m_listMoveTargetNodes)
            {
                if (index != 0 && index != envelopeData.Count - 1)
                {
                    removeIndexList.Add(envelopeData[index]);
                }
            }

            m_listMoveTargetNodes.Clear();
            removeIndexList.ForEach(p => envelopeData.Remove(p));

            m_pnlEnvelope.Refresh();

            if (UpdateEnvelope != null)
            {
                UpdateEnvelope(this);
            }
        }
        #endregion

        #region private methods - draw

        /// <summary>
        /// Splits the whole panel, not the inset drawing area, into a 10 by 10 grid and draws the 9
        /// interior lines each way; at width 403 the vertical lines fall every 40.3 pixels.
        /// </summary>
        private void DrawGrid(Graphics g)
        {
            float cellWidth = m_pnlEnvelope.Width / 10.0f;
            float cellHeight = m_pnlEnvelope.Height / 10.0f;

            using (var penGrey = new Pen(Color.FromArgb(128, SystemColors.ControlDarkDark), 1))
            {
                for (float i = 1; i < 10; i++)
                {
                    float width = cellWidth * i;
                    float height = cellHeight * i;

                    g.DrawLine(penGrey, width, 0, width, (float)m_pnlEnvelope.Height);
                    g.DrawLine(penGrey, 0, height, (float)m_pnlEnvelope.Width, height);
                }
            }
        }

        /// <summary>
        /// Fills the area under the curve with a closed polygon: from the bottom-left corner up to
        /// the first node's height at x = 0, through every node, across to the right edge at the
        /// last node's height, and down to the bottom-right corner. The outline is then drawn
        /// through the nodes only.
        /// </summary>
        private void DrawCurve(Graphics g, PointF[] curveData)
        {
            using (var brushArea = new SolidBrush(Color.FromArgb(32, m_curveColor)))
            {
                var curvePointList = new List<PointF>();
                curvePointList.Add(new PointF(0, m_pnlEnvelope.Height - 1));
                curvePointList.Add(new PointF(0, curveData.First().Y));
                curvePointList.AddRange(curveData);
                curvePointList.Add(new PointF(m_pnlEnvelope.Width - 1, curveData.Last().Y));
                curvePointList.Add(new PointF(m_pnlEnvelope.Width - 1, m_pnlEnvelope.Height - 1));

                g.FillPolygon(brushArea, curvePointList.ToArray());
            }

            using (var penLine = new Pen(m_curveColor, 1))
            {
                g.DrawLines(penLine, curveData);
            }
        }

        /// <summary>
        /// Picks each node's fill in priority order: pressed color if selected, otherwise hot color
        /// if under the pointer, otherwise the base curve color; all get a white outline.
        /// </summary>
        private void DrawNodes(Graphics g, PointF[] curveData)
        {
            using (var brushCurve = new SolidBrush(m_curveColor))
            {
                RectangleF[] nodeRectangles = this.GetNodeRectangles(curveData); ;

                for (int i = 0; i < nodeRectangles.Length; i++)
                {
                    RectangleF rect = nodeRectangles[i];

                    brushCurve.Color = m_curveColor;
                    if (this.m_listMoveTargetNodes.Contains(i))
                    {
                        brushCurve.Color = m_curveColorPressed;
                    }
                    else if (i == m_idxHotNode)
                    {
                        brushCurve.Color = m_curveColorHot;
                    }

                    g.FillEllipse(brushCurve, rect);

                    g.DrawEllipse(Pens.White, rect);
                }
            }
        }

        /// <summary>
        /// Drawn with default smoothing so the dotted band edges stay crisp, then switched back to
        /// HighQuality, the mode the panel's paint handler set before calling.
        /// </summary>
        private void DrawMultiSelectRectangle(Graphics g)
        {
            if (this.m_bUpdateMultiSelect)
            {
                var rect = this.GetMultiSelectRectangle();

                g.SmoothingMode = SmoothingMode.Default;
                using (var brush = new SolidBrush(Color.FromArgb(64, m_curveColorPressed)))
                {
                    g.FillRectangle(brush, rect);
                }

                using (var pen = new Pen(Color.FromArgb(128, m_curveColorHot)))
                {
                    pen.DashStyle = DashStyle.Dot;
                    g.DrawRectangle(pen, rect);
                }
                g.SmoothingMode = SmoothingMode.HighQuality;
            }
        }
        #endregion

        #region private methods - util

        private PointF[] GetRawEnvelopeData()
        {
            return ((List<PointF>)m_envelopeData.Parameters["Envelope"].Value).ToArray();
        }

        /// <summary>
        /// Maps data points to panel pixels: X = width * x + left and Y = height * (1 - y) + top,
        /// so y = 1 is at the top. With the 391 by 201 area, (0.5, 0.25) becomes (200, 155.25).
        /// </summary>
        private PointF[] GetCurveData()
        {
            PointF[] arrRawPoints = this.GetRawEnvelopeData();

            var disPlayPointList = new List<PointF>();
            foreach (PointF rawPoint in arrRawPoints)
            {
                PointF displayPoint = new PointF();
                displayPoint.X = m_rectDrawArea.Width * rawPoint.X + m_rectDrawArea.Left;
                displayPoint.Y = m_rectDrawArea.Height * (1 - rawPoint.Y) + m_rectDrawArea.Top;

                disPlayPointList.Add(displayPoint);
            }

            return disPlayPointList.ToArray();
        }

        /// <summary>
        /// Centres a 9 by 9 square on each display point; these squares are both the drawn circles
        /// and the hit areas used by the mouse code, and share the envelope's indices.
        /// </summary>
        private RectangleF[] GetNodeRectangles(PointF[] curveData)
        {
            var nodeRectangles = new RectangleF[curveData.Length];

            for (int i = 0; i < nodeRectangles.Length; i++)
            {
                float x = curveData[i].X - NODE_CIRCLE_SIZE / 2;
                float y = curveData[i].Y - NODE_CIRCLE_SIZE / 2;

                nodeRectangles[i] = new RectangleF(x, y, NODE_CIRCLE_SIZE, NODE_CIRCLE_SIZE);
            }

            return nodeRectangles;
        }

        /// <summary>
        /// Scales each RGB channel by magnitude and clamps to 0..255; the result is fully opaque
        /// whatever alpha the curve color had.
        /// </summary>
        private Color GetColor(float magnitude)
        {
            int red = Math.Min(255, Math.Max(0, (int)(m_curveColor.R * magnitude)));
            int green = Math.Min(255, Math.Max(0, (int)(m_curveColor.G * magnitude)));
            int blue = Math.Min(255, Math.Max(0, (int)(m_curveColor.B * magnitude)));

            var color = Color.FromArgb(red, green, blue);
            return color;
        }

        /// <summary>
        /// Normalises the two corners so dragging in any direction gives a positive size; corners
        /// (50,80) and (20,100) give x 20, y 80, width 30, height 20.
        /// </summary>
        private Rectangle GetMultiSelectRectangle()
        {
            var x = Math.Min(m_multiSelectRectanglePoints.Point1.X, m_multiSelectRectanglePoints.Point2.X);
            var y = Math.Min(m_multiSelectRectanglePoints.Point1.Y, m_multiSelectRectanglePoints.Point2.Y);
            var width = Math.Max(m_multiSelectRectanglePoints.Point1.X, m_multiSelectRectanglePoints.Point2.X) - Math.Min(m_multiSelectRectanglePoints.Point1.X, m_multiSelectRectanglePoints.Point2.X);
            var height = Math.Max(m_multiSelectRectanglePoints.Point1.Y, m_multiSelectRectanglePoints.Point2.Y) - Math.Min(m_multiSelectRectanglePoints.Point1.Y, m_multiSelectRectanglePoints.Point2.Y);
            return new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// Clears and refills the list taken from the "Envelope" parameter, clears the selection
        /// because its indices no longer match the new points, notifies subscribers and repaints.
        /// </summary>
        private void ResetEnvelope(PointF[] data)
        {
            var envelopeData = (List<PointF>)m_envelopeData.Parameters["Envelope"].Value;
            envelopeData.Clear();
            envelopeData.AddRange(data);
            m_listMoveTargetNodes.Clear();

            if (UpdateEnvelope != null)
            {
                UpdateEnvelope(this);
            }

            m_pnlEnvelope.Refresh();
        }

        /// <summary>
        /// Mirrors the envelope in time: walking the points backwards while setting X to 1 - X
        /// keeps X ascending. Points (0,0), (0.3,1), (1,0.2) become (0,0.2), (0.7,1), (1,0).
        /// </summary>
        private void ReverseCurve()
        {
            PointF[] curveData = this.GetRawEnvelopeData();

            var reversPointList = new List<PointF>();
            for (int i = curveData.Length - 1; i > -1; i--)
            {
                var reversePoint = curveData[i];
                reversePoint.X = 1 - reversePoint.X;
                reversPointList.Add(reversePoint);
            }

            this.ResetEnvelope(reversPointList.ToArray());
        }
        #endregion

        #region Control event
        /// <summary>
        /// Hides the form instead of closing or disposing it, so the same instance can be shown
        /// again.
        /// </summary>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// The argument is passed straight to the generator; whatever comes back replaces every
        /// point through ResetEnvelope.
        /// </summary>
        private void m_btnRandom_Click(object sender, EventArgs e)
        {
            ResetEnvelope(EnvelopeGenerator.GetRandomEnvelope(28u));
        }

        /// <summary>
        /// With nothing selected, asks for confirmation and then replaces the whole envelope with
        /// the fade-out shape; with a selection, removes just the selected interior nodes without
        /// asking.
        /// </summary>
        private void m_btnClear_Click(object sender, EventArgs e)
        {
            if (m_listMoveTargetNodes.Count == 0)
            {
                DialogResult result = AltoMessageBox.ShowVelteNexColor(
                        "Do you want you really remove all nodes?",
                        this,
                        AltoMessageBox.AltoMessageBoxButtons.YesNo,
                        AltoMessageBox.AltoMessageBoxIcon.Question,
                        false);

                if (result == DialogResult.Yes)
                {
                    ResetEnvelope(EnvelopeGenerator.GetFadeOutEnvelope());
                }
            }
            else
            {
                this.RemoveAllNode();
            }
        }

        /// <summary>
        /// Spreads nodes evenly in X between the lowest and highest X of the chosen set, keeping
        /// each node's Y. Five nodes at X 0, 0.1, 0.2, 0.7, 1 get a step of 0.25 and become 0,
        /// 0.25, 0.5, 0.75, 1.
        /// </summary>
        private void m_btnEvenly_Click(object sender, EventArgs e)
        {
            var envelopeData = (List<PointF>)m_envelopeData.Parameters["Envelope"].Value;

            var idxList = new List<int>();
            if (m_listMoveTargetNodes.Count <= 1)
            {
                // if fewer than two nodes are selected, balance all nodes
                for (int i = 0; i < envelopeData.Count; i++)
                {
                    idxList.Add(i);
                }
            }
            else
            {
                // Selections built by the mouse code are in ascending index order, so the i-th
                // entry here receives the i-th evenly spaced X.
                for (int i = 0; i < m_listMoveTargetNodes.Count; i++)
                {
                    idxList.Add(m_listMoveTargetNodes[i]);
                }
            }

            float minX = float.MaxValue;
            float maxX = float.MinValue;
            foreach (var idx in idxList)
            {
                var pt = envelopeData[idx];
                minX = Math.Min(pt.X, minX);
                maxX = Math.Max(pt.X, maxX);
            }

            // Divides by the number of gaps, not nodes; a one-point envelope would give 0 / 0
            // here.
            float fStep = (maxX - minX) / (idxList.Count - 1);

            for (int i = 0; i < idxList.Count; i++)
            {
                int index = idxList[i];
                PointF p = envelopeData[index];

                float fNewX = minX + fStep * i;

                // Endpoints are pinned to 0 and 1 whatever the spacing says, so the curve still
                // spans the full width.
                if (index == 0)
                {
                    fNewX = 0;
                }
                else if (index == envelopeData.Count - 1)
                {
                    fNewX = 1;
                }
                else if (idxList.Count != envelopeData.Count)
                {
                    float rightX = idxList.Contains(index + 1) ? fNewX : envelopeData[index + 1].X;
                    fNewX = Math.Max(envelopeData[index - 1].X, Math.Min(rightX, fNewX));
                }

                PointF newPoint = new PointF(fNewX, p.Y);

                envelopeData[index] = newPoint;
            }

            m_pnlEnvelope.Refresh();

            if (UpdateEnvelope != null)
            {
                UpdateEnvelope(this);
            }
        }

        /// <summary>
        /// Sets every selected node to the mean Y of the selection; Y values 0.2, 0.4 and 0.9 all
        /// become 0.5. With nothing selected the mean is NaN, but no node is written.
        /// </summary>
        private void m_btnAlign_Click(object sender, EventArgs e)
        {
            var envelopeData = (List<PointF>)m_envelopeData.Parameters["Envelope"].Value;

            float fTotalY = 0;
            foreach (var index in m_listMoveTargetNodes)
            {
                fTotalY += envelopeData[index].Y;
            }
            float fAverageY = fTotalY / m_listMoveTargetNodes.Count;

            foreach (var index in m_listMoveTargetNodes)
            {
                PointF p = envelopeData[index];
                p.Y = fAverageY;
                envelopeData[index] = p;
            }

            m_pnlEnvelope.Refresh();

            if (UpdateEnvelope != null)
            {
                UpdateEnvelope(this);
            }
        }

        /// <summary>
        /// The button handlers repaint the panel themselves because the shared move methods only
        /// change data and raise UpdateEnvelope.
        /// </summary>
        private void m_btnLeft_Click(object sender, EventArgs e)
        {
            this.MoveHorizontalFromKey(true);
            m_pnlEnvelope.Refresh();
        }

        private void m_btnRight_Click(object sender, EventArgs e)
        {
            this.MoveHorizontalFromKey(false);
            m_pnlEnvelope.Refresh();
        }

        private void m_btnUp_Click(object sender, EventArgs e)
        {
            this.MoveVerticalFromKey(false);
            m_pnlEnvelope.Refresh();
        }

        private void m_btnDown_Click(object sender, EventArgs e)
        {
            this.MoveVerticalFromKey(true);
            m_pnlEnvelope.Refresh();
        }

        /// <summary>
        /// Draws back to front: grid, filled curve, nodes, then the rubber band, so nodes stay
        /// visible over the fill and the band over the nodes. The grid is drawn before smoothing is
        /// raised, so its lines stay sharp.
        /// </summary>
        void m_pnlEnvelope_Paint(object sender, PaintEventArgs e)
        {
            this.DrawGrid(e.Graphics);

            PointF[] curveData = this.GetCurveData();

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            this.DrawCurve(e.Graphics, curveData);
            this.DrawNodes(e.Graphics, curveData);
            this.DrawMultiSelectRectangle(e.Graphics);

            // draw border when it has focus
            if (m_pnlEnvelope.Focused)
            {
                e.Graphics.SmoothingMode = SmoothingMode.Default;
                using (Pen penDashBox = new Pen(Color.White, 1))
                {
                    penDashBox.DashStyle = DashStyle.Dot;
                    // Drawn 3 pixels short of the panel size, inside the margin that
                    // SetupEnvelopePanel kept free of nodes.
                    e.Graphics.DrawRectangle(penDashBox, 0, 0, m_pnlEnvelope.Width - 3, m_pnlEnvelope.Height - 3);
                }
            }
        }

        /// <summary>
        /// With the left button held, either grows the rubber band or drags the selection and
        /// notifies subscribers; otherwise it only updates which node is hot. The hot index is
        /// cleared first so it drops when the pointer leaves every node.
        /// </summary>
        void m_pnlEnvelope_MouseMove(object sender, MouseEventArgs e)
        {
            m_idxHotNode = -1;

            RectangleF[] nodeRectangles = this.GetNodeRectangles(this.GetCurveData());

            if (e.Button == MouseButtons.Left)
            {
                if (m_bUpdateMultiSelect)
                {
                    this.UpdateMultiSelect(e.Location, nodeRectangles);
                }
                else
                {
                    // Exactly one selected node follows the pointer absolutely; any other count,
                    // including zero, goes through the relative MoveMultipleNodes, which with
                    // nothing selected only advances the stored pointer locations.
                    if (m_listMoveTargetNodes.Count == 1)
                    {
                        this.MoveSingleNode(e.Location);
                    }
                    else
                    {
                        this.MoveMultipleNodes(e.Location);
                    }

                    if (m_listMoveTargetNodes.Count != 0)
                    {
                        // A lone endpoint can only move vertically, so it gets the up-down cursor;
                        // any other drag gets the four-way cursor.
                        if ((m_listMoveTargetNodes.Count == 1) &&
                            (m_listMoveTargetNodes.First() == 0 || m_listMoveTargetNodes.First() == nodeRectangles.Length - 1))
                        {
                            m_pnlEnvelope.Cursor = Cursors.SizeNS;
                        }
                        else
                        {
                            m_pnlEnvelope.Cursor = Cursors.SizeAll;
                        }
                    }


                    if (UpdateEnvelope != null)
                    {
                        UpdateEnvelope(this);
                    }
                }
            }
            else
            {
                this.CheckHotNode(e.Location, nodeRectangles);
            }

            m_pnlEnvelope.Refresh();
        }

        /// <summary>
        /// Selection is decided before BeginMultiSelect, which relies on the selection being empty
        /// to know the press missed every node. Focus is taken so arrow keys and Delete reach the
        /// panel.
        /// </summary>
        void m_pnlEnvelope_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                RectangleF[] nodeRectangles = this.GetNodeRectangles(this.GetCurveData());
                GetSingleMoveTargetNodeIndex(e.Location, nodeRectangles);

                this.BeginMultiSelect(e.Location);
            }

            m_pnlEnvelope.Focus();
            m_pnlEnvelope.Refresh();
        }

        /// <summary>
        /// Ends the band and clears the drag source but keeps the selection, so buttons and keys
        /// can still act on it after the release.
        /// </summary>
        void m_pnlEnvelope_MouseUp(object sender, MouseEventArgs e)
        {
            EndMultiSelect();

            m_multiNodeMoveSource = PointTuple.Emptry;

            m_pnlEnvelope.Cursor = Cursors.Default;
            m_pnlEnvelope.Refresh();
        }

        /// <summary>
        /// The press that precedes the double-click has already selected the node under the pointer
        /// or cleared the selection, so a double-click on a node removes it and one on empty space
        /// adds a node there.
        /// </summary>
        void m_pnlEnvelope_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (m_listMoveTargetNodes.Count == 0)
                {
                    AddNode(e.Location);
                }
                else
                {
                    RemoveNode(e.Location);
                }

                if (UpdateEnvelope != null)
                {
                    UpdateEnvelope(this);
                }

                m_pnlEnvelope.Refresh();
            }
        }

        /// <summary>
        /// Marks handled keys as input keys so arrows reach this panel instead of moving focus
        /// between controls; any other key is handed back for normal processing.
        /// </summary>
        void m_pnlEnvelope_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
            switch (e.KeyCode)
            {
                case Keys.Left:
                    MoveHorizontalFromKey(true);
                    break;

                case Keys.Right:
                    MoveHorizontalFromKey(false);
                    break;

                case Keys.Up:
                    MoveVerticalFromKey(false);
                    break;

                case Keys.Down:
                    MoveVerticalFromKey(true);
                    break;

                case Keys.Delete:
                    this.RemoveAllNode();
                    break;

                default:
                    e.IsInputKey = false;
                    break;
            }

            // Repaints the whole form, panel included, after any key, since the move and remove
            // methods don't repaint.
            this.Refresh();
        }

        /// <summary>
        /// Chooses the generator by the clicked item's exact text; a name listed in ENVELOPE_NAMES
        /// but missing from the switch, or one differing in case, does nothing.
        /// </summary>
        private void tsmiEnvelope_Click(object sender, EventArgs e)
        {
            var currentItem = sender as ToolStripMenuItem;
            if (currentItem != null)
            {
                if (EnvelopeGenerator.ENVELOPE_NAMES.Contains(currentItem.Text))
                {
                    switch (currentItem.Text)
                    {
                        case "Exponential Attack-Release":
                            ResetEnvelope(EnvelopeGenerator.GetExponentialAttackReleaseEnvelope());
                            break;

                        case "Fade out":
                            ResetEnvelope(EnvelopeGenerator.GetFadeOutEnvelope());
                            break;

                        case "Half-Sine release":
                            ResetEnvelope(EnvelopeGenerator.GetHalfSineReleaseEnvelope());
                            break;

                        case "Hard exponential release":
                            ResetEnvelope(EnvelopeGenerator.GetHardExponentialReleaseEnvelope());
                            break;

                        case "Modulated sine":
                            ResetEnvelope(EnvelopeGenerator.GetModulatedSineEnvelope());
                            break;

                        case "Soft exponential release":
                            ResetEnvelope(EnvelopeGenerator.GetSoftExponentialReleaseEnvelope());
                            break;
                    }
                }
            }
        }

        private void tsmiReverse_Click(object sender, EventArgs e)
        {
            this.ReverseCurve();
        }
        #endregion

        #region Dispose, Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the envelope panel at 403 by 213 carries the context menu, the eight
        /// small buttons sit beneath it, and the OK button is both the accept and the cancel
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VelteNexEnvelopeSettingsForm));
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.m_pnlEnvelope = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_btnRandom = new Alto.Controls.AltoBorderingButton();
            this.m_btnClear = new Alto.Controls.AltoBorderingButton();
            this.m_btnLeft = new Alto.Controls.AltoBorderingButton();
            this.m_btnRight = new Alto.Controls.AltoBorderingButton();
            this.m_btnUp = new Alto.Controls.AltoBorderingButton();
            this.m_btnDown = new Alto.Controls.AltoBorderingButton();
            this.m_btnEvenly = new Alto.Controls.AltoBorderingButton();
            this.m_btnAlign = new Alto.Controls.AltoBorderingButton();
            this.SuspendLayout();
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.VelteNex_Ok;
            this.m_btnOk.Location = new System.Drawing.Point(353, 280);
            this.m_btnOk.Margin = new System.Windows.Forms.Padding(3, 21, 3, 3);
            this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(73, 22);
            this.m_btnOk.TabIndex = 10;
            this.m_btnOk.Text = "altoButton1";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_pnlEnvelope
            // 
            this.m_pnlEnvelope.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlEnvelope.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(47)))), ((int)(((byte)(56)))));
            this.m_pnlEnvelope.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pnlEnvelope.ContextMenuStrip = this.m_contextMenuStrip;
            this.m_pnlEnvelope.Location = new System.Drawing.Point(23, 43);
            this.m_pnlEnvelope.Name = "m_pnlEnvelope";
            this.m_pnlEnvelope.Size = new System.Drawing.Size(403, 213);
            this.m_pnlEnvelope.TabIndex = 1;
            // 
            // m_contextMenuStrip
            // 
            this.m_contextMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(55)))), ((int)(((byte)(64)))));
            this.m_contextMenuStrip.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_contextMenuStrip.Name = "m_contextMenuStrip";
            this.m_contextMenuStrip.ShowImageMargin = false;
            this.m_contextMenuStrip.ShowItemToolTips = false;
            this.m_contextMenuStrip.Size = new System.Drawing.Size(36, 4);
            // 
            // m_btnRandom
            // 
            this.m_btnRandom.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.VelteNex_Envelope_Random;
            this.m_btnRandom.Location = new System.Drawing.Point(23, 262);
            this.m_btnRandom.Name = "m_btnRandom";
            this.m_btnRandom.Size = new System.Drawing.Size(18, 18);
            this.m_btnRandom.TabIndex = 2;
            this.m_btnRandom.Text = "altoBorderingButton1";
            this.m_btnRandom.UseVisualStyleBackColor = true;
            // 
            // m_btnClear
            // 
            this.m_btnClear.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.VelteNex_Envelope_Remove;
            this.m_btnClear.Location = new System.Drawing.Point(47, 262);
            this.m_btnClear.Name = "m_btnClear";
            this.m_btnClear.Size = new System.Drawing.Size(18, 18);
            this.m_btnClear.TabIndex = 3;
            this.m_btnClear.Text = "altoBorderingButton2";
            this.m_btnClear.UseVisualStyleBackColor = true;
            // 
            // m_btnLeft
            // 
            this.m_btnLeft.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.VelteNex_Envelope_Left;
            this.m_btnLeft.Location = new System.Drawing.Point(71, 262);
            this.m_btnLeft.Name = "m_btnLeft";
            this.m_btnLeft.Size = new System.Drawing.Size(18, 18);
            this.m_btnLeft.TabIndex = 4;
            this.m_btnLeft.Text = "altoBorderingButton3";
            this.m_btnLeft.UseVisualStyleBackColor = true;
            // 
            // m_btnRight
            // 
            this.m_btnRight.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.VelteNex_Envelope_Right;
            this.m_btnRight.Location = new System.Drawing.Point(95, 262);
            this.m_btnRight.Name = "m_btnRight";
            this.m_btnRight.Size = new System.Drawing.Size(18, 18);
            this.m_btnRight.TabIndex = 5;
            this.m_btnRight.Text = "altoBorderingButton4";
            this.m_btnRight.UseVisualStyleBackColor = true;
            // 
            // m_btnUp
            // 
            this.m_btnUp.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.VelteNex_Envelope_Up;
            this.m_btnUp.Location = new System.Drawing.Point(119, 262);
            this.m_btnUp.Name = "m_btnUp";
            this.m_btnUp.Size = new System.Drawing.Size(18, 18);
            this.m_btnUp.TabIndex = 6;
            this.m_btnUp.Text = "altoBorderingButton5";
            this.m_btnUp.UseVisualStyleBackColor = true;
            // 
            // m_btnDown
            // 
            this.m_btnDown.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.VelteNex_Envelope_Down;
            this.m_btnDown.Location = new System.Drawing.Point(143, 262);
            this.m_btnDown.Name = "m_btnDown";
            this.m_btnDown.Size = new System.Drawing.Size(18, 18);
            this.m_btnDown.TabIndex = 7;
            this.m_btnDown.Text = "altoBorderingButton6";
            this.m_btnDown.UseVisualStyleBackColor = true;
            // 
            // m_btnEvenly
            // 
            this.m_btnEvenly.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.VelteNex_Envelope_Evenly;
            this.m_btnEvenly.Location = new System.Drawing.Point(167, 262);
            this.m_btnEvenly.Name = "m_btnEvenly";
            this.m_btnEvenly.Size = new System.Drawing.Size(18, 18);
            this.m_btnEvenly.TabIndex = 8;
            this.m_btnEvenly.Text = "altoBorderingButton7";
            this.m_btnEvenly.UseVisualStyleBackColor = true;
            // 
            // m_btnAlign
            // 
            this.m_btnAlign.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.VelteNex_Envelope_Aling;
            this.m_btnAlign.Location = new System.Drawing.Point(191, 262);
            this.m_btnAlign.Name = "m_btnAlign";
            this.m_btnAlign.Size = new System.Drawing.Size(18, 18);
            this.m_btnAlign.TabIndex = 9;
            this.m_btnAlign.Text = "altoBorderingButton8";
            this.m_btnAlign.UseVisualStyleBackColor = true;
            // 
            // VelteNexEnvelopeSettingsForm
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnOk;
            this.ClientSize = new System.Drawing.Size(449, 314);
            this.Controls.Add(this.m_btnAlign);
            this.Controls.Add(this.m_btnEvenly);
            this.Controls.Add(this.m_btnDown);
            this.Controls.Add(this.m_btnUp);
            this.Controls.Add(this.m_btnRight);
            this.Controls.Add(this.m_btnLeft);
            this.Controls.Add(this.m_btnClear);
            this.Controls.Add(this.m_btnRandom);
            this.Controls.Add(this.m_pnlEnvelope);
            this.Controls.Add(this.m_btnOk);
            this.DoubleBuffered = true;
            this.DrawBorder = false;
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VelteNexEnvelopeSettingsForm";
            this.Padding = new System.Windows.Forms.Padding(20, 40, 20, 9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VelteNexEnvelopeSettingsForm";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Raised after data changes from dragging, double-clicks, key or button nudges, removals,
        /// resets, spacing and aligning.
        /// </summary>
        public event VelteNexEnvelopeSettingsFormEventHandler UpdateEnvelope;
        #region types, fields
        /// <summary>
        /// A pair of pixel locations used both for the rubber band corners and for the previous and
        /// current pointer locations of a group drag.
        /// </summary>
        private struct PointTuple
        {
            public Point Point1;
            public Point Point2;

            /// <summary>
            /// Returns a default value with both points at (0,0); used to reset both tuples on
            /// release.
            /// </summary>
            static public PointTuple Emptry { get { return new PointTuple(); } }
        }

        /// <summary>
        /// Diameter in pixels of each node circle and its hit square.
        /// </summary>
        private const float NODE_CIRCLE_SIZE = 9f;

        private Envelope m_envelopeData;
        private Color m_curveColor = Color.Transparent;
        private Color m_curveColorHot = Color.Transparent;
        private Color m_curveColorPressed = Color.Transparent;
        /// <summary>
        /// Inset drawing area in panel pixels that maps data 0..1 to screen and back; set once in
        /// SetupEnvelopePanel.
        /// </summary>
        RectangleF m_rectDrawArea = RectangleF.Empty;
        /// <summary>
        /// Index of the node under the pointer while no button is held, or -1 for none.
        /// </summary>
        private int m_idxHotNode = -1;
        /// <summary>
        /// Indices into the envelope point list of the selected nodes; any change to the point list
        /// that shifts indices has to clear or rebuild it.
        /// </summary>
        private List<int> m_listMoveTargetNodes = new List<int>();

        private PointTuple m_multiSelectRectanglePoints;
        /// <summary>
        /// True from a press on empty space until release; while set, mouse moves grow the band
        /// instead of dragging nodes.
        /// </summary>
        private bool m_bUpdateMultiSelect;

        /// <summary>
        /// Point1 holds the most recent pointer location of a group drag and Point2 the one before
        /// it.
        /// </summary>
        private PointTuple m_multiNodeMoveSource;

        private string m_envelopeName = string.Empty;

        private IContainer components;
        private AltoButton m_btnOk;
        private AltoDoubleBufferedPanel m_pnlEnvelope;
        private ContextMenuStrip m_contextMenuStrip;

        private AltoBorderingButton m_btnRandom;
        private AltoBorderingButton m_btnClear;
        private AltoBorderingButton m_btnLeft;
        private AltoBorderingButton m_btnRight;
        private AltoBorderingButton m_btnUp;
        private AltoBorderingButton m_btnDown;
        private AltoBorderingButton m_btnEvenly;
        private AltoBorderingButton m_btnAlign;
        #endregion
    }
}
