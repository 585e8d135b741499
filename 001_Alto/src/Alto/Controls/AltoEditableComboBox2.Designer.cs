using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Alto.Controls
{
    public partial class AltoEditableComboBox2
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        #region MetroVScrollBar

        private class ItemsFormVScrollBar : System.Windows.Forms.Panel
        {
            private enum ButtonState
            {
                None,
                UpNormal,
                UpHot,
                UpPressed,
                DownNorml,
                DownHot,
                DownPressed,
                ThumbNormal,
                ThumbMoved,
            }

            public event EventHandler Scroll;
            public event EventHandler ValueChanged;
            private const int ARROW_HEIGHT = 8;
            private const int DISABLED_ARROW_ALPHA = 64;
            private const int DISABLED_THUMB_ALPHA = 16;
            private int m_minimum;
            private int m_value;
            private int m_clickPoint;
            private int m_thumbTop;
            private bool m_bThumbDown;
            private bool m_bThumbDragging;
            private ButtonState m_buttonState;

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always), System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false)]
            public int LargeChange
            {
                get { return m_largeChange; }
                set
                {
                    m_largeChange = value;
                    Refresh();
                }
            }

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always), System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false)]
            public int SmallChange
            {
                get { return m_smallChange; }
                set
                {
                    m_smallChange = value;
                    Refresh();
                }
            }

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always), System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false)]
            public int Minimum
            {
                get { return m_minimum; }
                set
                {
                    m_minimum = value;
                    Refresh();
                }
            }

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always), System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false)]
            public int Maximum
            {
                get { return m_maximum; }
                set
                {
                    m_maximum = value;
                    Refresh();
                }
            }

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always), System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false)]
            public int Value
            {
                get { return m_value; }
                set
                {
                    m_value = value;
                    if (m_value < m_minimum)
                    {
                        m_value = m_minimum;
                    }

                    int maxValue = m_maximum - m_largeChange;
                    if (m_value > maxValue)
                    {
                        m_value = maxValue;
                    }

                    int scrollbarHeight = Height - (ARROW_HEIGHT * 2);
                    int thumbHeight = GetThumbHeight();
                    int scrollbarHeightMinusThumbHeight = (scrollbarHeight - thumbHeight);
                    int range = maxValue - m_minimum;
                    float percent = 0.0f;
                    if (range != 0)
                    {
                        percent = (float)m_value / (float)range;
                    }

                    m_thumbTop = (int)(percent * scrollbarHeightMinusThumbHeight);
                    Refresh();
                    if (Scroll != null)
                    {
                        Scroll(this, EventArgs.Empty);
                    }

                    if (ValueChanged != null)
                    {
                        ValueChanged(this, EventArgs.Empty);
                    }
                }
            }

            private Color m_arrowNormalColor = Color.DarkGray;
            private Color m_arrowHoverColor = Color.Gray;
            private Color m_arrowPressedColor = Color.LightGray;
            private Color m_thumbNormalColor = Color.FromArgb(56, 56, 61);
            private Color m_thumbMovingColor = Color.FromArgb(73, 73, 79);
            private Color m_trackColor = Color.FromArgb(63, 67, 70);
            private int m_largeChange = 10;
            private int m_smallChange = 1;
            private int m_maximum = 100;
            private int m_minimumThumbHeight = 1;

            public Color TrackColor
            {
                get { return m_trackColor; }
                set { m_trackColor = value; }
            }

            public Color ArrowNormalColor
            {
                get { return m_arrowNormalColor; }
                set { m_arrowNormalColor = value; }
            }

            public Color ArrowHoverColor
            {
                get { return m_arrowHoverColor; }
                set { m_arrowHoverColor = value; }
            }

            public Color ArrowPressedColor
            {
                get { return m_arrowPressedColor; }
                set { m_arrowPressedColor = value; }
            }

            public Color ThumbNormalColor
            {
                get { return m_thumbNormalColor; }
                set { m_thumbNormalColor = value; }
            }

            public Color ThumbMovingColor
            {
                get { return m_thumbMovingColor; }
                set { m_thumbMovingColor = value; }
            }

            public int MinimumThumbHeight
            {
                get { return m_minimumThumbHeight; }
                set { m_minimumThumbHeight = value; }
            }

            public ItemsFormVScrollBar()
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.ResizeRedraw, true);
                TabStop = false;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                e.Graphics.Clear(Parent.BackColor);
                DrawUpArrow(e.Graphics);
                DrawThumb(e.Graphics);
                DrawDownArrow(e.Graphics);
            }

            protected override void OnMouseWheel(MouseEventArgs e)
            {
                if (Enabled && Visible)
                {
                    if (Math.Sign(e.Delta) == 1)
                    {
                        Value = m_value - m_smallChange;
                    }
                    else
                    {
                        Value = m_value + m_smallChange;
                    }
                }
                base.OnMouseWheel(e);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                int scrollbarHeight = Height - (ARROW_HEIGHT * 2);
                int thumbHeight = GetThumbHeight();
                int maxValue = m_maximum - m_minimum - m_largeChange;
                int scrollbarHeightMinusThumbHeight = (scrollbarHeight - thumbHeight);
                Rectangle thumbRect = new Rectangle(new Point(0, m_thumbTop + ARROW_HEIGHT), new Size(Width, thumbHeight));
                if (thumbRect.Contains(e.Location))
                {
                    m_clickPoint = e.Location.Y - m_thumbTop - ARROW_HEIGHT;
                    m_bThumbDown = true;
                }

                Rectangle upArrowRect = new Rectangle(0, 0, Width - 1, ARROW_HEIGHT);
                if (upArrowRect.Contains(e.Location))
                {
                    if (maxValue > 0 && scrollbarHeightMinusThumbHeight > 0)
                    {
                        if (m_thumbTop - m_smallChange < 0)
                        {
                            m_thumbTop = 0;
                        }
                        else
                        {
                            m_thumbTop -= m_smallChange;
                        }

                        float percent = (float)m_thumbTop / (scrollbarHeightMinusThumbHeight);
                        m_value = (int)(percent * (m_maximum - m_largeChange));
                        if (ValueChanged != null)
                        {
                            ValueChanged(this, EventArgs.Empty);
                        }

                        if (Scroll != null)
                        {
                            Scroll(this, EventArgs.Empty);
                        }

                        m_buttonState = ButtonState.UpPressed;
                        Refresh();
                    }
                }

                Rectangle downArrowRect = new Rectangle(0, this.Height - ARROW_HEIGHT, this.Width - 1, ARROW_HEIGHT);
                if (downArrowRect.Contains(e.Location))
                {
                    if (maxValue > 0 && scrollbarHeightMinusThumbHeight > 0)
                    {
                        if (m_thumbTop + m_smallChange > scrollbarHeightMinusThumbHeight)
                        {
                            m_thumbTop = scrollbarHeightMinusThumbHeight;
                        }
                        else
                        {
                            m_thumbTop += m_smallChange;
                        }

                        float percent = ((float)m_thumbTop / scrollbarHeightMinusThumbHeight);

                        m_value = (int)(percent * (m_maximum - m_largeChange));

                        if (ValueChanged != null)
                        {
                            ValueChanged(this, EventArgs.Empty);
                        }

                        if (Scroll != null)
                        {
                            Scroll(this, EventArgs.Empty);
                        }

                        m_buttonState = ButtonState.DownPressed;
                        Refresh();
                    }
                }
                base.OnMouseDown(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                m_bThumbDown = false;
                m_bThumbDragging = false;
                m_buttonState = ButtonState.None;
                Refresh();
                base.OnMouseUp(e);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                if (m_bThumbDown)
                {
                    m_bThumbDragging = true;
                }

                if (m_bThumbDragging)
                {
                    m_buttonState = ButtonState.ThumbMoved;
                    MoveThumb(e.Y);
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, EventArgs.Empty);
                    }

                    if (Scroll != null)
                    {
                        Scroll(this, EventArgs.Empty);
                    }
                }
                else
                {
                    Rectangle thumbRect = new Rectangle(0, m_thumbTop + ARROW_HEIGHT, Width, GetThumbHeight());
                    Rectangle upArrowRect = new Rectangle(0, 0, Width - 1, ARROW_HEIGHT);
                    Rectangle downArrowRect = new Rectangle(0, this.Height - ARROW_HEIGHT, this.Width - 1, ARROW_HEIGHT);

                    if (thumbRect.Contains(e.Location))
                    {
                        m_buttonState = ButtonState.ThumbMoved;
                    }
                    else if (upArrowRect.Contains(e.Location))
                    {
                        m_buttonState = ButtonState.UpHot;
                    }
                    else if (downArrowRect.Contains(e.Location))
                    {
                        m_buttonState = ButtonState.DownHot;
                    }
                    else
                    {
                        m_buttonState = ButtonState.None;
                    }
                    Refresh();
                }
                base.OnMouseMove(e);
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                m_buttonState = ButtonState.None;
                Refresh();
                base.OnMouseLeave(e);
            }

            public void SetMaximumValue()
            {
                int scrollbarHeight = Height - (ARROW_HEIGHT * 2);
                int thumbHeight = GetThumbHeight();
                int scrollbarHeightMinusThumbHeight = (scrollbarHeight - thumbHeight);
                m_thumbTop = scrollbarHeightMinusThumbHeight;

                float percent = (float)m_thumbTop / scrollbarHeightMinusThumbHeight;
                m_value = (int)(percent * (m_maximum - m_largeChange));

                if (Scroll != null)
                {
                    Scroll(this, EventArgs.Empty);
                }

                if (ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
                Refresh();
            }

            private int GetThumbHeight()
            {
                int scrollbarHeightMinusThumbHeight = Height - (ARROW_HEIGHT * 2);
                int height = (int)(((float)m_largeChange / m_maximum) * scrollbarHeightMinusThumbHeight);

                if (height > scrollbarHeightMinusThumbHeight)
                {
                    height = scrollbarHeightMinusThumbHeight;
                }

                if (height <= m_minimumThumbHeight)
                {
                    height = m_minimumThumbHeight;
                }
                return height;
            }

            private void DrawUpArrow(Graphics g)
            {
                Rectangle rct = new Rectangle(0, 0, this.Width - 1, ARROW_HEIGHT);
                List<Point> points = new List<Point>();
                points.Add(new Point(rct.Width / 2, rct.Top));
                points.Add(new Point(rct.X, rct.Height - 4));
                points.Add(new Point(rct.Width, rct.Height - 4));
                points.Add(new Point(rct.Width / 2, rct.Top));
                if (!Enabled)
                {
                    using (SolidBrush sb = new SolidBrush(Color.FromArgb(DISABLED_ARROW_ALPHA, m_arrowNormalColor)))
                    {
                        g.FillPolygon(sb, points.ToArray());
                    }
                }
                else if (m_buttonState == ButtonState.UpPressed)
                {
                    using (SolidBrush sb = new SolidBrush(m_arrowPressedColor))
                    {
                        g.FillPolygon(sb, points.ToArray());
                    }
                }
                else if (m_buttonState == ButtonState.UpHot)
                {
                    using (SolidBrush sb = new SolidBrush(m_arrowHoverColor))
                    {
                        g.FillPolygon(sb, points.ToArray());
                    }
                }
                else
                {
                    using (SolidBrush sb = new SolidBrush(m_arrowNormalColor))
                    {
                        g.FillPolygon(sb, points.ToArray());
                    }
                }
            }

            private void DrawThumb(Graphics g)
            {
                int scrollbarHeight = this.Height - (ARROW_HEIGHT * 2);
                Rectangle track = new Rectangle(4, ARROW_HEIGHT, this.Width - 9, scrollbarHeight);
                using (SolidBrush sb = new SolidBrush(m_trackColor))
                {
                    g.FillRectangle(sb, track);
                }
                int thumbHeight = GetThumbHeight();

                var thumbRect = new Rectangle(0, m_thumbTop + ARROW_HEIGHT, this.Width - 1, thumbHeight);

                if (!Enabled)
                {
                    using (SolidBrush sb = new SolidBrush(Color.FromArgb(16, m_thumbNormalColor)))
                    {
                        g.FillRectangle(sb, thumbRect);
                    }
                }
                else if (m_buttonState == ButtonState.ThumbMoved)
                {
                    using (SolidBrush sb = new SolidBrush(m_thumbMovingColor))
                    {
                        g.FillRectangle(sb, thumbRect);
                    }
                }
                else
                {
                    using (SolidBrush sb = new SolidBrush(m_thumbNormalColor))
                    {
                        g.FillRectangle(sb, thumbRect);
                    }
                }
            }

            private void DrawDownArrow(Graphics g)
            {
                Rectangle rct = new Rectangle(0, this.Height - ARROW_HEIGHT, this.Width - 1, ARROW_HEIGHT);
                List<Point> points = new List<Point>();
                points.Add(new Point(rct.X, rct.Top + 4));
                points.Add(new Point(rct.Width / 2, rct.Bottom));
                points.Add(new Point(rct.Width, rct.Top + 4));
                points.Add(new Point(rct.X, rct.Top + 4));
                if (!Enabled)
                {
                    using (SolidBrush sb = new SolidBrush(Color.FromArgb(DISABLED_ARROW_ALPHA, m_arrowNormalColor)))
                    {
                        g.FillPolygon(sb, points.ToArray());
                    }
                }
                else if (m_buttonState == ButtonState.DownPressed)
                {
                    using (SolidBrush sb = new SolidBrush(m_arrowPressedColor))
                    {
                        g.FillPolygon(sb, points.ToArray());
                    }
                }
                else if (m_buttonState == ButtonState.DownHot)
                {
                    using (SolidBrush sb = new SolidBrush(m_arrowHoverColor))
                    {
                        g.FillPolygon(sb, points.ToArray());
                    }
                }
                else
                {
                    using (SolidBrush sb = new SolidBrush(m_arrowNormalColor))
                    {
                        g.FillPolygon(sb, points.ToArray());
                    }
                }
            }

            private void MoveThumb(int y)
            {
                int range = m_maximum - m_minimum;
                int scrollbarHeight = this.Height - (ARROW_HEIGHT * 2);
                int thumbHeight = GetThumbHeight();
                int clickPoint = m_clickPoint;
                int scrollbarHeightMinusThumbHeight = (scrollbarHeight - thumbHeight);
                if (m_bThumbDown && range > 0 && scrollbarHeightMinusThumbHeight > 0)
                {
                    int newTop = y - (ARROW_HEIGHT + clickPoint);

                    if (newTop < 0)
                    {
                        newTop = 0;
                        m_thumbTop = newTop;
                    }
                    else if (newTop > scrollbarHeightMinusThumbHeight)
                    {
                        newTop = scrollbarHeightMinusThumbHeight;
                        m_thumbTop = newTop;
                    }
                    else
                    {
                        m_thumbTop = newTop;
                    }

                    float moveingwork = (float)m_thumbTop;
                    float scrollbarHeightMinusThumbHeightF = (scrollbarHeightMinusThumbHeight);
                    float percent = moveingwork / scrollbarHeightMinusThumbHeightF;

                    m_value = (int)(percent * (m_maximum - m_largeChange));
                    Refresh();
                }
            }
        }
        #endregion
    }
}
