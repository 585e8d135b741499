/*
 * Shows a list of file paths as fixed-height rows painted by hand on a double-buffered panel, with
 * a custom vertical scroll bar, Up/Down keyboard selection and a play button drawn at the right
 * end of each row. A constructor builds the Row list, stacking rows by their cumulative Y, then
 * sizes the scroll bar from the total height. OnLoad wires the panel, scroll bar and close button
 * events. Row bounds are kept in panel coordinates: scrolling shifts every row's Y, so painting
 * and hit tests use them directly. Clicking a row's play button raises Playback with that row's
 * file name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Alto.Properties;

namespace Alto
{
    public partial class LoudnessClippedWarnForm : AltoFormBase
    {

        //--------------------------------------------------------------
        // LoudnessClippedFilePlaybackEventHandler
        //--------------------------------------------------------------
        public delegate void LoudnessClippedFilePlaybackEventHandler (LoudnessClippedWarnForm sender, string fileName);
        //--------------------------------------------------------------
        // イベント
        //--------------------------------------------------------------
        public event LoudnessClippedFilePlaybackEventHandler Playback;
        //--------------------------------------------------------------
        // 定数
        //--------------------------------------------------------------
        private const int ROW_HEIGHT = 19;
        //--------------------------------------------------------------
        // フィールド
        //--------------------------------------------------------------
        private List<Row> m_rowList = null;
        /// <summary>
        /// Row currently highlighted; null until a click or arrow key picks one, and KeyProcessing
        /// uses null to start from the first or last row.
        /// </summary>
        private Row m_selectedRow = null;
        /// <summary>
        /// Scroll bar value seen at the previous Scroll event; its difference from the new value is
        /// how far every row must move. Starts at 0 to match the initial Value.
        /// </summary>
        private int m_beforeScrollBarValue = 0;

        //--------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------
        public LoudnessClippedWarnForm()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }
        public LoudnessClippedWarnForm(List<string> clippedFileList)
        {
            InitializeComponent();
            DoubleBuffered = true;

            // Each row sits ROW_HEIGHT below the previous one, e.g. three files get Y 0, 19 and 38
            // and y ends at 57, the total content height. Row width is the panel width at
            // construction time.
            m_rowList = new List<Row>();
            int y = 0;
            foreach (string fileName in clippedFileList) {
                m_rowList.Add(new Row(y, m_pnlListView.Width, fileName));
                y += ROW_HEIGHT;
            }

            UpdateVerticalScrollBarSettings(y);
        }
        public LoudnessClippedWarnForm(LoudnessEqualizerParameters parameters)
        {
            InitializeComponent();
            DoubleBuffered = true;

            m_rowList = new List<Row>();
            int y = 0;
            foreach(string fileName in parameters.ClippingFiles) {

                // When new files are written, the row shows the output path: with a new folder,
                // NewFolder plus the file name (in\a.wav with NewFolder out gives out\a.wav);
                // otherwise the same folder with Suffix before the extension (suffix _eq gives
                // in\a_eq.wav). Any other output mode shows the source path unchanged.
                string clippinFileName = fileName;
                if (parameters.OutputMethod == LoudnessEqualizerParameters.OutputMode.CreateNewFile) {
                    if (parameters.NewFileCreationMethod == LoudnessEqualizerParameters.NewFileMode.CopyToNewFolder) {
                        // 新規フォルダを作る場合
                        clippinFileName =
                            parameters.NewFolder + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName(fileName);
                    } else {
                        // 新規ファイルを作る場合
                        clippinFileName =
                            System.IO.Path.GetDirectoryName(fileName) +
                            System.IO.Path.DirectorySeparatorChar +
                            System.IO.Path.GetFileNameWithoutExtension(fileName) +
                            parameters.Suffix +
                            System.IO.Path.GetExtension(fileName);
                    }
                }
                m_rowList.Add(new Row(y, m_pnlListView.Width, clippinFileName));
                y += ROW_HEIGHT;
            }

            UpdateVerticalScrollBarSettings(y);
        }

        //--------------------------------------------------------------
        // イベントメソッド
        //--------------------------------------------------------------
        //
        // 概要：OnLoadイベントで呼ばれるメソッド
        //
        protected override void OnLoad (EventArgs e)
        {
            // ウィンドウタイトル
            m_lblTitle.ForeColor = Color.White;

            // リスト領域
            m_pnlListView.Paint += m_pnlListView_Paint;
            // The panel handles painting, wheel, clicks and hover. The scroll bar and close button
            // both route Up/Down through KeyProcessing, so selection moves whichever of them has
            // focus, and the wheel over the close button also scrolls the list.
            m_pnlListView.MouseWheel += m_pnlListView_MouseWheel;
            m_pnlListView.MouseDown += m_pnlListView_MouseDown;
            m_pnlListView.MouseMove += m_pnlListView_MouseMove;

            // 垂直スクロールバー
            m_vScrollBar.Scroll += m_vScrollBar_Scroll;
            m_vScrollBar.PreviewKeyDown += m_vScrollBar_PreviewKeyDown;

            // とじるボタン
            m_btnClose.MouseClick += m_btnClose_MouseClick;
            m_btnClose.MouseWheel += m_btnClose_MouseWheel;
            m_btnClose.PreviewKeyDown += m_btnClose_PreviewKeyDown;

            base.OnLoad(e);

        }

        //--------------------------------------------------------------
        // private関数
        //--------------------------------------------------------------
        //
        // 概要：垂直スクロールバーの設定を決める。
        //
        private void UpdateVerticalScrollBarSettings (int heigth)
        {
            // The bar is active only when the rows overflow the panel. At the designer height of
            // 399, 21 files give exactly 399 and leave it disabled, while 22 files give 418 and
            // enable it.
            if (heigth > m_pnlListView.Height) {
                // 垂直スクロールバーの設定を決める。
                m_vScrollBar.Minimum = 0;
                // Maximum is the full content height and LargeChange the visible height;
                // SmallChange of one row makes each wheel notch or arrow scroll by a row.
                m_vScrollBar.Maximum = heigth;
                m_vScrollBar.LargeChange = m_pnlListView.Height;
                m_vScrollBar.SmallChange = ROW_HEIGHT;
                m_vScrollBar.Value = 0;

                if (m_vScrollBar.Value > m_vScrollBar.Maximum) {
                    m_vScrollBar.SetMaximumValue();
                }
                m_vScrollBar.Value = m_vScrollBar.Value;
                m_vScrollBar.Enabled = true;
            } else {
                // 垂直スクロールバーを使用不可にする。
                m_vScrollBar.SmallChange = 0;
                m_vScrollBar.LargeChange = 0;
                m_vScrollBar.Value = 0;
                m_vScrollBar.Minimum = 0;
                m_vScrollBar.Maximum = 0;
                m_vScrollBar.Value = 0;
                m_vScrollBar.Enabled = false;
            }
        }
        //
        // 概要：マウスホイール操作からスクロール操作を行う。
        //
        private void ScrollingFromMouseWheel (MouseEventArgs e)
        {
            // A negative Delta (wheel rolled toward the user) moves down one SmallChange; zero or
            // positive moves up.
            if (m_vScrollBar.Enabled) {
                if (Math.Sign(e.Delta) == -1) {
                    m_vScrollBar.Value += m_vScrollBar.SmallChange;
                } else {
                    m_vScrollBar.Value -= m_vScrollBar.SmallChange;
                }
            }
        }
        //
        // 概要：キー入力の処理をする。
        //
        private bool KeyProcessing (Keys keyCode)
        {
            // Returns true for Up/Down so the PreviewKeyDown handlers mark them as input keys; any
            // other key returns false. With an empty list the key is still consumed but nothing is
            // selected.
            if (keyCode == Keys.Up || keyCode == Keys.Down) {
                if (m_rowList.Count == 0) {
                    return true;
                }
                int index = 0;

                // 前選択されていた行の情報を取得
                if (m_selectedRow != null) {
                    // The old row is found and unhighlighted before the next one is chosen, so
                    // only one row stays selected.
                    index = m_rowList.IndexOf(m_selectedRow);
                    m_selectedRow.Selected = false;
                }

                if (keyCode == Keys.Up) {
                    // 上方向
                    if (m_selectedRow == null) {
                        m_selectedRow = m_rowList.Last();
                    } else {
                        // Index is clamped at both ends: Up on the first row stays on row 0, and
                        // Down on the last row stays on the last.
                        --index;
                        if (index == -1) {
                            index = 0;
                        }
                        m_selectedRow = m_rowList[index];
                    }
                } else if (keyCode == Keys.Down) {
                    // 下方向
                    if (m_selectedRow == null) {
                        m_selectedRow = m_rowList.First();
                    } else {
                        ++index;
                        if (index == m_rowList.Count) {
                            index = m_rowList.Count - 1;
                        }
                        m_selectedRow = m_rowList[index];
                    }
                }
                // The new row is highlighted, scrolled fully into view, then the panel repaints.
                m_selectedRow.Selected = true;

                ScrollSelectedRow();
                m_pnlListView.Invalidate();

                return true;
            }
            return false;
        }
        //
        // 概要：選択行をスクロールして、行要素が完全に表示させる。
        //
        private void ScrollSelectedRow ()
        {
            int moveValue = 0;

            // A negative Top means the row is above the panel, so Value drops by that amount; a
            // Bottom past the panel height raises Value by the overshoot. With a panel height of
            // 399, a row at Y 399 (Bottom 418) gives +19. Rows themselves move only when
            // m_vScrollBar_Scroll applies the change in Value.
            if (m_selectedRow.Bounds.Top < 0) {
                moveValue = m_selectedRow.Bounds.Top;
            } else if (m_selectedRow.Bounds.Bottom > m_pnlListView.Height) {
                moveValue = m_selectedRow.Bounds.Bottom - m_pnlListView.Height;
            }
            m_vScrollBar.Value += moveValue;
        }
        //
        // 概要：ウィンドウを閉じるボタンの処理
        //
        private void m_btnClose_MouseClick (object sender, MouseEventArgs e)
        {
            Close();
        }
        private void m_btnClose_MouseWheel (object sender, MouseEventArgs e)
        {
            ScrollingFromMouseWheel(e);
        }
        //
        // 概要：リスト描画時の処理
        //
        private void m_pnlListView_Paint (object sender, PaintEventArgs e)
        {
            // Rows are stored in increasing Y, so rows wholly above the panel (Bottom < 0) are
            // skipped and the loop stops at the first row starting below the panel's height.
            foreach (Row row in m_rowList) {
                if (row.Bounds.Bottom >= 0) {
                    if (row.Bounds.Top > m_pnlListView.Height) {
                        break;
                    }
                    row.Draw(e.Graphics);
                }
            }
        }
        private void m_pnlListView_MouseWheel (object sender, MouseEventArgs e)
        {
            ScrollingFromMouseWheel(e);
        }
        private void m_btnClose_PreviewKeyDown (object sender, PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = KeyProcessing(e.KeyCode);
        }
        //
        // 概要：マウスダウン時の処理
        //
        private void m_pnlListView_MouseDown (object sender, MouseEventArgs e)
        {
            // The row under the pointer is selected and every other row deselected. If the pointer
            // is also on that row's play button, Playback is raised for it.
            foreach (Row row in m_rowList) {
                if (row.Bounds.Contains(e.Location)) {

                    // 行を押したことを知らせる
                    row.Selected = true;
                    m_selectedRow = row;

                    // ボタンが押されているか確認
                    if (m_selectedRow.CheckButtonPress(e.Location)) {
                        LoudnessClippedFilePlayback();
                    }

                } else {
                    // 行が押されていないことを知らせる
                    row.Selected = false;
                }
            }
            // A partly hidden clicked row is scrolled so it shows completely.
            if (m_selectedRow != null) {
                ScrollSelectedRow();
            }
        }
        //
        // 概要：マウスムーブ時の処理
        //
        private void m_pnlListView_MouseMove (object sender, MouseEventArgs e)
        {
            // Every row swaps its play image between hover and normal, and Refresh repaints at
            // once on every mouse move.
            foreach (Row row in m_rowList) {
                row.CheckButtonHot(e.Location);
            }
            Refresh();
        }
        private void m_vScrollBar_Scroll (object sender, EventArgs e)
        {
            // Distance is old minus new, e.g. scrolling from 0 to 19 gives -19 and every row moves
            // up 19 pixels, which keeps row bounds in panel coordinates.
            int distance = m_beforeScrollBarValue - m_vScrollBar.Value;
            m_beforeScrollBarValue = m_vScrollBar.Value;

            foreach (Row row in m_rowList) {
                row.Y += distance;
            }
            Refresh();
        }
        private void m_vScrollBar_PreviewKeyDown (object sender, PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = KeyProcessing(e.KeyCode);
        }
        //
        // 概要： そとで選択されているファイルの再生をさせる。
        //
        private void LoudnessClippedFilePlayback ()
        {
            // Raised only when a handler is attached; it passes the name shown in the row, which
            // is the output path when the parameters constructor chose one.
            if (Playback != null) {
                Playback(this, m_selectedRow.FileName);
            }
        }

        //******************************************************************************
        //
        // Rowクラス
        //
        // 概要：行を格納するクラス
        //
        //******************************************************************************
        private class Row
        {
            //--------------------------------------------------------------
            // フィールド
            //--------------------------------------------------------------
            private Rectangle m_bounds = Rectangle.Empty;   // 行の座標
            private string m_fileName = string.Empty;       // ファイル名
            private bool m_bSelected = false;               // 行が押下されているか

            /// <summary>
            /// Current play button image, swapped by CheckButtonHot and CheckButtonPress and drawn
            /// by Draw.
            /// </summary>
            private Image m_imgPlayButton = Resources.ARSBRightNormal;  // 再生ボタン画像

            //--------------------------------------------------------------
            // プロパティ
            //--------------------------------------------------------------
            //
            // プロパティ(Bounds)
            //
            // 概要：アイテム領域プロパティ
            //
            public Rectangle Bounds {
                get {
                    return m_bounds;
                }
                set {
                    m_bounds = value;
                }
            }
            //
            // プロパティ(Y)
            //
            // 概要：行の高さプロパティ
            //
            public int Y {
                get {
                    return m_bounds.Y;
                }
                // Writes straight into the m_bounds field. Because Rectangle is a struct, changing
                // Y through the Bounds property would change only a copy.
                set {
                    m_bounds.Y = value;
                }
            }
            //
            // プロパティ(Selected)
            //
            // 概要：行が押下されているかプロパティ
            //
            public bool Selected {
                get {
                    return m_bSelected;
                }
                set {
                    m_bSelected = value;
                }
            }
            //
            // プロパティ(FileName)
            //
            // 概要：ファイル名プロパティ
            //
            public string FileName {
                get {
                    return m_fileName;
                }
            }
            //--------------------------------------------------------------
            // コンストラクタ
            //--------------------------------------------------------------
            //
            // コンストラクタ(y, width, fileName)
            //
            // 概要：行の作成
            //
            public Row (int y, int width, string fileName)
            {
                // X is always 0 here, so the button rectangles built from Width in the methods
                // below land at the row's right edge.
                m_bounds = new Rectangle(0, y, width, ROW_HEIGHT);
                m_fileName = fileName;
            }
            //--------------------------------------------------------------
            // Publicメソッド
            //--------------------------------------------------------------
            //
            // 概要：行の描画
            //
            public void Draw (Graphics g)
            {
                // ファイル名の描画領域
                Rectangle fileNameArea = new Rectangle(
                    m_bounds.X, m_bounds.Y, m_bounds.Width - Resources.ARSBRightNormal.Width, m_bounds.Height);

                // ボタンの描画座標 
                Rectangle btnLocation = new Rectangle(
                    m_bounds.Width - Resources.ARSBRightNormal.Width,
                    m_bounds.Y,
                    Resources.ARSBRightNormal.Width,
                    m_bounds.Height);

                // 押下選択されている行を描画する
                if (m_bSelected) {
                    // Selected rows get a filled background before the text and button are drawn
                    // over it.
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(89, 101, 113))) {
                        g.FillRectangle(brush, m_bounds);
                    }
                }
                // PathEllipsis shortens long paths in the middle so they fit the area left of the
                // button. The font is created and disposed on every draw.
                using (Font font = new Font("Calibri", 9)) {
                    TextRenderer.DrawText(
                        g,
                        m_fileName,
                        font,
                        fileNameArea,
                        Color.White,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.PathEllipsis);
                }

                // 再生ボタン
                g.DrawImage(m_imgPlayButton, btnLocation);
            }
            //
            // 概要：再生ボタンのマウスオーバー状態を確認する。
            //
            public void CheckButtonHot (Point mouseLocation)
            {
                // Same button rectangle as in Draw: the normal image's width at the right end,
                // spanning the full row height.
                Rectangle btnLocation = new Rectangle(
                    m_bounds.Width - Resources.ARSBRightNormal.Width,
                    m_bounds.Y,
                    Resources.ARSBRightNormal.Width,
                    m_bounds.Height);

                if (btnLocation.Contains(mouseLocation)) {
                    m_imgPlayButton = Resources.ARSBRightHover;
                } else {
                    m_imgPlayButton = Resources.ARSBRightNormal;
                }
            }
            //
            // 概要：再生ボタンの押下状態を確認する。
            //
            public bool CheckButtonPress (Point mouseLocation)
            {
                Rectangle btnLocation = new Rectangle(
                    m_bounds.Width - Resources.ARSBRightNormal.Width,
                    m_bounds.Y,
                    Resources.ARSBRightNormal.Width,
                    m_bounds.Height);

                // The pressed image stays until the next mouse move, when CheckButtonHot replaces
                // it.
                if (btnLocation.Contains(mouseLocation)) {
                    m_imgPlayButton = Resources.ARSBRightPress;
                    return true;
                }
                return false;
            }
        }
    }
}
