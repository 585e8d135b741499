/*
 * Draws a per-language statistics block onto an Excel worksheet through interop. DrawLocalizeStats
 * drives it: it writes a label row, then passes one shared start row to the first circle, the
 * second circle and the cross bar chart. Each of these returns the row after its own output, and
 * the largest of those rows places the error table below. Row positions are threaded through ref
 * parameters and return values. Per-category totals are the sum of the values in each TableData
 * entry, and interop Range and picture objects are released once written.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Graphics = System.Drawing.Graphics;
using Image = System.Drawing.Image;
using Marshal = Alto.InteropMarshal;

namespace Alto.Publishing
{
	public partial class ExceBookCreator
	{
        #region Private Methods

        /// <summary>
        /// Writes one row per category from rowIndex down: the category name in column I, and in
        /// column J the total over a bar image whose width is proportional to that total; returns
        /// the row after the last category.
        /// </summary>
        private int DrawStatsCrossBarChart(Worksheet ws, int rowIndex, StatsData data)
		{
			// First pass finds the largest total so every bar can be scaled against it.
			uint maxCount = 0;

			foreach (var category in data.TableData)
			{
				uint count = 0;
				category.Value.Values.ToList().ForEach(v => count += v);

				maxCount = Math.Max(maxCount, count);
			}

			Range range = null;

            int index = rowIndex;
			foreach (var category in data.TableData)
			{
				uint count = 0;
				category.Value.Values.ToList().ForEach(v => count += v);

				range = ws.Cells[index.ToString(), "J"];
				range.RowHeight = 15;
				// The bitmap takes 80% of the cell width and the full height of the 15-point row.
				int pictureWidth = (int)((double)range.Width * 0.8f);
				int pictureHeight = (int)((double)range.Height);
				using (var bitmap = new Bitmap(pictureWidth, pictureHeight))
				{
					using (var graphic = Graphics.FromImage(bitmap))
					{
						graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
						graphic.Clear(Color.Transparent);

						RectangleF r = new RectangleF(0, 0, bitmap.Width, bitmap.Height);
						// Bar width is count / maxCount of the bitmap, so with totals 4 and 8 the
						// first bar fills half the width and the second fills all of it.
						r.Width *= (float)count / (float)maxCount;

						using (SolidBrush br = new SolidBrush(Colors.StatisticsPieChartColors[category.Key]))
						{
							graphic.FillRectangle(br, r);
						}
					}

					// The picture is placed over the J cell's position and size, and then
					// rescaled.
					dynamic picture = PublishingExcelUtils.AddPicture(ws.Shapes, bitmap, range.Left, range.Top, range.Width, range.Height);

					picture.ScaleHeight(1, Microsoft.Office.Core.MsoTriState.msoTrue, (int)MsoScaleFrom.msoScaleFromMiddle);
					picture.ScaleWidth(1, Microsoft.Office.Core.MsoTriState.msoTrue, 1.5);

					if (picture != null)
						Marshal.ReleaseComObject(picture);
				}

				// The total is also written into the J cell itself, left-aligned so it sits over
				// the bar.
				range.Font.Name = "Calibri";
				range.Font.Size = 15;
				range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				range.Value = count;

				range = ws.Cells[index.ToString(), "I"];
				range.RowHeight = 15;
				range.Font.Name = "Calibri";
				range.Font.Size = 15;
				range.Font.Color = ColorTranslator.ToOle(Color.White);
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				range.Value = category.Key;

				++index;

				if (range != null)
					Marshal.ReleaseComObject(range);
			}

			return index;
		}

		/// <summary>
		/// Leaves a gap of two rows, writes a merged "Error details" header across C:E, then one
		/// banded row per category. Each row holds the name in C, the total in D and the "key:
		/// value" sub-entries from E onward. On return rowIndex is the last data row.
		/// </summary>
		private void DrawStatsTable(Worksheet ws, ref int rowIndex, StatsData data)
		{
			rowIndex += 2;

			Range range = null;
			range = ws.Range[$"C{rowIndex.ToString()}", $"E{rowIndex.ToString()}"];
			range.Merge();
			range.RowHeight = 15;
			range.Font.Name = "Calibri";
			range.Font.Size = 12;
			range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
			range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
			range.Value = "Error details";

			++rowIndex;

			if (range != null)
				Marshal.ReleaseComObject(range);

			int dataStartRow = rowIndex;

			string[] columns = { "C", "D", "E", "F", "G", "H" };

			int categoryIndex = 0;
			int columnIndex = 0;
			foreach (var category in data.TableData)
			{
				// Rows alternate dark and light by category position.
				Color bgColor = categoryIndex % 2 == 0 ? Colors.RowDarkBackground : Colors.RowLightBackground;

				range = ws.Cells[rowIndex.ToString(), columns[columnIndex]];
				range.RowHeight = 15;
				range.Interior.Color = ColorTranslator.ToOle(bgColor);
				range.Font.Name = "Calibri";
				range.Font.Size = 12;
				range.Font.Color = ColorTranslator.ToOle(Color.White);
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				PublishingExcelUtils.DrawBorders(range, PublishingExcelUtils.Borders.LeftRight);

				range.Value = category.Key;

				if (range != null)
					Marshal.ReleaseComObject(range);

				++columnIndex;

				range = ws.Cells[rowIndex.ToString(), columns[columnIndex]];
				range.RowHeight = 15;
				range.Interior.Color = ColorTranslator.ToOle(bgColor);
				range.Font.Name = "Calibri";
				range.Font.Size = 12;
				range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
				range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
				PublishingExcelUtils.DrawBorders(range, PublishingExcelUtils.Borders.LeftRight);

				uint count = 0;
				category.Value.Values.ToList().ForEach(v => count += v);

				range.Value = count;

				if (range != null)
					Marshal.ReleaseComObject(range);

				foreach (var pair in category.Value)
				{
					++columnIndex;

					range = ws.Cells[rowIndex.ToString(), columns[columnIndex]];
					range.RowHeight = 15;
					range.Interior.Color = ColorTranslator.ToOle(bgColor);
					range.Font.Name = "Calibri";
					range.Font.Size = 12;
					range.Font.Color = ColorTranslator.ToOle(Color.White);
					range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					range.Value = $"{pair.Key}: {pair.Value}";

					if (range != null)
						Marshal.ReleaseComObject(range);
				}

				// Pads the rest of the row up to H with the band colour. With two sub-entries
				// columnIndex is 3 here, so F (already holding the second entry), G and H are
				// coloured.
				while (columnIndex < columns.Length)
				{
					range = ws.Cells[rowIndex.ToString(), columns[columnIndex]];
					range.RowHeight = 15;
					range.Interior.Color = ColorTranslator.ToOle(bgColor);

					if (range != null)
						Marshal.ReleaseComObject(range);

					++columnIndex;
				}

				++categoryIndex;
				++rowIndex;
				columnIndex = 0;
			}

			// Steps back from the row after the last category, so the border range and the
			// caller's rowIndex end on the last data row.
			--rowIndex;

			range = ws.Range[$"C{dataStartRow.ToString()}", $"H{rowIndex.ToString()}"];
			PublishingExcelUtils.DrawBorders(range, PublishingExcelUtils.Borders.All);

			if (range != null)
				Marshal.ReleaseComObject(range);
		}

        /// <summary>
        /// Does nothing unless data is a LocalizedStatsData, and stops early whenever IsAborted
        /// reports true after a drawing step.
        /// </summary>
        private void DrawLocalizeStats(Worksheet ws, ref int rowIndex, StatsData data)
		{
			LocalizedStatsData localizeData = data as LocalizedStatsData;
			if (localizeData != null)
			{
				DrawLocalizedStatsLabel(ws, ref rowIndex, data.LanguageName, localizeData.ErrorPercentagToAllLanguages);

				++rowIndex;

				List<int> indexer = new List<int>();

				indexer.Add(DrawLocFirstCircle(ws, rowIndex, localizeData));
				if (IsAborted())
					return;

				indexer.Add(DrawLocSecondCircle(ws, rowIndex, localizeData));
				if (IsAborted())
					return;

				indexer.Add(DrawStatsCrossBarChart(ws, rowIndex, localizeData));
				if (IsAborted())
					return;

				// The three drawings share a start row and can end at different rows, so the
				// deepest one decides where drawing continues.
				rowIndex = indexer.Max();

				// Combined with the two-row gap in DrawStatsTable, the header lands three rows
				// above the deepest end: a maximum of 30 becomes 25 here and the header is written
				// at row 27.
				rowIndex -= 5;

				DrawStatsTable(ws, ref rowIndex, localizeData);
				if (IsAborted())
					return;
			}
		}

        /// <summary>
        /// Fills one label row: the language name left-aligned across A:E, and the share of all
        /// errors in yellow, right-aligned across F:J and formatted with the current culture. Then
        /// moves rowIndex to the next row.
        /// </summary>
        private void DrawLocalizedStatsLabel(Worksheet ws, ref int rowIndex, string languageName, float percentageToAllLanguages)
		{
			string topLeftCell = $"A{rowIndex.ToString()}";
			string bottomRightCell = $"E{rowIndex.ToString()}";
			Microsoft.Office.Interop.Excel.Range range = ws.Range[topLeftCell, bottomRightCell];
			SetLabelVisual(range);
			range.Value = languageName;
			range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
			if (range != null)
				Marshal.ReleaseComObject(range);

			topLeftCell = $"F{rowIndex.ToString()}";
			bottomRightCell = $"J{rowIndex.ToString()}";
			range = ws.Range[topLeftCell, bottomRightCell];
			SetLabelVisual(range);
			range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
			range.Value = $"{percentageToAllLanguages.ToString(CultureInfo.CurrentCulture)}% of all errors";
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			if (range != null)
				Marshal.ReleaseComObject(range);

			++rowIndex;
		}
        #endregion
    }
}
