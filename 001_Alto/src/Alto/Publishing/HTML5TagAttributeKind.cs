/*
 * Attributes HTML5Creator can write; each member's lower-cased name becomes the attribute name.
 */
namespace Alto.Publishing
{
    #region HTML5タグ属性の種類。

    /// <summary>
    /// HTML5タグの属性の種類。
    /// </summary>
    public enum HTML5TagAttributeKind
    {
        Lang, Prefix, Charset, Style,
        Class, Rel, Href, Type, Src, Alt, Width, Height, Colspan
    }

    #endregion
}
