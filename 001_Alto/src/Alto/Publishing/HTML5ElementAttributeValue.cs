using System;

namespace Alto.Publishing
{
    #region Enum HTML5タグの属性にとる値の列挙型たち。
    /// <summary>
    /// &lt;html&gt;要素の lang属性にとる値を表す列挙型です。
    /// </summary>
    public enum HTML5LanguageAttributeValue
    {
        /// <summary>
        /// Names match the lang values as written, which keeps them usable directly as attribute
        /// text.
        /// </summary>
        en, ja
    }

    /// <summary>
    /// &lt;html&gt;要素の prefix属性にとる値を表す列挙型です。
    /// </summary>
    public enum HTML5PrefixAttributeValue
    {
    }

    /// <summary>
    /// &lt;meta&gt;要素が charset属性にとる値を表す列挙型です。
    /// </summary>
    public enum HTML5CharSetAttributeValue
    {
        /// <summary>
        /// Turn this into attribute text with ToFriendlyString, because the member name is not the
        /// written value.
        /// </summary>
        Utf8
    }

    /// <summary>
    /// &lt;link&gt;要素の rel属性にとる値を表す列挙型です。
    /// </summary>
    public enum HTML5RelAttributeValue
    {
        Stylesheet
    }
    #endregion
}
