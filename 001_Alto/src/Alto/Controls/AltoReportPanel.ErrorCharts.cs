/*
 * Builds the report graphics for comparative error results: a pie chart of files with errors
 * against all files for one language, a horizontal bar chart of error totals per check category,
 * and a table that lists per-check error counts grouped by category. Each chart works out its
 * layout rectangles once in its constructor, from a start position and text measurements. Its Draw
 * method then shifts those rectangles up by the vertical scroll value before painting. The bar
 * chart and the table both read the project's comparative analysis settings, so only checks that
 * are enabled add to their counts.
 */
using Alto.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls
{
	public partial class AltoReportPanel : UserControl
	{
		private partial class TotalPieChart : PieChartBase
		{
			/// <summary>
			/// Setting Rect moves the circle to the new top-left corner and keeps the side text
			/// block directly to the circle's right; the inner rectangles keep their sizes, so only
			/// their positions change.
			/// </summary>
			public override Rectangle Rect
			{
				get
				{
					return m_rect;
				}

				set
				{
					m_rect = value;

					m_circleRect.X = m_rect.X;
					m_circleRect.Y = m_rect.Y;

					m_outCircleStrRect.X = m_circleRect.Right;
					m_outCircleStrRect.Y = m_rect.Y;
				}
			}

			/// <summary>
			/// Layout is a CIRCLE_SIZE square for the circle, then a text block
			/// OUT_CIRCLE_STRING_WIDHT wide and just as tall to its right; the overall rectangle
			/// spans both and is a fixed 110 pixels tall.
			/// </summary>
			public TotalPieChart(string languageName, uint fileNum, uint errorFileNum, int x, int y)
			{
				m_languageName = languageName;
				m_fileNum = fileNum;
				m_errorFileNum = errorFileNum;
				m_circleRect = new Rectangle(x, y, CIRCLE_SIZE, CIRCLE_SIZE);
				m_outCircleStrRect = new Rectangle(m_circleRect.Right, y, OUT_CIRCLE_STRING_WIDHT, CIRCLE_SIZE);
				m_rect = new Rectangle(x, y, m_circleRect.Width + m_outCircleStrRect.Width, 110);
			}

			public override void Draw(Graphics g, int vScrollValue, int realTop, int realBottom)
			{
				if (CheckCanDrawing(realTop, realBottom) == true)
				{
					// Fraction of files with errors: for example 3 error files out of 12 gives
					// 0.25.
					var errorPrecentage = m_errorFileNum / (float)m_fileNum;
					Rectangle circleRect = m_circleRect;

					// Stored rectangles are in content coordinates; subtracting the scroll value
					// maps them into the control's visible area.
					circleRect.Y -= vScrollValue;
					using (var brush = new SolidBrush(Colors.TotalPieChartBackground))
					{
						g.FillEllipse(brush, circleRect);
					}
					// GDI+ measures angles clockwise from the positive x axis, so 270 is the top
					// of the circle; a fraction of 0.25 sweeps 90 degrees, from 12 to 3 o'clock.
					float angle = 360 * errorPrecentage;
					g.FillPie(Brushes.Yellow, circleRect, 270, angle);

					// Halving the rectangle puts the file count bottom-aligned in the upper half
					// and, after the shift below, the language line in the lower half, so the two
					// lines meet at the centre.
					circleRect.Height /= 2;
					using (var font = new Font(FONT_NAME, 15F))
					{
						string drawingStr = m_fileNum.ToString() + " files";
						TextRenderer.DrawText(g, drawingStr, font, circleRect, Color.Black, TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);
					}

					circleRect.Y += circleRect.Height;
					using (var font = new Font(FONT_NAME, 12F))
					{
						string drawingStr = "in " + m_languageName;
						TextRenderer.DrawText(g, drawingStr, font, circleRect, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);
					}

					circleRect = m_outCircleStrRect;
					circleRect.Y -= vScrollValue;
					var height = 0;
					using (var font = new Font(FONT_NAME, 15F))
					{
						TextRenderer.DrawText(g, m_errorFileNum.ToString(), font, circleRect, Color.Yellow, TextFormatFlags.WordBreak);
						// The height of the count text is measured so the percentage line can be
						// placed directly under it.
						height = TextRenderer.MeasureText(m_errorFileNum.ToString(), font).Height;
					}

					circleRect.Y += height;
					circleRect.Height -= height;
					using (var font = new Font(FONT_NAME, 9F))
					{
						// The percentage is truncated, not rounded: 0.256 becomes 25 and is shown
						// as "(25%) errors".
						var s = "(" + ((int)(errorPrecentage * 100)).ToString(CultureInfo.CurrentCulture) + "%) errors";
						TextRenderer.DrawText(g, s, font, circleRect, Color.Yellow, TextFormatFlags.WordBreak);
					}
				}
			}
		}

		/// <summary>
		/// Bar chart with one row per comparative report category: the name, its summed error count
		/// and a bar scaled against the largest count, placed against the right side of the parent
		/// width.
		/// </summary>
		public class CrossBarChart
		{
			/// <summary>
			/// BAR_WIDTH is the bar length for the largest count, LEFT_OFFSET moves the chart left
			/// of the parent's right edge, BAR_MARGIN is the vertical gap between rows, and
			/// BAR_OFFSET is both the gap before the bar and the amount cut from its height.
			/// </summary>
			private const int BAR_WIDTH = 80;
			private const int LEFT_OFFSET = -20;
			private const int FONT_SIZE = 9;
			private const int BAR_MARGIN = 5;
			private const int BAR_OFFSET = 3;

			private const int MAX_ALPHA = 0xff;
			private const int MIN_ALPHA = 20;

			private Rectangle m_rect;
			/// <summary>
			/// Keyed by category name; a name that appears twice in the category list would make
			/// Add throw.
			/// </summary>
			private Dictionary<string, uint> m_errorNumDic;
			private uint m_maxErrorNum;
			private Size m_maxNameSize;
			private Size m_maxNumSize;
			/// <summary>
			/// The alpha range divided by the number of entries, by integer division: 5 entries
			/// give (255 - 20) / 5 = 47.
			/// </summary>
			private int m_alphaDecrementValue;

			public Rectangle Rect
			{
				get
				{
					return m_rect;
				}
			}

			public CrossBarChart(int parentWidth, int top, ErrorStatistics stats)
			{
				m_errorNumDic = new Dictionary<string, uint>();

				var curList = GetAvailableReportStrings(Kinds.Comparative);
				curList.Remove("No Error");   // None error setting is not available

				var files = Globals.Project.ComparativeAnalysisSettings.Files;
				var format = Globals.Project.ComparativeAnalysisSettings.Format;
				var level = Globals.Project.ComparativeAnalysisSettings.Level;
				var timing = Globals.Project.ComparativeAnalysisSettings.Timing;
				var spectral = Globals.Project.ComparativeAnalysisSettings.Spectral;

				uint sumErrorNum = 0;
				foreach (var tempSetting in curList)
				{
					// Reset for each category, so each entry holds only the counts of its own
					// enabled checks.
					sumErrorNum = 0;
					// Each known category adds only the counts whose checks are enabled; for
					// example Format with only bit depth (2 errors) and channels (5 errors)
					// enabled gives 7. A category with no checks enabled is still added, with 0.
					switch (tempSetting)
					{
						case "Files":
							if (files.CheckExtraFiles == true)
							{
								sumErrorNum += stats.ErrorExtraFiles;
							}
							if (files.CheckMissingFiles == true)
							{
								sumErrorNum += stats.ErrorMissingFiles;
							}
							break;
						case "Format":
							if (format.CheckBitDepth == true)
							{
								sumErrorNum += stats.ErrorBitDepth;
							}
							if (format.CheckChannels == true)
							{
								sumErrorNum += stats.ErrorChannels;
							}
							if (format.CheckFileType == true)
							{
								sumErrorNum += stats.ErrorFileType;
							}
							if (format.CheckSampleRate == true)
							{
								sumErrorNum += stats.ErrorSampleRate;
							}
							break;
						case "Level":
							if (level.CheckLKFS == true)
							{
								sumErrorNum += stats.ErrorLevelAverage;
							}
							if (level.CheckPeak == true)
							{
								sumErrorNum += stats.ErrorLevelPeak;
							}
							if (level.CheckLRA == true)
							{
								sumErrorNum += stats.ErrorLevelRange;
							}
							break;
						case "Timing":
							if (timing.CheckDuration == true)
							{
								sumErrorNum += stats.ErrorDuration;
							}
							if (timing.CheckPaddingIn == true)
							{
								sumErrorNum += stats.ErrorPaddingIn;
							}
							if (timing.CheckPaddingOut == true)
							{
								sumErrorNum += stats.ErrorPaddingOut;
							}
							break;
						case "Spectral":
							if (spectral.CheckCentroid == true)
							{
								sumErrorNum += stats.ErrorCentroid;
							}
							break;
						default:
							// Any category name not listed above is stored as UInt32.MaxValue,
							// which then becomes the largest count that every bar is scaled
							// against.
							sumErrorNum = UInt32.MaxValue;
							break;
					}

					m_errorNumDic.Add(tempSetting, sumErrorNum);
				}

				// Every name and count is measured in the drawing font to find the column widths;
				// the taller of the two columns then sets one shared row height, so names and
				// numbers line up.
				using (var font = new Font(FONT_NAME, FONT_SIZE))
				{
					m_maxNameSize = Size.Empty;
					m_maxNumSize = Size.Empty;
					m_maxErrorNum = 0;
					foreach (var data in m_errorNumDic)
					{
						var tempSize = TextRenderer.MeasureText(data.Key, font);
						if (tempSize.Width > m_maxNameSize.Width)
						{
							m_maxNameSize.Width = tempSize.Width;
						}
						if (tempSize.Height > m_maxNameSize.Height)
						{
							m_maxNameSize.Height = tempSize.Height;
						}

						tempSize = TextRenderer.MeasureText(data.Value.ToString(), font);
						if (tempSize.Width > m_maxNumSize.Width)
						{
							m_maxNumSize.Width = tempSize.Width;
						}
						if (tempSize.Height > m_maxNumSize.Height)
						{
							m_maxNumSize.Height = tempSize.Height;
						}

						if (data.Value > m_maxErrorNum)
						{
							m_maxErrorNum = data.Value;
						}
					}

					if (m_maxNameSize.Height < m_maxNumSize.Height)
					{
						m_maxNameSize.Height = m_maxNumSize.Height;
					}
					else
					{
						m_maxNumSize.Height = m_maxNameSize.Height;
					}
				}

				if (m_errorNumDic.Count != 0)
				{
					// Skipped when there are no entries, which would otherwise divide by zero.
					m_alphaDecrementValue = (MAX_ALPHA - MIN_ALPHA) / m_errorNumDic.Count;
				}

				m_rect = Rectangle.Empty;
				// Width is name column + number column + full bar + gap; X puts the right edge at
				// parentWidth and then moves the chart 20 pixels further left.
				m_rect.Width = m_maxNameSize.Width + m_maxNumSize.Width + BAR_WIDTH + BAR_OFFSET;
				m_rect.X = parentWidth - m_rect.Width + (int)(LEFT_OFFSET);
				m_rect.Y = top;
				// For example, 5 rows with a row height of 15 give 15 * 5 + (5 * 5 - 1) = 99.
				m_rect.Height = (m_maxNumSize.Height * m_errorNumDic.Count) + (BAR_MARGIN * m_errorNumDic.Count - 1);
			}

			public void Draw(Graphics g, int vScrollValue, int realTop, int realBottom)
			{
				// The unscrolled rectangle is compared with the visible content range, so nothing
				// is painted unless the chart overlaps it.
				if (m_rect.Top < realBottom && m_rect.Bottom > realTop)
				{
					Rectangle temp = m_rect;
					temp.Y -= vScrollValue;

					using (var font = new Font(FONT_NAME, FONT_SIZE))
					{
						var nameRect = new Rectangle(temp.X, temp.Y, m_maxNameSize.Width, m_maxNameSize.Height);
						var numDrawingRect = new Rectangle(nameRect.Right, temp.Y, m_maxNumSize.Width, m_maxNumSize.Height);
						// The bar starts BAR_OFFSET to the right of the number column and is
						// BAR_OFFSET shorter than a row.
						var barRect = new Rectangle(numDrawingRect.Right + BAR_OFFSET, temp.Y, BAR_WIDTH, m_maxNumSize.Height - BAR_OFFSET);
						int alpha = MAX_ALPHA;
						StringFormat drawFormat = new StringFormat();
						drawFormat.Alignment = StringAlignment.Far;
						drawFormat.LineAlignment = StringAlignment.Center;
						foreach (var data in m_errorNumDic)
						{
							TextRenderer.DrawText(g, data.Key, font, nameRect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
							// Each column rectangle moves down by one row height plus BAR_MARGIN
							// after it is drawn.
							nameRect.Y += nameRect.Height + BAR_MARGIN;

							TextRenderer.DrawText(g, data.Value.ToString(), font, numDrawingRect, Color.Yellow, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
							numDrawingRect.Y += numDrawingRect.Height + BAR_MARGIN;

							// Bar length is proportional to the largest count: the largest gets 80
							// pixels, and a count half as large gets 40, truncated to whole
							// pixels.
							barRect.Width = (int)(BAR_WIDTH * (data.Value / (float)m_maxErrorNum));

							using (var brush = new SolidBrush(Colors.StatisticsPieChartColors[data.Key]))
							{
								g.FillRectangle(brush, barRect);
							}

							// Moves by the number row height; this equals the name row height
							// because the two heights were made equal in the constructor.
							barRect.Y += numDrawingRect.Height + BAR_MARGIN;
							alpha -= m_alphaDecrementValue;
						}
					}
				}
			}
		}

		/// <summary>
		/// Table titled "Error details", with one row per category that has enabled checks; each
		/// row shows the category, its total, and each check's label and count.
		/// </summary>
		public class ErrorFileAnalysisTable
		{
			private const int FONT_SIZE = 14;
			private const int FONT_SMALLER_SIZE = 12;
			private const int ROW_HEIGHT = 25;

			private Rectangle m_rect;
			private Rectangle m_titleRectangle;
			private Rectangle m_tableRectangle;
			private List<RowData> m_rowDataList;

			public Rectangle Rect
			{
				get
				{
					return m_rect;
				}
			}

			/// <summary>
			/// Draw takes Max over the rows' item counts, and Enumerable.Max throws
			/// InvalidOperationException on an empty sequence; this property reports whether any
			/// row exists.
			/// </summary>
			public bool HasRows
			{
				get
				{
					if (m_rowDataList.Count == 0)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
			}

			private readonly string TITLE_TEXT = "Error details";

			public ErrorFileAnalysisTable(int x, int y, int parentWidth, ErrorStatistics stats)
			{
				using (var font = new Font(FONT_NAME, FONT_SIZE))
				{
					m_titleRectangle = new Rectangle(new Point(x, y), TextRenderer.MeasureText(TITLE_TEXT, font));
				}

				m_rowDataList = new List<RowData>();
				// Rows are stacked below the title, ROW_HEIGHT apart, so three categories give a
				// table 75 pixels tall.
				int curYPos = m_titleRectangle.Bottom;

				foreach (var values in GetAvailabeErrorData(stats))
				{
					m_rowDataList.Add(new RowData(values.Key, values.Value, x, curYPos, parentWidth, ROW_HEIGHT));
					curYPos += ROW_HEIGHT;
				}
				m_tableRectangle = new Rectangle(x, m_titleRectangle.Bottom, parentWidth, m_rowDataList.Sum(rd => rd.Rect.Height));

				// The overall rectangle is one pixel narrower than the parent and covers the title
				// plus the table.
				m_rect = new Rectangle(x, y, parentWidth - 1, m_titleRectangle.Height + m_tableRectangle.Height);
			}

			public void Draw(Graphics g, int vScrollValue, int realTop, int realBottom)
			{
				// Unscrolled bounds are compared with the visible range; the title, the rows and
				// the border are drawn only on overlap.
				if (m_rect.Top < realBottom && m_rect.Bottom > realTop)
				{
					var titleRect = m_titleRectangle;
					titleRect.Y -= vScrollValue;
					using (var font = new Font(FONT_NAME, FONT_SIZE))
					{
						TextRenderer.DrawText(g, TITLE_TEXT, font, titleRect, Color.Yellow, TextFormatFlags.Bottom);
					}

					int curY = 0;
					// The largest item count across all rows sets the width of the item slots in
					// every row, so the item columns line up between rows.
					var maxItemCount = m_rowDataList.Max(row => row.ItemCount);
					foreach (var rowData in m_rowDataList)
					{
						// Rows alternate colours by index: even rows are dark, odd rows are light.
						rowData.Draw(g, vScrollValue, curY % 2 == 0 ? Colors.RowDarkBackground : Colors.RowLightBackground, maxItemCount);
						curY++;
					}

					var tableRect = m_tableRectangle;
					// GDI+ DrawRectangle covers width + 1 pixels, so the width is reduced by one
					// to keep the right edge of the border inside the table.
					tableRect.Width -= 1;
					tableRect.Y -= vScrollValue;
					g.DrawRectangle(Pens.Black, tableRect);
				}
			}

			/// <summary>
			/// Returns category name mapped to check label and error count, adding only enabled
			/// checks, in the order Files, Format, Level, Timing, Spectral; categories with no
			/// enabled check are left out, and a null stats gives an empty result.
			/// </summary>
			private Dictionary<string, Dictionary<string, uint>> GetAvailabeErrorData(ErrorStatistics stats)
			{
				var returnData = new Dictionary<string, Dictionary<string, uint>>();

				if (stats == null)
				{
					return returnData;
				}

				var filesSettings = Globals.Project.ComparativeAnalysisSettings.Files;
				if (filesSettings.CheckExtraFiles || filesSettings.CheckMissingFiles)
				{
					var values = new Dictionary<string, uint>();
					if (filesSettings.CheckExtraFiles)
					{
						values.Add("Extra files", stats.ErrorExtraFiles);
					}
					if (filesSettings.CheckMissingFiles)
					{
						values.Add("Missing files", stats.ErrorMissingFiles);
					}

					returnData.Add("Files", values);
				}

				var formatSettings = Globals.Project.ComparativeAnalysisSettings.Format;
				if (formatSettings.CheckBitDepth || formatSettings.CheckChannels || formatSettings.CheckFileType || formatSettings.CheckSampleRate)
				{
					var values = new Dictionary<string, uint>();
					if (formatSettings.CheckBitDepth)
					{
						values.Add("Bit depth", stats.ErrorBitDepth);
					}
					if (formatSettings.CheckChannels)
					{
						values.Add("Channels", stats.ErrorChannels);
					}
					if (formatSettings.CheckFileType)
					{
						values.Add("File type", stats.ErrorFileType);
					}
					if (formatSettings.CheckSampleRate)
					{
						values.Add("Sample rate", stats.ErrorSampleRate);
					}

					returnData.Add("Format", values);
				}
				var levelSettings = Globals.Project.ComparativeAnalysisSettings.Level;
				if (levelSettings.CheckPeak || levelSettings.CheckLKFS || levelSettings.CheckLRA)
				{
					var values = new Dictionary<string, uint>();
					// Labels are added as Loudness, Range, Peak, which sets their left-to-right
					// order in the row no matter in which order the checks are tested above.
					if (levelSettings.CheckLKFS)
					{
						values.Add("Loudness", stats.ErrorLevelAverage);
					}
					if (levelSettings.CheckLRA)
					{
						values.Add("Range", stats.ErrorLevelRange);
					}
					if (levelSettings.CheckPeak)
					{
						values.Add("Peak", stats.ErrorLevelPeak);
					}

					returnData.Add("Level", values);
				}

				var timingSettings = Globals.Project.ComparativeAnalysisSettings.Timing;
				if (timingSettings.CheckDuration || timingSettings.CheckPaddingIn || timingSettings.CheckPaddingOut)
				{
					var values = new Dictionary<string, uint>();
					if (timingSettings.CheckDuration)
					{
						values.Add("Duration", stats.ErrorDuration);
					}
					if (timingSettings.CheckPaddingIn)
					{
						values.Add("Silence in", stats.ErrorPaddingIn);
					}
					if (timingSettings.CheckPaddingOut)
					{
						values.Add("Silence out", stats.ErrorPaddingOut);
					}

					returnData.Add("Timing", values);
				}

				var spectralSettings = Globals.Project.ComparativeAnalysisSettings.Spectral;
				if (spectralSettings.CheckCentroid)
				{
					var values = new Dictionary<string, uint>();
					values.Add("Pitch", stats.ErrorCentroid);

					returnData.Add("Spectral", values);
				}

				return returnData;
			}

			/// <summary>
			/// One table row: the category title, the sum of its item counts, then each item's
			/// label and count.
			/// </summary>
			private class RowData
			{
				private Rectangle m_rect;
				private string m_title;
				private Dictionary<string, uint> m_itemDic;

				public Rectangle Rect
				{
					get
					{
						return m_rect;
					}
				}

				public int ItemCount
				{
					get
					{
						return m_itemDic.Count;
					}
				}

				public RowData(string title, Dictionary<string, uint> items, int x, int y, int width, int height)
				{
					m_title = title;
					// Keeps the caller's dictionary itself; the row reads it again on every Draw.
					m_itemDic = items;

					m_rect = new Rectangle(x, y, width, height);
				}

				public void Draw(Graphics g, int vScrollValue, Color backColor, int maxItemCount)
				{
					var tempRect = m_rect;
					tempRect.Y -= vScrollValue;

					using (var backBrush = new SolidBrush(backColor))
					{
						g.FillRectangle(backBrush, tempRect);
					}

					var drawFormat = new StringFormat();
					using (var font = new Font(FONT_NAME, FONT_SIZE - 2))
					{
						var titleRect = tempRect;
						// The row is split into 7% title, 7% total and 86% items: a width of 700
						// gives 49, 49 and 602 pixels.
						titleRect.Width = (int)(tempRect.Width * 0.07f);
						TextRenderer.DrawText(g, m_title, font, titleRect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

						titleRect.X = titleRect.Right;
						titleRect.Width = (int)(tempRect.Width * 0.07f);
						uint sumErrorNum = 0;
						// The total column shows the sum of all item counts in the row, for
						// example 2 + 5 = 7.
						foreach (var value in m_itemDic.Values.ToList())
						{
							sumErrorNum += value;
						}
						TextRenderer.DrawText(g, sumErrorNum.ToString(), font, titleRect, Color.Yellow, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

						// Vertical lines on both sides of the total column separate it from the
						// title and the items.
						g.DrawLine(Pens.Black, titleRect.Left, titleRect.Top, titleRect.Left, titleRect.Bottom);
						g.DrawLine(Pens.Black, titleRect.Right, titleRect.Top, titleRect.Right, titleRect.Bottom);

						titleRect.X = titleRect.Right;
						titleRect.Width = (int)(tempRect.Width * 0.86f);

						var contentRect = titleRect;
						foreach (var itemValuePair in m_itemDic)
						{
							// Each item gets an equal slot of the item area divided by the largest
							// item count across rows: 602 / 4 = 150 pixels.
							contentRect.Width = (titleRect.Width / maxItemCount);
							TextRenderer.DrawText(g, itemValuePair.Key + ":", font, contentRect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.VerticalCenter);

							// The value is drawn right after the measured label width, inside what
							// is left of the slot.
							var measuredSize = TextRenderer.MeasureText(g, itemValuePair.Key + ":", font);
							contentRect.X += measuredSize.Width;
							contentRect.Width -= measuredSize.Width;
							TextRenderer.DrawText(g, itemValuePair.Value.ToString(), font, contentRect, Color.Yellow, TextFormatFlags.VerticalCenter);
							// After the shift, Right is still the end of the slot, so the next
							// item starts exactly one slot width later.
							contentRect.X = contentRect.Right;
						}
					}
				}
			}
		}

		public partial class PieChartSupplementalTextManager
		{
			/// <summary>
			/// Label entries for a pie chart, in the order they were added.
			/// </summary>
			private List<TextData> m_supplimentalDataList;
			private Point m_origin = Point.Empty;

			public PieChartSupplementalTextManager(Point origin)
			{
				// Keeps the origin it is given as a new Point value.
				m_origin = new Point(origin.X, origin.Y);
				m_supplimentalDataList = new List<TextData>();
			}

			/// <summary>
			/// Measures the label in a 9-point font and stores it with its percentage, its point on
			/// the circle and its text base point.
			/// </summary>
			public void AddItem(string text, Point onCirclePoint, Point textBasePoint, float percentage)
			{
				Size size = Size.Empty;

				using (var font = new Font(FONT_NAME, 9F))
				{
					size = TextRenderer.MeasureText(text, font);
				}

				m_supplimentalDataList.Add(new TextData(text, percentage, onCirclePoint, textBasePoint, size));
			}
		}
	}
}
