/*
 * Element kinds HTML5Creator can write; each member's lower-cased name becomes the tag name.
 */
namespace Alto.Publishing
{
    #region HTML5の要素の種類。

    /// <summary>
    /// HTML5の要素の種類です。
    /// </summary>
    public enum HTML5TagKind
    {
        Html, Head, Title, Body, H1, H2, H3, P, Ol, Ul, Li,
        Meta, Link, Div, Span, Img, A, Table, Tr, Td, Footer
    }

    #endregion
}
