// Replaces Microsoft.Office.Interop.Excel's Range, Font, Interior, Borders and Border on top of
// ClosedXML ranges. A Range can hold several areas ("A1:B2,C3:D4"); settings go to each of them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        internal Worksheet Sheet { get; }
        internal List<IXLRange> Areas { get; }

        internal Range(Worksheet sheet, params IXLRange[] areas)
        {
            Sheet = sheet;
            Areas = areas.ToList();
        }

        private IXLRange First => Areas[0];

        /// <summary>Whole columns take the style as columns, not cell by cell.</summary>
        internal IXLStyle StyleOf(IXLRange area)
        {
            return area.IsEntireColumn()
                ? Sheet.Sheet.Columns(area.RangeAddress.FirstAddress.ColumnNumber, area.RangeAddress.LastAddress.ColumnNumber).Style
                : area.Style;
        }

        /// <summary>
        /// On a whole sheet: an address ("A1", "A1:K9", "B2:J2,B4:J4"), a column letter ("A"),
        /// two corners (addresses or ranges), or a row and a column (numbers or a column letter).
        /// </summary>
        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                var ws = Sheet.Sheet;
                if (Cell2 == null || Cell2 == Type.Missing)
                {
                    var address = (string)Cell1;
                    return new Range(Sheet, address.Split(',').Select(a => Regex.IsMatch(a, "^[A-Za-z]+$") ? ws.Range(a + ":" + a) : ws.Range(a)).ToArray());
                }
                if (IsRowNumber(Cell1))
                {
                    int row = Convert.ToInt32(Cell1);
                    var cell = Cell2 is string ? ws.Cell(row, (string)Cell2) : ws.Cell(row, Convert.ToInt32(Cell2));
                    return new Range(Sheet, cell.AsRange());
                }
                var from = Corner(Cell1, true);
                var to = Corner(Cell2, false);
                return new Range(Sheet, ws.Range(from, to));
            }
        }

        private static bool IsRowNumber(object value)
        {
            var text = value as string;
            return text == null ? !(value is Range) : Regex.IsMatch(text, "^[0-9]+$");
        }

        private IXLAddress Corner(object value, bool first)
        {
            var range = value as Range;
            var area = range != null ? range.First : Sheet.Sheet.Range((string)value);
            return first ? area.RangeAddress.FirstAddress : area.RangeAddress.LastAddress;
        }

        public Range Cells => this;

        public Range SpecialCells(XlCellType Type, object Value = null)
        {
            // Type and Value are ignored, so every call gives the last used cell, unlike Excel,
            // which picks cells of the named type.
            var used = Sheet.Sheet.RangeUsed();
            var cell = used == null ? Sheet.Sheet.Cell(1, 1) : Sheet.Sheet.Cell(used.RangeAddress.LastAddress.RowNumber, used.RangeAddress.LastAddress.ColumnNumber);
            return new Range(Sheet, cell.AsRange());
        }

        /// <summary>
        /// One cell gives its value; more give a 1-based two-dimensional array, as Excel does.
        /// Numbers come back as double and empty cells as null.
        /// </summary>
        public dynamic Value
        {
            get
            {
                var area = First;
                int rows = area.RowCount(), columns = area.ColumnCount();
                if (rows == 1 && columns == 1)
                {
                    return ToObject(area.FirstCell().Value);
                }
                var values = (object[,])Array.CreateInstance(typeof(object), new[] { rows, columns }, new[] { 1, 1 });
                for (int r = 1; r <= rows; r++)
                {
                    for (int c = 1; c <= columns; c++)
                    {
                        values[r, c] = ToObject(area.Cell(r, c).Value);
                    }
                }
                return values;
            }
            set
            {
                var array = value as Array;
                if (array != null && array.Rank == 2)
                {
                    int row0 = array.GetLowerBound(0), column0 = array.GetLowerBound(1);
                    // The whole array is written from the first area's top-left cell, running past
                    // the range if the array is larger, unlike Excel, which drops extra values and
                    // fills a too-large range with #N/A.
                    for (int r = 0; r < array.GetLength(0); r++)
                    {
                        for (int c = 0; c < array.GetLength(1); c++)
                        {
                            object item = array.GetValue(row0 + r, column0 + c);
                            // As in Excel, text starting with '=' is a formula.
                            if (IsFormula(item))
                                First.Cell(r + 1, c + 1).FormulaA1 = (string)item;
                            else
                                First.Cell(r + 1, c + 1).Value = XLCellValue.FromObject(item);
                        }
                    }
                    return;
                }
                foreach (var area in Areas)
                {
                    if (IsFormula(value))
                        area.FormulaA1 = (string)value;
                    else
                        area.Value = XLCellValue.FromObject(value);
                }
            }
        }

        public void set_Value(object RangeValueDataType, object value)
        {
            // RangeValueDataType is ignored here, unlike Excel, where it chooses the form the
            // value is set in.
            Value = value;
        }

        private static bool IsFormula(object value)
        {
            string text = value as string;
            return text != null && text.Length > 1 && text[0] == '=';
        }

        private static object ToObject(XLCellValue value)
        {
            switch (value.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return value.GetBoolean();
                case XLDataType.Number: return value.GetNumber();
                case XLDataType.Text: return value.GetText();
                // Dates come back as OLE Automation doubles, unlike Excel's Value, which gives a
                // DateTime for date cells.
                case XLDataType.DateTime: return value.GetDateTime().ToOADate();
                case XLDataType.TimeSpan: return value.GetTimeSpan().TotalDays;
                default: return value.ToString();
            }
        }

        public void Merge(object Across = null)
        {
            // Across is ignored, so each area merges as one block, unlike Excel, which merges each
            // row separately when Across is true.
            foreach (var area in Areas.Where(a => a.RowCount() > 1 || a.ColumnCount() > 1))
            {
                area.Merge();
            }
        }

        /// <summary>Fits the widths of the range's columns to their contents.</summary>
        public void AutoFit()
        {
            // Only column widths change, unlike Excel, where AutoFit on whole rows fits their
            // heights.
            foreach (var area in Areas)
            {
                for (int c = area.RangeAddress.FirstAddress.ColumnNumber; c <= area.RangeAddress.LastAddress.ColumnNumber; c++)
                {
                    Sheet.Sheet.Column(c).AdjustToContents();
                }
            }
        }

        public void Clear()
        {
            foreach (var area in Areas)
            {
                area.Clear();
            }
        }

        public dynamic RowHeight
        {
            // The first row's height is returned even when the rows differ, where Excel gives
            // null.
            get { return Sheet.RowPoints(First.RangeAddress.FirstAddress.RowNumber); }
            set
            {
                foreach (var area in Areas)
                {
                    // Whole columns hold every row: the sheet's default row height, not a row at a time.
                    if (area.IsEntireColumn())
                    {
                        Sheet.Sheet.RowHeight = Convert.ToDouble(value);
                        continue;
                    }
                    for (int r = area.RangeAddress.FirstAddress.RowNumber; r <= area.RangeAddress.LastAddress.RowNumber; r++)
                    {
                        Sheet.Sheet.Row(r).Height = Convert.ToDouble(value);
                    }
                }
            }
        }

        public dynamic ColumnWidth
        {
            // The first column's width is returned even when the widths differ, where Excel gives
            // null.
            get { return Sheet.Sheet.Column(First.RangeAddress.FirstAddress.ColumnNumber).Width; }
            set
            {
                foreach (var area in Areas)
                {
                    for (int c = area.RangeAddress.FirstAddress.ColumnNumber; c <= area.RangeAddress.LastAddress.ColumnNumber; c++)
                    {
                        Sheet.Sheet.Column(c).Width = Convert.ToDouble(value);
                    }
                }
            }
        }

        /// <summary>Sizes and positions in points, read from the first area.</summary>
        public dynamic Width => Sum(First.RangeAddress.FirstAddress.ColumnNumber, First.RangeAddress.LastAddress.ColumnNumber, Sheet.ColumnPoints);

        public dynamic Height => Sum(First.RangeAddress.FirstAddress.RowNumber, First.RangeAddress.LastAddress.RowNumber, Sheet.RowPoints);

        public dynamic Left => Sum(1, First.RangeAddress.FirstAddress.ColumnNumber - 1, Sheet.ColumnPoints);

        public dynamic Top => Sum(1, First.RangeAddress.FirstAddress.RowNumber - 1, Sheet.RowPoints);

        private static double Sum(int from, int to, Func<int, double> size)
        {
            double total = 0;
            for (int i = from; i <= to; i++)
            {
                total += size(i);
            }
            return total;
        }

        public dynamic HorizontalAlignment
        {
            // A fixed value, unlike Excel, which returns the range's actual alignment.
            get { return XlHAlign.xlHAlignLeft; }
            set
            {
                XLAlignmentHorizontalValues alignment;
                switch ((XlHAlign)value)
                {
                    case XlHAlign.xlHAlignCenter: alignment = XLAlignmentHorizontalValues.Center; break;
                    case XlHAlign.xlHAlignJustify: alignment = XLAlignmentHorizontalValues.Justify; break;
                    case XlHAlign.xlHAlignRight: alignment = XLAlignmentHorizontalValues.Right; break;
                    default: alignment = XLAlignmentHorizontalValues.Left; break;
                }
                Areas.ForEach(a => StyleOf(a).Alignment.Horizontal = alignment);
            }
        }

        public Font Font => new Font(this);

        public Interior Interior => new Interior(this);

        public Borders Borders => new Borders(this);

        /// <summary>Takes a System.Drawing.Color or an OLE colour number (0xBBGGRR).</summary>
        internal static XLColor ToColor(object value)
        {
            Color color = value is Color ? (Color)value : ColorTranslator.FromOle(Convert.ToInt32(value));
            return XLColor.FromArgb(color.R, color.G, color.B);
        }
    }

    public class Font
    {
        private readonly Range m_range;

        internal Font(Range range)
        {
            m_range = range;
        }

        private IXLFont First => m_range.Areas[0].FirstCell().Style.Font;

        private void Apply(Action<IXLFont> set) => m_range.Areas.ForEach(a => set(m_range.StyleOf(a).Font));

        public dynamic Name
        {
            get { return First.FontName; }
            set { Apply(f => f.FontName = (string)value); }
        }

        public dynamic Size
        {
            get { return First.FontSize; }
            set { Apply(f => f.FontSize = Convert.ToDouble(value)); }
        }

        public dynamic Bold
        {
            get { return First.Bold; }
            set { Apply(f => f.Bold = (bool)value); }
        }

        public dynamic Italic
        {
            get { return First.Italic; }
            set { Apply(f => f.Italic = (bool)value); }
        }

        public dynamic Color
        {
            get { return ColorTranslator.ToOle(First.FontColor.Color); }
            set
            {
                XLColor color = Range.ToColor(value);
                Apply(f => f.FontColor = color);
            }
        }
    }

    public class Interior
    {
        private readonly Range m_range;

        internal Interior(Range range)
        {
            m_range = range;
        }

        public dynamic Color
        {
            get { return ColorTranslator.ToOle(m_range.Areas[0].FirstCell().Style.Fill.BackgroundColor.Color); }
            set
            {
                XLColor color = Range.ToColor(value);
                m_range.Areas.ForEach(a => m_range.StyleOf(a).Fill.BackgroundColor = color);
            }
        }
    }

    public class Borders
    {
        private readonly Range m_range;

        internal Borders(Range range)
        {
            m_range = range;
        }

        internal static XLBorderStyleValues ToStyle(object value)
        {
            switch ((XlLineStyle)value)
            {
                case XlLineStyle.xlContinuous: return XLBorderStyleValues.Thin;
                case XlLineStyle.xlDouble: return XLBorderStyleValues.Double;
                default: return XLBorderStyleValues.None;
            }
        }

        /// <summary>Sets the lines around and between every cell of the range.</summary>
        public dynamic LineStyle
        {
            // A fixed value, unlike Excel, which returns the line style that is set, or null when
            // the styles are mixed.
            get { return XlLineStyle.xlContinuous; }
            set
            {
                XLBorderStyleValues style = ToStyle(value);
                m_range.Areas.ForEach(a => a.Style.Border.SetOutsideBorder(style).Border.SetInsideBorder(style));
            }
        }

        public Border this[XlBordersIndex Index] => new Border(m_range, Index);
    }

    public class Border
    {
        private readonly Range m_range;
        private readonly XlBordersIndex m_index;

        internal Border(Range range, XlBordersIndex index)
        {
            m_range = range;
            m_index = index;
        }

        /// <summary>Sets the line along one outer edge of the range.</summary>
        public dynamic LineStyle
        {
            // A fixed value, unlike Excel, which returns the edge's line style.
            get { return XlLineStyle.xlContinuous; }
            set
            {
                XLBorderStyleValues style = Borders.ToStyle(value);
                foreach (var area in m_range.Areas)
                {
                    switch (m_index)
                    {
                        case XlBordersIndex.xlEdgeLeft: area.FirstColumn().Style.Border.LeftBorder = style; break;
                        case XlBordersIndex.xlEdgeTop: area.FirstRow().Style.Border.TopBorder = style; break;
                        case XlBordersIndex.xlEdgeBottom: area.LastRow().Style.Border.BottomBorder = style; break;
                        case XlBordersIndex.xlEdgeRight: area.LastColumn().Style.Border.RightBorder = style; break;
                    }
                }
            }
        }
    }
}
