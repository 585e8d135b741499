/*
 * Builds an HTML5 document as a tree of TagElement nodes and writes it to a file. The constructor
 * fixes a root html element with head and body children; callers fill Head and Body, add
 * attributes to the root, then call Create. Create writes the doctype line and walks the tree
 * recursively through WriteElement, indenting one space per nesting level. Tag and attribute names
 * are the lower-cased enum member names, and values are inserted verbatim. TagElement.ToString
 * renders the same markup into a string by the same rules.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace Alto.Publishing
{
    #region HTML5 Element clss.
    public class HTML5Creator
    {
        #region Accessor.

        /// <summary>
        /// Returns the live node inside the tree, so anything added to it shows up in the written
        /// file.
        /// </summary>
        public HTML5Creator.TagElement Head
        {
            get { return m_headElement; }
        }

        public HTML5Creator.TagElement Body
        {
            get { return m_bodyElement; }
        }

        #endregion

        private const string DOCUMENT_TYPE_DECLARATION = "<!DOCTYPE html>";

        private HTML5Creator.TagElement m_htmlElement;
        private HTML5Creator.TagElement m_headElement;
        private HTML5Creator.TagElement m_bodyElement;

        /// <summary>
        /// Head is added before body, so it is written first.
        /// </summary>
        public HTML5Creator()
        {
            m_htmlElement = new HTML5Creator.TagElement(HTML5TagKind.Html);
            m_headElement = new HTML5Creator.TagElement(HTML5TagKind.Head);
            m_htmlElement.Children.Add(m_headElement);

            m_bodyElement = new HTML5Creator.TagElement(HTML5TagKind.Body);
            m_htmlElement.Children.Add(m_bodyElement);
        }

        /// <summary>
        /// StreamWriter creates or overwrites the file at path, using UTF-8 without a byte order
        /// mark by default. Disposing the writer flushes the output.
        /// </summary>
        public void Create(string path)
        {
            using (var writer = new StreamWriter(path))
            {
                writer.WriteLine(DOCUMENT_TYPE_DECLARATION);
                WriteElement(writer, m_htmlElement, 0);
            }
        }

        /// <summary>
        /// Attributes are written in call order; adding the same kind twice writes it twice.
        /// </summary>
        public void AddAttributeToHTMLElement(HTML5TagAttributeKind kind, string value)
        {
            m_htmlElement.Attributes.Add(new TagAttribute(kind, value));
        }

        /// <summary>
        /// Writes one element and its subtree without a trailing newline; the caller decides what
        /// follows. This must stay in step with TagElement.GetTagTree if both are to produce the
        /// same markup.
        /// </summary>
        private void WriteElement(StreamWriter writer, TagElement target, uint nestCount)
        {
            // One space per level: at nestCount 2 the element is indented by two spaces.
            var tabSpace = string.Empty;
            for (int i = 0; i < nestCount; i++)
            {
                tabSpace += " ";
            }

            // HTML5TagKind.H1 is written as "h1".
            var tagName = Enum.GetName(typeof(HTML5TagKind), target.Kind).ToLower();
            writer.Write(tabSpace + "<" + tagName);
            var enumType = typeof(HTML5TagAttributeKind);
            foreach (var attr in target.Attributes)
            {
                // Colspan with value "2" is written as ` colspan="2"`.
                writer.Write(" " + Enum.GetName(enumType, attr.Kind).ToLower() + "=\"" + attr.Value + "\"");
            }

            // 子要素を持たなくて、かつ値を持たなかったら（br、apletなど）
            if (target.Value == string.Empty && target.Children.Count == 0)
            {
                // An element with an empty value and no children closes itself, as in `<meta
                // charset="UTF-8"/>`. A null Value fails this test and then throws at
                // Value.Contains below, so Value must stay non-null.
                writer.Write("/>");
                return;
            }

            writer.Write(">");

            // 子要素があるばあい
            if (target.Children.Count != 0)
            {
                // Each child starts on its own line and ends without a newline; the newline after
                // the last child comes from the value block or the empty WriteLine below.
                foreach (var child in target.Children)
                {
                    writer.WriteLine();
                    WriteElement(writer, child, nestCount + 1);
                }

                // A parent's own text is written after its children, not before them.
                if (target.Value != string.Empty)
                {
                    if (target.Value.Contains(Environment.NewLine))
                    {
                        // Multi-line text is split on Environment.NewLine, and each line is
                        // indented one level deeper than the tag.
                        var values = target.Value.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        var lineTabSpace = tabSpace + " ";
                        foreach (var line in values)
                        {
                            writer.WriteLine(lineTabSpace + line);
                        }
                    }
                    else
                    {
                        // Single-line text sits at the element's own indent, not one level deeper.
                        writer.WriteLine(tabSpace + target.Value);
                    }
                }
                else
                {
                    writer.WriteLine();
                }

                writer.Write(tabSpace + "</" + tagName + ">");
            }
            else
            {
                // Leaf with multi-line text: the first line follows ">" directly. For "a" +
                // NewLine + "b" at level 0 the output is "<p> a", then " b", then "</p>".
                if (target.Value.Contains(Environment.NewLine))
                {
                    var values = target.Value.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    var lineTabSpace = tabSpace + " ";
                    foreach (var line in values)
                    {
                        writer.WriteLine(lineTabSpace + line);
                    }

                    writer.Write(tabSpace + "</" + tagName + ">");
                }
                else
                {
                    // Single-line leaf text stays inline, as in `<title>X</title>`.
                    writer.Write(target.Value + "</" + tagName + ">");
                }
            }
        }

        #region Tag element class.

        /// <summary>
        /// Value starts empty and each instance gets its own attribute and child lists; the setters
        /// replace a whole list.
        /// </summary>
        public class TagElement
        {
            public HTML5TagKind Kind
            {
                get { return m_kind; }
            }

            public string Value
            {
                get { return m_value; }
                set { m_value = value; }
            }

            public List<TagAttribute> Attributes
            {
                get { return m_attributes; }
                set { m_attributes = value; }
            }

            public List<TagElement> Children
            {
                get { return m_children; }
                set { m_children = value; }
            }

            private HTML5TagKind m_kind;
            private string m_value = string.Empty;
            private List<TagAttribute> m_attributes = new List<TagAttribute>();
            private List<TagElement> m_children = new List<TagElement>();

            public TagElement(HTML5TagKind kind)
            {
                m_kind = kind;
            }

            public override string ToString()
            {
                return GetTagTree(0);
            }

            /// <summary>
            /// Builds the same markup as WriteElement by string concatenation and returns it
            /// without a trailing newline.
            /// </summary>
            private string GetTagTree(uint nestCount)
            {
                var result = string.Empty;
                var tabSpace = string.Empty;
                for (int i = 0; i < nestCount; i++)
                {
                    tabSpace += " ";
                }

                var tagName = Enum.GetName(typeof(HTML5TagKind), Kind).ToLower();
                result += (tabSpace + "<" + tagName);
                var enumType = typeof(HTML5TagAttributeKind);
                foreach (var attr in Attributes)
                {
                    result += (" " + Enum.GetName(enumType, attr.Kind).ToLower() + "=\"" + attr.Value + "\"");
                }

                // 子要素を持たなくて、かつ値を持たなかったら（br、apletなど）
                if (Value == string.Empty && Children.Count == 0)
                {
                    // Same self-closing rule as WriteElement: no value and no children.
                    return result + "/>";
                }

                result += ">";

                // 子要素があるばあい
                if (Children.Count != 0)
                {
                    // Children are placed before the element's own text, just as WriteElement
                    // does.
                    foreach (var child in Children)
                    {
                        result += Environment.NewLine;
                        result += child.GetTagTree(nestCount + 1);
                    }

                    if (Value != string.Empty)
                    {
                        if (Value.Contains(Environment.NewLine))
                        {
                            var values = Value.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                            var lineTabSpace = tabSpace + " ";
                            foreach (var line in values)
                            {
                                result += (lineTabSpace + line + Environment.NewLine);
                            }
                        }
                        else
                        {
                            result += (tabSpace + Value + Environment.NewLine);
                        }
                    }
                    else
                    {
                        result += Environment.NewLine;
                    }

                    result += (tabSpace + "</" + tagName + ">");
                }
                else
                {
                    // Multi-line leaf text gets one extra level of indent per line before the
                    // closing tag.
                    if (Value.Contains(Environment.NewLine))
                    {
                        var values = Value.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        var lineTabSpace = tabSpace + " ";
                        foreach (var line in values)
                        {
                            result += (lineTabSpace + line + Environment.NewLine);
                        }

                        result += (tabSpace + "</" + tagName + ">");
                    }
                    else
                    {
                        result += (Value + "</" + tagName + ">");
                    }
                }

                return result;
            }
        }

        #endregion

        #region Tag attribute class.

        /// <summary>
        /// Kind and value are fixed at construction.
        /// </summary>
        public class TagAttribute
        {
            private HTML5TagAttributeKind m_kind;
            public HTML5TagAttributeKind Kind
            {
                get { return m_kind; }
            }

            private string m_value = string.Empty;
            public string Value
            {
                get { return m_value; }
            }

            public TagAttribute(HTML5TagAttributeKind kind, string value)
            {
                m_kind = kind;
                m_value = value;
            }

            public TagAttribute(HTML5TagAttributeKind kind, int value)
            {
                m_kind = kind;
                // int.ToString and float.ToString use the current culture, so under some cultures
                // a float such as 1.5 is written as "1,5".
                m_value = value.ToString();
            }

            public TagAttribute(HTML5TagAttributeKind kind, float value)
            {
                m_kind = kind;
                m_value = value.ToString();
            }
        }

        #endregion
    }
    #endregion
}
