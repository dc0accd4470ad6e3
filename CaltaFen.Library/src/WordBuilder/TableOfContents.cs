/*
 * Builds the HTML markup for a document's table of contents in a StringBuilder, using one of two
 * layouts chosen once at construction. The constructor seeds Contents with a head block. Each
 * AppendContent call renders one entry for that layout and splices it into the head before a fixed
 * marker, so entries keep the order in which they were appended. In the default layout the entries
 * sit between a TOC field's separator and its field-end paragraph. In the other layout they sit
 * inside a div, ahead of a page-break rule.
 */
using System;
using System.Text;

namespace CaltaFen.Library.WordBuilder
{
    internal class TableOfContents
    {
        /// <summary>
        /// Fixed at construction, this selects both the head layout and the entry builder.
        /// InsertContent depends on the two matching, because it searches for a marker that only
        /// the matching head contains.
        /// </summary>
        private readonly bool _forWps;

        /// <summary>
        /// Holds the head plus every entry inserted so far. Only the constructors assign it, but
        /// InsertContent changes it in place.
        /// </summary>
        internal StringBuilder Contents { get; private set; }

        /// <summary>
        /// Leaves _forWps false, so this behaves the same as passing false to the other
        /// constructor.
        /// </summary>
        internal TableOfContents()
        {
            Contents = HeadForMsOffice();
        }

        internal TableOfContents(bool forWps)
        {
            _forWps = forWps;
            Contents = forWps ? HeadForOthers() : HeadForMsOffice();
        }

        /// <summary>
        /// contentId must match the _Toc bookmark suffix of the target heading, because it becomes
        /// the link anchor and, in the default layout, the PAGEREF target. sectionId is used only
        /// by the default layout.
        /// </summary>
        internal void AppendContent(string contentText, string contentId, int classId, uint sectionId)
        {
            StringBuilder content = _forWps
                                        ? BuildContentForWps(contentText, contentId, classId)
                                        : BuildContentForMsOffice(contentText, contentId, classId, sectionId);
            InsertContent(content);
        }

        private static StringBuilder HeadForMsOffice()
        {
            StringBuilder contents =
                new StringBuilder(
                    "<w:Sdt SdtDocPart='t' DocPartType='Table of Contents' DocPartUnique='t' ID='-1665774922'>");
            contents.AppendLine();
            // Opens the TOC field with its begin and separator markers. The matching end marker is
            // in the next paragraph, so entries inserted between them form the field's result.
            contents.AppendLine(
                "<p class=MsoTocHeading style='text-align:center'>\r\n" +
                "\t\t\t        <span style='font-family:宋体;mso-ascii-font-family:Cambria;mso-ascii-theme-font:major-latin;mso-fareast-font-family:宋体;mso-fareast-theme-font:major-fareast;mso-hansi-font-family:Cambria;mso-hansi-theme-font:major-latin;mso-fareast-language:ZH-CN'>目录</span>\r\n" +
                "\t\t\t        <span lang=EN-US style='mso-fareast-language:ZH-CN'><o:p></o:p></span>\r\n" +
                "\t\t\t        <span lang=EN-US><w:sdtPr></w:sdtPr></span>\r\n" +
                "                    <!--[if supportFields]>\r\n" +
                "\t\t\t\t    <span lang=EN-US>\r\n" +
                "\t\t\t\t        <span style='mso-element:field-begin'></span>\r\n" +
                "\t\t\t\t        <span style='mso-spacerun:yes'>&nbsp;</span>\r\n" +
                "\t\t\t\t        TOC \\o &quot;1-3&quot; \\h \\z \\u \r\n" +
                "\t\t\t\t        <span style='mso-element:field-separator'></span>\r\n" +
                "\t\t\t\t    </span>\r\n" +
                "\t\t\t        <![endif]-->\r\n" +
                "                </p>");
            // This is the first "<p class=MsoNormal>" in the head, and InsertContent uses it as
            // the insertion point. The later left-aligned paragraph does not match, because its
            // tag continues with attributes instead of closing with ">".
            contents.AppendLine(
                "<p class=MsoNormal>\r\n" +
                "\t\t\t        <!--[if supportFields]>\r\n" +
                "\t\t\t        <b>\r\n" +
                "\t\t\t\t        <span lang=EN-US style='mso-no-proof:yes'>\r\n" +
                "\t\t\t\t\t        <span style='mso-element:field-end'></span>\r\n" +
                "\t\t\t\t        </span>\r\n" +
                "\t\t\t        </b>\r\n" +
                "\t\t\t        <![endif]-->\r\n" +
                "\t\t\t        <span lang=EN-US><o:p>&nbsp;</o:p></span>\r\n" +
                "\t\t        </p>");
            contents.AppendLine("</w:Sdt>");
            contents.AppendLine("<HR break='PageBreak'>");
            contents.AppendLine(
                "<p class=MsoNormal align=left style='text-align:left;mso-pagination:widow-orphan'>\r\n" +
                "                    <span lang=EN-US><o:p>&nbsp;</o:p></span>\r\n" +
                "\t\t        </p>");
            contents.AppendLine();
            return contents;
        }

        private static StringBuilder HeadForOthers()
        {
            StringBuilder contents =
                new StringBuilder(
                    "\r\n" +
                    "<div class='TableOfContents' style='color:#333399;font-size:20px;font-weight:bold;width:100%;text-align:center;'>\r\n" +
                    "    目录\r\n" +
                    "</div>\r\n" +
                    "<div class='wSdt'>");
            // InsertContent finds this rule as the first one after the div opening, so entries
            // land between the div tag and the rule.
            contents.AppendLine("<HR break='PageBreak'>");
            contents.AppendLine(
                "\r\n" +
                "    <p class=MsoNormal align=left style='text-align:left;mso-pagination:widow-orphan'>\r\n" +
                "        <span lang=EN-US><o:p>&nbsp;</o:p></span>\r\n" +
                "    </p>\r\n" +
                "</div>");
            contents.AppendLine();
            return contents;
        }

