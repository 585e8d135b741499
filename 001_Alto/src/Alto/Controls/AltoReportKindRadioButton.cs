/*
 * Draws a fixed-size radio button as a bitmap picked by its report kind, its Normal/Hot/Pressed
 * state and whether it is checked, instead of the standard radio visuals. OnPaint clears to the
 * parent's back color, hands off to DrawDetails or DrawStatistics, then adds a bottom rule and,
 * when focused, a dotted focus box. Preview key-down events are passed to GetPreviewKeyDownData
 * subscribers before base handling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
	public class AltoReportKindRadioButton : RadioButton
	{
		private ReportKind m_kind;
		private State m_state;

		/// <summary>
		/// The constructor sets minimum, maximum and current size to this, which holds the control
		/// at 140x46 whatever the layout or designer asks.
		/// </summary>
		private readonly Size FIXED_SIZE = new Size(140, 46);
		/// <summary>
		/// Bitmaps are drawn at (1,3) with this size, covering x 1–132 and y 3–41 and leaving room
		/// below for the bottom line.
		/// </summary>
		private readonly Size BITMAP_SIZE = new Size(131, 38);

		public event GetPreviewKeyDownDateEventHander GetPreviewKeyDownData;

		#region Enum of Management of Status
		/// <summary> レポート種類の列挙子 </summary>
		public enum ReportKind
		{
			/// <summary> 詳細レポートです </summary>
			Details = 0,
			/// <summary> 統計レポートです </summary>
			Statistics = 1,
		}
		/// <summary> 状態管理用の列挙子 </summary>
		private enum State
		{
			/// <summary> ボタンの押し込んでいない通常の状態です </summary>
			Normal = 0,
			/// <summary> マウスが重なっている時の状態です </summary>
			Hot = 1,
			/// <summary> ボタンが押された時の状態です </summary>
			Pressed = 2,
		};
		#endregion

		#region Management Routine of Button Status
		public ReportKind Kind
		{
			get
			{
				return this.m_kind;
			}
			set
			{
				this.m_kind = value;
			}
		}
		#endregion
		public AltoReportKindRadioButton() : base()
		{
			this.MinimumSize = this.FIXED_SIZE;
			this.MaximumSize = this.FIXED_SIZE;
			this.Size = this.FIXED_SIZE;

			this.DoubleBuffered = true;
		}
		protected override void OnPaint( PaintEventArgs pevent )
		{
			// Needs a non-null Parent; clearing to its back color lets the margin around the
			// bitmap blend with the container.
			pevent.Graphics.Clear(this.Parent.BackColor);

			// A kind outside these two cases draws no bitmap, only the line and the focus box.
			switch( this.m_kind )
			{
				case ReportKind.Details:
					this.DrawDetails( pevent.Graphics );
					break;

				case ReportKind.Statistics:
					this.DrawStatistics( pevent.Graphics );
					break;
			}

			using( Pen p = new Pen(Colors.DarkNavyLine, 2 ) )
			{
				// A 2-pixel pen centred on Height-2, which is 44 at the fixed height of 46, covers
				// about rows 43–44.
				pevent.Graphics.DrawLine( p, 0, this.Height - 2, this.Width, this.Height -2 );
			}

			//Draw focus rectangle
			if(Focused)
			{
				using (Pen pen = new Pen(Color.Black, 1))
				{
					pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					// Same origin and size as the bitmaps, so the dotted box outlines exactly the
					// image.
					pevent.Graphics.DrawRectangle(pen, 1, 3, this.BITMAP_SIZE.Width, this.BITMAP_SIZE.Height );
				}
			}
		}

		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			if (this.GetPreviewKeyDownData != null)
			{
				// Raised before base handling, so subscribers see the key first.
				this.GetPreviewKeyDownData(this, e);
			}
			base.OnPreviewKeyDown(e);
		}
		private void DrawDetails( Graphics g )
		{
			// Within each state, Checked chooses the On or Off image.
			switch( this.m_state )
			{
				case State.Normal:
					g.DrawImage( this.Checked ? Properties.Resources.ARPDetailOnNormal : Properties.Resources.ARPDetailOffNormal, 1, 3, BITMAP_SIZE.Width, BITMAP_SIZE.Height );
					break;

				case State.Hot:
					g.DrawImage( this.Checked ? Properties.Resources.ARPDetailOnHover : Properties.Resources.ARPDetailOffHover, 1, 3, BITMAP_SIZE.Width, BITMAP_SIZE.Height );
					break;

				case State.Pressed:
					g.DrawImage( this.Checked ? Properties.Resources.ARPDetailOnSelect : Properties.Resources.ARPDetailOffSelect, 1, 3, BITMAP_SIZE.Width, BITMAP_SIZE.Height );
					break;
			}
		}

		private void DrawStatistics( Graphics g )
		{
			// Same state and Checked selection as DrawDetails, using the statistics images.
			switch( this.m_state )
			{
				case State.Normal:
					g.DrawImage( this.Checked ? Properties.Resources.ARPStatisticsOnNormal : Properties.Resources.ARPStatisticsOffNormal, 1, 3, BITMAP_SIZE.Width, BITMAP_SIZE.Height );
					break;

				case State.Hot:
					g.DrawImage( this.Checked ? Properties.Resources.ARPStatisticsOnHover : Properties.Resources.ARPStatisticsOffHover, 1, 3, BITMAP_SIZE.Width, BITMAP_SIZE.Height );
					break;

				case State.Pressed:
					g.DrawImage( this.Checked ? Properties.Resources.ARPStatisticsOnSelect : Properties.Resources.ARPStatisticsOffSelect, 1, 3, BITMAP_SIZE.Width, BITMAP_SIZE.Height );
					break;
			}
		}
	}
	
}
