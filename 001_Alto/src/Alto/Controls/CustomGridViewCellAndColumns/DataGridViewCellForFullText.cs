/*
 * Custom DataGridView cell and column types paint their whole content themselves. The two
 * check-box cells hold a two-state bool value that chooses a checkbox bitmap, and they draw their
 * separate Text property beside it. The second of them also darkens under the mouse and draws its
 * text through bitmaps cached per background colour. The rack cell paints a button-like panel with
 * a coloured frame, a gradient strip, an icon looked up by Text, and upper-case text. Each column
 * accepts only its own cell type as template. Hover effects depend on OnMouseMove refreshing the
 * whole grid, so that Paint re-reads the cursor position.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Alto.Properties;


namespace Alto.Controls.CustomGridViewCellAndColumns
{
	#region CustomDataGridView官方竟然沒有的CellType: CheckBoxWithFullText family
	public class FullTextCheckBoxCell : DataGridViewCheckBoxCell
	{
		/// <summary>
		/// The drawn text lives here, not in Value; Value only picks the checkbox image, and a null
		/// Value suppresses all content.
		/// </summary>
		private string m_text = string.Empty;


		public string                Text { get { return m_text; } set { m_text = value; } }
		/// <summary>
		/// New rows start checked.
		/// </summary>
		public override object        DefaultNewRowValue { get { return true; } }
		/// <summary>
		/// Value is unboxed directly, so a null or non-bool Value throws here.
		/// </summary>
		public bool                Checked { get { return (bool)Value; } }


		// Not inherit DataGridViewCheckBoxCell.FlatStyle property, DataGridViewCheckBoxCell.ThreeState property
		public bool                DrawCheckBox { get; set; }			// 可(與QP:v1.3.2.0相容地)重新定義是否繪製狀態方塊(方形的check box和(?)圓形的radio box)


		public FullTextCheckBoxCell()
		{
			// Two-state only, since Paint casts the value straight to bool.
			ThreeState                    = false;
			DrawCheckBox                = true;
		}
		// 可不用(因為其他CelType也是如此)
		protected override Rectangle GetContentBounds(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex)
		{
			// The content bounds become the whole cell at the origin, and GetPreferredSize returns
			// that size. A 120x22 cell reports (0,0,120,22), so its preferred size is its current
			// size.
			Rectangle rect = base.GetContentBounds(graphics, cellStyle, rowIndex);
			rect.Location = new Point(0, 0);
			rect.Size = Size;

			return rect;
		}
		// 可不用(因為其他CelType也是如此)
		protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle,
																	int rowIndex,           Size constraintSize)
		{
			return GetContentBounds(graphics, cellStyle, rowIndex).Size;
		}

		// 與QP:v1.3.2.0相容, 必要!
		public override object Clone()
		{
			// The base clone carries only base-class state, so Text and DrawCheckBox are copied
			// explicitly; otherwise cells made from the template would lose them.
			FullTextCheckBoxCell cell = (FullTextCheckBoxCell)base.Clone();
			cell.Text                = Text;
			cell.DrawCheckBox     = DrawCheckBox;		// 也與QP:v1.3.2.0相容, 保持傳承關係
			return cell;
		}
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
															DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
															DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
															DataGridViewPaintParts paintParts)
		{
			// A selected cell swaps in the selection colours for both background and text.
			Color backColor = cellStyle.BackColor;
			Color foreColor = cellStyle.ForeColor;
			if (this.Selected)
			{
				backColor = cellStyle.SelectionBackColor;
				foreColor    = cellStyle.SelectionForeColor;
			}

			// The whole cell is filled whatever paintParts asks for, so nothing from base painting
			// shows through.
			using (SolidBrush brush = new SolidBrush(backColor))
				graphics.FillRectangle(brush, cellBounds);

			if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
				PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

			// A null value leaves just the background and border.
			if (value != null)
			{
				// 發現v1.2.0有個缺點, 當字串和右入內證方形框距離太近時, 意即數字太短時, 就對不準,
				// 因此修改以下之繪字參數, 大致效果幾可完美
				//    繪製字的效果大致相同, 只是更換了~~
				//                    CheckBox
				//(  v1.1.5/v1.2.0顯示)  文字                (QP:v1.3.2.0顯示)
				//    CheckBox               文字 

				// PS1: 加了TextFormatFlags.EndEllipsis | TextFormatFlags.PathEllipsis旗標: 字串太長顯示過不了的特別顯示, 打贏出現三個小黑點
				// PS2: DataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.PathEllipsis | TextFormatFlags.VerticalCenter;
				if (DrawCheckBox)	// 若要繪製CheckBox(方塊狀態框)
				{
					// 原程式本就拿來支援"圖示+字串", 但變成分段繪製了, 因此要做點修改 

					// 1.先繪製圖示(idea for CheckBox)
					Image image = (bool)value ? Resources.CheckBoxSelected : Resources.CheckBoxNormal;
					// The image sits 3 px from the left and is centred vertically with integer
					// division. For a 22 px cell and a 13 px image, Y = top + 11 - 6 = top + 5.
					Rectangle rect = new Rectangle(cellBounds.Location, image.Size);
					// X is 3 pixels in from the cell's left edge.
					rect.X = cellBounds.X + 3;
					rect.Y = cellBounds.Location.Y + (cellBounds.Height / 2) - (image.Height / 2);
					graphics.DrawImage(image, rect);

					// 2.繪製字串
					rect.X = rect.Right;
					// Text starts at the image's right edge. In a 100 px cell with a 13 px image,
					// the text starts at X+16 and is 82 px wide, leaving 2 px on the right.
					rect.Width = cellBounds.Width - (image.Width + 5);
					rect.Y = cellBounds.Top;
					rect.Height = cellBounds.Height;
					TextRenderer.DrawText(graphics, m_text, cellStyle.Font, rect, foreColor, Color.Transparent, flags);
					DrawSelectedRectangle(graphics, rect, cellStyle.Font);
				}
				else    // 只繪製文字
			    {
					TextRenderer.DrawText(
						graphics,                // 要繪製的繪圖graphics
						m_text,                                // 要繪製的String字串,    才可處理中文!
						cellStyle.Font,                        // 要繪製的字型
						cellBounds,                // 要繪製的正方a區域
						cellStyle.ForeColor,    // 要繪製的字型之顏色
						Color.Transparent,                // A.要繪製的背景顏色, B.可透明  
						flags);     // (可選F) 文件格式化欄位flags控制類型
					DrawSelectedRectangle(graphics, cellBounds, cellStyle.Font);
				}
			}
		}
		// 選取時繪製虛線框
		private void DrawSelectedRectangle(Graphics g, Rectangle bounds, Font font)
		{
			if (Selected)
			{
				// The dotted frame hugs the text when it is narrower than the bounds. Otherwise it
				// is shrunk by one pixel, because DrawRectangle covers width+1 by height+1 pixels.
				// With 82 px bounds and 40 px text, the frame is 40 px wide.
				int textLength = TextRenderer.MeasureText(m_text, font).Width;
				if (textLength < bounds.Width)
					bounds.Width = textLength;
				else
					bounds.Width--;
				bounds.Height--;

				// The grid's smoothing mode is restored afterwards, so later painting on the same
				// Graphics is unaffected.
				SmoothingMode smoothingMode = g.SmoothingMode;
				g.SmoothingMode = SmoothingMode.Default;
				using (Pen pen = new Pen(Color.Black, 1.0f))
				{
					pen.DashStyle = DashStyle.Dot;
					g.DrawRectangle(pen, bounds);
				}
				g.SmoothingMode = smoothingMode;
			}
		}
	}
	public class FullTextCheckBoxCellColumn : DataGridViewColumn
	{
		// 若format cell type不是FullTextCheckBoxCell類型, 必然要引發exception
		public override DataGridViewCell CellTemplate
		{
			get { return base.CellTemplate; }
			set
			{
				// A null value also fails this check and throws.
				if (!(value is FullTextCheckBoxCell))
					throw new InvalidCastException("CellTemplate type is only FullTextCheckBoxCell");

				base.CellTemplate = value;
			}
		}


		// 必要初值化
		public FullTextCheckBoxCellColumn()
		{
			// Assigning through the override passes its type check.
			CellTemplate = new FullTextCheckBoxCell();
		}
	}
	#endregion


	public class VelteNexTextCheckBoxCell : DataGridViewCheckBoxCell
	{
		private string m_text = string.Empty;


		public string                    Text            { get { return m_text; } set { m_text = value; }}
		public override object         DefaultNewRowValue { get { return true; } }
		/// <summary>
		/// Returns false instead of throwing when Value is null or not a bool.
		/// </summary>
		public bool                  Checked            { get { return (Value != null && Value.GetType() == typeof(bool) && (bool)Value); } }


		public VelteNexTextCheckBoxCell()
		{
			ThreeState            = false;
			m_dicTextImageCaches= new System.Collections.Generic.Dictionary<Color, Image>();
		}
		/// <summary>
		/// The finalizer disposes every cached text bitmap.
		/// </summary>
		~VelteNexTextCheckBoxCell()
		{
			ReleaseTextImages();
		}


		public override object Clone()
		{
			VelteNexTextCheckBoxCell cell = (VelteNexTextCheckBoxCell)base.Clone();
			cell.Text                    = Text;
			return cell;
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
															DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
															DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
															DataGridViewPaintParts paintParts)
		{
			Color backColor = cellStyle.BackColor;
			Color foreColor = cellStyle.ForeColor;
			if (this.Selected)
			{
				backColor = cellStyle.SelectionBackColor;
				foreColor = cellStyle.SelectionForeColor;
			}
			else if (cellBounds.Contains(this.DataGridView.PointToClient(Cursor.Position)))
			{
				const float Rate = 3.0f / 4.0f;
				int R = (int)(cellStyle.SelectionBackColor.R * Rate);
				int G = (int)(cellStyle.SelectionBackColor.G * Rate);
				int B = (int)(cellStyle.SelectionBackColor.B * Rate);
				backColor = Color.FromArgb(R, G, B);
			}

			using (SolidBrush brush = new SolidBrush(backColor))
				graphics.FillRectangle(brush, cellBounds);

			if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
				PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

			if (value != null)
			{
				// 1.先繪製圖示(idea for CheckBox)
				Image image = (bool)value ? Properties.Resources.CheckBoxSelected : Properties.Resources.CheckBoxNormal;
				Rectangle rect = new Rectangle(cellBounds.Location, image.Size);
				// The checkbox is placed as in FullTextCheckBoxCell: 3 px in and centred
				// vertically.
				rect.X = cellBounds.X + 3;
				rect.Y = cellBounds.Location.Y + (cellBounds.Height / 2) - (image.Height / 2);
				graphics.DrawImage(image, rect);

				// 2.繪製字串, 右側方塊size設定
				rect.X = rect.Right;
				rect.Width = cellBounds.Width - (image.Width + 5);
				rect.Y = cellBounds.Top;
				rect.Height = cellBounds.Height;

				// 3.製作image, 才可畫出透明字, 最後直接畫字即可
				if (rect.Width > 0)
					graphics.DrawImage(GetTextImage(rect, cellStyle.Font, foreColor, backColor), rect);

				// 劃矩形範例用程式
				DrawSelectedRectangle(graphics, cellBounds, cellStyle.Font);
			}
		}
		protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
		{
			// Repainting the whole grid on each move lets every cell's hover test run again; cells
			// only check the cursor while painting.
			this.DataGridView.Refresh();
			base.OnMouseMove(e);
		}


		// 選取時繪製虛線框
		private void DrawSelectedRectangle(Graphics g, Rectangle bounds, Font font)
		{
			if (Selected)
			{
				// The frame shrinks by one pixel so its right and bottom lines fall inside the
				// cell.
				bounds.Width--;
				bounds.Height--;

				SmoothingMode smoothingMode = g.SmoothingMode;
				g.SmoothingMode = SmoothingMode.Default;
				using (Pen pen = new Pen(Color.Black, 1.0f))
				{
					pen.DashStyle = DashStyle.Dot;
					g.DrawRectangle(pen, bounds);
				}
				g.SmoothingMode = smoothingMode;
			}
		}
		// 若將字製為image物件, 才可以畫出TransparentColor的效果
		private System.Collections.Generic.Dictionary<Color, Image> m_dicTextImageCaches;
		/// <summary>
		/// At most one bitmap is kept per background colour, so the normal, selected and hover
		/// backgrounds each keep their own. The text is drawn onto a background of the same colour,
		/// so the bitmap blends with the filled cell.
		/// </summary>
		private Image GetTextImage(Rectangle rectangle, Font font, Color foreColor, Color backColor)
		{
			// The cache is keyed by background colour; each bitmap records the size, font, fore
			// colour and text it was drawn with and is redrawn when any of them changes.
			Tuple<string, Font, Color> textKey = Tuple.Create(m_text, font, foreColor);
			Image cached;
			// The Tag tuple compares its text, font and colour by value. A stale bitmap is
			// disposed before removal so that its GDI memory is released.
			if (m_dicTextImageCaches.TryGetValue(backColor, out cached) &&
				(cached.Size != rectangle.Size || !textKey.Equals(cached.Tag)))
			{
				cached.Dispose();
				m_dicTextImageCaches.Remove(backColor);
			}
			if (!m_dicTextImageCaches.ContainsKey(backColor))
			{
				// The key is stored in Tag so the next call can detect a change.
				m_dicTextImageCaches.Add(backColor, new Bitmap(rectangle.Width, rectangle.Height) { Tag = textKey });

				using (Graphics textGraphic = Graphics.FromImage(m_dicTextImageCaches[backColor]))
				{
					textGraphic.Clear(backColor);

					TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.PathEllipsis | TextFormatFlags.VerticalCenter;
					TextRenderer.DrawText(textGraphic, m_text, font, 
						new Rectangle(0, 0, rectangle.Width, rectangle.Height), foreColor, backColor, flags);
				}
			}
			return m_dicTextImageCaches[backColor];
		}
		private void ReleaseTextImages()
		{
			// The keys are copied to a list first, because writing through the indexer while
			// enumerating Keys would invalidate the enumerator.
			foreach (Color key in m_dicTextImageCaches.Keys.ToList())
			{
				m_dicTextImageCaches[key].Dispose();
				m_dicTextImageCaches[key] = null;
			}
			m_dicTextImageCaches.Clear();
		}
	}
	public class VelteNexTextCheckBoxCellColumn : DataGridViewColumn
	{
		// 若format cell type不是VelteNexTextCheckBoxCell類型, 必然要引發exception
		public override DataGridViewCell CellTemplate
		{
			get { return base.CellTemplate; }
			set
			{
				if (!(value is VelteNexTextCheckBoxCell))
					throw new InvalidCastException("CellTemplate type is only VelteNexTextCheckBoxCell");

				base.CellTemplate = value;
			}
		}
		public VelteNexTextCheckBoxCellColumn()			// 必要初值化
		{
			CellTemplate = new VelteNexTextCheckBoxCell();
		}
	}


	/// <summary>
	/// VelteNex的rack cell, 模彷出來的則看起來像Button的cell
	/// rack cell: 代表可支援Icon, left size center align text的cell
	/// </summary>
	public class VelteNexRackCell : DataGridViewCell
	{
		private const int TEXT_X_POSITION = 31;
		private const int MARGIN = 3;

		private string m_text = string.Empty;


		public VelteNexRackCell()
		{
		}


		public string                Text { get { return m_text; } set { m_text = value; } }

		public override object        DefaultNewRowValue { get { return true; } }


		public override object Clone()
		{
			VelteNexRackCell cell = (VelteNexRackCell)base.Clone();
			cell.Text            = Text;
			return cell;
		}

		// rack cell畫法: 代表可支援Icon, left size center align text的cell
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
															DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
															DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
															DataGridViewPaintParts paintParts)
		{
			// The panel is inset 3 px on each side, then widened by one pixel. A 200x41 cell gives
			// a 195x36 panel at (X+3, Y+3).
			Rectangle rectangle = new Rectangle(cellBounds.X + 3, cellBounds.Y + 3, cellBounds.Width - 6 + 1, cellBounds.Height - 6 + 1);
			// The darker fill needs both selection and grid focus. For hover, a background of
			// (58,66,75) times 5/4 gives (72,82,93) after truncation. Otherwise nothing is filled.
			if ((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected && DataGridView.Focused)
			{
				const float Rate = 3.0f / 4.0f;
				int R = (int)(DataGridView.BackgroundColor.R * Rate);
				int G = (int)(DataGridView.BackgroundColor.G * Rate);
				int B = (int)(DataGridView.BackgroundColor.B * Rate);
				using (SolidBrush brush = new SolidBrush(Color.FromArgb(R, G, B)))
					graphics.FillRectangle(brush, rectangle);
			}
			else if (rectangle.Contains(DataGridView.PointToClient(Cursor.Position)))
			{
				// Hover brightens the grid background by a quarter; components are capped at 255.
				const float Rate = 5.0f / 4.0f;
				int R = Math.Min(255, (int)(DataGridView.BackgroundColor.R * Rate));
				int G = Math.Min(255, (int)(DataGridView.BackgroundColor.G * Rate));
				int B = Math.Min(255, (int)(DataGridView.BackgroundColor.B * Rate));
				using (SolidBrush brush = new SolidBrush(Color.FromArgb(R, G, B)))
					graphics.FillRectangle(brush, rectangle);
			}

			// The drawing order matters: each part is painted over the previous ones.
			DrawFrame(graphics, rectangle, cellState);
			DrawButton(graphics, rectangle);
			DrawIcon(graphics, rectangle);
			DrawText(graphics, rectangle, cellStyle.ForeColor);
		}
		protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
		{
			this.DataGridView.Refresh();
			base.OnMouseMove(e);
		}

		private static readonly Color COLOR_OF_SELECTED         = Color.FromArgb(84, 53, 48);
		private static readonly Color COLOR_OF_HOT               = Color.FromArgb(76, 45, 40);
		private static readonly Color COLOR_OF_NORMAL            = Color.FromArgb(58, 66, 75);
		private static readonly Color COLOR_OF_NORMAL_UNFOCUS   = Color.FromArgb(48, 55, 64);
		private static readonly Size BUTTON_LEFT_SIDE_RECTANGLE = new Size(7, 35);
		private static readonly Color COLOR_OF_LABEL_TOP        = Color.FromArgb(172, 64, 76);
		private static readonly Color COLOR_OF_LABEL_BOTTOM     = Color.FromArgb(109, 44, 45);
		private void DrawFrame(Graphics g, Rectangle bounds, DataGridViewElementStates cellState)
		{
			using (Pen pen = new Pen(Color.White, 1.0f))
			{
				// Frame colour precedence is selected, then hover, then the grid's focus state.
				// The selected frame ignores focus, unlike the selected fill.
				if ((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
				{
					pen.Color = COLOR_OF_SELECTED;
				}
				else if (bounds.Contains(DataGridView.PointToClient(Cursor.Position)))
				{
					pen.Color = COLOR_OF_HOT;
				}
				else
				{
					if (DataGridView.Focused)
						pen.Color = COLOR_OF_NORMAL;
					else
						pen.Color = COLOR_OF_NORMAL_UNFOCUS;
				}

				g.DrawRectangle(pen, bounds);
			}
		}
		private void DrawButton(Graphics g, Rectangle bounds)
		{
			// The strip is a fixed 7x35 at the panel's top-left, whatever the cell height.
			Rectangle rect = new Rectangle(bounds.X, bounds.Y, BUTTON_LEFT_SIDE_RECTANGLE.Width, BUTTON_LEFT_SIDE_RECTANGLE.Height);
			using (LinearGradientBrush brush = new LinearGradientBrush(rect, 
				COLOR_OF_LABEL_TOP, COLOR_OF_LABEL_BOTTOM, LinearGradientMode.Vertical))
				g.FillRectangle(brush, rect);
		}
		private void DrawIcon(Graphics g, Rectangle bounds)
		{
			// No icon is drawn when Text is not a key of the table.
			if (VelteNex.VelteNex.Icons.ContainsKey(Text))
			{
				Image icon = VelteNex.VelteNex.Icons[Text];
				// Icon center position
				Point iconPoint = new Point(bounds.X + (int)Math.Round(((TEXT_X_POSITION - BUTTON_LEFT_SIDE_RECTANGLE.Width - MARGIN) / 2.0) + 
						BUTTON_LEFT_SIDE_RECTANGLE.Width + MARGIN - icon.Width / 2.0), (int)Math.Round((bounds.Y + bounds.Y + bounds.Height) / 2.0 - icon.Height / 2.0));
				RectangleF rect = new RectangleF(iconPoint.X, iconPoint.Y, icon.Width, icon.Height);
				g.DrawImage(icon, rect);
			}
		}
		private Rectangle DrawText(Graphics g, Rectangle bounds, Color foreColor)
		{
			Rectangle textRect = bounds;
			// The text begins 31 px into the panel, to the right of the icon slot.
			textRect.X        += TEXT_X_POSITION;
			// The width shrinks by the same offset so the text stays inside the bounds.
			textRect.Width    -= TEXT_X_POSITION;

			// It uses the grid's font rather than cellStyle.Font and sets no ellipsis flag, so
			// long text is cut at the edge.
			TextRenderer.DrawText(
				g,
				Text.ToUpper(),
				DataGridView.Font,
				textRect,
				foreColor,
				TextFormatFlags.VerticalCenter);

			return textRect;
		}
    }

	public class VelteNexRackCellColumn : DataGridViewColumn
	{
		// 若format cell type不是VelteNexRackCell類型, 必然要引發exception
		public override DataGridViewCell CellTemplate
		{
			get { return base.CellTemplate; }
			set
			{
				// Null is rejected here too.
				if (!(value is VelteNexRackCell))
					throw new InvalidCastException("CellTemplate type is only VelteNexRackCell");

				base.CellTemplate = value;
			}
		}


		public VelteNexRackCellColumn()						// 必要初值化
		{
			CellTemplate = new VelteNexRackCell();
		}
	}
}
