using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace Alto
{
    /// <summary>
    /// Excel のブックの読み込みと、列の番号・アルファベットの変換を行います。
    /// </summary>
    public static partial class ExcelUtils
    {
        /// <summary>
        /// Converts column letters to a zero-based column number: A gives 0, Z gives 25, AA gives
        /// 26. An empty string gives -1.
        /// </summary>
        public static int GetColumnNumberIndex(string alphabetIndex)
        {
            int number = 0;

            foreach (char c in alphabetIndex.ToUpperInvariant())
            {
                number = number * 26 + (c - 'A' + 1);
            }

            return number - 1;
        }

        /// <summary>
        /// Converts a zero-based column number to Excel letters: 0 gives A, 25 gives Z, 26 gives
        /// AA.
        /// </summary>
        public static string GetColumnAlphabetIndex(int numberIndex)
        {
            string columnIndex = string.Empty;

            do
            {
                columnIndex = Convert.ToChar((numberIndex % 26) + 65).ToString() + columnIndex;
                numberIndex = (numberIndex / 26) - 1;
            }
            while (numberIndex != -1);

            return columnIndex;
        }

        /// <summary>
        /// Reads every sheet of the workbook, from A1 to its last used cell, as the 1-based array
        /// of Range.Value, keyed by sheet name. A sheet whose used range is one cell gives null.
        /// A missing or empty path gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, object[,]> GetAllExcelData(string path)
        {
            Dictionary<string, object[,]> dicSheetToData = new Dictionary<string, object[,]>();

            if (!System.IO.File.Exists(path))
            {
                return dicSheetToData;
            }

            Application excelApplication = null;
            Workbook excelWorkbook = null;

            try
            {
                excelApplication = new Application();
                excelApplication.Visible = false;
                excelApplication.ShowStartupDialog = false;

                excelWorkbook = excelApplication.Workbooks.Open(path, ReadOnly: true);

                foreach (Worksheet worksheet in excelWorkbook.Worksheets)
                {
                    Range last = worksheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing);
                    Range range = worksheet.Range["A1", last];
                    dicSheetToData.Add(worksheet.Name, range.Value as object[,]);
                }
            }
            finally
            {
                if (excelWorkbook != null)
                {
                    excelWorkbook.Close(false);
                }

                if (excelApplication != null)
                {
                    excelApplication.DisplayAlerts = false;
                    excelApplication.Quit();
                }
            }

            return dicSheetToData;
        }
    }
}
