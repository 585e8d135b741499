/*
 * A 16×19 left- or right-arrow button drawn only from bitmap resources. The mouse overrides move a
 * private state between Normal, Hot and Pressed and call Refresh, so OnPaint redraws straight
 * away. OnPaint chooses the image from ArrowDirection and that state, uses a disabled image when
 * Enabled is false, and adds a dotted frame while the button has focus. Preview key-down events go
 * to GetPreviewKeyDownData before the base class handles them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// チャート矢印クラス
    /// </summary>
    public class AltoReportScrollButton : Button
    {
        #region イベント

        /// <summary>
        /// Raised from OnPreviewKeyDown with this button and the event args, before base handling.
        /// </summary>
        public event GetPreviewKeyDownDateEventHander GetPreviewKeyDownData;

        #endregion イベント

        #region デザイナー プロパティ オーバーライド

        /// <summary>
        /// The setter ignores the value it is given and always stores false, so auto-sizing stays
        /// off and the fixed size holds.
        /// </summary>
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = false; }
        }

        #endregion デザイナー プロパティ オーバーライド

        #region メンバ

        // ボタン状態
        private ButtonState m_state;

        // 矢印向き
        private Direction m_direction;

        #endregion メンバ

        #region プロパティ

        /// <summary>
        /// 矢印向き
        /// </summary>
        public Direction ArrowDirection
        {
            get { return m_direction; }
            set
            {
                // Nothing is invalidated here, so a new direction shows up on the next repaint.
                m_direction = value;
            }
        }

        #endregion プロパティ

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AltoReportScrollButton() : base()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.FixedWidth | ControlStyles.FixedHeight, true);

            // Equal minimum and maximum sizes hold the control at 16×19.
            MaximumSize = new System.Drawing.Size(16, 19);
            MinimumSize = new System.Drawing.Size(16, 19);
            Size = new Size(16, 19);
        }

        #endregion 初期化

        #region 列挙型

        /// <summary>
        /// ボタンの矢印向き
        /// </summary>
        public enum Direction { Left, Right }

        /// <summary>
        /// ボタンの状態
        /// </summary>
        private enum ButtonState { Normal, Hot, Pressed }

        #endregion 列挙型

        #region Overrideメソッド

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Clears to the parent's back color before the bitmap is drawn over it.
            pevent.Graphics.Clear(Parent.BackColor);

            // 使用不可

            if (!Enabled)
            {
                // A disabled button ignores m_state and shows only the disabled arrow.
                DrawDisableArrow(pevent.Graphics);
            }
            else
            {
                // 矢印描画
                DrawArrow(pevent.Graphics);
            }

            // フォーカス点線長方形描画
            if (Focused)
            {
                using (Pen p = new Pen(Color.Black, 1))
                {
                    // Antialiasing is turned off so the one-pixel dotted frame stays sharp.
                    pevent.Graphics.SmoothingMode = SmoothingMode.None;

                    p.DashStyle = DashStyle.Dot;
                    // On the 16×19 button the frame runs from pixel 1 to 15 across, ending on the
                    // last column, and from 1 to 17 down.
                    pevent.Graphics.DrawRectangle(p, 1, 1, Width - 2, Height - 3);
                }
            }
        }

        /// <summary>
        /// マウスが矢印に入ったとき
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // ホバー状態
            m_state = ButtonState.Hot;

            // Refresh repaints synchronously, so the hover image appears at once.
            Refresh();
        }

        /// <summary>
        /// マウスが矢印の外に出たとき
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // 通常状態
            m_state = ButtonState.Normal;

            Refresh();
        }

        /// <summary>
        /// マウス押下
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            // The pressed image stays until the button is released.
            m_state = ButtonState.Pressed;

            Refresh();
        }

        /// <summary>
        /// マウスボタンを離したとき
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // After a release the state goes back to Hot rather than Normal; OnMouseLeave is what
            // sets Normal.
            base.OnMouseUp(mevent);

            // プレス→ホバー
            m_state = ButtonState.Hot;
            Refresh();
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            if (GetPreviewKeyDownData != null)
            {
                // Handlers see the args before base.OnPreviewKeyDown runs, so they can inspect the
                // key or set IsInputKey first.
                GetPreviewKeyDownData(this, e);
            }

            base.OnPreviewKeyDown(e);
        }

        #endregion Overrideメソッド

        #region プライベートメソッド

        /// <summary>
        /// ボタンエリアのEnabled=falseのボタンを描画する
        /// </summary>
        /// <param name="g"></param>
        private void DrawDisableArrow(Graphics g)
        {
            // 左を指す矢印
            if (m_direction == Direction.Left)
            {
                // Each bitmap is stretched to the control's current Width and Height.
                g.DrawImage(Alto.Properties.Resources.ARSBLeftDisabled, 0, 0, Width, Height);
            }
            // 右を指す矢印
            else
            {
                g.DrawImage(Alto.Properties.Resources.ARSBRightDisabled, 0, 0, Width, Height);
            }
        }

        /// <summary>
        /// ボタン描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawArrow(Graphics g)
        {
            // 左を指す矢印
            if (m_direction == Direction.Left)
            {
                // Each direction has three state images; any direction other than Left uses the
                // right-pointing set.
                switch (m_state)
                {
                    case ButtonState.Normal:
                        g.DrawImage(Alto.Properties.Resources.ARSBLeftNormal, 0, 0, Width, Height);
                        break;
                    case ButtonState.Hot:
                        g.DrawImage(Alto.Properties.Resources.ARSBLeftHover, 0, 0, Width, Height);
                        break;
                    case ButtonState.Pressed:
                        g.DrawImage(Alto.Properties.Resources.ARSBLeftPress, 0, 0, Width, Height);
                        break;
                }
            }
            // 右を指す矢印
            else
            {
                switch (m_state)
                {
                    case ButtonState.Normal:
                        g.DrawImage(Alto.Properties.Resources.ARSBRightNormal, 0, 0, Width, Height);
                        break;
                    case ButtonState.Hot:
                        g.DrawImage(Alto.Properties.Resources.ARSBRightHover, 0, 0, Width, Height);
                        break;
                    case ButtonState.Pressed:
                        g.DrawImage(Alto.Properties.Resources.ARSBRightPress, 0, 0, Width, Height);
                        break;
                }
            }
        }

        #endregion プライベートメソッド
    }
}
