/*
 * A checkbox-based toggle button draws itself as bitmap images instead of the standard check
 * glyph. It swaps the image for normal, hover, pressed and disabled looks, choosing play or stop
 * art from Checked. The mouse enter and leave handlers keep m_bMouseEntered, which
 * OnCheckedChanged reads so that a toggle under the pointer keeps the hover look. Checking raises
 * RandomPlay and unchecking raises RandomStop. The space-key handlers keep AutoCheck off while the
 * base key-up handling runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Alto.Controls.BlockPlay
{
	public delegate void BSC_RandomPlayEventHandler();     // 提供給修改Sequencial input table Channel highlight效果的方法


	public class InteractiveDialogueRandomPlayButton : CheckBox
    {
		public event BSC_RandomPlayEventHandler RandomPlay;
		public event BSC_RandomPlayEventHandler RandomStop;

		/// <summary>
		/// True from OnMouseEnter until OnMouseLeave.
		/// </summary>
		private bool                        m_bMouseEntered;        // 解決滑鼠游標再Working狀態hilli問題


        public InteractiveDialogueRandomPlayButton()
        {
			// Starts with the unchecked, enabled look.
			Image = Alto.Properties.Resources.BSCRandomPlayNormal;
		}

		protected override void OnPaint(PaintEventArgs e)       // 原OnPaint只繪圖"事件呼叫成功!"是bug, 因Focused事件發生時要實現!
        {
			base.OnPaint(e);

			// 繪出顏色和圖示
			e.Graphics.Clear(Parent.BackColor);
			// The area is cleared to the parent's colour first, so the control's visible shape is
			// just the bitmap drawn at its own size from the top-left.
			e.Graphics.DrawImage(Image, 0, 0, Image.Width, Image.Height);

			// 劃矩形範例用程式
			if (Focused)
			{
				// Inset by one pixel on each side so that the dotted focus frame stays inside the
				// client area.
				Rectangle rectangle = new Rectangle(1, 1, Width - 2, Height - 2);
				using (Pen pen = new Pen(Color.Black, 1.0f))
				{
					pen.DashStyle = DashStyle.Dot;
					e.Graphics.DrawRectangle(pen, rectangle);
				}
			}
		}
        protected override void OnMouseEnter(EventArgs eventargs)
        {
			base.OnMouseEnter(eventargs);

			m_bMouseEntered = true;
			if (Checked)
				Image = Alto.Properties.Resources.BSCRandomStopHover;
			else
				Image = Alto.Properties.Resources.BSCRandomPlayHover;
			Refresh();
        }
        protected override void OnMouseLeave(EventArgs eventargs)
        {
			base.OnMouseLeave(eventargs);

			m_bMouseEntered = false;
			if (Checked)
				Image = Alto.Properties.Resources.BSCRandomStopNormal;
			else
				Image = Alto.Properties.Resources.BSCRandomPlayNormal;
			Refresh();
        }
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs mevent)
        {
			base.OnMouseDown(mevent);

			// Checked still holds the state from before this click, so the pressed image matches
			// the current state.
			if (Checked)
				Image = Alto.Properties.Resources.BSCRandomStopPressed;
			else
				Image = Alto.Properties.Resources.BSCRandomPlayPressed;
			Refresh();
		}
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs mevent)
        {
			base.OnMouseUp(mevent);

			if (Checked)
				Image = Alto.Properties.Resources.BSCRandomStopHover;
			else
				Image = Alto.Properties.Resources.BSCRandomPlayHover;
			Refresh();
		}
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);

			// Both branches use the play images whatever Checked is.
			if (Enabled)
				Image = Alto.Properties.Resources.BSCRandomPlayNormal;
			else
				Image = Alto.Properties.Resources.BSCRandomPlayDisable;
			Refresh();
		}
		// 實現BottomStatusChannel1.cs::CBoxRLPTable_SelectedIndexChanged相關代碼之效果
		protected override void OnCheckedChanged(EventArgs e)       // 因為virtual的modifier, 所以最後有執行到基礎類別的方法
		{
			base.OnCheckedChanged(e);

			if (Checked)
			{
				// When the pointer is over the button, the hover handlers own the image, so it is
				// left alone here.
				if (!m_bMouseEntered)
				{
					Image = Alto.Properties.Resources.BSCRandomStopNormal;
					Refresh();
				}

				// The event is raised only after the image is updated, and only when a handler is
				// attached.
				if (RandomPlay != null)
					RandomPlay();
            }
			else
			{
				// Unchecking under the pointer shows the play hover image, so the look matches
				// what OnMouseEnter would choose.
				if (!m_bMouseEntered)
					Image = Alto.Properties.Resources.BSCRandomPlayNormal;
				else
					Image = Alto.Properties.Resources.BSCRandomPlayHover;
				Refresh();

				if (RandomStop != null)
					RandomStop();
			}
		}


		protected override void OnKeyDown(KeyEventArgs e)
        {
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Space)
				AutoCheck = false;
        }
		protected override void OnKeyUp(KeyEventArgs e)
        {
			base.OnKeyUp(e);
			// AutoCheck is set back to true only after base.OnKeyUp has run, so the base class's
			// space-bar handling runs with automatic checking off.
			if (e.KeyCode == Keys.Space)
				AutoCheck = true;
        }
    }
}
