namespace Alto.Publishing
{
    /// <summary>
    /// Row heights and font sizes of the Header sheet.
    /// </summary>
    public static class HeaderSheetInformation
    {
        public const int MainTitleHeight = 35;
        public const int SubTitleHeight = 25;
        public const int SubTitleFontSize = 20;
        public const int InformationFontSize = 15;
    }

    /// <summary>
    /// Column widths, font size and row height of the Details sheet.
    /// </summary>
    public static class ReportSheetInformation
    {
        public const int ReportColumnWidthA = 1;
        public const int ReportColumnWidthB = 15;
        public const int ReportSheetFontSize = 12;
        public const int ReportRowHeight = 25;
    }
}
