/*
 * A base control for fixed 520×85 rule-settings panels. It draws a frame through
 * BatchRenameUtils.DrawFrame whose look depends on the virtual focus flag, tracks whether the left
 * mouse button is down, and re-raises child activity as its own events, each carrying the panel.
 * Derived panels call RemoveButtonPictureBoxSetUp to route remove-button presses to
 * RemoveButtonMouseDown and RemoveButtonMouseUp. They call the handler-adding methods to turn
 * child focus into ControlGotFocus, and changes in combo boxes, text boxes and numeric up-downs
 * into UpdateFileNamePreview. RemoveThis refuses removal while a checked text box has focus;
 * otherwise it raises RemoveButtonMouseUp.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Alto.Data;
using Alto.Utils;

namespace Alto.Controls.BatchRenamer
{
    /// <summary>
    /// リネームルール詳細設定パネルの基底クラスです。
    /// </summary>
    public partial class RenamingRuleSettingsPanelBase : UserControl
    {
        /// <summary>
        /// 仮のフォーカスがあるかどうかを取得・設定します。
        /// </summary>
        public bool VirtualFocused
        {
            get { return m_bVirtualFocused; }
            // The setter does not invalidate, so the caller must repaint before the frame reflects
            // the new value.
            set { m_bVirtualFocused = value; }
        }

        /// <summary>
        /// RenamingRuleSettingsNode を取得・設定します。
        /// </summary>
        public RenamingRuleSettingsNode RenamingRuleSettingsNode
        {
            get { return m_renamingRuleSettingsNode; }
            set { m_renamingRuleSettingsNode = value; }
        }

        /// <summary>
        /// マウスの左ボタンが押されているかどうかを取得します。
        /// </summary>
        public bool DownMouseLeftButton
        {
            get { return m_bMouselLeftDown; }
        }

        /// <summary>
        /// 仮のフォーカスがあるかどうか。
        /// </summary>
        private bool m_bVirtualFocused;

        /// <summary>
        /// リネームルール設定。
        /// </summary>
        protected RenamingRuleSettingsNode m_renamingRuleSettingsNode;

        /// <summary>
        /// 設定内容を保持するオブジェクト。
        /// </summary>
        protected RenamingRuleSettingsBase m_settings;

        /// <summary>
        /// マウスの左ボタンが押されているかどうか。
        /// </summary>
        private bool m_bMouselLeftDown;

        /// <summary>
        /// 削除ボタンが押された時に発生するイベントです。
        /// </summary>
        public event RenamingRuleSettingsPanelBaseEventHandler RemoveButtonMouseDown;

        /// <summary>
        /// 削除を行うことを確定するイベントです。
        /// </summary>
        public event RenamingRuleSettingsPanelBaseEventHandler RemoveButtonMouseUp;

        /// <summary>
        /// 子のフォーカスが当たったときに発生するイベントです。
        /// </summary>
        public event RenamingRuleSettingsPanelBaseEventHandler ControlGotFocus;

        /// <summary>
        /// ファイル名のプレビューを更新します。
        /// </summary>
        public event RenamingRuleSettingsPanelBaseEventHandler UpdateFileNamePreview;

        /// <summary>
        /// RenamingRuleSettingsPanelBase クラスのインスタンスを作成します。
        /// </summary>
        public RenamingRuleSettingsPanelBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// RenamingRuleSettingsPanelBase クラスのインスタンスを作成します。
        /// </summary>
        /// <param name="settings">詳細設定パネルの各設定内容を管理するオブジェクト。</param>
        public RenamingRuleSettingsPanelBase(RenamingRuleSettingsBase settings)
        {
            InitializeComponent();

            //これがないとちらつきが発生するので注意。
            this.DoubleBuffered = true;

            // The parameterless constructor leaves m_settings null; only this constructor supplies
            // it to subclasses.
            m_settings = settings;
        }

        /// <summary>
        /// 背景部分の描画を行います。
        /// </summary>
        /// <param name="e">情報表示用オブジェクトや座標情報など。</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Rectangle backRect = this.ClientRectangle;
            // The rectangle shrinks by one pixel so that the frame's right and bottom lines stay
            // inside the client area: 520×85 becomes 519×84.
            backRect.Width -= 1;
            backRect.Height -= 1;
            BatchRenameUtils.DrawFrame(e.Graphics, backRect, m_bVirtualFocused);
        }

        /// <summary>
        /// マウスのボタンが押された時の処理を行います。
        /// </summary>
        /// <param name="e">マウス情報。</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_bMouselLeftDown = true;
            }

            // The flag is set before base raises MouseDown, so subscribers already see
            // DownMouseLeftButton as true.
            base.OnMouseDown(e);
        }

        /// <summary>
        /// マウスのボタンが離された時の処理を行います。
        /// </summary>
        /// <param name="e">マウス情報。</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_bMouselLeftDown = false;
            }

            // The flag is cleared before base raises MouseUp, so subscribers see false.
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 一旦作業を終了する前に、最新の変更を適用する必要がある場合、作業を終了する前に呼び出されます。
        /// </summary>
        public virtual void SetLatestRenamingRuleSettings()
        {

        }

        /// <summary>
        /// このパネル上に設置しているコントロールの値を元に戻します。
        /// </summary>
        protected virtual void ResetParameters()
        {

        }

        /// <summary>
        /// このパネルを削除できるかどうかを調べ、削除できる場合は削除確認の通知を行います。
        /// </summary>
        /// <returns>削除できる場合は true 。削除できない場合は false 。</returns>
        public bool RemoveThis()
        {
            // Checked text boxes are direct children, plus the grandchildren of a direct-child
            // Panel (Panel → child → grandchild). Text boxes at other depths are not looked at.
            foreach (Control ctrl in this.Controls)
            {
                AltoTextBox atb = ctrl as AltoTextBox;

                if (atb != null)
                {
                    if (atb.Focused)
                    {
                        // It returns without raising any event, so an edit in progress blocks
                        // removal and the caller gets false.
                        return false;
                    }
                }

                Panel innerPanel = ctrl as Panel;

                if (innerPanel != null)
                {
                    foreach (Control innerCtrl in innerPanel.Controls)
                    {
                        foreach (Control innerInnerCtrl in innerCtrl.Controls)
                        {
                            atb = innerInnerCtrl as AltoTextBox;

                            if (atb != null)
                            {
                                if (atb.Focused)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            //削除確認を行う通知。
            if (RemoveButtonMouseUp != null)
            {
                // This is the same event as a left release on the remove button, so listeners
                // confirm deletion the same way on both paths.
                RemoveButtonMouseUp(this);
            }

            return true;
        }

        /// <summary>
        /// 削除画像のピクチャボックスユーザーコントロールの設定を行います。
        /// </summary>
        /// <param name="removeButton">削除画像のピクチャボックスユーザーコントロール。</param>
        protected void RemoveButtonPictureBoxSetUp(RemoveButtonPicuterBox removeButton)
        {
            //イベントの設置。
            removeButton.MouseDown += removeButton_MouseDown;
            // Each call subscribes again; calling it twice for one button makes every press raise
            // the events twice.
            removeButton.MouseUp += removeButton_MouseUp;
        }

        /// <summary>
        /// 自分が所有するコントロールたちに対して、フォーカス取得通知用のハンドルを追加します。
        /// </summary>
        protected void AddGotFocusHandlingToMyAllControls()
        {
            foreach (object ctrl in this.Controls)
            {
                // Only direct children are wired, and PictureBox and Label instances are skipped.
                // Nested controls need AddHandlingToControlCollection.
                if (!(ctrl is PictureBox) && !(ctrl is Label))
                {
                    Control c = ctrl as Control;

                    if (c != null)
                    {
                        c.GotFocus += ctrl_GotFocus;
                    }
                }
            }
        }

        /// <summary>
        /// 自分が所有するコントロールたちに対して、ファイル名の更新プレビューを行わせるためのハンドルを追加します。
        /// </summary>
        protected void AddUpdatePreviewHandlingToMyAllControls()
        {
            foreach (object ctrl in this.Controls)
            {
                if (!(ctrl is PictureBox) && !(ctrl is Label))
                {
                    // A child that is none of the four listed types gets no preview handler, so
                    // changing it does not refresh the preview.
                    if (ctrl is AltoComboBox)
                    {
                        AltoComboBox acb = ctrl as AltoComboBox;
                        acb.IndexChanged += acb_IndexChanged;
                    }
                    else if (ctrl is AltoComboBox2)
                    {
                        AltoComboBox2 acb = ctrl as AltoComboBox2;
                        acb.IndexChanged += acb_IndexChanged;
                    }
                    else if (ctrl is AltoTextBox)
                    {
                        AltoTextBox atb = ctrl as AltoTextBox;
                        atb.InnerTextBoxTextChanged += atb_InnerTextBoxTextChanged;
                    }
                    else if (ctrl is AltoNumericUpDown)
                    {
                        AltoNumericUpDown anud = ctrl as AltoNumericUpDown;
                        anud.ValueChanged += anud_ValueChanged;
                    }
                }
            }
        }

        /// <summary>
        /// コントロールが所有するコントロールたちに対して、フォーカス取得通知とファイル名の更新プレビューを行わせるためのハンドルを追加します。
        /// </summary>
        /// <param name="controls">コントロールが所有するコントロールたち。</param>
        protected void AddHandlingToControlCollection(Control.ControlCollection controls)
        {
            // These are the same two passes as the two methods above, but over any collection,
            // such as a nested panel's Controls. It does not recurse, and repeated calls add
            // duplicate handlers.
            foreach (object ctrl in controls)
            {
                if (!(ctrl is PictureBox) && !(ctrl is Label))
                {
                    Control c = ctrl as Control;

                    if (c != null)
                    {
                        c.GotFocus += ctrl_GotFocus;
                    }
                }
            }

            foreach (object ctrl in controls)
            {
                if (!(ctrl is PictureBox) && !(ctrl is Label))
                {
                    if (ctrl is AltoComboBox)
                    {
                        AltoComboBox acb = ctrl as AltoComboBox;
                        acb.IndexChanged += acb_IndexChanged;
                    }
                    else if (ctrl is AltoComboBox2)
                    {
                        AltoComboBox2 acb = ctrl as AltoComboBox2;
                        acb.IndexChanged += acb_IndexChanged;
                    }
                    else if (ctrl is AltoTextBox)
                    {
                        AltoTextBox atb = ctrl as AltoTextBox;
                        atb.InnerTextBoxTextChanged += atb_InnerTextBoxTextChanged;
                    }
                    else if (ctrl is AltoNumericUpDown)
                    {
                        AltoNumericUpDown anud = ctrl as AltoNumericUpDown;
                        anud.ValueChanged += anud_ValueChanged;
                    }
                }
            }
        }

        /// <summary>
        /// コントロールに登録しているフォーカス取得通知用のハンドルを解除します。
        /// </summary>
        /// <param name="control">対象のコントロール。</param>
        protected void RemoveGotFocusHandlingToControl(Control control)
        {
            // Removing a handler that was never added leaves the event unchanged, so this can be
            // called unconditionally.
            control.GotFocus -= ctrl_GotFocus;
        }

        /// <summary>
        /// ファイル名のプレビュー更新通知を行います。
        /// </summary>
        protected void RaiseUpdateFileNamePreview()
        {
            // With no subscribers, the request is dropped.
            if (UpdateFileNamePreview != null)
            {
                UpdateFileNamePreview(this);
            }
        }

        /// <summary>
        /// 削除ボタンが押された時の処理を行います。
        /// </summary>
        /// <param name="sender">オブジェクト情報。</param>
        /// <param name="e">左クリックのみ。</param>
        private void removeButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button raises the event; right and middle presses are ignored.
            if (e.Button == MouseButtons.Left)
            {
                if (RemoveButtonMouseDown != null)
                {
                    RemoveButtonMouseDown(this);
                }
            }
        }

        /// <summary>
        /// 削除ボタンが離された時の処理を行います。
        /// </summary>
        /// <param name="sender">オブジェクト情報。</param>
        /// <param name="e">左クリックのみ。</param>
        private void removeButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Both the sender type and the left button are required before deletion is confirmed.
            if (sender is RemoveButtonPicuterBox)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (RemoveButtonMouseUp != null)
                    {
                        RemoveButtonMouseUp(this);
                    }
                }
            }
        }

        /// <summary>
        /// 子コントロールにフォーカスが当たった時の処理です。
        /// </summary>
        /// <param name="sender">オブジェクト情報。</param>
        /// <param name="e">空データ。</param>
        private void ctrl_GotFocus(object sender, EventArgs e)
        {
            if (ControlGotFocus != null)
            {
                // The panel, not the focused child, is passed, so listeners learn which panel
                // should take the virtual focus.
                ControlGotFocus(this);
            }
        }

        /// <summary>
        /// 何かのコンボボックスの選択項目が変化した時の処理です。
        /// </summary>
        /// <param name="index">インデックス。</param>
        private void acb_IndexChanged(int index)
        {
            // The index is ignored; the preview listener is expected to re-read the settings
            // itself.
            RaiseUpdateFileNamePreview();
        }

        /// <summary>
        /// 何かのコンボボックスの選択項目が変化した時の処理です。
        /// </summary>
        /// <param name="sender">2個目のコンボボックス。</param>
        private void acb_IndexChanged(AltoComboBox2 sender)
        {
            // This overload matches AltoComboBox2's delegate signature, which lets the same
            // handler name subscribe to both combo-box types.
            RaiseUpdateFileNamePreview();
        }

        /// <summary>
        /// 何のテキストボックスでもいいが、テキストが変更される時に発生するイベントです。
        /// </summary>
        /// <param name="sender">オブジェクト情報。</param>
        /// <param name="e">空データ。</param>
        private void atb_InnerTextBoxTextChanged(object sender, EventArgs e)
        {
            // It fires on every text change, so each keystroke requests a new preview.
            RaiseUpdateFileNamePreview();
        }

        /// <summary>
        /// 何かの数値入力用のコントロールの値が変更されるときに発生します。
        /// </summary>
        /// <param name="value">変更される値。</param>
        private void anud_ValueChanged(double value)
        {
            // The new value is not forwarded; only the notification matters.
            RaiseUpdateFileNamePreview();
        }
    }
}
