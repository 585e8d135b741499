/*
 * Builds the pieces of the HTML report. One method registers CSS rules under class names, and the
 * other methods create HTML5Creator tag elements carrying those same class names, so a name
 * changed on one side must be changed on the other. The head method adds the charset, title and
 * stylesheet link. The body methods return a layout div, a header image, a settings list, a footer
 * of section links, table filler cells and rows, and statistics blocks, which the caller nests and
 * adds itself. The settings list and project name read the shared Globals.Project, and the header
 * image is written to disk when its tag is created. Captions and sheet names come from
 * PublishingExcelUtils, so both report formats use the same wording.
 */
using Alto.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Alto.Publishing
{
    public static class PublishingHTMLUtils
    {
        #region Apply CSS

        /// <summary>
        /// Add elements set as minimum necessary to publish a report.
        /// </summary>
        /// <param name="creator">CSS Creator object</param>
        public static void AddMinimumNecessaryElementToCSS(ref CSSCreator creator)
        {
            // Each block creates one rule keyed by a class name and tag kind, adds its attributes
            // in order and appends the rule to creator.Elements. The same variable is reused for
            // every rule.
            CSSCreator.CSSElement element = null;

            // Layout
            element = new CSSCreator.CSSElement("div1", HTML5TagKind.Div);
            // The 1280px width matches table1, div3 and the header image width, so all sections
            // line up. A margin of 60px auto centres the page horizontally.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Width, "1280px"));
            // Height auto lets the layout grow with whatever content is nested inside it.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Height, "auto"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Margin, "60px", "auto"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Border, "1px", "solid", "black"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.BackgroundColor, "rgb(70, 84, 101)"));
            creator.Elements.Add(element);

            // Report Settings
            element = new CSSCreator.CSSElement("ul1", HTML5TagKind.Ul);
            // Removes list bullets and right-aligns the header settings text, drawn in white over
            // the dark page background.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.ListStyleType, "none"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.TextAlign, "right"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.FontFamily, "Calibri"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Color, "white"));
            // Margin values are in top, right, bottom, left order, which leaves only a 10px right
            // margin.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Margin, "0px", "10px", "0px", "0px"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("li1", HTML5TagKind.Li);
            // li1 holds the project name at 40px, and li2 and li3 are 30px and 20px text lines.
            // li4 and li5 are empty spacers whose bottom padding of 30px or 20px makes the gap.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.FontSize, "40px"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.PaddingBottom, "30px"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.MarginRight, "10px"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("li2", HTML5TagKind.Li);
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.FontSize, "30px"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.MarginRight, "10px"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("li3", HTML5TagKind.Li);
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.FontSize, "20px"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.MarginRight, "10px"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("li4", HTML5TagKind.Li);
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.PaddingBottom, "30px"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("li5", HTML5TagKind.Li);
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.PaddingBottom, "20px"));
            creator.Elements.Add(element);

            // Footer
            element = new CSSCreator.CSSElement("footer1", HTML5TagKind.Footer);
            // Fixed at the bottom-left of the viewport with z-index 10, so the section links stay
            // visible above page content while scrolling.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Position, "fixed"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Bottom, 0));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Left, 0));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.ZIndex, 10));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Width, "auto"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Height, "auto"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Margin, "10px", "auto"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Padding, "10px"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("div2", HTML5TagKind.Div);
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.BackgroundColor, "gray"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Border, "solid", "1px", "black"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.BorderRadius, "30px"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.TextAlign, "center"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Margin, "0px", "5px"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Padding, "8px"));
            // Floating left places each link button beside the previous one in a row, and the 30px
            // radius rounds the button corners.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Float, "left"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("link1", HTML5TagKind.A);
            // link1 colours footer links black on the gray buttons, while link2 below colours
            // table links white on the dark cells.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Color, "black"));
            creator.Elements.Add(element);

            // Details
            element = new CSSCreator.CSSElement("table1", HTML5TagKind.Table);
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.FontFamily, "Calibri"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Color, "white"));
            // Collapsing borders lets neighbouring cells share one border line rather than drawing
            // two.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.BorderCollapse, "collapse"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Width, "1280px"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("td1", HTML5TagKind.Td);
            // Detail cells use a darker shade than the page background, rgb(56, 70, 87) against
            // rgb(70, 84, 101), so the table stands out.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.BackgroundColor, "rgb(56, 70, 87)"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.TextAlign, "left"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Padding, "5px"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.FontSize, "20px"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("link2", HTML5TagKind.A);
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Color, "white"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("td2", HTML5TagKind.Td);
            // td2 is a narrow 14px cell used only for spacing; GetDetailsTableEmptyCell produces
            // it.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Width, "14px"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("tr1", HTML5TagKind.Tr);
            // tr1 sets the height of the empty spacer row built by GetDetailsTableEmptyRow to
            // 18px.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Height, "18px"));
            creator.Elements.Add(element);

            // Statistics
            element = new CSSCreator.CSSElement("div3", HTML5TagKind.Div);
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.FontFamily, "Calibri"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.MarginBottom, "10px"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Width, "1280px"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("div4", HTML5TagKind.Div);
            // Same dark colour as td1, written without spaces.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.BackgroundColor, "rgb(56,70,87)"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Color, "white"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.FontSize, "25px"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Padding, "5px"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.TextAlign, "left"));
            // A 1270px content width plus 5px padding on each side gives 1280px under the default
            // content-box sizing, matching the width of the surrounding block.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Width, "1270px"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("img1", HTML5TagKind.Img);
            // img1 and div7 both float left, so an image and an 800px text block sit side by side.
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Float, "left"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Margin, "10px"));
            creator.Elements.Add(element);

            element = new CSSCreator.CSSElement("div7", HTML5TagKind.Div);
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Float, "left"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Margin, "10px"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Padding, "5px"));
            element.Attributes.Add(new CSSCreator.CSSElementAttribute(CSSElementAttributeKind.Width, "800px"));
            creator.Elements.Add(element);
        }

        #endregion Apply CSS

        #region Apply HTML

        // <head> tag element

        /// <summary>
        /// Add elements set as minimum necessary to publish a report to header tag.
        /// </summary>
        /// <param name="creator">HTML5 Creator object</param>
        public static void AddMinimumNecessaryTagsToHeaderTag(ref HTML5Creator creator, string title, string cssRelPath)
        {
            HTML5Creator.TagElement tag = null;

            // <meta> charset tag
            tag = new HTML5Creator.TagElement(HTML5TagKind.Meta);
            // The charset meta is added first so that it comes before the title; ToFriendlyString
            // supplies the attribute text from the enum value.
            tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Charset,
                                                             HTML5CharSetAttributeValue.Utf8.ToFriendlyString()));
            creator.Head.Children.Add(tag);

            // <title> tag
            tag = new HTML5Creator.TagElement(HTML5TagKind.Title);
            // The title string becomes the text content of the title element.
            tag.Value = title;
            creator.Head.Children.Add(tag);

            // <link> CSS tag
            tag = new HTML5Creator.TagElement(HTML5TagKind.Link);
            tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Rel,
                                                             HTML5RelAttributeValue.Stylesheet.ToFriendlyString()));
            // cssRelPath is used unchanged as the href, so it has to be relative to where the HTML
            // page is saved for the browser to find the stylesheet.
            tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Href, cssRelPath));
            tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Type, "text/css"));
            creator.Head.Children.Add(tag);
        }

        // <body> tag element

        /// <summary>
        /// Get <div> class="div1" tag element.
        /// </summary>
        /// <returns>tag element of <div>.</returns>
        public static HTML5Creator.TagElement GetLayoutDivTag()
        {
            HTML5Creator.TagElement tag = new HTML5Creator.TagElement(HTML5TagKind.Div);

            // The class name ties this div to the div1 layout rule in
            // AddMinimumNecessaryElementToCSS.
            tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "div1"));

            return tag;
        }

        /// <summary>
        /// Get <img> tag element of header.
        /// </summary>
        /// <returns>tag element of <img></returns>
        public static HTML5Creator.TagElement GetHeaderImgTag(string resourceFolderPath, string resourceFolderName)
        {
            // The header image resource is saved into resourceFolderPath on every call, replacing
            // any earlier ReportHeader.png, so that folder has to exist beforehand.
            var filePath = resourceFolderPath + Path.DirectorySeparatorChar + "ReportHeader.png";
            Resources.TopPageHeader.Save(filePath);

            HTML5Creator.TagElement tag = new HTML5Creator.TagElement(HTML5TagKind.Img);

            // The src is a path relative to the page, built from resourceFolderName.
            tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Src, resourceFolderName + "/ReportHeader.png"));
            // The alt text is shown in place of the image when the file cannot be loaded.
            tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Alt, "Report Header"));
            // Width 1280 matches the layout width; the height is fixed at 500 whatever the size of
            // the resource image.
            tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Width, "1280"));
            tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Height, "500"));

            return tag;
        }

        /// <summary>
        /// Get <ul> class="ul1" tag element which contains project name in the first <li> tag element.
        /// </summary>
        /// <returns>tag element of <ul></returns>
        public static HTML5Creator.TagElement GetHeaderSettingListTag()
        {
            // Item order is the project name, then the date caption, value and spacer, then the
            // source project caption, value and spacer. The date is DateTime.Now formatted for the
            // current culture, so its text follows the user's locale.
            HTML5Creator.TagElement parentElement = new HTML5Creator.TagElement(HTML5TagKind.Ul);
            parentElement.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "ul1"));

            // project name
            parentElement.Children.Add(GetProjectNameListItem());

            // settings
            AddHeaderSettingsListParagraph(ref parentElement,
                                           PublishingExcelUtils.STR_HEADER_DATE,
                                           DateTime.Now.ToString(CultureInfo.CurrentCulture));
            // The value shown is the full source project path, not just its file name.
            AddHeaderSettingsListParagraph(ref parentElement,
                                           PublishingExcelUtils.STR_HEADER_SOURCE_PROJECT,
                                           Globals.Project.SourceProject.ProjectPath);

            return parentElement;
        }

        /// <summary>
        /// Add <li> class="li2" tag elements(simple text) which contain Parameter name and Value of Report,
        /// followed by a separator.
        /// </summary>
        public static void AddHeaderSettingsListParagraph(ref HTML5Creator.TagElement parent,
                                                          string title, string value)
        {
            // Summary Title
            parent.Children.Add(GetHeaderSettingListNormalItemTag(title, true));

            // Summary Value
            parent.Children.Add(GetHeaderSettingListNormalItemTag(value, true));

            // Parameter separator
            parent.Children.Add(GetHeaderSettingListSeparator(true));
        }

        /// <summary>
        /// Get <li> class="li3" tag element(simple text) which contains Value of Report.
        /// </summary>
        /// <returns>tag element of <li></returns>
        public static HTML5Creator.TagElement GetHeaderSettingListNormalItemTag(string value, bool title)
        {
            HTML5Creator.TagElement tag = new HTML5Creator.TagElement(HTML5TagKind.Li);

            // true gives class li2 and false gives li3. AddHeaderSettingsListParagraph passes true
            // for both caption and value, so both render at li2's 30px size.
            if (title)
            {
                tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "li2"));
            }
            else
            {
                tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "li3"));
            }

            tag.Value = value;

            return tag;
        }

        /// <summary>
        /// Get <li> class="li4/li5" tag element(empty) which makes important information stand out.
        /// true: PaddingBottom="30px", false: PaddingBottom="20px"
        /// </summary>
        /// <returns>tag element of <li></returns>
        public static HTML5Creator.TagElement GetHeaderSettingListSeparator(bool categorySeparator)
        {
            HTML5Creator.TagElement tag = new HTML5Creator.TagElement(HTML5TagKind.Li);

            // true gives li4 with 30px bottom padding and false gives li5 with 20px;
            // AddHeaderSettingsListParagraph always passes true.
            if (categorySeparator)
            {
                tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "li4"));
            }
            else
            {
                tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "li5"));
            }

            return tag;
        }

        /// <summary>
        /// Get <footer> class="footer1"
        /// </summary>
        /// <param name="header">Section name for header</param>
        /// <param name="details">Section name for details</param>
        /// <param name="stats">Section name for statistics</param>
        /// <returns></returns>
        public static HTML5Creator.TagElement GetFooterTag(string header, string details, string stats)
        {
            HTML5Creator.TagElement footer = new HTML5Creator.TagElement(HTML5TagKind.Footer);
            footer.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "footer1"));

            // Keys are the sheet-name constants used as link captions, and values are the caller's
            // href targets. The three constants differ, so Add never meets a duplicate key.
            Dictionary<string, string> links = new Dictionary<string, string>();
            links.Add(PublishingExcelUtils.SHEET_NAME_HEADER, header);
            links.Add(PublishingExcelUtils.SHEET_NAME_DETAILS, details);
            links.Add(PublishingExcelUtils.SHEET_NAME_STATISTICS, stats);

            foreach (var link in links)
            {
                // Each link becomes an a element with class link1 wrapped in a div with class
                // div2, so it is drawn as a floating gray button with black text.
                HTML5Creator.TagElement divTag = new HTML5Creator.TagElement(HTML5TagKind.Div);
                divTag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "div2"));
                HTML5Creator.TagElement aTag = new HTML5Creator.TagElement(HTML5TagKind.A);
                aTag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Href, link.Value));
                aTag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "link1"));
                // The sheet name is the visible link text, while the caller's section name is the
                // target.
                aTag.Value = link.Key;
                divTag.Children.Add(aTag);

                footer.Children.Add(divTag);
            }

            return footer;
        }

        /// <summary>
        /// Get <td> class="td2" tag element(td1 is defined by global css)
        /// </summary>
        /// <returns>tag element of <td></returns>
        public static HTML5Creator.TagElement GetDetailsTableEmptyCell()
        {
            HTML5Creator.TagElement tag = new HTML5Creator.TagElement(HTML5TagKind.Td);
            // The cell is left without content; the 14px width from the td2 rule supplies the
            // horizontal spacing.
            tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "td2"));

            return tag;
        }

        /// <summary>
        /// Get <tr> class="tr1" tag element
        /// </summary>
        /// <returns>tag element of <tr></returns>
        public static HTML5Creator.TagElement GetDetailsTableEmptyRow(int colSpan)
        {
            HTML5Creator.TagElement parentElement = new HTML5Creator.TagElement(HTML5TagKind.Tr);
            parentElement.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "tr1"));

            // A single cell spans colSpan columns, so the row needs no filler cells. When colSpan
            // equals the table's column count, the one cell covers the full row and tr1's 18px
            // height forms the gap.
            HTML5Creator.TagElement childElement = new HTML5Creator.TagElement(HTML5TagKind.Td);
            childElement.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Colspan, colSpan));
            parentElement.Children.Add(childElement);

            return parentElement;
        }

        /// <summary>
        /// Get <div> class="div3" tag element
        /// </summary>
        /// <returns>tag element of <div></returns>
        public static HTML5Creator.TagElement GetStatsBlock()
        {
            HTML5Creator.TagElement tag = new HTML5Creator.TagElement(HTML5TagKind.Div);
            // div3 supplies the Calibri font, the 1280px width and the 10px bottom margin that
            // separates successive statistics blocks.
            tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "div3"));

            return tag;
        }

        /// <summary>
        /// Get <div> class="div4" tag element which takes error percentage when errorPercentage is
        /// non-null.
        /// </summary>
        /// <returns>tag element of <div></returns>
        public static HTML5Creator.TagElement GetStatsBlockTitle(string title, string errorPercentage)
        {
            HTML5Creator.TagElement parentElement = new HTML5Creator.TagElement(HTML5TagKind.Div);
            parentElement.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "div4"));

            // Error percentage
            if (errorPercentage != null)
            {
                // A non-null percentage adds a yellow span floated to the right. An empty string
                // still adds it and reads "% of all errors". Example: "12.5" yields "12.5% of all
                // errors".
                HTML5Creator.TagElement childElement = new HTML5Creator.TagElement(HTML5TagKind.Span);
                childElement.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Style,
                                                                          "color:yellow; float:right;"));
                childElement.Value = errorPercentage + "% of all errors";
                // The span's ToString result is placed before the title in the div's Value, so the
                // floated part comes ahead of the title text.
                parentElement.Value = childElement.ToString() + title;
            }
            else
            {
                // Without a percentage, the div holds only the title text.
                parentElement.Value = title;
            }

            return parentElement;
        }

        // private

        /// <summary>
        /// Get <li> class="li1" tag element(simple text) which contains project name.
        /// </summary>
        /// <returns>tag element of <li></returns>
        private static HTML5Creator.TagElement GetProjectNameListItem()
        {
            // Falls back to the Unnamed caption when the project path is empty. Otherwise the file
            // name without its extension is shown, so a project saved as Demo.ext is listed as
            // Demo.
            string projectName = PublishingExcelUtils.STR_HEADER_UNNAMED;
            if (Globals.Project.Path != string.Empty)
            {
                projectName = Path.GetFileNameWithoutExtension(Globals.Project.Path);
            }

            HTML5Creator.TagElement tag = new HTML5Creator.TagElement(HTML5TagKind.Li);
            tag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "li1"));
            tag.Value = projectName;

            return tag;
        }

        #endregion Apply HTML
    }
}
