/*
 * Paints a precomputed bar chart on a Panel. The constructor only stores the chart bounds, a value
 * per key, and per-key rectangles for bars and for labels; nothing is laid out here. OnPaint
 * clears the background, fills the bars, then draws the labels, so labels and leader lines paint
 * over the bars.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;

namespace Alto.Publishing
{
	public class BarChartRenderer : Panel
	{
		private RectangleF m_barChartRect = RectangleF.Empty;

		private Dictionary<string, double> m_barChartSource;
		private Dictionary<string, RectangleF> m_barChartBlockRectDictionary;
		private Dictionary<string, RectangleF> m_barChartStringRectDictionary;

		public BarChartRenderer(RectangleF barChartRect, Dictionary<string, double> barChartSource, Dictionary<string, RectangleF> barChartBlockRectDic, Dictionary<string, RectangleF> barChartStringRectDic)
		{
			m_barChartRect = barChartRect;
			m_barChartSource = barChartSource;
			m_barChartBlockRectDictionary = barChartBlockRectDic;
			m_barChartStringRectDictionary = barChartStringRectDic;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			e.Graphics.Clear(Colors.PublishingBackground);

			DrawBarChart(e.Graphics);
			DrawBarStrings(e.Graphics);
		}

		private void DrawBarChart(Graphics g)
		{
			List<Color> blockColor = new List<Color>();
			// Builds shades running from full DarkCyan toward black in steps of a tenth of each
			// channel.
			for (float i = 1.0f; i >= 0.0f; i -= 0.1f)
			{
				int R = (int)(Color.DarkCyan.R * i);
				int G = (int)(Color.DarkCyan.G * i);
				int B = (int)(Color.DarkCyan.B * i);

				blockColor.Add(Color.FromArgb(R, G, B));
			}

			foreach (KeyValuePair<string, RectangleF> pair in m_barChartBlockRectDictionary)
			{
				// A block's shade is its position in the dictionary's enumeration order, so
				// reordering the keys recolours the bars. Positions past the palette wrap around
				// it as many times as needed.
				int colorIndex = m_barChartBlockRectDictionary.Keys.ToList().IndexOf(pair.Key);
				while (colorIndex >= blockColor.Count)
				{
					colorIndex -= blockColor.Count;
				}

				using (SolidBrush brush = new SolidBrush(blockColor[colorIndex]))
				{
					g.FillRectangle(brush, pair.Value.X, pair.Value.Y, pair.Value.Width, pair.Value.Height);
				}
			}
		}

		private void DrawBarStrings(Graphics g)
		{
			using (Font font = new Font("Calibri", 10))
			{
				foreach (KeyValuePair<string, RectangleF> pair in m_barChartStringRectDictionary)
				{
					// TextRenderer takes an integer Rectangle, so the float bounds are truncated
					// here.
					Rectangle rectToDraw = new Rectangle((int)pair.Value.X, (int)pair.Value.Y, (int)pair.Value.Width, (int)pair.Value.Height);

					// Every label key must also exist in the source dictionary, or the indexer
					// throws KeyNotFoundException.
					TextRenderer.DrawText(g, PublishingUtils.GetSingleAnalysisBarChartString(pair.Key, m_barChartSource[pair.Key]), font, rectToDraw, Colors.ReportForMonitorWhiteForeColor);

					using (Pen pen = new Pen(Colors.ReportForMonitorWhiteForeColor))
					{
						// Integer division gives the label's vertical midpoint: Y 10, Height 25
						// gives 22.
						float yPos = rectToDraw.Y + rectToDraw.Height / 2;
						// A label above the chart gets a 20-pixel leader line from its right edge
						// to the chart's top edge, and one below gets a line to the bottom edge. A
						// label whose midpoint is inside the chart's vertical range gets no line.
						if (yPos <= m_barChartRect.Top)
						{
							g.DrawLine(pen, pair.Value.Right, yPos, pair.Value.Right + 20, m_barChartRect.Top);
						}
						else if (yPos > m_barChartRect.Bottom)
						{
							g.DrawLine(pen, pair.Value.Right, yPos, pair.Value.Right + 20, m_barChartRect.Bottom);
						}
					}
				}
			}
		}
	}
}
