/*
 * Provides a borderless base form that paints its own chrome and lets the user drag the window.
 * OnLoad takes the AltoLabel and AltoPictureBox children out of the control tree, and
 * OnPaintBackground then draws their text and images onto the form along with the pie-shaped left
 * border, the edge lines and the optional icon image. The mouse handlers share m_bBeMoving,
 * m_fromLastPoint and m_iconState to run a drag, either from anywhere on the form or only from a
 * small corner icon. Derived forms can call SetHeaderCheckboxGroup after load so that clicking a
 * header picture's left area toggles a group of check boxes together.
 */
using Alto.Controls;
using Alto.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Alto
{
    /// <summary>
    /// 所有視窗的Base Class
    /// </summary>
    public class AltoFormBase : Form
    {
        /// <summary>
        /// 移動視窗時的狀態
        /// </summary>
        private enum FormMovingIconState
        {
            /// <summary>
            /// Picks which corner-icon image OnPaintBackground draws; Pressed is shown only while a
            /// drag is actually running.
            /// </summary>
            Normal,
            Hover,
            Pressed
        }

        /// <summary>
        /// Chooses where a left-button drag may begin: Whole allows any point of the form not
        /// covered by a child control, and LeftTopCorner allows only m_formMoveRectangle.
        /// </summary>
        public enum FormMovingMode
        {
            /// <summary>
            /// 整個視窗可移動
            /// </summary>
            Whole,
            /// <summary>
            /// 只有左上角的Icon可移動
            /// </summary>
            LeftTopCorner
        }

        /// <summary>
        /// 背景的顏色
        /// </summary>
        private Color m_backColor = Color.FromArgb(41, 55, 72);

        /// <summary>
        /// 邊框的顏色
        /// </summary>
        private Color m_pieColor = Color.FromArgb(28,42,59);

        /// <summary>
        /// Line colors used by OnPaintBackground for the bottom dark line and the outer edge lines.
        /// </summary>
        private readonly Color m_bottomLineColor = Color.FromArgb(24, 21, 37);
        private readonly Color m_egdeLineColor = Color.FromArgb(24, 34, 45);
        private readonly Color m_insideBorderLineColor = Color.FromArgb(110, 119, 131);

        /// <summary>
        /// Used for the two-pixel shadow frame drawn on the top, left, right and bottom edges.
        /// </summary>
        private readonly Color m_shadowColor = Color.FromArgb(56, 70, 87); //56,70,87

        protected Image m_iconImage;
        /// <summary>
        /// X coordinate where the right edge of the painted pie lands, and also the width of the
        /// strip in which IconImage is centered.
        /// </summary>
        protected int m_borderLocation = 160;
        protected bool m_bCanMovingWindow = true;
        protected bool m_bDrawBorder = true;

        protected AltoFormBase.FormMovingMode m_mode;

        private FormMovingIconState m_iconState;
        /// <summary>
        /// Client coordinates of the mouse at the moment a drag started; OnMouseMove measures the
        /// offset from this point.
        /// </summary>
        private Point m_fromLastPoint;
        /// <summary>
        /// Stays Empty until OnLoad sizes it, so before load no point is inside the corner icon
        /// area.
        /// </summary>
        protected Rectangle m_formMoveRectangle = Rectangle.Empty;
        private bool m_bBeMoving = false;

        /// <summary>
        /// Filled in OnLoad; while these lists are null, OnPaintBackground skips drawing labels and
        /// pictures.
        /// </summary>
        protected List<AltoLabel> m_altoLabelList;
        protected List<AltoPictureBox> m_altoPictureBoxList;
        /// <summary>
        /// Maps each header picture to the check boxes it toggles, and the next map stores how many
        /// pixels from the header's left edge are clickable.
        /// </summary>
        private Dictionary<AltoPictureBox, List<AltoCheckBox>> m_checkedChangeAllTogetherGroupDictionary; 
        private Dictionary<AltoPictureBox, int> m_checkedChangeAllTogetherGroupAreaWidthDictionary; 

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            // The value is kept only in m_backColor and is not passed to the base Form;
            // OnPaintBackground clears the whole surface with it.
            get { return m_backColor; }
            set { m_backColor = value; }
        }

        public Image IconImage
        {
            get { return m_iconImage; }
            set { m_iconImage = value; }
        }

        public bool CanMovingWindow
        {
            get { return m_bCanMovingWindow; }
            set { m_bCanMovingWindow = value; }
        }

        public bool DrawBorder
        {
            get { return m_bDrawBorder; }
            set { m_bDrawBorder = value; }
        }

        public FormMovingMode MovingMode
        {
            get { return m_mode; }
            set { m_mode = value; }
        }

        public Color PieFillColor
        {
            get { return m_pieColor; }
            set { m_pieColor = value; }
        }

        public AltoFormBase()
        {
            // The 180-pixel left padding keeps docked children to the right of the 160-pixel pie
            // region painted at the left.
            this.Padding = new Padding() {
                Left = 180,
                Top = 20,
                Right = 20,
                Bottom = 20};
            SetStyle(ControlStyles.Selectable, true);
            m_checkedChangeAllTogetherGroupDictionary = new Dictionary<AltoPictureBox, List<AltoCheckBox>>();
            m_checkedChangeAllTogetherGroupAreaWidthDictionary = new Dictionary<AltoPictureBox, int>();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
           
            // The form paints its own frame, so the system border is removed when the form loads.
            this.FormBorderStyle = FormBorderStyle.None;
            // The icon hit area is placed at (5, 2) and sized to match the hover image, which is
            // drawn into exactly this rectangle.
            m_formMoveRectangle = new Rectangle(new Point(5, 2), Resources.FormMoveHover.Size);

            m_altoLabelList = new List<AltoLabel>();
            // Labels are collected first and removed in a separate loop, so the Controls
            // collection is never changed while it is being enumerated.
            foreach(Control c in this.Controls)
            {
                AltoLabel altoLabel = c as AltoLabel;
                if (altoLabel != null)
                    m_altoLabelList.Add(altoLabel);
            }
            foreach (AltoLabel altoLabel in m_altoLabelList)
            {
                // Once removed, a label no longer paints itself or takes mouse input;
                // OnPaintBackground draws its text, and clicks on its area reach the form's mouse
                // handlers.
                this.Controls.Remove(altoLabel);
            }

            m_altoPictureBoxList = new List<AltoPictureBox>();
            foreach(Control c in this.Controls)
            {
                AltoPictureBox altoPictureBox = c as AltoPictureBox;
                if (altoPictureBox != null)
                    m_altoPictureBoxList.Add(altoPictureBox);
            }
            foreach(AltoPictureBox pb in m_altoPictureBoxList)
            {
                // Removed picture boxes are drawn by OnPaintBackground, and a click on a group
                // header lands on the form, where OnMouseDown can test it.
                this.Controls.Remove(pb);
            }
        }

        /// <summary>
        /// Sealed, so derived forms cannot replace this chrome painting; the steps run in order,
        /// and later drawing covers earlier drawing.
        /// </summary>
        protected sealed override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            //先用背景色填滿
            e.Graphics.Clear(m_backColor);

            if (m_bDrawBorder)
            {
                // 畫扇型的圓
                float foolSize = this.Height * 3.37f;
                // With Height 200 the circle is 674 across, and its box starts at X = 160 - 674 =
                // -514 and Y = 100 - 337 = -237, so only the circle's right edge shows, ending at
                // x = 160.
                float halfSize = foolSize / 2;
                RectangleF pieBoundingRectangle = new RectangleF(-foolSize + m_borderLocation, this.Height / 2 - halfSize, foolSize, foolSize);

                using (Pen p = new Pen(Color.FromArgb(80, 93, 108), 1))
                {
                    e.Graphics.DrawArc(p, pieBoundingRectangle, 270, 450);
                }
                // Moving the fill and the dark outline 2 pixels left leaves the lighter arc drawn
                // above exposed as a thin highlight along the right edge.
                pieBoundingRectangle.X -= 2;

                using (SolidBrush sb = new SolidBrush(m_pieColor))
                {
                    e.Graphics.FillPie(sb, pieBoundingRectangle.X, pieBoundingRectangle.Y, pieBoundingRectangle.Width, pieBoundingRectangle.Height, 270, 450);
                }

                using (Pen p = new Pen(Color.FromArgb(17, 29, 44), 1))
                {
                    e.Graphics.DrawArc(p, pieBoundingRectangle, 270, 450);
                }
            }

            //畫外邊緣線
            using (Pen edgePen = new Pen(m_egdeLineColor, 1))
            {
                // Both edge lines sit just inside the shadow frame: one at the bottom and one at
                // the right.
                e.Graphics.DrawLine(edgePen, 0, this.Height - 4, this.Width, this.Height - 4);
                e.Graphics.DrawLine(edgePen, this.Width - 3, 0, this.Width - 3, this.Height - 3);
            }

            // 底色黑線
            using (Pen edgePen = new Pen(m_bottomLineColor, 1))
            {
                e.Graphics.DrawLine(edgePen, 0, this.Height - 3, this.Width, this.Height - 3);
            }

            //畫陰影
            using (Pen shadowPen = new Pen(m_shadowColor, 1))
            {
                // Shadow lines cover the top row, the two left columns, the two right columns and
                // the two bottom rows, framing the form.
                e.Graphics.DrawLine(shadowPen, 0, 0, this.Width, 0);
                e.Graphics.DrawLine(shadowPen, 0, 0, 0, this.Height);
                e.Graphics.DrawLine(shadowPen, 1, 0, 1, this.Height);
                e.Graphics.DrawLine(shadowPen, this.Width - 1, 0, this.Width - 1, this.Height);
                e.Graphics.DrawLine(shadowPen, this.Width - 2, 0, this.Width - 2, this.Height);
                e.Graphics.DrawLine(shadowPen, 0, this.Height - 2, this.Width, this.Height - 2);
                e.Graphics.DrawLine(shadowPen, 0, this.Height - 1, this.Width, this.Height - 1);
            }
            
            if (m_iconImage != null)
            {
                // With m_borderLocation 160 the image is at most 156 pixels wide; narrower images
                // keep their own width, and the height is never scaled.
                int imageMaxWidth = m_borderLocation - 4;   // padding - gaping = 4

                if (m_iconImage.Width < imageMaxWidth)
                    imageMaxWidth = m_iconImage.Width;

                Point imageLocation = Point.Empty;
                // Centers the image in the left strip; a 100 by 50 image on a form 200 high is
                // drawn at (80 - 50, 100 - 25) = (30, 75).
                imageLocation.X = (m_borderLocation / 2) - (imageMaxWidth / 2);
                imageLocation.Y = (this.Height / 2) - (m_iconImage.Height / 2);
                e.Graphics.DrawImage(m_iconImage, imageLocation.X, imageLocation.Y, imageMaxWidth, m_iconImage.Height);
            }

            // 繪製Icon
            if (m_bCanMovingWindow && m_mode == FormMovingMode.LeftTopCorner)
            {
                // Pressed wins only while a drag runs; OnMouseUp sets the state back to Hover, so
                // the pressed image never outlasts the drag.
                if (m_bBeMoving && m_iconState == FormMovingIconState.Pressed)
                {
                    e.Graphics.DrawImage(Resources.FormMovePressed, m_formMoveRectangle.X, m_formMoveRectangle.Y, m_formMoveRectangle.Width, m_formMoveRectangle.Height);
                }
                else if (m_iconState == FormMovingIconState.Hover)
                {
                    e.Graphics.DrawImage(Resources.FormMoveHover, m_formMoveRectangle.X, m_formMoveRectangle.Y, m_formMoveRectangle.Width, m_formMoveRectangle.Height);
                }
                else if (m_iconState == FormMovingIconState.Normal)
                {
                    e.Graphics.DrawImage(Resources.FormMoveNormal, m_formMoveRectangle.X, m_formMoveRectangle.Y, m_formMoveRectangle.Width, m_formMoveRectangle.Height);
                }
            }

            // 繪製文字
            if (m_altoLabelList != null)
            {
                foreach (AltoLabel l in m_altoLabelList)
                {
                    // Text is drawn in the label's bounds, font and color, with the label's
                    // alignment turned into TextFormatFlags and ellipsis flags added on top.
                    TextRenderer.DrawText(e.Graphics, l.Text, l.Font, l.Bounds, l.ForeColor, GetTextFormatFlagsFromEllipsisMode(l, GetTextFomatFlagsFromTextAlign(l.TextAlign)));
                }
            }

            // 繪製圖片
            if (m_altoPictureBoxList != null)
            {
                foreach (AltoPictureBox pb in m_altoPictureBoxList)
                {
                    if (pb.Image == null)
                        continue;

                    // Every auto scale mode draws the picture box image at its bounds.
                    switch (this.AutoScaleMode)
                    {
                        case AutoScaleMode.None:
                            // Copies the picture box's client-sized part of the image, in pixels,
                            // into the box's bounds on the form.
                            e.Graphics.DrawImage(pb.Image, pb.Bounds, pb.ClientRectangle, GraphicsUnit.Pixel);
                            break;
                        case AutoScaleMode.Font:
                        case AutoScaleMode.Dpi:
                        case AutoScaleMode.Inherit:
                            e.Graphics.DrawImage(pb.Image, pb.Bounds, pb.ClientRectangle, GraphicsUnit.Pixel);
                            break;
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The cursor goes back to Default on every move and becomes Hand only while the
            // pointer is over a header's clickable width.
            this.Cursor = Cursors.Default;
            foreach(KeyValuePair<AltoPictureBox, int> kvp in m_checkedChangeAllTogetherGroupAreaWidthDictionary)
            {
                Rectangle headerCBArea = kvp.Key.Bounds;
                headerCBArea.Width = kvp.Value;
                if(headerCBArea.Contains(e.Location))
                {
                    this.Cursor = Cursors.Hand;
                    break;
                }
            }

            // ------- base -------
            // 移動視窗
            if (m_bBeMoving)
            {
                // The press point is not updated, because the form moves with the pointer: pressed
                // at (10, 10), a move to (15, 12) shifts the form by (5, 2), and the pointer is
                // back at (10, 10) in client terms.
                this.Left += e.X - m_fromLastPoint.X;
                this.Top += e.Y - m_fromLastPoint.Y;
                this.Cursor = Cursors.SizeAll;
            }
            else
            {
                if (m_mode == FormMovingMode.LeftTopCorner)
                {
                    if (m_formMoveRectangle.Contains(e.Location))
                    {
                        m_iconState = FormMovingIconState.Hover;
                    }
                    else
                    {
                        m_iconState = FormMovingIconState.Normal;
                    }

                    // Repaints on every move in corner mode so the hover image follows the
                    // pointer.
                    this.Refresh();
                }
            }
            // -------------------
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (KeyValuePair<AltoPictureBox, int> kvp in m_checkedChangeAllTogetherGroupAreaWidthDictionary)
            {
                Rectangle headerCBArea = kvp.Key.Bounds;
                headerCBArea.Width = kvp.Value;
                // A header hit toggles its group and returns, so a click on a header never starts
                // a window drag.
                if (headerCBArea.Contains(e.Location))
                {
                    CheckedChangeAllTogether(kvp.Key);
                    return;
                }
            }
            // ------- base -------
            if (m_bCanMovingWindow && e.Button == MouseButtons.Left)
            {
                if (m_mode == FormMovingMode.LeftTopCorner && m_formMoveRectangle.Contains(e.Location))
                {
                    // Starts a corner-icon drag and repaints at once so the pressed image shows
                    // right away.
                    m_fromLastPoint = new Point(e.X, e.Y);
                    m_bBeMoving = true;
                    m_iconState = FormMovingIconState.Pressed;
                    this.Refresh();
                }
                else if (m_mode == FormMovingMode.Whole)
                {
                    foreach (Control c in this.Controls)
                    {
                        Control altoC = c as Control;
                        if (altoC != null)
                        {
                            // In Whole mode a press over a child control's bounds starts no drag;
                            // labels and picture boxes are out of Controls, so their areas can
                            // start one.
                            if(altoC.Bounds.Contains(e.Location))
                            {
                                return;
                            }
                        }
                    }
                    m_fromLastPoint = new Point(e.X, e.Y);
                    m_bBeMoving = true;
                }

                this.Cursor = Cursors.SizeAll;
            }
            // ---------------------
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // ------- base -------
            if (m_bBeMoving && e.Button == MouseButtons.Left)
            {
                // Only a left-button release ends a drag, which matches the button that starts one
                // in OnMouseDown.
                m_bBeMoving = false;

                if (m_mode == FormMovingMode.LeftTopCorner)
                {
                    m_iconState = FormMovingIconState.Hover;
                    this.Refresh();
                }

                this.Cursor = Cursors.Default;
            }
            // ---------------------
        }

        bool m_bPressedControl = false;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Records whether the Control modifier was down in the latest key event; the preview
            // and key-up handlers keep the same field current.
            m_bPressedControl = e.Control;
            base.OnKeyDown(e);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            m_bPressedControl = e.Control;
            base.OnPreviewKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            m_bPressedControl = e.Control;
            base.OnKeyUp(e);
        }

        protected void SetHeaderCheckboxGroup(AltoPictureBox groupHeader, params AltoCheckBox[] checkBoxes)
        {
            // A null header, or one without an image, raises ArgumentException; registering the
            // same header twice also throws, from Dictionary.Add.
            if (groupHeader != null && groupHeader.Image != null)
            {
                m_checkedChangeAllTogetherGroupDictionary.Add(groupHeader, new List<AltoCheckBox>(checkBoxes));
                // Drops check boxes that are disabled at registration, so header clicks leave them
                // alone even if they are enabled later.
                m_checkedChangeAllTogetherGroupDictionary.Last().Value.RemoveAll(delegate (AltoCheckBox chk) { return !chk.Enabled; });
            }
            else
            {
                throw new ArgumentException();
            }

            if (groupHeader.Image != null)
            {
                int width = 0;
                using (Bitmap bmp = new Bitmap(groupHeader.Image))
                {
                    // Scans pixel row 1 from the left and stops at the first pixel whose ARGB
                    // equals Color.Empty's (0, fully transparent). The width ends one past that
                    // pixel because of the post-increment, so the transparent pixel itself is
                    // inside the clickable area. If row 1 has no such pixel, the width is the
                    // whole image width; an image less than two pixels high throws at
                    // once.
                    while (width < bmp.Width && bmp.GetPixel(width++, 1).ToArgb() != Color.Empty.ToArgb())
                        ;
                }

                // Mouse handlers build the hit area from the header's Bounds with only the width
                // replaced, so it keeps the picture box's left edge, top and height.
                m_checkedChangeAllTogetherGroupAreaWidthDictionary.Add(groupHeader, width);
            }
        }

        #region PRIVATE
        /// <summary>
        /// Maps ContentAlignment to TextRenderer flags; values not listed, such as combined flags,
        /// fall back to vertical centering at the left.
        /// </summary>
        private TextFormatFlags GetTextFomatFlagsFromTextAlign(ContentAlignment textAlign)
        {
            TextFormatFlags ttfAlign = TextFormatFlags.VerticalCenter;
            switch (textAlign)
            {
                case ContentAlignment.BottomCenter:
                    ttfAlign = TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.BottomLeft:
                    ttfAlign = TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.BottomRight:
                    ttfAlign = TextFormatFlags.Bottom | TextFormatFlags.Right;
                    break;
                case ContentAlignment.MiddleCenter:
                    ttfAlign = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleLeft:
                    ttfAlign = TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleRight:
                    ttfAlign = TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.TopCenter:
                    ttfAlign = TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.TopLeft:
                    // Default sets no alignment flags, which TextRenderer reads as top-left.
                    ttfAlign = TextFormatFlags.Default;
                    break;
                case ContentAlignment.TopRight:
                    ttfAlign = TextFormatFlags.Right;
                    break;
                default:
                    break;
            }
            return ttfAlign;
        }

        /// <summary>
        /// Adds word or path ellipsis to the given alignment flags; any other EllipsisMode returns
        /// the flags unchanged.
        /// </summary>
        private TextFormatFlags GetTextFormatFlagsFromEllipsisMode(AltoLabel label, TextFormatFlags ttf)
        {
            switch (label.Ellipsis)
            {
                case AltoLabel.EllipsisMode.Word:
                    ttf = ttf | TextFormatFlags.WordEllipsis;
                    break;
                case AltoLabel.EllipsisMode.Path:
                    ttf = ttf | TextFormatFlags.PathEllipsis;
                    break;
                default:
                    break;
            }

            return ttf;
        }

        private void CheckedChangeAllTogether(AltoPictureBox key)
        {
            List<AltoCheckBox> checkList = m_checkedChangeAllTogetherGroupDictionary[key];

            // When every box is checked, all get unchecked; otherwise all get checked. With 2 of 3
            // checked, one click checks all three and the next unchecks them. An empty group
            // counts as all checked and nothing changes.
            if (checkList.All(delegate (AltoCheckBox chk) { return chk.Checked; }))
            {
                checkList.ForEach(delegate (AltoCheckBox chk) { chk.Checked = false; });
            }
            else
            {
                checkList.ForEach(delegate (AltoCheckBox chk) { chk.Checked = true; });
            }
        }

        /// <summary>
        /// Designer-style setup of the form's name and a 284 by 263 client size, with layout
        /// suspended while they are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new Size(284, 263);
            this.Name = "AltoFormBase";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
