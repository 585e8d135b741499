/*
 * Holds compile-time constants for the HTML publishing code: a font name, output file names for
 * the details and stats pages and a chart image, and CSS class names grouped by page area.
 */
namespace Alto.Publishing
{
	public class HTMLConstantData
	{
		public const string FONT_NAME = "Calibri";

		/// <summary>
		/// These names already include their extension; as const values they are copied into each
		/// assembly that uses them.
		/// </summary>
		public const string NAME_DETAILS_PAGE = "Details.html";
		public const string NAME_STATS_PAGE = "Stats.html";

		public const string NAME_STATS_MAIN_PIE_CHART = "TotalMainPieChart.png";

		/// <summary>
		/// Declares all CSS class names.
		/// </summary>
		public class CSS
		{ 
			/// <summary>
			/// Every class name under CSS is distinct; a new value should stay distinct, or two
			/// areas would share one style rule.
			/// </summary>
			public const string FOOTER = "footer1";

			public class Lyout
			{
				public const string DIV = "div1";
			}
			public class Project
			{
				public const string INFO_UL = "ul1";
				public const string NAME_LI = "li1";

				public const string ANALYSIS_SETTINGS_SEPARATOR_LI = "li5";

				public class Category
				{
					public const string TITLE_LI = "li2";
					public const string ITEM_LI = "li3";
					public const string SEPARATOR_LI = "li4";
				}
			}
			public class Footer
			{
				public const string LINK_DIV = "div2";
				public const string A = "link1";
			}
			public class Details
			{
				public const string TABLE = "table1";
				public const string LANGUAGE_NAME_TD = "td1";

				public class FilePath
				{
					public const string LINK = "link2";
				}
				public class Empty
				{
					public const string TR = "tr1";
					public const string TD = "td2";
				}
			}
			public class Stats
			{
				public const string MAIN_PIE_CHART_IMG = "img1";

				public class Block
				{
					public const string BLOCK_DIV = "div3";
					public const string TITLE_DIV = "div4";
				}

				public const string CENTER_INFO_BLOCK = "div7";
			}
		}
	}
}
