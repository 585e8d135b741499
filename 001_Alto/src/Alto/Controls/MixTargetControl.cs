/*
 * Draws a row of vertical bands, each covering a horizontal slice of the control given as a
 * fraction of its width, with heights kept as fractions of the control's height, and lets the user
 * edit those heights with the mouse, keyboard and selection gestures. ResetRectangles turns the
 * width and height lists into pixel rectangles. Setup, every edit and every resize rerun it before
 * repainting, and OnPaint draws only from those rectangles and the selection state in m_msData.
 * Hovering decides whether a press lands on a band's top edge, pressing records the start point,
 * moving drags heights, draws a rubber band or sets heights free-hand, and releasing raises the
 * final change events or runs click and Ctrl/Shift selection. Key events track Ctrl and Shift and
 * step the heights of selected bands. Listeners receive band indexes with heights clamped to 0..1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace Alto.Controls
{
    public class MixTargetControl : UserControl
    {
        //#########################################################

        #region event

        public event OnBandValueChangEventHandler OnBandValueChanging;
        /// <summary>
        /// Raised with a band index and its height clamped to 0..1 when a drag ends, on each move
        /// of a free-hand drag, and on clicks, key edits and menu commands.
        /// </summary>
        public event OnBandValueChangEventHandler OnBandValueChanged;
        /// <summary>
        /// Raised with the band index when the unpressed pointer moves into a band other than the
        /// last one reported.
        /// </summary>
        public event OnBandOverEventHandler OnBandOver;

        #endregion event

        #region public property

        /// <summary>
        /// 帯の幅（x）のリスト。1までの範囲で入力します
        /// </summary>
        public List<float> WidthList
        {
            // Stores the caller's list as it is; the rectangles are not rebuilt until
            // ResetRectangles runs again on a resize or an edit.
            set { m_widthList = value; }
        }

        /// <summary>
        /// 帯の高さのリスト
        /// </summary>
        public List<float> HeightList
        {
            get
            {
                // Returns a new list, so clamping never changes the stored values: {-0.2, 0.5,
                // 1.3} comes back as {0, 0.5, 1}.
                List<float> rtnList = new List<float>();
                if (m_heightList == null) return rtnList;
                float f;
                foreach (float item in m_heightList)
                {
                    f = item;
                    if (f < 0) rtnList.Add(0);
                    else if (f > 1) rtnList.Add(1);
                    else rtnList.Add(f);
                }
                return rtnList;
            }
            // The caller's list object becomes the one that mouse and key edits write into.
            set { m_heightList = value; }
        }

        /// <summary>
        /// Read only by the one-argument SetInitialRectangles, so changing it later leaves existing
        /// bands as they are.
        /// </summary>
        private float m_defaultHeight = 0.7f;
        /// <summary>
        /// 帯のデフォルトの高さ
        /// </summary>
        public float DefaultHeight
        {
            get { return m_defaultHeight; }
            set
            {
                m_defaultHeight = value;
                // Clamps to 0..1: 1.4 is stored as 1 and -0.3 as 0.
                if (m_defaultHeight > 1) m_defaultHeight = 1;
                if (m_defaultHeight < 0) m_defaultHeight = 0;
            }
        }


        /// <summary>
        /// With the 90-degree brush in OnPaint, this colour is at the top of the background and
        /// BackgroundColor2 is at the bottom.
        /// </summary>
        private Color m_backColor1 = Color.White;
        /// <summary>
        /// コントロール背景色Gradationの初期色
        /// 何を描いても基本的に上書きされない
        /// </summary>
        public Color BackgroundColor1
        {
            set
            {
                m_backColor1 = value;
                Invalidate();
            }
        }

        private Color m_backColor2 = Color.White;
        /// <summary>
        /// コントロール背景色Gradationの最終色
        /// </summary>
        public Color BackgroundColor2
        {
            set
            {
                m_backColor2 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The band gradient uses the same 90-degree direction, so BarColor1 is at each band's top
        /// edge and BarColor2 at its bottom.
        /// </summary>
        private Color m_rectColor1 = Color.Black;
        /// <summary>
        /// 帯Gradationの上部の色
        /// </summary>
        public Color BarColor1
        {
            set
            {
                m_rectColor1 = value;
                Invalidate();
            }
        }

        private Color m_rectColor2 = Color.Black;
        /// <summary>
        /// 帯Gradationの下部の色
        /// </summary>
        public Color BarColor2
        {
            set
            {
                m_rectColor2 = value;
                Invalidate();
            }
        }

        private Color m_rectEdgeColor = Color.Green;
        /// <summary>
        /// 帯のエッジの色
        /// </summary>
        public Color BarEdgeColor
        {
            set
            {
                m_rectEdgeColor = value;
                Invalidate();
            }
        }

        private Color m_selectionColor = Color.DarkOrange;
        /// <summary>
        /// 帯のRange図形の色
        /// </summary>
        public Color SelectionColor
        {
            set
            {
                m_selectionColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Passed to Color.FromArgb on every paint; a value outside 0..255 makes it throw
        /// ArgumentException, which OnPaint catches and shows.
        /// </summary>
        private int m_selectionAlpha = 128;
        /// <summary>
        /// 範囲選択図形のAlpha値
        /// </summary>
        public int SelectionAlpha
        {
            set
            {
                m_selectionAlpha = value;
                Invalidate();
            }
        }

        private Color m_selectionEdgeColor = Color.Yellow;
        /// <summary>
        /// 範囲選択図形のエッジの色
        /// </summary>
        public Color SelectionEdgeColor
        {
            set
            {
                m_selectionEdgeColor = value;
                Invalidate();
            }
        }

        private Color m_selectedRectColor = Color.Yellow;
        /// <summary>
        /// 帯の選択されているということを表わす色
        /// </summary>
        public Color SelectedBarColor
        {
            set
            {
                m_selectedRectColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Used the same way as SelectionAlpha, for the overlay on selected bands.
        /// </summary>
        private int m_selectedRectAlpha = 128;
        /// <summary>
        /// 選択されているということを表わす色のAlpha値
        /// </summary>
        public int SelectedBarAlpha
        {
            set
            {
                m_selectedRectAlpha = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Exposes the live list, not a copy; GetMultiSelectedIndexList swaps in a new list object,
        /// so a reference held by a caller can stop tracking the selection.
        /// </summary>
        public List<int> SelectedIndexList { get { return m_msData.SelectedIndexList; } }

        private bool m_bReadOnly = false;
        /// <summary>
        /// 読込専用にする
        /// </summary>
        public bool ReadOnly
        {
            // When true, mouse presses, releases, key edits and the resize cursor are ignored, but
            // OnBandOver and Ctrl/Shift tracking still work.
            get { return m_bReadOnly; }
            set { m_bReadOnly = value; }
        }


        #endregion public property

        #region private property

        /// <summary>
        /// Left edges of the bands as fractions of the control width; each band runs to the next
        /// entry, and the last one runs past the right edge.
        /// </summary>
        private List<float> m_widthList;
        private List<float> m_heightList;

        /// <summary>
        /// Selection and gesture state that the mouse, key and paint code all share; it is a struct
        /// held in a field, so member assignments change it in place.
        /// </summary>
        private MultiSelectionData m_msData;

        // ポイント(x, y)から(x + width, height)の座標で作ったRectangle
        // 帯のサイズを(100, 100)とすると、
        // 0 < x < 1 の時の座標群の(x, y, width)は、それぞれ(100 * x, 100, 100)
        private List<RectangleF> m_rectList;

        /// <summary>
        /// Index of the band whose top edge the pointer last hovered; a drag starting there moves
        /// that band.
        /// </summary>
        private int m_changeHeightIndex;
        /// <summary>
        /// Updated only while no button is pressed, so during a drag it still tells whether the
        /// press began on a top edge.
        /// </summary>
        private bool m_bIsCursorInSizebleZone;

        /// <summary>
        /// Set between a left press and its release while the control is editable; MouseMove reads
        /// it to choose drag handling.
        /// </summary>
        private bool m_bIsMouseLeftDown;
        private Point m_mouseLeftDownLocation;
        /// <summary>
        /// Set by edge drags only; MouseUp uses it to send final change events instead of click or
        /// selection handling.
        /// </summary>
        private bool m_bMovedMouseAfterMouseDown;

        // Cursorを変えたのかを判断する
        // 一度変えたら変えないようにする
        private bool m_bChangedCursor;

        // OnBandOver event発生用
        private int m_currentMouseOverBandIndex = -1;

        /// <summary>
        /// Owns the context menu so that Dispose releases it.
        /// </summary>
        private IContainer components;
        private ContextMenuStrip m_contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem sameValueToolStripMenuItem;

        #endregion private property

        //#########################################################

        #region public method

        public MixTargetControl()
        {
            // Runs before the lists are created; it only builds the menu and wires handlers, so no
            // handler runs during it.
            InitializeComponent();

            m_rectList = new List<RectangleF>();
            m_msData = new MultiSelectionData();
            // The struct's list starts null, and every selection path calls methods on it, so it
            // has to exist from the start.
            m_msData.SelectedIndexList = new List<int>();
        }

        /// <summary>
        /// 初期の帯を作成する。帯の高さはDefaultHeightとなる。
        /// </summary>
        /// <param name="widthList">帯のX座標のリストで、帯の左上部となる</param>
        public void SetInitialRectangles(List<float> widthList)
        {
            m_widthList = widthList;
            m_heightList = new List<float>();
            for (int i = 0; i < m_widthList.Count; i++)
            {
                // Gives every band the same starting height; with DefaultHeight 0.7 and three
                // widths the list is {0.7, 0.7, 0.7}.
                m_heightList.Add(m_defaultHeight);
            }

            ResetRectangles();
            Invalidate();
        }

        /// <summary>
        /// 初期の帯を作成する
        /// </summary>
        /// <param name="widthList">帯のX座標のリストで、帯の左上部となる</param>
        /// <param name="heightList">帯の高さのリスト</param>
        public void SetInitialRectangles(List<float> widthList, List<float> heightList)
        {
            // heightList needs at least as many entries as widthList, because ResetRectangles
            // indexes heights by width index.
            m_widthList = widthList;
            m_heightList = heightList;

            ResetRectangles();
            Invalidate();
        }

        #endregion public method

        //#########################################################

        #region private method

        // m_rectListに値を設定する。
        // 色々なメソッドから呼ばれるため、メソッドを作成している
        private void ResetRectangles()
        {
            // Leaves the old rectangles in place until both lists are set.
            if (m_widthList == null || m_heightList == null) return;

            m_rectList.Clear();
            for (int i = 0; i < m_widthList.Count; i++)
            {
                RectangleF rect = new RectangleF();

                float height = m_heightList[i];
                // A NaN height is drawn as an empty band instead of spreading NaN into the
                // rectangle.
                if (float.IsNaN(height)) height = 0;

                // Bands grow up from the bottom edge: with Height 100 and height 0.7, Y is 30 and
                // Height is 70.
                rect.Y = Height - Height * height;
                rect.Height = Height * height;
                rect.X = Width * m_widthList[i];
                // The last band gets the full control width, so it always reaches the right edge;
                // with Width 200 and widths {0, 0.25, 0.5} the bands start at 0, 50 and 100 with
                // widths 50, 50 and 200.
                if (i + 1 == m_widthList.Count) rect.Width = Width;
                else rect.Width = Width * m_widthList[i + 1] - rect.X;
                m_rectList.Add(rect);
            }
        }

        // 高さ変更可能(帯の)領域かを返す
        private bool CheckCursorInSizebleZone(RectangleF rect, Point location)
        {
            // True within 10 px above or below the band's top edge and inside its horizontal span;
            // both ends of the span count.
            if (location.X >= rect.X && location.X <= (rect.X + rect.Width))
            {
                float rectY = rect.Y;
                // Clamps the edge to the client area so that bands taller than the control, or
                // pushed below it, can still be grabbed at the border.
                if (rectY < 0) rectY = 0;
                if (rectY > Height) rectY = Height;

                if (location.Y >= (rectY - 10) && location.Y <= (rectY + 10)) return true;
            }

            return false;
        }

        // 値の変更メソッド
        private void ChangeHeightForSingle(int index, int mouseY, bool callEvent)
        {
            // -1 comes from GetCursorInsideRectIndex when no single band holds the point; nothing
            // changes then.
            if (index == -1) return;
            // A single edit always leaves just this band selected, which is also what
            // ChangeHeightSingleOrMulti then reports as changing.
            m_msData.SelectedIndexList.Clear();
            m_msData.SelectedIndexList.Add(index);

            // The height is not clamped, so a pointer above the control stores a value above 1.
            m_heightList[index] = GetNewHeight(mouseY);

            ResetRectangles();
            Invalidate();

            // False during drags, where MouseUp sends the final event; true for clicks.
            if (callEvent) CallOnBandValueChanged(index);
        }

        // 値の変更メソッド、MouseMomentの中でしか呼ばれない
        private void ChangeHeightForMultiSelection(int mouseY)
        {
            // Every selected band moves by the same pixel offset as the grabbed edge: grabbed top
            // 30 and pointer at 20 give gap -10, so a band with top 50 gets top 40, which is
            // height 0.6 when Height is 100.
            float gap = mouseY - m_rectList[m_changeHeightIndex].Y;
            foreach (int index in m_msData.SelectedIndexList)
            {
                m_heightList[index] = GetNewHeight(m_rectList[index].Top + gap);
            }

            ResetRectangles();
            // Refresh paints at once, so the bands follow each mouse move.
            Refresh();
        }

        private float GetNewHeight(float mouseY)
        {
            // Turns a Y pixel into a height fraction measured from the bottom: Y 25 with Height
            // 100 gives 0.75.
            float newValue = 1 - mouseY / Height;
            return newValue;
        }

        // 値の変更メソッド、MouseMomentの中でしか呼ばれない
        private void ChangeHeightSingleOrMulti(int mouseY)
        {
            // Tells MouseUp that this press became a drag, so the release sends OnBandValueChanged
            // instead of running click handling.
            m_bMovedMouseAfterMouseDown = true;

            // HasHeightChange was set while hovering when the grabbed edge belongs to a selected
            // band.
            if (m_msData.HasHeightChange) ChangeHeightForMultiSelection(mouseY);
            else ChangeHeightForSingle(m_changeHeightIndex, mouseY, false);

            // イベントの発行
            m_msData.SelectedIndexList.ForEach(delegate (int index)
            {
                // Sent for every band in the selection, which after a single drag holds only the
                // dragged band.
                CallOnBandValueChanging(index);
            });

        }

        // Multiselection、MouseMomentの中でしか呼ばれない
        private void MultiSelectionByMouse(Point mouseLocation)
        {
            // ByMouse makes OnPaint draw the rubber-band rectangle until a release clears it.
            m_msData.ByMouse = true;
            m_msData.MouseLocation = mouseLocation;
            m_msData.Rect = GetMultiSelectionRectangle();

            Refresh();

            // The flag keeps the Cross cursor from being set again on every move; MouseMove clears
            // the flag once the button is up.
            if (!m_bChangedCursor)
            {
                Cursor = Cursors.Cross;
                m_bChangedCursor = true;
            }
        }

        private Rectangle GetMultiSelectionRectangle()
        {
            Rectangle rect = new Rectangle();
            // Builds a rectangle with positive size whichever way the drag goes from the press
            // point.
            if (m_msData.MouseLocation.X > m_mouseLeftDownLocation.X)
            {
                rect.X = m_mouseLeftDownLocation.X;
                rect.Width = m_msData.MouseLocation.X - m_mouseLeftDownLocation.X;
            }
            else
            {
                rect.X = m_msData.MouseLocation.X;
                rect.Width = m_mouseLeftDownLocation.X - m_msData.MouseLocation.X;
            }
            if (m_msData.MouseLocation.Y > m_mouseLeftDownLocation.Y)
            {
                rect.Y = m_mouseLeftDownLocation.Y;
                rect.Height = m_msData.MouseLocation.Y - m_mouseLeftDownLocation.Y;
            }
            else
            {
                rect.Y = m_msData.MouseLocation.Y;
                rect.Height = m_mouseLeftDownLocation.Y - m_msData.MouseLocation.Y;
            }
            // Clips the rectangle to the client area: a left edge at -20 with width 50 becomes X 0
            // with width 30.
            if (rect.X < 0)
            {
                rect.Width += rect.X;
                rect.X = 0;
            }
            else if (rect.Right > Width) rect.Width = Width - rect.X - 1;
            if (rect.Y < 0)
            {
                rect.Height += rect.Y;
                rect.Y = 0;
            }
            else if (rect.Bottom > Height) rect.Height = Height - rect.Y - 1;

            return rect;
        }

        // paint呼び出し
        private void ChangeHeightByClick(Point mouseLocation)
        {
            // Clears first so that a failed lookup (-1) still leaves the selection empty.
            m_msData.SelectedIndexList.Clear();
            ChangeHeightForSingle(GetCursorInsideRectIndex(mouseLocation), mouseLocation.Y, true);
        }

        // 成功時：指定されているポイントが含まれるRectangleのIndex、失敗時：-1
        private int GetCursorInsideRectIndex(Point point)
        {
            try
            {
                // Matches on X only, so any height counts; a point exactly on a shared edge
                // matches two bands, Single throws, and the result is -1, the same as no match.
                return m_rectList.IndexOf(m_rectList.Single(rect =>
                {
                    return point.X >= rect.X && point.X <= (rect.X + rect.Width);
                }));
            }
            catch
            {
                return -1;
            }
        }

        private void GetMultiSelectedIndexList()
        {
            // Stops the rubber band being drawn on the next paint.
            m_msData.ByMouse = false;
            m_msData.SelectedIndexList.Clear();
            // Replaces the list object rather than filling the cleared one.
            m_msData.SelectedIndexList = GetMultiSelectionRectContainRectIndexList();
            Invalidate();
        }

        // multiSelectionRectを含むRectangleのIndexを返す
        private List<int> GetMultiSelectionRectContainRectIndexList()
        {
            List<int> rtnList = new List<int>();

            // Collection starts at the band that holds the rectangle's left edge, so if no band
            // holds it the result is empty.
            bool firstIndexFlg = false;
            foreach (RectangleF rect in m_rectList)
            {


                // FirstIndexGetter
                if (!firstIndexFlg)
                {
                    if (m_msData.Rect.Left >= rect.X && m_msData.Rect.Left <= (rect.X + rect.Width))
                    {
                        firstIndexFlg = true;
                    }
                }

                if (firstIndexFlg)
                {
                    // Keeps a band only if its top is at or above the selection's bottom, that is,
                    // the band reaches up into the selection's rows.
                    if (rect.Top <= m_msData.Rect.Bottom)
                        rtnList.Add(m_rectList.IndexOf(rect));

                    // Stops after the band that holds the right edge: a drag from x 60 to x 120
                    // over bands starting at 0, 50 and 100 collects indexes 1 and 2.
                    if (m_msData.Rect.Right >= rect.X && m_msData.Rect.Right <= (rect.X + rect.Width))
                    {
                        break;
                    }
                }
            }
            return rtnList;
        }

        private void CallMouseUpAction(Point mouseLocation)
        {
            // A release within 5 px of the press point in each direction counts as a click.
            Rectangle allowRect = new Rectangle(m_mouseLeftDownLocation.X - 5, m_mouseLeftDownLocation.Y - 5, 10, 10);
            if (allowRect.Contains(mouseLocation))
            {
                ChangeHeightByClick(mouseLocation);
                m_msData.ByMouse = false;
                Invalidate();
            }
        }

        private void MultiSelectionWithCtrlOrShift(Point mouseLocation)
        {
            // Ctrl+Shift toggles bands, Ctrl alone replaces the selection with the rubber-band
            // result, and Shift alone extends a range.
            if (m_msData.DownControl && m_msData.DownShift)
            {
                MultiSelectionWithCtrl(mouseLocation);
            }
            else if (m_msData.DownControl && !m_msData.DownShift)
            {
                GetMultiSelectedIndexList();
            }
            else if (!m_msData.DownControl && m_msData.DownShift)
            {
                MultiSelectionWithShift(mouseLocation);
            }
        }

        private void MultiSelectionWithCtrl(Point mouseLocation)
        {
            // Press and release at exactly the same pixel toggle one band; any other release
            // toggles every band inside the dragged rectangle.
            if (m_mouseLeftDownLocation == mouseLocation)
            {
                int index = GetCursorInsideRectIndex(mouseLocation);
                if (index == -1)
                    return;
                // Counts only if the point is inside the band's drawn height, so clicking empty
                // space above a band does nothing.
                if (!CheckCursorInsideRectangle(index, mouseLocation)) return;

                // Toggles membership, so Ctrl+Shift-clicking the same band twice leaves it
                // unselected.
                if (!m_msData.SelectedIndexList.Contains(index))
                {
                    m_msData.SelectedIndexList.Add(index);
                }
                else
                {
                    m_msData.SelectedIndexList.Remove(index);
                }
            }
            else
            {
                // The Ctrl+Shift release drag toggles each band in the rectangle instead of
                // replacing the selection.
                RangeSelectionWithCtrl();
            }
            Invalidate();
        }

        private void RangeSelectionWithCtrl()
        {
            m_msData.ByMouse = false;
            // The rectangle comes from the last MultiSelectionByMouse call, which MouseMove makes
            // only while Ctrl alone is held.
            foreach (int i in GetMultiSelectionRectContainRectIndexList())
            {
                if (m_msData.SelectedIndexList.Contains(i))
                {
                    m_msData.SelectedIndexList.Remove(i);
                }
                else
                {
                    m_msData.SelectedIndexList.Add(i);
                }
            }
        }

        // これはものすごく特殊で、一番最初の選択したものを基準にして
        // Shiftを押し続けながらクリックすると、最初の選択したものから
        // 最後にクリックしたものまで選択できるかなり特殊なものである
        private void MultiSelectionWithShift(Point mouseLocation)
        {
            if (m_mouseLeftDownLocation == mouseLocation)
            {
                int index = GetCursorInsideRectIndex(mouseLocation);
                if (index == -1)
                    return;
                if (!CheckCursorInsideRectangle(index, mouseLocation)) return;

                // The anchor is the first selected index, or 0 when nothing is selected.
                int baseIndex = 0;
                if (m_msData.SelectedIndexList.Count != 0)
                    baseIndex = m_msData.SelectedIndexList.First();
                m_msData.SelectedIndexList.Clear();
                // Putting the anchor first keeps it as First() for the next Shift-click.
                m_msData.SelectedIndexList.Add(baseIndex);

                int startIndex = 0;
                int endIndex = 0;

                // Anchor 2 and click 5 select 2, 3, 4, 5; anchor 5 and click 2 give the list {5,
                // 2, 3, 4}, because the loop stops before the anchor, which is already in the
                // list.
                if (baseIndex <= index)
                {
                    startIndex = baseIndex;
                    endIndex = index + 1;
                }
                else
                {
                    startIndex = index;
                    endIndex = baseIndex;
                }
                for (int i = startIndex; i < endIndex; i++)
                {
                    if (!m_msData.SelectedIndexList.Contains(i))
                        m_msData.SelectedIndexList.Add(i);
                }
            }
            else
            {
                GetMultiSelectedIndexList();
            }
            Invalidate();
        }

        private bool CheckCursorInsideRectangle(int index, Point point)
        {
            // Top and Bottom are the band's drawn extent, and both ends count.
            if (point.Y >= m_rectList[index].Top && point.Y <= m_rectList[index].Bottom)
                return true;
            else
                return false;
        }

        private void SetSameHeightToAllRectangle(float height)
        {
            for (int i = 0; i < m_heightList.Count; i++)
            {
                m_heightList[i] = height;
                // The event reads m_heightList, so it already sees the new value before the
                // rectangles are rebuilt.
                CallOnBandValueChanged(i); 
            }
            ResetRectangles();
            Invalidate();
        }

        #region Event

        private void CallOnBandValueChanged(int index)
        {
            if (OnBandValueChanged != null)
            {
                float value = m_heightList[index];
                // Listeners always get 0..1 even when a drag or a key step has pushed the stored
                // height past either end.
                if (value >= 1) value = 1;
                if (value <= 0) value = 0;

                OnBandValueChanged(index, value);
            }
        }

        private void CallOnBandValueChanging(int index)
        {
            if (OnBandValueChanging != null)
            {
                float value = m_heightList[index];
                if (value >= 1) value = 1;
                if (value <= 0) value = 0;

                OnBandValueChanging(index, value);
            }
        }

        #endregion Event

        // # About TrackBar

        // mouseMove_Pointing
        // MouseDownのメソッドとほんとに似ているが
        // Indexを更新しているため、やっぱりMethod化しておきたい
        // どちらも、LeftClickした時にしか現在位置は判断されない
        private void ChangeContinuousChangeHeight(Point mousePos)
        {
            // Free-hand mode selects nothing; each move writes only the band under the pointer.
            m_msData.SelectedIndexList.Clear();

            foreach (RectangleF rect in m_rectList)
            {
                // Tests the full control height, so the pointer sets a band's height at any Y
                // inside its horizontal span.
                RectangleF fullHeightRect = new RectangleF(rect.X, 0, rect.Width, Height);
                if (fullHeightRect.Contains(mousePos))
                {
                    int currentRectIndex = m_rectList.IndexOf(rect);

                    m_heightList[currentRectIndex] = GetNewHeight(mousePos.Y);

                    ResetRectangles();
                    Refresh();

                    // Sent on every move, not only on release, because this path does not set the
                    // moved flag.
                    CallOnBandValueChanged(currentRectIndex);

                    break;
                }
            }

            // Only the flag is set here; the cursor itself is left unchanged.
            if (!m_bChangedCursor)
            {
                m_bChangedCursor = true;
            }
        }

        #endregion private method

        //#########################################################

        #region control
        #region Draw

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // ControlをEffectZoneの色にする
                e.Graphics.Clear(Color.White);
                // ClientRectangle with zero width or height, as when the control is collapsed,
                // makes LinearGradientBrush throw ArgumentException, which the catch below
                // reports.
                LinearGradientBrush lgb = new LinearGradientBrush(ClientRectangle, m_backColor1, m_backColor2, 90f);
                e.Graphics.FillRectangle(lgb, ClientRectangle);
                lgb.Dispose();


                if (m_rectList != null)
                {
                    // A single overlay brush is created before the loop and reused for every
                    // selected band.
                    SolidBrush selectedRectBgbrush = new SolidBrush(Color.FromArgb(m_selectedRectAlpha, m_selectedRectColor));
                    foreach (RectangleF rect in m_rectList)
                    {
                        RectangleF resizedRect = rect;
                        // Clamps only Y, not Height, so a band with a stored height above 1 is
                        // drawn from the top of the control.
                        if (resizedRect.Y < 0) resizedRect.Y = 0;
                        if (resizedRect.Y > Height) resizedRect.Y = Height;

                        // ゼロ値を描かない
                        if (resizedRect.Height != 0)
                        {
                            lgb = new LinearGradientBrush(resizedRect, m_rectColor1, m_rectColor2, 90f);
                            e.Graphics.FillRectangle(lgb, resizedRect);
                            lgb.Dispose();
                            Pen rectEdgePen = new Pen(m_rectEdgeColor);
                            e.Graphics.DrawRectangle(rectEdgePen, resizedRect.X, resizedRect.Y, resizedRect.Width, resizedRect.Height);
                            rectEdgePen.Dispose();
                            // IndexOf compares by value, so selection is matched to the first
                            // rectangle equal to this one.
                            if (m_msData.SelectedIndexList.Contains(m_rectList.IndexOf(rect)))
                                e.Graphics.FillRectangle(selectedRectBgbrush, resizedRect);
                        }
                    }
                    selectedRectBgbrush.Dispose();
                }
                // The drag rectangle is drawn last, so it sits on top of the bands.
                if (m_msData.ByMouse)
                {
                    SolidBrush bgbrush = new SolidBrush(Color.FromArgb(m_selectionAlpha, m_selectionColor));
                    e.Graphics.FillRectangle(bgbrush, m_msData.Rect);

                    Pen edgePen = new Pen(m_selectionEdgeColor);
                    e.Graphics.DrawRectangle(edgePen, m_msData.Rect);

                    bgbrush.Dispose();
                    edgePen.Dispose();
                }
            }
            catch (ArgumentException exp)
            {
                // Paint errors are shown in a message box instead of escaping OnPaint.
                MessageBox.Show(exp.ToString());
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Every key, arrows and Page keys included, goes to KeyDown instead of moving focus,
            // so the height stepping keys reach the control.
            return true;
        }

        #endregion Draw

        #endregion control

        //#########################################################

        // TrackBarをリサイズしてもそこは領域に存在するように
        // ControlのSizeが変わったらRectangleもやり直しIndex間違っている
        private void MixTargetControl_Resize(object sender, EventArgs e)
        {
            // Pixel rectangles depend on the client size, so they are rebuilt and painted right
            // away.
            ResetRectangles();
            Refresh();
        }

        // MouseMove判定
        private void MixTargetControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bIsMouseLeftDown)
            {

                // Edge drag takes priority over the modifier keys because the flag was fixed at
                // press time.
                if (m_bIsCursorInSizebleZone)
                {
                    ChangeHeightSingleOrMulti(e.Y);
                }
                else if (m_msData.DownControl && !m_msData.DownShift)
                {
                    // Ctrl alone draws a rubber band; Shift, alone or with Ctrl, gives nothing
                    // while moving and is handled on release.
                    MultiSelectionByMouse(e.Location);
                }
                else if (!m_msData.DownControl && !m_msData.DownShift)
                {
                    // Without modifiers, a press off any edge paints heights free-hand as the
                    // pointer moves.
                    ChangeContinuousChangeHeight(e.Location);
                }


                return;
            }
            else    // when mouse not down
            {
                // The hover loop runs only when someone listens to OnBandOver.
                if (OnBandOver != null)
                {
                    foreach (RectangleF rect in m_rectList)
                    {
                        RectangleF fullHeightRect = new RectangleF(rect.X, 0, rect.Width, Height);
                        if (fullHeightRect.Contains(e.Location))
                        {
                            int currentRectIndex = m_rectList.IndexOf(rect);

                            // Reports a band once per entry; m_currentMouseOverBandIndex stays the
                            // same until a different band is entered or the pointer leaves the
                            // control.
                            if (currentRectIndex != m_currentMouseOverBandIndex)
                            {
                                OnBandOver(currentRectIndex);
                                m_currentMouseOverBandIndex = currentRectIndex;
                                break;
                            }
                        }
                    }
                }

                if (!m_bReadOnly)
                {
                    // change cursor shape
                    foreach (RectangleF rect in m_rectList)
                    {
                        if (CheckCursorInSizebleZone(rect, e.Location))
                        {
                            Cursor = Cursors.SizeNS;

                            // Records which edge is hovered so that a press here drags that band.
                            m_changeHeightIndex = m_rectList.IndexOf(rect);
                            // Hovering a selected band's edge arms a group drag, which also stops
                            // MouseDown from clearing the selection.
                            if (m_msData.SelectedIndexList.Contains(m_changeHeightIndex)) m_msData.HasHeightChange = true;
                            else m_msData.HasHeightChange = false;

                            m_bIsCursorInSizebleZone = true;

                            // Returns with the SizeNS cursor set, skipping the reset below.
                            return;
                        }
                    }
                }

                // Reached when no edge is hovered or the control is read-only; it restores the
                // cursor and disarms edge dragging.
                this.Cursor = Cursors.Default;
                m_bChangedCursor = false;

                m_bIsCursorInSizebleZone = false;
            }
        }

        private void MixTargetControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !m_bReadOnly)
            {
                m_bIsMouseLeftDown = true;
                m_mouseLeftDownLocation = e.Location;
                // A plain press clears the selection, but Ctrl, Shift or a group-drag edge keep
                // it.
                if (!m_msData.DownControl && !m_msData.DownShift && !m_msData.HasHeightChange)
                {
                    m_msData.SelectedIndexList.Clear();
                }
                Refresh();
            }
        }

        private void MixTargetControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !m_bReadOnly)
            {
                // The flag clears before anything else so that later moves count as hovering
                // again.
                m_bIsMouseLeftDown = false;

                // After a drag the release only confirms the values; selection and click logic are
                // skipped.
                if (m_bMovedMouseAfterMouseDown)
                {
                    foreach (int index in m_msData.SelectedIndexList)
                        CallOnBandValueChanged(index);
                    m_bMovedMouseAfterMouseDown = false;
                    return;
                }

                // A press on an edge that never moved does nothing on release.
                if (!m_bIsCursorInSizebleZone)
                {
                    if (m_msData.DownControl || m_msData.DownShift)
                    {
                        MultiSelectionWithCtrlOrShift(e.Location);
                    }
                    else
                    {
                        CallMouseUpAction(e.Location);
                    }
                }
            }
        }

        private void MixTargetControl_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void MixTargetControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifier state comes only from key events, so it updates only while the control has
            // focus.
            m_msData.DownControl = e.Control;
            m_msData.DownShift = e.Shift;

            if (!m_bReadOnly)
            {
                switch (e.KeyCode)
                {
                    case Keys.Left:
                        break;
                    case Keys.Right:
                        break;

                    case Keys.Escape:
                        m_msData.SelectedIndexList.Clear();
                        Refresh();
                        break;

                    // Home sets each selected band to 1 and End sets it to 0; the events come
                    // before the rectangles are rebuilt, but they read the list, so they carry the
                    // new values.
                    case Keys.Home:
                        foreach (int index in m_msData.SelectedIndexList)
                        {
                            m_heightList[index] = 1;
                            CallOnBandValueChanged(index); 
                        }
                        ResetRectangles();
                        Refresh();
                        break;

                    case Keys.End:
                        foreach (int index in m_msData.SelectedIndexList)
                        {
                            m_heightList[index] = 0;
                            CallOnBandValueChanged(index); 
                        }
                        ResetRectangles();
                        Refresh();
                        break;

                    // Up and Down step by 0.01, and PageUp and PageDown by 0.1, with no clamp;
                    // 0.95 plus one PageUp is stored as 1.05 and reported as 1.
                    case Keys.Up:
                        foreach (int index in m_msData.SelectedIndexList)
                        {
                            m_heightList[index] += 0.01f;
                            CallOnBandValueChanged(index); 
                        }
                        ResetRectangles();
                        Refresh();
                        break;

                    case Keys.Down:
                        foreach (int index in m_msData.SelectedIndexList)
                        {
                            m_heightList[index] -= 0.01f;
                            CallOnBandValueChanged(index); 
                        }
                        ResetRectangles();
                        Refresh();
                        break;

                    case Keys.PageUp:
                        foreach (int index in m_msData.SelectedIndexList)
                        {
                            m_heightList[index] += 0.1f;
                            CallOnBandValueChanged(index); 
                        }
                        ResetRectangles();
                        Refresh();
                        break;

                    case Keys.PageDown:
                        foreach (int index in m_msData.SelectedIndexList)
                        {
                            m_heightList[index] -= 0.1f;
                            CallOnBandValueChanged(index); 
                        }
                        ResetRectangles();
                        Refresh();
                        break;
                }
            }
        }

        private void MixTargetControl_KeyUp(object sender, KeyEventArgs e)
        {
            m_msData.DownControl = e.Control;
            m_msData.DownShift = e.Shift;
        }

        private void MixTargetControl_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the index makes the next entry into any band, even the same one, raise
            // OnBandOver again.
            m_currentMouseOverBandIndex = -1;
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Sets every band to 0 and raises OnBandValueChanged for each one.
            SetSameHeightToAllRectangle(0);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Sets every band to 1 and raises OnBandValueChanged for each one.
            SetSameHeightToAllRectangle(1);
        }

        private void sameValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the first selected band's height to all bands, or band 0's height when
            // nothing is selected.
            float initialHeight = m_heightList[0];
            if (m_msData.SelectedIndexList.Count != 0)
                initialHeight = m_heightList[m_msData.SelectedIndexList.First()];
            SetSameHeightToAllRectangle(initialHeight);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the context menu before the base control is
            // disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three menu items as disabled and wires every mouse, key and resize handler;
        /// DoubleBuffered keeps the Refresh calls made on each drag from flickering.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            m_contextMenuStrip = new ContextMenuStrip(components);
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripMenuItem();
            sameValueToolStripMenuItem = new ToolStripMenuItem();
            m_contextMenuStrip.SuspendLayout();
            SuspendLayout();

            // m_contextMenuStrip
            m_contextMenuStrip.Items.AddRange(new ToolStripItem[] { toolStripMenuItem2, toolStripMenuItem3, sameValueToolStripMenuItem });
            m_contextMenuStrip.Name = "m_contextMenuStrip";
            m_contextMenuStrip.Size = new Size(217, 70);

            // toolStripMenuItem2
            toolStripMenuItem2.Enabled = false;
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(216, 22);
            toolStripMenuItem2.Text = "Set to minimum value";
            toolStripMenuItem2.Click += new EventHandler(toolStripMenuItem2_Click);

            // toolStripMenuItem3
            toolStripMenuItem3.Enabled = false;
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(216, 22);
            toolStripMenuItem3.Text = "Set to maximum value";
            toolStripMenuItem3.Click += new EventHandler(toolStripMenuItem3_Click);

            // sameValueToolStripMenuItem
            sameValueToolStripMenuItem.Enabled = false;
            sameValueToolStripMenuItem.Name = "sameValueToolStripMenuItem";
            sameValueToolStripMenuItem.Size = new Size(216, 22);
            sameValueToolStripMenuItem.Text = "Set to current bar value";
            sameValueToolStripMenuItem.Click += new EventHandler(sameValueToolStripMenuItem_Click);

            // MixTargetControl
            AutoScaleMode = AutoScaleMode.None;
            Cursor = Cursors.Default;
            DoubleBuffered = true;
            Name = "MixTargetControl";
            KeyDown += new KeyEventHandler(MixTargetControl_KeyDown);
            KeyUp += new KeyEventHandler(MixTargetControl_KeyUp);
            MouseClick += new MouseEventHandler(MixTargetControl_MouseClick);
            MouseDown += new MouseEventHandler(MixTargetControl_MouseDown);
            MouseLeave += new EventHandler(MixTargetControl_MouseLeave);
            MouseMove += new MouseEventHandler(MixTargetControl_MouseMove);
            MouseUp += new MouseEventHandler(MixTargetControl_MouseUp);
            Resize += new EventHandler(MixTargetControl_Resize);
            m_contextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
        }


        /// <summary>
        /// Groups the selection and gesture state: which bands are selected, the rubber-band
        /// geometry and the modifier keys.
        /// </summary>
        private struct MultiSelectionData
        {
            /// <summary>
            /// Indexes into m_rectList and m_heightList; for Shift ranges the first entry acts as
            /// the anchor.
            /// </summary>
            public List<int> SelectedIndexList;
            /// <summary>
            /// Current pointer position during a Ctrl rubber-band drag; the other corner is
            /// m_mouseLeftDownLocation.
            /// </summary>
            public Point MouseLocation;
            /// <summary>
            /// Normalised and clipped rubber-band rectangle, used for drawing and for picking bands
            /// on release.
            /// </summary>
            public Rectangle Rect;
            /// <summary>
            /// True while the rubber band should be painted.
            /// </summary>
            public bool ByMouse;
            /// <summary>
            /// True when the hovered edge belongs to a selected band, so a drag moves the whole
            /// selection.
            /// </summary>
            public bool HasHeightChange;
            /// <summary>
            /// Last Ctrl state seen by KeyDown or KeyUp.
            /// </summary>
            public bool DownControl;
            /// <summary>
            /// Last Shift state seen by KeyDown or KeyUp.
            /// </summary>
            public bool DownShift;
        }
    }
}
