/*
 * Borderless, topmost popup that lists the combo box items as stacked labels inside an inner
 * panel, built when the form is first shown rather than in the constructor. When the labels are
 * taller than the visible area, an ItemsFormVScrollBar is added, and scrolling moves the inner
 * panel up by the bar's Value. Hover and picking run both from each label's own mouse events and
 * from CheckMouseMove and CheckMouseUp, which the owner calls while the mouse is held on its
 * button; both test the cursor against every label. A pick raises IndexChanged with the label's
 * stored index, and the owner closes the form. The owner sets the colour properties after
 * construction but before Show, so the labels built in OnShown use them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls
{
    public partial class AltoEditableComboBox2
    {
        #region ItemsForm
        private class ItemsForm : System.Windows.Forms.Form
        {
            #region EventHandler
            public delegate void IndexChangedEventHandler(ItemsForm sender, int index);
            public event IndexChangedEventHandler IndexChanged; 
            #endregion

            #region メンバ変数
            /// <summary>
            /// Requested size, applied in OnShown; the height can shrink there when the items need
            /// less.
            /// </summary>
            private Size m_size = Size.Empty;
            private Color m_borderColor = Color.White;
            private Color m_itemNormalForeColor = Color.White;
            private Color m_itemHotForeColor = Color.White;
            private Color m_itemHotBackColor = Color.FromArgb(88, 92, 95);

            /// <summary>
            /// Defaults only; the owner overwrites these before showing the form.
            /// </summary>
            private Color m_scrollbarTrackColor = Color.FromArgb(53,53,53);
            private Color m_scrollbarArrowNormalColor = Color.AntiqueWhite;
            private Color m_scrollbarArrowHotColor = Color.Aqua;
            private Color m_scrollbarArrowPressedColor = Color.Aquamarine;
            private Color m_scrollbarThumbNormalColor = Color.FromArgb(144, 144, 144);
            private Color m_scrollbarThumbMovingColor = Color.Beige;
            private int m_scrollbarMinimumThumbHeight = 10;

            private Font m_font;
            /// <summary>
            /// Copy of the owner's items taken at construction, so later changes to the collection
            /// do not alter an open list.
            /// </summary>
            private string[] m_itemArray;

            /// <summary>
            /// Created in OnShown and null before it; it holds one label per item.
            /// </summary>
            private Panel m_innerPanel;
            /// <summary>
            /// Text whose label is scrolled into view when the list is shown.
            /// </summary>
            private string m_selectedText; 
            #endregion

            #region プロパティ
            public Color ItemNormalForeColor
            {
                get { return m_itemNormalForeColor; }
                // Labels still in the old colour are recoloured before the field changes, since
                // the comparison needs the old value; a label in another state that happens to
                // share that colour changes too.
                set
                {
                    if (m_innerPanel != null)
                    {
                        foreach (Control control in m_innerPanel.Controls)
                        {
                            if (control.ForeColor.Equals(m_itemNormalForeColor))
                            {
                                control.ForeColor = value;
                            }
                        }
                    }
                    m_itemNormalForeColor = value;
                }
            }

            public Color ItemHotForeColor
            {
                get { return m_itemHotForeColor; }
                // Same scheme as ItemNormalForeColor, applied to labels currently in the old hot
                // colour.
                set
                {
                    if (m_innerPanel != null)
                    {
                        foreach (Control control in m_innerPanel.Controls)
                        {
                            if (control.ForeColor.Equals(m_itemHotForeColor))
                            {
                                control.ForeColor = value;
                            }
                        }
                    }
                    m_itemHotForeColor = value;
                }
            }

            public Color ItemHotBackColor
            {
                get { return m_itemHotBackColor; }
                // Compares back colours instead, recolouring labels that are highlighted at the
                // moment.
                set
                {
                    if (m_innerPanel != null)
                    {
                        foreach (Control control in m_innerPanel.Controls)
                        {
                            if (control.BackColor.Equals(m_itemHotBackColor))
                            {
                                control.BackColor = value;
                            }
                        }
                    }
                    m_itemHotBackColor = value;
                }
            }

            public Color ScrollBarTrackColor
            {
                get { return m_scrollbarTrackColor; }
                set { m_scrollbarTrackColor = value; }
            }

            public Color ScrollBarArrowNormalColor
            {
                get { return m_scrollbarArrowNormalColor; }
                set { m_scrollbarArrowNormalColor = value; }
            }

            public Color ScrollBarArrowHotColor
            {
                get { return m_scrollbarArrowHotColor; }
                set { m_scrollbarArrowHotColor = value; }
            }

            public Color ScrollBarArrowPressedColor
            {
                get { return m_scrollbarArrowPressedColor; }
                set { m_scrollbarArrowPressedColor = value; }
            }

            public Color ScrollBarThumbNormalColor
            {
                get { return m_scrollbarThumbNormalColor; }
                set { m_scrollbarThumbNormalColor = value; }
            }

            public Color ScrollBarThumbMovingColor
            {
                get { return m_scrollbarThumbMovingColor; }
                set { m_scrollbarThumbMovingColor = value; }
            }

            public int ScrollBarMinimumThumbHight
            {
                get { return m_scrollbarMinimumThumbHeight; }
                set { m_scrollbarMinimumThumbHeight = value; }
            } 
            #endregion

            #region コンストラクタ
            /// <summary>
            /// Only stores its arguments and sets window styles; no controls exist until OnShown.
            /// </summary>
            public ItemsForm(int width, int height, Point location,
                Color borderColor,
                Color foreColor,
                Color backColor,
                Font font,
                System.Collections.Specialized.StringCollection stringCollection,
                string selectedText)
            {
                // With no auto-scaling, the pixel sizes passed by the owner are used exactly.
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

                AutoSize = false;
                AutoSizeMode = AutoSizeMode.GrowOnly;
                DoubleBuffered = true;
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;

                // Because StartPosition is Manual, this screen point is kept when the form is
                // shown.
                SetDesktopLocation(location.X, location.Y);

                m_size = new Size(width, height);
                m_borderColor = borderColor;
                ForeColor = foreColor;
                BackColor = backColor;
                m_font = font;
                m_itemArray = new string[stringCollection.Count];
                stringCollection.CopyTo(m_itemArray, 0);
                m_selectedText = selectedText;
            } 
            #endregion

            #region オーバーライド
            #region OnShown
            protected override void OnShown(EventArgs e)
            {
                // The form's size is applied only here, once it has been shown.
                Size = m_size;
                m_innerPanel = new Panel();
                m_innerPanel.Location = new Point(0, 0);

                int y = 0;
                int maxWidth = 0;
                foreach (string item in m_itemArray)
                {
                    Label lbl = new Label();
                    lbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    // AutoSize lets each label measure its natural height for the font before the
                    // width is fixed.
                    lbl.AutoSize = true;
                    lbl.BorderStyle = BorderStyle.None;
                    lbl.Font = m_font;
                    lbl.ForeColor = m_itemNormalForeColor;
                    lbl.Location = new Point(0, y);
                    lbl.Text = item;
                    lbl.TextAlign = ContentAlignment.MiddleLeft;
                    lbl.MouseEnter += new EventHandler(lbl_MouseEnter);
                    lbl.MouseLeave += new EventHandler(lbl_MouseLeave);
                    lbl.MouseMove += new MouseEventHandler(lbl_MouseMove);
                    lbl.MouseUp += new MouseEventHandler(lbl_MouseUp);
                    // Index of the item in the list, read back by CheckMouseUp; for duplicate
                    // strings every copy gets the index of the first one.
                    lbl.Tag = m_itemArray.ToList().IndexOf(item);
                    maxWidth = Math.Max(maxWidth, lbl.Width);
                    m_innerPanel.Controls.Add(lbl);
                    int tmpHeight = lbl.Height;
                    lbl.AutoSize = false;
                    // Labels are set to the panel's current width and anchored left and right, so
                    // they stretch when the panel is resized below, making the whole row
                    // hoverable.
                    lbl.Width = m_innerPanel.Width;
                    lbl.Height = tmpHeight;
                    lbl.Location = new Point(0, y);
                    // Labels stack without gaps; with 15-pixel labels they sit at 0, 15, 30 and so
                    // on.
                    y = lbl.Bottom;
                }

                // Content height plus 2 pixels.
                m_innerPanel.Size = new Size(this.Width - 2, y + 2);

                // Outer panel one pixel inside the border painted by OnPaint; it clips the inner
                // panel while that moves.
                Panel panel = new Panel();
                panel.Size = new Size(this.Width - 2, this.Height - 2);
                panel.Location = new Point(1, 1);

                ItemsFormVScrollBar vscrollBar = null;
                // E.g. a 100-pixel popup gives a 98-pixel panel; 10 labels of 15 give an inner
                // height of 152, so a bar is added.
                if (m_innerPanel.Height >= panel.Height)
                {
                    vscrollBar = new ItemsFormVScrollBar();
                    vscrollBar.Size = new Size(8, panel.Height - 2);
                    vscrollBar.Minimum = 0;
                    // With Maximum 152 and LargeChange 98, Value is clamped to 54, exactly how far
                    // the inner panel must move up to show its last row.
                    vscrollBar.Maximum = m_innerPanel.Height;
                    vscrollBar.LargeChange = panel.Height;
                    // マウスホイールのスピードっぽくした(10分割)
                    vscrollBar.SmallChange = (int)(m_innerPanel.Height * 0.1f);
                    vscrollBar.Value = 0;
                    vscrollBar.ArrowHoverColor = m_scrollbarArrowHotColor;
                    vscrollBar.ArrowNormalColor = m_scrollbarArrowNormalColor;
                    vscrollBar.ArrowPressedColor = m_scrollbarArrowPressedColor;
                    vscrollBar.MinimumThumbHeight = m_scrollbarMinimumThumbHeight;
                    vscrollBar.ThumbMovingColor = m_scrollbarThumbMovingColor;
                    vscrollBar.ThumbNormalColor = m_scrollbarThumbNormalColor;
                    vscrollBar.TrackColor = m_scrollbarTrackColor;
                    // Inner panel narrowed so its labels stop at the scroll bar.
                    m_innerPanel.Width -= vscrollBar.Width;
                    vscrollBar.Location = new Point(panel.Width - vscrollBar.Width - 1, 1);
                    vscrollBar.Scroll += new EventHandler(vscrollBar_Scroll);
                    panel.Controls.Add(vscrollBar);
                    panel.Controls.Add(m_innerPanel);
                    Controls.Add(panel);
                }
                else
                {
                    panel.Controls.Add(m_innerPanel);
                    // Without a bar, the panel and the form shrink to the content; 3 labels of 15
                    // give 47 and a 49-pixel form.
                    panel.Height = m_innerPanel.Height;

                    this.Height = panel.Height + 2;
                    this.Controls.Add(panel);
                }

                // Only when a bar exists: the first label matching the text is scrolled to the
                // top, and the Value setter clamps the value and raises Scroll, which moves the
                // panel.
                if (m_selectedText != null && m_selectedText != string.Empty && vscrollBar != null)
                {
                    foreach (Control control in m_innerPanel.Controls)
                    {
                        if (control is Label && control.Text == m_selectedText)
                        {
                            vscrollBar.Value = control.Top;
                            break;
                        }
                    }
                }

                base.OnShown(e);
            } 
            #endregion

            #region OnPaint
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                using (Pen pen = new Pen(m_borderColor, 1.0f))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            } 
            #endregion

            #region OnMouseWheel
            /// <summary>
            /// Looks for the bar inside the panels; a positive delta scrolls up by SmallChange, and
            /// the Value setter clamps the value and raises Scroll.
            /// </summary>
            protected override void OnMouseWheel(MouseEventArgs e)
            {
                foreach (Control control in Controls)
                {
                    if (control is Panel)
                    {
                        Panel panel = control as Panel;
                        foreach (Control innerControl in panel.Controls)
                        {
                            if (innerControl is ItemsFormVScrollBar)
                            {
                                ItemsFormVScrollBar vscrollbar = innerControl as ItemsFormVScrollBar;
                                if (vscrollbar.Enabled)
                                {
                                    vscrollbar.Value = Math.Sign(e.Delta) == 1 ? vscrollbar.Value - vscrollbar.SmallChange : vscrollbar.Value + vscrollbar.SmallChange;
                                }
                            }
                        }
                    }
                }
                base.OnMouseWheel(e);
            } 
            #endregion
            #endregion

            #region メソッド
            #region CheckMouseMove
            /// <summary>
            /// Resets every label, then highlights the one under the cursor; the screen cursor
            /// position is converted to each label's coordinates, so it works while another control
            /// has captured the mouse.
            /// </summary>
            public void CheckMouseMove()
            {
                foreach (Control rControl in m_innerPanel.Controls)
                {
                    if (rControl is Label)
                    {
                        // 通常時の色に戻す
                        ChangeLabelColors((Label)rControl, false);
                        Point tempPont = rControl.PointToClient(Cursor.Position);
                        if (rControl.ClientRectangle.Contains(tempPont))
                        {
                            ChangeLabelColors((Label)rControl, true);
                        }
                    }
                }
            } 
            #endregion

            #region CheckMouseUp
            /// <summary>
            /// Raises IndexChanged for the first label under the cursor and stops; nothing happens
            /// when the cursor is over no label.
            /// </summary>
            public void CheckMouseUp()
            {
                foreach (Control control in m_innerPanel.Controls)
                {
                    if (control is Label)
                    {
                        Point tempPont = control.PointToClient(Cursor.Position);
                        if (control.ClientRectangle.Contains(tempPont))
                        {
                            if (IndexChanged != null)
                            {
                                // The Tag holds the int stored in OnShown, so parsing its text
                                // gives the item index back.
                                IndexChanged(this, int.Parse(control.Tag.ToString()));
                            }
                            return;
                        }
                    }
                }
            } 
            #endregion

            #region ChangeLabelColors
            private void ChangeLabelColors(Label lbl, bool hot)
            {
                lbl.ForeColor = hot ? m_itemHotForeColor : m_itemNormalForeColor;
                // The non-hot background follows the parent, the inner panel.
                lbl.BackColor = hot ? m_itemHotBackColor : lbl.Parent.BackColor;
            } 
            #endregion
            #endregion

            #region イベント
            #region lbl_MouseEnter
            private void lbl_MouseEnter(object sender, EventArgs e)
            {
                Label label = sender as Label;
                if (label != null)
                {
                    ChangeLabelColors(label, true);
                }
            } 
            #endregion

            #region lbl_MouseLeave
            private void lbl_MouseLeave(object sender, EventArgs e)
            {
                Label label = sender as Label;
                if (label != null)
                {
                    ChangeLabelColors(label, false);
                }
            } 
            #endregion

            #region lbl_MouseUp
            private void lbl_MouseUp(object sender, MouseEventArgs e)
            {
                // The pick uses the cursor position, not the sender, so it goes through the same
                // check the owner's button uses.
                CheckMouseUp();
            } 
            #endregion

            #region lbl_MouseMove
            private void lbl_MouseMove(object sender, MouseEventArgs e)
            {
                CheckMouseMove();
            } 
            #endregion

            #region vscrollBar_Scroll
            private void vscrollBar_Scroll(object sender, EventArgs e)
            {
                ItemsFormVScrollBar vscrollBar = sender as ItemsFormVScrollBar;
                if (vscrollBar != null)
                {
                    // Moves the inner panel up by the value; e.g. Value 54 sets Top to -54,
                    // showing the last rows.
                    m_innerPanel.Top = -vscrollBar.Value;
                    vscrollBar.Refresh();
                }
            } 
            #endregion
            #endregion
        }
        #endregion
    }
}
