// Replaces Microsoft.Office.Interop.Excel's Worksheet, Shapes and Shape on top of a ClosedXML
// worksheet. Positions and sizes are in points, as in Excel.
using System;
using System.IO;
using ClosedXML.Excel;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
        string Name { get; set; }
        void Delete();
    }

    public class Worksheet : _Worksheet
    {
        internal Workbook Parent { get; }
        internal IXLWorksheet Sheet { get; }

        internal Worksheet(Workbook parent, IXLWorksheet sheet)
        {
            Parent = parent;
            Sheet = sheet;
            Shapes = new Shapes(this);
        }

        public string Name
        {
            get { return Sheet.Name; }
            set { Sheet.Name = value; }
        }

        public XlSheetVisibility Visible
        {
            get { return Sheet.Visibility == XLWorksheetVisibility.Visible ? XlSheetVisibility.xlSheetVisible : XlSheetVisibility.xlSheetHidden; }
            set { Sheet.Visibility = value == XlSheetVisibility.xlSheetVisible ? XLWorksheetVisibility.Visible : XLWorksheetVisibility.Hidden; }
        }

        /// <summary>The whole sheet; index it with a row and a column.</summary>
        public Range Cells => new Range(this, Sheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber));

        /// <summary>The whole sheet; index it with a column letter.</summary>
        public Range Columns => Cells;

        /// <summary>The whole sheet; index it with an address such as "A1:B2" or two corners.</summary>
        public Range Range => Cells;

        public Shapes Shapes { get; }

        public Range get_Range(object Cell1, object Cell2 = null) => Cells[Cell1, Cell2];

        public void Delete()
        {
            Parent.Forget(this);
            Sheet.Delete();
        }

        /// <summary>Column width in characters to points, as Excel lays out Calibri 11.</summary>
        internal double ColumnPoints(int column)
        {
            double width = Sheet.Column(column).Width;
            double pixels = width < 1 ? Math.Truncate(width * 12 + 0.5) : Math.Truncate(width * 7 + 5);
            return pixels * 0.75;
        }

        internal double RowPoints(int row) => Sheet.Row(row).Height;

        /// <summary>Finds the cell that holds a point position and the offset inside it in pixels.</summary>
        internal IXLCell CellAt(double left, double top, out int offsetX, out int offsetY)
        {
            int column = 1;
            while (column < XLHelper.MaxColumnNumber && left >= ColumnPoints(column))
            {
                left -= ColumnPoints(column);
                column++;
            }
            int row = 1;
            while (row < XLHelper.MaxRowNumber && top >= RowPoints(row))
            {
                top -= RowPoints(row);
                row++;
            }
            offsetX = (int)Math.Round(left * 4 / 3);
            offsetY = (int)Math.Round(top * 4 / 3);
            return Sheet.Cell(row, column);
        }
    }

    public class Shapes
    {
        private readonly Worksheet m_sheet;

        internal Shapes(Worksheet sheet)
        {
            m_sheet = sheet;
        }

        /// <summary>
        /// The picture is copied into the workbook at once, so the file may be deleted after this
        /// call. A width or height below zero keeps the picture's own size.
        /// </summary>
        public Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument,
            double Left, double Top, double Width = -1, double Height = -1)
        {
            var stream = new MemoryStream(File.ReadAllBytes(Filename));
            var picture = m_sheet.Sheet.AddPicture(stream);
            var shape = new Shape(m_sheet, picture, Left, Top);
            if (Width >= 0 && Height >= 0)
            {
                shape.Resize(Width * 4 / 3, Height * 4 / 3, MsoScaleFrom.msoScaleFromTopLeft);
            }
            else
            {
                shape.Resize(picture.Width, picture.Height, MsoScaleFrom.msoScaleFromTopLeft);
            }
            return shape;
        }
    }

    public class Shape
    {
        private readonly Worksheet m_sheet;
        private readonly ClosedXML.Excel.Drawings.IXLPicture m_picture;
        private double m_left;
        private double m_top;

        internal Shape(Worksheet sheet, ClosedXML.Excel.Drawings.IXLPicture picture, double left, double top)
        {
            m_sheet = sheet;
            m_picture = picture;
            m_picture.Placement = ClosedXML.Excel.Drawings.XLPicturePlacement.Move;
            m_left = left;
            m_top = top;
        }

        public void ScaleWidth(float Factor, MsoTriState RelativeToOriginalSize, object Scale = null)
        {
            double basis = RelativeToOriginalSize == MsoTriState.msoTrue ? m_picture.OriginalWidth : m_picture.Width;
            Resize(basis * Factor, m_picture.Height, ScaleFrom(Scale));
        }

        public void ScaleHeight(float Factor, MsoTriState RelativeToOriginalSize, object Scale = null)
        {
            double basis = RelativeToOriginalSize == MsoTriState.msoTrue ? m_picture.OriginalHeight : m_picture.Height;
            Resize(m_picture.Width, basis * Factor, ScaleFrom(Scale));
        }

        private static MsoScaleFrom ScaleFrom(object scale)
        {
            return scale == null || scale == Type.Missing ? MsoScaleFrom.msoScaleFromTopLeft : (MsoScaleFrom)(int)Convert.ToDouble(scale);
        }

        /// <summary>Sets the size in pixels, keeping the corner or the middle that scale names.</summary>
        internal void Resize(double width, double height, MsoScaleFrom scale)
        {
            double dx = (width - m_picture.Width) * 0.75;
            double dy = (height - m_picture.Height) * 0.75;
            if (scale == MsoScaleFrom.msoScaleFromMiddle)
            {
                m_left -= dx / 2;
                m_top -= dy / 2;
            }
            else if (scale == MsoScaleFrom.msoScaleFromBottomRight)
            {
                m_left -= dx;
                m_top -= dy;
            }
            m_left = Math.Max(0, m_left);
            m_top = Math.Max(0, m_top);

            int offsetX, offsetY;
            var cell = m_sheet.CellAt(m_left, m_top, out offsetX, out offsetY);
            m_picture.WithSize(Math.Max(1, (int)Math.Round(width)), Math.Max(1, (int)Math.Round(height)));
            m_picture.MoveTo(cell, offsetX, offsetY);
        }
    }
}