        private StringBuilder BuildContentForMsOffice(string contentText, string contentId, int classId, uint sectionId)
        {
            // Only the leading part of this constant is kept; its last 32 characters are replaced
            // below.
            const string guidForMsOffice = "08D0C9EA79F9BACE118C8200AA004BA90B02000000080000000E0000005F0054006F0063003300330036003200360038003300340036000000";
            var length = guidForMsOffice.Length;
            // For example, sectionId 3 gives 5, which is written as the page-number field's cached
            // result. uint arithmetic is unchecked by default, so uint.MaxValue would wrap to 1.
            var pageNo = sectionId + 2;
            var guid = guidForMsOffice.Substring(0, length - 32);
            // Format "N" yields 32 hex digits with no hyphens, so the result has the same length
            // as the constant and each entry gets a distinct data value.
            guid += Guid.NewGuid().ToString("N");
            var content =
                new StringBuilder("<p class=MsoToc" + classId + " style='tab-stops:right dotted 414.85pt'>");
            content.AppendLine();
            content.AppendLine("<span class=MsoHyperlink>\r\n" +
                               "                    <span lang=EN-US style='mso-no-proof:yes'>");
            content.AppendLine("<a href='#_Toc" + contentId + "'>" + contentText);
            content.AppendLine(
                "<span style='color:windowtext;display:none;mso-hide:screen;text-decoration:none; text-underline:none'>\r\n" +
                "\t\t\t\t\t<span style='mso-tab-count:1 dotted'>... </span>\r\n" +
                "                  </span>");
            // Opens a PAGEREF field for the same bookmark as the link; the field-end span further
            // down closes it, and the spans between hold its displayed result.
            content.AppendLine(
                "<!--[if supportFields]>\r\n" +
                "\t\t\t\t <span style='color:windowtext;display:none;mso-hide:screen;text-decoration:non=e; text-underline:none'>\r\n" +
                "                    <span style='mso-element:field-begin'></span> \r\n" +
                "\t\t\t\t\tPAGEREF _Toc" + contentId + " \\h \r\n" +
                "\t\t\t\t    <span style='mso-element:field-separator'></span>\r\n" +
                "\t\t\t\t</span>\r\n" +
                "\t\t\t\t<![endif]-->");
            content.AppendLine("<span style='color:windowtext;display:none;mso-hide:screen;text-decoration:none; text-underline:none'>" +
                               pageNo + "<!--[if gte mso 9]>\r\n" +
                               "\t\t\t\t\t<xml>\r\n" +
                               "\t\t\t\t\t\t<w:data>" + guid + "</w:data>\r\n" +
                               "                    </xml>\r\n" +
                               "\t\t\t\t\t<![endif]-->\r\n" +
                               "\t\t\t\t</span>");
            content.AppendLine("<!--[if supportFields]>\r\n" +
                               "\t\t\t\t\t\t<span style='color:windowtext; display:none;mso-hide:screen;text-decoration:none;text-underline:none'>\r\n" +
                               "\t\t\t\t\t\t\t<span style='mso-element:field-end'></span>\r\n" +
                               "\t\t\t\t\t\t</span>\r\n" +
                               "\t\t\t\t\t\t<![endif]-->");
            content.AppendLine("</a></span></span>");
            content.AppendLine("<span lang=EN-US style='mso-no-proof:yes'><o:p></o:p></span></p>");
            content.AppendLine();
            return content;
        }

        private StringBuilder BuildContentForWps(string contentText, string contentId, int classId)
        {
            var content = new StringBuilder();
            // Only classId 2 gets an indent of three non-breaking spaces; every other value,
            // including 3, is rendered flush.
            if (classId == 2)
            {
                content.Append("&nbsp;&nbsp;&nbsp;");
            }
            content.AppendLine(
                "<a href='#_Toc" + contentId + "' style='color:black;text-decoration:none;font-size:14px;'>" +
                contentText +
                "</a>\r\n" +
                "\t<br/>");
            return content;
        }

        private void InsertContent(StringBuilder content)
        {
            // The search runs on a string snapshot because StringBuilder has no IndexOf. The index
            // found stays valid for Contents, since nothing changes it before the Insert.
            var curContent = Contents.ToString();
            int curIndex;
            if (_forWps)
            {
                // The marker search ignores case, and the rule is searched for only after the div
                // opening.
                var startLocation = curContent.IndexOf("<div class='wSdt'>",
                                                       StringComparison.CurrentCultureIgnoreCase);
                curIndex = startLocation < 0
                               ? -1
                               : curContent.IndexOf("<HR break='PageBreak'>", startLocation,
                                                    StringComparison.CurrentCultureIgnoreCase);
                // The head starts with a line break before the div, so when both markers are
                // present the index is always above zero.
                if (curIndex > 0)
                {
                    Contents.Insert(curIndex, content);
                }
            }
            else
            {
                // Each entry goes before the same field-end paragraph, after the entries already
                // inserted, so entries stay in call order. Entry markup never contains this
                // marker, so the first match stays the same.
                curIndex = curContent.IndexOf("<p class=MsoNormal>",
                                              StringComparison.CurrentCultureIgnoreCase);
                Contents.Insert(curIndex, content);
            }
        }
    }
}
