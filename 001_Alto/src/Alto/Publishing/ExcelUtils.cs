using System;
using Excel = Microsoft.Office.Interop.Excel;
using Marshal = Alto.InteropMarshal;

namespace Alto
{
    public static partial class ExcelUtils
    {
        /// <summary>
        /// Values from A1 to the last used cell as a 1-based array; a sheet with one cell still
        /// gives a 1 × 1 array.
        /// </summary>
        public static object[,] GetAllValueFromWorksheet(Excel.Worksheet worksheet)
        {
            Excel.Range last = worksheet.Cells.SpecialCells(Excel.XlCellType.xlCellTypeLastCell, Type.Missing);
            Excel.Range range = worksheet.Range["A1", last];
            object value = range.Value;
            Marshal.ReleaseComObject(range);
            Marshal.ReleaseComObject(last);

            var values = value as object[,];
            if (values == null)
            {
                values = (object[,])Array.CreateInstance(typeof(object), new[] { 1, 1 }, new[] { 1, 1 });
                values[1, 1] = value;
            }
            return values;
        }
    }
}
