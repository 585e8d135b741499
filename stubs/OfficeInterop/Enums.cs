// Replaces the enums of Microsoft.Office.Interop.Excel that the program uses.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignJustify = -4130,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152,
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlDouble = -4119,
        xlLineStyleNone = -4142,
    }

    public enum XlBordersIndex
    {
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
    }

    public enum XlCellType
    {
        xlCellTypeLastCell = 11,
    }

    public enum XlSheetVisibility
    {
        xlSheetHidden = 0,
        xlSheetVisible = -1,
    }

    /// <summary>
    /// Excel also defines xlShared and xlExclusive, which this stub lacks.
    /// </summary>
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
    }
}
