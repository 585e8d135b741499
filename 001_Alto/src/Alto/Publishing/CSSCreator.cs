using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Alto.Publishing
{
	/// <summary>
	/// Extension methods for <see cref="HTML5RelAttributeValue"/>.
	/// </summary>
	public static class TagAttributeRelValueEnumExt
	{
		/// <summary>
		/// Returns the lower case name of the rel attribute value.
		/// </summary>
		public static string ToFriendlyString(this HTML5RelAttributeValue me)
		{
			// Enum.GetName returns null for a value that is not a defined member, so ToLower would
			// then throw a NullReferenceException.
			return Enum.GetName(typeof(HTML5RelAttributeValue), me).ToLower();
		}
	}

	/// <summary>
	/// Simple class to generate a user-editable external CSS 
	/// </summary>
	public class CSSCreator
	{
		/// <summary>
		/// Elements are written in list order. Where several rules apply, later blocks override
		/// earlier ones of equal specificity.
		/// </summary>
		private List<CSSElement> m_elementList = new List<CSSElement>();
		/// <summary>
		/// List of <see cref="CSSElement"/>.
		/// </summary>
		public List<CSSElement> Elements { get { return m_elementList; } set { m_elementList = value; } }

		public CSSCreator()
		{ }
		/// <summary>
		/// Create the actual CSS file with its path on disk and file name, including the '.CSS' file extension.
		/// </summary>
		/// <param name="directoryPath">The path on disk.</param>
		/// <param name="fileName">The file name.</param>
		public void CreateFile(string directoryPath, string fileName)
		{
			// The two strings are joined as they are, so directoryPath must already end with a
			// separator. For example "C:\out" plus "style" writes "C:\outstyle.css" rather than a
			// file inside "C:\out".
			using (StreamWriter writer = new StreamWriter(directoryPath + fileName + ".css"))
			{
				// List every element
				foreach (CSSElement element in m_elementList)
				{
					// All elements besides the first one should be on a new additional line
					if (m_elementList.First().Equals(element) == false)
					{
						// Writing two line breaks before every element but the first leaves one
						// blank line between blocks, with no leading blank line and no trailing
						// one.
						writer.WriteLine();
						writer.WriteLine();
					}
					// If no target tag was defined, leave it empty.
					if (element.TargetTag == string.Empty)
					{
						// The selector is written exactly as given, so a bare class name with no
						// leading dot comes out as a type selector.
						writer.WriteLine(element.ClassName);
					}
					// Otherwise connect the two components.
					else
					{
						// For example tag "div" and class "div1" give "div.div1", which only
						// matches div elements that carry that class.
						writer.WriteLine(element.TargetTag + "." + element.ClassName);
					}
					// Write a single character to it.
					writer.WriteLine("{");

					// For every attribute, which belongs to this element...
					foreach (CSSElementAttribute elementAttribute in element.Attributes)
					{
						// Write it to the file with the necessary syntax and closing label in the last line.
						writer.WriteLine(" " + elementAttribute.Kind.ToFriendlyString() + ":" + elementAttribute.Value + ";");
					}
					// At the end write single ending character.
					writer.Write("}");
				}
				// Last but not least, close the writer instance.
				if(writer != null)
				{ writer.Close();	}
			}
		}

		/// <summary>
		/// A single CSS element. The simple way to think of these are all our HTML CSS classes.
		/// </summary>
		public class CSSElement
		{
			/// <summary>
			/// The name of the CSS class in the external CSS.
			/// </summary>
			public string ClassName { get { return m_className; } }
			/// <summary>
			/// Empty string means no tag. CreateFile compares against it to choose between a bare
			/// class selector and a tag-qualified one.
			/// </summary>
			private string m_targetTag = string.Empty;
			/// <summary>
			/// The name of the tag this should be applied to.
			/// </summary>
			public string TargetTag { get { return m_targetTag; } }
			private string m_className = string.Empty;
			private List<CSSElementAttribute> m_attributes = new List<CSSElementAttribute>();
			/// <summary>
			/// List of all attributes this element should get.
			/// </summary>
			public List<CSSElementAttribute> Attributes { get { return m_attributes; } set { m_attributes = value; } }

			/// <summary>
			/// Initialize a new instance using only the class name and an empty target tag.
			/// </summary>
			/// <param name="className">The class name.</param>
			public CSSElement(string className)
			{
				m_className = className;
				m_targetTag = string.Empty;
			}
			/// <summary>
			/// Initialize a new instance using the class name and a HTML5 tag for it to be applied to.
			/// </summary>
			public CSSElement(string className, HTML5TagKind targetTag)
			{
				// For instancing a new CSS class, create a new one: Containing its name and its targetted HTML element type.
				m_className = className;
				// Tag names come from the enum member names lowered, so the enum names must spell
				// real HTML tags.
				m_targetTag = Enum.GetName(typeof(HTML5TagKind), targetTag).ToLower();
			}
		}
		/// <summary>
		/// A single attribute on a CSS element.
		/// </summary>
		public class CSSElementAttribute
		{
			private CSSElementAttributeKind m_kind;
			/// <summary>
			/// The kind of attribute.
			/// </summary>
			public CSSElementAttributeKind Kind { get { return m_kind; } }
			private string m_value = string.Empty;
			/// <summary>
			/// The value of this attribute.
			/// </summary>
			public string Value { get { return m_value; } set { m_value = value; } }

			/// <summary>
			/// Initialize a new instance using only one value.
			/// </summary>
			public CSSElementAttribute(CSSElementAttributeKind kind, string value)
			{
				m_kind = kind;
				m_value = value;
			}
			/// <summary>
			/// Initialize a new instance using 'n' values and combine them into a single string.
			/// </summary>
			public CSSElementAttribute(CSSElementAttributeKind kind, params string[] values)
			{
				m_kind = kind;
				// The index counts from one, so index equal to Length marks the last value.
				int index = 0;
				// For every value, we add the value to the combined string.
				foreach (string value in values)
				{
					index++;
					// If the value is the last value, we don't just won't to add a space at this end!
					if (index == values.Length)
					{
						// For example values "1px", "solid" and "black" give "1px solid black",
						// with single spaces and no trailing space. An empty array leaves the
						// value as the empty string.
						m_value += value;
					}
					// Otherwise add the value and a space as seperator
					else
					{
						m_value += value + " ";
					}
				}
			}
			/// <summary>
			/// Initialize a new instance using 'n' values of any kind. This is used for attribute sizes, which are all number values,
			/// but they might differ between them selfes - for example percentages will have a % at the end, while pixels will have a px sign.
			/// All these values will be collected in a single string.
			/// </summary>
			public CSSElementAttribute(CSSElementAttributeKind kind, params object[] values)
			{
				m_kind = kind;
				int index = 0;
				// For every value, we add the value to the combined string.
				foreach (object value in values)
				{
					index++;
					// If the value is the last value, we don't just won't to add a space at this end!
					if (index == values.Length)
					{
						// Each value goes through ToString with the current culture, so a double
						// such as 1.5 can come out as "1,5" and the CSS then breaks. A null entry
						// throws here.
						m_value += value.ToString();
					}
					// Otherwise add the value and a space as seperator
					else
					{
						m_value += value.ToString() + " ";
					}
				}
			}
		}
	}

	/// <summary>
	/// Extension methods for <see cref="CSSElementAttributeKind"/>.
	/// </summary>
	public static class CSSElementAttributeKindExt
	{
		/// <summary>
		/// Returns the CSS property name of the attribute kind.
		/// </summary>
		public static string ToFriendlyString(this CSSElementAttributeKind me)
		{
			// Every kind that can be put on an attribute needs a case here. A kind without one
			// makes CreateFile throw part-way through, after the earlier blocks have already been
			// written.
			switch (me)
			{
				case CSSElementAttributeKind.BackgroundColor:
					return "background-color";
				case CSSElementAttributeKind.Border:
					return "border";
				case CSSElementAttributeKind.Height:
					return "height";
				case CSSElementAttributeKind.Margin:
					return "margin";
				case CSSElementAttributeKind.Padding:
					return "padding";
				case CSSElementAttributeKind.Width:
					return "width";
				case CSSElementAttributeKind.BorderTop:
					return "border-top";
				case CSSElementAttributeKind.BorderLeft:
					return "border-left";
				case CSSElementAttributeKind.BorderRight:
					return "border-right";
				case CSSElementAttributeKind.BorderBottom:
					return "border-bottom";
				case CSSElementAttributeKind.BorderSpacing:
					return "border-spacing";
				case CSSElementAttributeKind.FontSize:
					return "font-size";
				case CSSElementAttributeKind.Position:
					return "position";
				case CSSElementAttributeKind.Bottom:
					return "bottom";
				case CSSElementAttributeKind.Left:
					return "left";
				case CSSElementAttributeKind.Right:
					return "right";
				case CSSElementAttributeKind.ZIndex:
					return "z-index";
				case CSSElementAttributeKind.ListStyleType:
					return "list-style-type";
				case CSSElementAttributeKind.TextAlign:
					return "text-align";
				case CSSElementAttributeKind.FontFamily:
					return "font-family";
				case CSSElementAttributeKind.Color:
					return "color";
				case CSSElementAttributeKind.PaddingBottom:
					return "padding-bottom";
				case CSSElementAttributeKind.MarginRight:
					return "margin-right";
				case CSSElementAttributeKind.BorderCollapse:
					return "border-collapse";
				case CSSElementAttributeKind.MarginBottom:
					return "margin-bottom";
				case CSSElementAttributeKind.Float:
					return "float";
				case CSSElementAttributeKind.Clear:
					return "clear";
				case CSSElementAttributeKind.BorderRadius:
					return "border-radius";
				case CSSElementAttributeKind.MarginTop:
					return "margin-top";
				case CSSElementAttributeKind.MarginLeft:
					return "margin-left";
				default:
					throw new ArgumentException();
			}
		}
	}
}
