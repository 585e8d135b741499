namespace Alto.Publishing
{
    /// <summary>
    /// CSS properties a <see cref="CSSCreator.CSSElementAttribute"/> can set; ToFriendlyString
    /// gives the property name written to the file.
    /// </summary>
    public enum CSSElementAttributeKind
    {
        BackgroundColor, Border, Height, Margin, Padding, Width, BorderTop, BorderLeft, BorderRight, BorderBottom,
        BorderSpacing, FontSize, Position, Bottom, Left, Right, ZIndex, ListStyleType, TextAlign, FontFamily, Color,
        PaddingBottom, MarginRight, BorderCollapse, MarginBottom, Float, Clear, BorderRadius, MarginTop, MarginLeft
    }
}
