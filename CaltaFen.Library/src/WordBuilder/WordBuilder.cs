using CaltaFen.Library.WordBuilder.PageDef;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace CaltaFen.Library.WordBuilder
{
    /// <summary>
    /// WordBuilder词句生成器.
    /// 用于生成含有页眉、页脚、页码的word文档，支持图片的加入。
    /// 
    /// 1. 通过PageSection对象，插入section片段到Word文档中，每个section包含自己的页区样式
    /// 2. 返回包含MIME HTML的word文档
    /// 3. 可根据文档中的标题生成目录
    /// </summary>
    public class WordBuilder
    {   
        /// <summary>
        /// Each WordBuilder has its own buffer, which the constructor starts through
        /// BuildStyleTemplate.
        /// </summary>
        private StringBuilder _text;
        /// <summary>
        /// Set once by the constructor, with null turned into an empty string; GetWordDoc puts it
        /// in the HTML title.
        /// </summary>
        private string _docTitle;
        /// <summary>
        /// Set only by the constructors; when true, each section passed through AppendTableContent
        /// is scanned for headings and BuildHtmlDoc inserts the contents.
        /// </summary>
        private readonly bool _hasTableOfContent;

        /// <summary>
        /// This belongs to the builder and is never cleared here. Every image in it goes into every
        /// MIME document this builder builds, with the PNG content type.
        /// </summary>
        private Dictionary<string, byte[]> _imgDict=new Dictionary<string, byte[]>();

        /// <summary>
        /// A builder built without a table of contents leaves this null and never uses it because
        /// _hasTableOfContent stays false.
        /// </summary>
        private TableOfContents _tableOfContents=null;
 
        /// <summary>
        /// Returns the raw buffer: the style block and sections with break placeholders still
        /// unconverted, no HTML head, and no table of contents, since that is inserted only inside
        /// BuildHtmlDoc.
        /// </summary>
        public string HtmlText
        {
            get { return _text.ToString(); }
        }

        public string DocTitle
        {
            get { return _docTitle; }
        }

        public WordBuilder(PageSection pageSection, string docTitle,bool hasTableOfContent)
        {
            // A null section is rejected before the buffer exists. After that the order matters:
            // the template must be built before any style is inserted, because InsertPageStyle and
            // InsertOtherStyle find their positions by searching the buffer for the template's
            // markers.
            if (pageSection == null)
                throw new ArgumentNullException("pageSection",
                    string.Format("WordBuilder构造函数pageSection参数为空！"));

            //1. 加入模板样式
            BuildStyleTemplate();

            //2.创建目录
            if (hasTableOfContent)
            {
                // The flag is set before the caller's section goes through AppendTableContent
                // below, so that section's headings are already collected.
                this._hasTableOfContent = true;
                _tableOfContents = new TableOfContents();

                // A contents page is added as its own A4 section, built from an empty string,
                // ahead of the caller's section; AppendTableOfConent later looks for the div whose
                // class is WordSection_0 to hold the contents.
                var tempPageDef =new PageSectionDefinition(new A4(), 0u, false, false);
                var tempSection=new PageSection("", tempPageDef);
                //2.1 设置目录页
                InsertPageStyle(tempSection.PageStyle, tempSection.SectionName);
                // The heading, TOC, header, footer and hyperlink styles from GetContentStyle go
                // into the global area only when contents are requested.
                var globalPageStyle = GetContentStyle();
                InsertOtherStyle(globalPageStyle);

                // The contents section's text is appended directly, not through
                // AppendTableContent, so nothing in it is scanned or anchored, and no section
                // break precedes it.
                _text.AppendLine();
                _text.AppendLine(tempSection.Text);

            }

            //3. 加入全局样式
            InsertPageStyle(pageSection.PageStyle, pageSection.SectionName);
            // The caller's page style lands after the contents section's page style, and its
            // GlobalStyle after the content styles, because both inserts place new text just
            // before the end of their region.
            InsertOtherStyle(pageSection.GlobalStyle);

            //4. 加入section
            _text.AppendLine();
            // Unlike AppendSection, no section-break placeholder is written before this first
            // caller section.
            _text.AppendLine(AppendTableContent(pageSection));
            // The title is stored last; a null title becomes an empty string.
            _docTitle = docTitle ?? string.Empty;
        }

        /// <summary>
        /// Runs the same steps as the other constructor; the only difference is that forWpsContent
        /// is handed to the TableOfContents constructor.
        /// </summary>
        public WordBuilder(PageSection pageSection, string docTitle, bool hasTableOfContent,bool forWpsContent)
        {
            if (pageSection == null)
                throw new ArgumentNullException("pageSection",
                    string.Format("WordBuilder构造函数pageSection参数为空！"));

            //1. 加入模板样式
            BuildStyleTemplate();

            //2.创建目录
            if (hasTableOfContent)
            {
                this._hasTableOfContent = true;
                _tableOfContents = new TableOfContents(forWpsContent);

                var tempPageDef = new PageSectionDefinition(new A4(), 0u, false, false);
                var tempSection = new PageSection("", tempPageDef);
                //2.1 设置目录页
                InsertPageStyle(tempSection.PageStyle, tempSection.SectionName);
                var globalPageStyle = GetContentStyle();
                InsertOtherStyle(globalPageStyle);

                _text.AppendLine();
                _text.AppendLine(tempSection.Text);

            }

            //3. 加入全局样式
            InsertPageStyle(pageSection.PageStyle, pageSection.SectionName);
            InsertOtherStyle(pageSection.GlobalStyle);

            //4. 加入section
            _text.AppendLine();
            _text.AppendLine(AppendTableContent(pageSection));
            _docTitle = docTitle ?? string.Empty;
        }

        /// <summary>
        /// 设置视图Word文档的全局样式 
        /// </summary>
        /// <exception cref="WordFormatException">word文档设置的全局样式中存在非法字符!</exception>
        public void AppendGlobalStyle(string globalStyle)
        {
            // Null is an error, while an empty string is accepted and changes nothing.
            if (globalStyle == null)
                throw new ArgumentNullException("globalStyle",
                    string.Format("AppendGlobalStyle方法globalStyle参数为空！"));
            if ("".Equals(globalStyle))
                return;
            // Input matching this pattern is rejected with WordFormatException before the buffer
            // is read or changed.
            if (Regex.IsMatch(globalStyle, @"/<(.*)>.*<\/\1>|<(.*) \/>/ "))
                throw new WordFormatException("globalStyle", "word文档设置的全局样式中存在非法字符!");

            string text = _text.ToString();
            int iGlobalHead = text.IndexOf("/*Global Style*/", StringComparison.CurrentCultureIgnoreCase);
            int iPageHead = text.IndexOf("/*Global Page Definitions*/", StringComparison.CurrentCultureIgnoreCase);
            // The global marker can never sit at index 0 because the template starts with
            // "<Style><!--", so > 0 only tests that it exists; if either marker is missing or they
            // are out of order, the call does nothing.
            if (iGlobalHead > 0 && iGlobalHead < iPageHead)
            {
                globalStyle = "\n" + globalStyle + "\n";
                _text.Insert(iPageHead, globalStyle);
            }

        }

        /// <summary>插入Word的页区样式和页区内容，页区内容前加入页区分页符
        /// </summary>
        public void AppendSection(PageSection pageSection)
        {
            // A null section is ignored silently, unlike the constructors, which throw.
            if (pageSection == null)
                return;

            // The style is inserted first, so a duplicate section name throws
            // SectionNameConflictException before any heading is recorded or any text is appended.
            InsertPageStyle(pageSection.PageStyle, pageSection.SectionName);
            // Scanning here adds contents entries under this section's index and returns the text
            // with anchors; it is held back until the break is written.
            string pageTxt = AppendTableContent(pageSection);
            // The placeholder is written before this section's text, so it closes the previous
            // section rather than opening this one's div.
            AppendSectionBreak();
            _text.AppendLine();
            _text.AppendLine(pageTxt);
        }

        /// <summary> 插入分页符
        /// </summary>
        public void AppendPageBreak()
        {
            string text = _text.ToString();
            //<div class=WordSection_"00000006A2F128E0">
            int divEnd = text.LastIndexOf("</div>", StringComparison.CurrentCultureIgnoreCase);
            // When the buffer ends with "</div>" followed by at most one character, the break goes
            // inside that last div, just before the closing tag; otherwise it is appended on a new
            // line. For a 100-character buffer whose last "</div>" starts at 94, 94 + 6 = 100 ≥ 99
            // and the break is inserted at 94; if the tag is followed by "\r\n" in a 102-character
            // buffer, 100 ≥ 101 fails and the break is appended.
            if (divEnd + 6 >= text.Length - 1)
            {
                _text.Insert(divEnd, "<HR break='PageBreak'>");
            }
            else
            {
                _text.AppendLine("<HR break='PageBreak'>");
            }
        }

        /// <summary> 使用页区分页符,将下一页加到一个新的页区中
        /// </summary>
        public void AppendSectionBreak()
        {
            // Only a placeholder is written; ReplaceHtmlBreakLabel turns it into the section-break
            // br tag when a document is built.
            _text.AppendLine("<HR break='SectionBreak'>");
        }

        /// <summary>
        /// 获取单个页区的等效Word文档，供外部文档插入
        /// </summary>
        public string GetSectionById(string sectionId)
        {
            // Works on a snapshot of the buffer. sectionId is the text that follows "WordSection_"
            // in the section's @page rule and div class. Either lookup throws
            // NullWordSectionException when the section is absent, and GetGlobalStyle throws
            // WordFormatException when the markers are gone.
            string text = _text.ToString();

            string sectionStyle = GetSectionStyleById(text, sectionId);
            string sectionText = GetSectionTextById(text, sectionId);
            string globalStyle = GetGlobalStyle(text);

            // The result repeats the template layout, with the global styles between the two
            // markers and only this section's page rule after them, so the fragment can be
            // inserted into another document on its own.
            StringBuilder builder = new StringBuilder("<Style><!--", 64);
            builder.AppendLine("/*Global Style*/");
            builder.AppendLine(globalStyle);
            builder.AppendLine("/*Global Page Definitions*/");
            builder.AppendLine(sectionStyle);
            builder.AppendLine("--></Style>");

            builder.AppendLine(sectionText);

            return builder.ToString();
        }

        /// <summary>
        /// 获取包含页眉页脚和页码信息的Word文档
        /// </summary>
        public string GetWordDoc()
        {
            // Each call runs AppendTableOfConent on the buffer, and BuildHtmlDoc restores the
            // buffer afterwards, so the contents appear once in every document.
            string str = BuildHtmlDoc(_docTitle);

            return BuildMhtDoc(str);
        }

        /// <summary>
        /// Builds a document around caller-supplied text instead of the buffer: no contents are
        /// inserted, but BuildMhtDoc still adds this builder's images and the page-number footer
        /// part. Null text or a null title counts as empty.
        /// </summary>
        public string GetWordDoc(string text, string docTitle)
        {
            text = text ?? "";
            docTitle = docTitle ?? "";
            string str = BuildHtmlDoc(text, docTitle);

            return BuildMhtDoc(str);
        }

        /// <summary>
        /// 保存文档
        /// </summary>
        /// <param name="fullName">文件的全路径</param>
        public void SaveAsDoc(string fullName)
        {
            // A null or empty path throws before any document is built.
            if (string.IsNullOrEmpty(fullName))
                throw new ArgumentNullException("fullName", string.Format("文档保存路径不存在！"));

            string text = GetWordDoc();
            // The whole MIME string is written in one call, replacing any existing file.
            File.WriteAllText(fullName, text);
        }

        /// <summary>
        /// 获取包含页眉、页脚的word文档的字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetBytes()
        {
            string text = GetWordDoc();

            // This is the same string GetWordDoc returns, encoded as UTF-8 bytes.
            return Encoding.UTF8.GetBytes(text);
        }

        /// <summary>
        /// 过滤隐藏的指定标签内容
        /// </summary>
        /// <param name="text">过滤的文本</param>
        /// <param name="labelName">指定的标签名</param>
        /// <param name="filterStr">过滤的文本标识</param>
        /// <returns></returns>
        public string FilterHiddenLabel(string text, string labelName, string filterStr)
        {
            // Null text gives an empty result.
            string result = text ?? "";

            // labelName goes into the pattern unescaped. Because "." does not match a newline
            // here, an element whose content spans lines is not matched, and the lazy ".*?" stops
            // at the first closing tag of that name.
            Regex reg = new Regex("<" + labelName + "[^>]*>.*?</" + labelName + ">");
            MatchCollection mc = reg.Matches(result);
            for (int i = 0; i < mc.Count; i++)
            {
                string label = mc[i].ToString();
                int endIndex = label.IndexOf(">", StringComparison.CurrentCultureIgnoreCase);
                // filterStr is looked for only inside the opening tag, case-insensitively, since
                // endIndex is the first ">" of the match. With labelName "span" and filterStr
                // "display:none", "<span style='display:none'>x</span>" is removed while
                // "<span>y</span>" stays.
                if (endIndex > 0 && label.IndexOf(filterStr, 0, endIndex,
                        StringComparison.OrdinalIgnoreCase) > 0)
                {
                    // Replace removes every occurrence of that exact element text, not just the
                    // matched one.
                    result = result.Replace(label, "");
                }
            }
            return result;
        }

        /// <summary>
        /// 构建默认的样式模板
        /// </summary>
        private void BuildStyleTemplate()
        {
            _text = new StringBuilder("<Style><!--", 64);
            _text.AppendLine();
            _text.AppendLine("/*Global Style*/");
            _text.AppendLine("/*Global Page Definitions*/");
            _text.AppendLine("\r\n@page\r\n\t{mso-page-border-surround-header:no;\r\n\tmso-page-border-surround-footer:no;}");
            _text.AppendLine();
            _text.AppendLine("--></Style>");
            _text.AppendLine();
        }

        /// <summary>
        /// 设置word文档的某个页区的样式
        /// </summary>
        /// <param name="pageStyle">word文档的页区样式</param>
        /// <param name="sectionName">样式对应的页区名称</param>
        /// <exception cref="SectionNameConflictException">word文档插入的页区名称已存在！</exception>
        private void InsertPageStyle(string pageStyle, string sectionName)
        {
            string text = _text.ToString();
            int pageHead = text.IndexOf("/*Global Page Definitions*/", StringComparison.CurrentCultureIgnoreCase);
            // If the marker or the style end is missing, the style is silently left out.
            if (pageHead >= 0)
            {
                int pageEnd = text.IndexOf("--></Style>", pageHead, StringComparison.CurrentCultureIgnoreCase);
                if (pageHead < pageEnd)
                {
                    // Only the page-definition region, from its marker to the first "--></Style>"
                    // after it, is searched, and any case-insensitive occurrence of the name's
                    // text there counts as a conflict.
                    if (text.IndexOf(sectionName, pageHead, (pageEnd - pageHead),
                            StringComparison.CurrentCultureIgnoreCase) >= 0)
                        throw new SectionNameConflictException("sectionName",
                            "word文档插入的页区名称已存在！");
                    // Inserting at the style end places the rule after the page styles already
                    // there, so rules keep the order in which sections were added.
                    _text.Insert(pageEnd, pageStyle);
                }
            }
        }

        private void InsertOtherStyle(string globalStyle)
        {
            string text = _text.ToString();

            // Unlike InsertPageStyle, a missing global marker is an error here.
            int globalHead = text.IndexOf("/*Global Style*/", StringComparison.CurrentCultureIgnoreCase);
            if (globalHead < 0)
                throw new WordFormatException("globalStyle", "全局样式头不存在！");

            int pageHead = text.IndexOf("/*Global Page Definitions*/", globalHead, StringComparison.CurrentCultureIgnoreCase);
            // The insertion point is the page marker; if that is missing, it falls back to the end
            // of the style block, and if both are missing globalEnd is -1 and nothing is inserted.
            int globalEnd = pageHead < 0 ? text.IndexOf("--></Style>", StringComparison.CurrentCultureIgnoreCase) : pageHead;
            if (globalHead < globalEnd)
            {
                // No newline is added around the style, so callers supply their own line breaks;
                // GetContentStyle's text begins and ends with one.
                _text.Insert(globalEnd, globalStyle);
            }

        }

        /// <summary>
        /// 构建html文档
        /// </summary>
        private string BuildHtmlDoc(string docTitle)
        {
            // Null and empty titles both become empty.
            if (string.IsNullOrEmpty(docTitle))
                docTitle = "";
            StringBuilder builder = BuildHtmlHead(docTitle);

            //目录
            string bodyText = _text.ToString();
            // bodyText holds the buffer from before the insertion; AppendTableOfConent changes
            // _text itself, and the copy read for the output is the one that carries the contents.
            if (_hasTableOfContent)
                AppendTableOfConent(_tableOfContents.Contents.ToString());

            builder.AppendLine();
            builder.AppendLine(_text.ToString());
            // Rebuilding from the saved string drops the inserted contents, so HtmlText and later
            // GetSectionById calls never see them.
            _text = new StringBuilder(bodyText);

            // Break markers are swapped only in this copy. The builder's buffer keeps the placeholder
            // form, so GetSectionTextById looks for the Word form only after a caller has passed
            // converted text.
            ReplaceHtmlBreakLabel(builder);

            builder.AppendLine();

            builder.AppendLine("</html>");
            builder.AppendLine();
            return builder.ToString();
        }

        /// <summary>
        /// Used by GetWordDoc(text, docTitle), this wraps the given text with the same head and
        /// break conversion but never touches the buffer or the contents.
        /// </summary>
        private static string BuildHtmlDoc(string text, string docTitle)
        {
            if (string.IsNullOrEmpty(docTitle))
                docTitle = "";
            StringBuilder builder = BuildHtmlHead(docTitle);

            builder.AppendLine();
            builder.AppendLine(text);

            ReplaceHtmlBreakLabel(builder);

            builder.AppendLine();
            builder.AppendLine("</html>");
            builder.AppendLine();
            return builder.ToString();
        }

        private static void ReplaceHtmlBreakLabel(StringBuilder text)
        {
            // StringBuilder.Replace matches exactly and case-sensitively, so only text in the
            // placeholders' exact form is converted. The page break becomes a line-break br that
            // forces a new page, and the section break becomes a br that starts a new section.
            text.Replace("<HR break='PageBreak'>",
            @"<br clear=all style='mso-special-character:line-break;page-break-before:always'>")
            .Replace("<HR break='SectionBreak'>",
            @"<br clear=all style='page-break-before:always;mso-break-type:section-break'>");
        }

        private static StringBuilder BuildHtmlHead(string docTitle)
        {
            if (string.IsNullOrEmpty(docTitle))
                docTitle = "";
            // The namespace declarations cover the vml, o, w and m prefixes that office-specific
            // markup uses.
            StringBuilder builder = new StringBuilder("\r\n" +
                "<html xmlns:v='urn:schemas-microsoft-com:vml' \r\n" +
                "xmlns:o='urn:schemas-microsoft-com:office:office' \r\n" +
                "xmlns:w='urn:schemas-microsoft-com:office:word' \r\n" +
                "xmlns:m='http://schemas.microsoft.com/office/2004/12/omml' \r\n" +
                "xmlns='http://www.w3.org/TR/REC-html40'>\r\n");
            // The head declares UTF-8, which matches the encoding BuildMhtDoc gives this HTML, and
            // asks for Print view. The title is inserted as given. The relative 1_files links
            // resolve against the main part's Content-Location, the same folder where the footer
            // part is placed.
            builder.Append("<head>\r\n" +
                "<meta http-equiv='Content-Type' content='text/html; charset=utf-8'>\r\n" +
                "<title>" + docTitle + "</title>\r\n" +
                "<meta name=ProgId content=Word.Document>\r\n" +
                "<meta name=Generator content='Microsoft Word 11'>\r\n" +
                "<meta name=Originator content='Microsoft Word 11'>\r\n" +
                "<link rel=File-List href='1_files/filelist.xml'>\r\n" +
                "<link rel=themeData href='1_files/themedata.thmx'>\r\n" +
                "<link rel=colorSchemeMapping href='1_files/colorschememapping.xml'>\r\n" +
                "<!--[if gte mso 9]><xml>\r\n" +
                " <w:WordDocument>\r\n" +
                "  <w:View>Print</w:View>\r\n" +
                "</w:WordDocument>\r\n" +
                "</xml><![endif]-->\r\n" +
                "</head>");
            builder.AppendLine();
            return builder;
        }

        /// <summary>
        /// 构建MHT文档
        /// </summary>
        /// <param name="htmlText"></param>
        /// <returns></returns>
        private string BuildMhtDoc(string htmlText)
        {
            // Each delimiter line below is this boundary prefixed with "--", and the last one also
            // ends with "--"; every part must use this same string.
            var docStr = new StringBuilder("MIME-Version: 1.0\r\n" +
                                           "Content-Type: multipart/related;boundary=----=_NextPart_000_0000_01CC0980.BAA1C6D0");
            docStr.AppendLine();
            docStr.AppendLine("This is a multi-part message in MIME format.");

            docStr.AppendLine();
            // The HTML part sits at a fixed file URL, and its folder is the base for the 1_files
            // paths in the head and the footer part.
            docStr.AppendLine("------=_NextPart_000_0000_01CC0980.BAA1C6D0\r\nContent-Location: file:///C:/EC2C4CD1/1.htm\r\nContent-Type: text/html; charset=utf-8\r\nContent-Transfer-Encoding: base64");
            docStr.AppendLine();
            // The HTML is UTF-8 encoded and then base64-encoded, so non-ASCII text travels as
            // plain ASCII; Convert.ToBase64String writes it as a single line with no breaks.
            docStr.AppendLine(Convert.ToBase64String(Encoding.UTF8.GetBytes(htmlText)));

            #region image

            // Dictionary order is not defined, so image parts may appear in any order. Each part
            // gets its key as Content-Location in MIME encoded-word form (UTF-8, base64), which
            // lets non-ASCII names be carried in the header.
            foreach (KeyValuePair<string, byte[]> image in _imgDict)
            {
                docStr.AppendLine();
                docStr.AppendLine("------=_NextPart_000_0000_01CC0980.BAA1C6D0\r\nContent-Type: image/png" +
                                  "\r\nContent-Transfer-Encoding: base64");
                docStr.AppendLine("Content-Location: =?utf-8?B?" +
                                  Convert.ToBase64String(Encoding.UTF8.GetBytes(image.Key)) + "?=");

                docStr.AppendLine();
                docStr.AppendLine(Convert.ToBase64String(image.Value));
            }

            #endregion

            docStr.AppendLine();
            //---pagenumber---------------上-------------------
            docStr.AppendLine(BuildPageNumber());
            //---pagenumber--------------下--------------------

            docStr.AppendLine();
            // This closing delimiter, with its trailing "--", must come after the last part.
            docStr.AppendLine("------=_NextPart_000_0000_01CC0980.BAA1C6D0--");

            return docStr.ToString();
        }

        private static string BuildPageNumber()
        {
            // The footer part is quoted-printable, so every "=" in the markup is written as its
            // escape "=3D". It defines a footer div with id f1 holding a centered PAGE field. The
            // field-begin, field-separator and field-end spans bracket the instruction, and the
            // "1" between separator and end is the value shown until the field is updated.
            return "------=_NextPart_000_0000_01CC0980.BAA1C6D0\r\n" +
                   "Content-Location: file:///C:/EC2C4CD1/1_files/header.htm\r\n" +
                   "Content-Transfer-Encoding: quoted-printable\r\n" +
                   "Content-Type: text/html; charset=utf-8\r\n" +
                   "\r\n" +
                   "<html xmlns:v=3D'urn:schemas-microsoft-com:vml'\r\n" +
                   "xmlns:o=3D'urn:schemas-microsoft-com:office:office'\r\n" +
                   "xmlns:w=3D'urn:schemas-microsoft-com:office:word'\r\n" +
                   "xmlns:m=3D'http://schemas.microsoft.com/office/2004/12/omml'\r\n" +
                   "xmlns=3D'http://www.w3.org/TR/REC-html40'>\r\n" +
                   "\r\n" +
                   "<head>\r\n" +
                   "<meta http-equiv=3DContent-Type content=3D'text/html; charset=3Dutf-8'>\r\n" +
                   "<meta name=3DProgId content=3DWord.Document>\r\n" +
                   "<meta name=3DGenerator content=3D'Microsoft Word 11'>\r\n" +
                   "<meta name=3DOriginator content=3D'Microsoft Word 11'>\r\n" +
                   "<link id=3DMain-File rel=3DMain-File href=3D'../1.htm'>\r\n" +
                   "<![if IE]>\r\n" +
                   "<base href=3D'file:///C:/EC2C4CD1/1_files/header.htm'\r\n" +
                   "id=3D'webarch_temp_base_tag'>\r\n" +
                   "<![endif]>\r\n" +
                   "</head>\r\n" +
                   "<body lang=3DZH-CN>\r\n" +
                   "<div style=3D'mso-element:footer' id=3Df1>\r\n" +
                   "<w:Sdt SdtDocPart=3D't' DocPartType=3D'Page Numbers (Bottom of Page)' DocPartUnique=3D't' ID=3D'475735478'>\r\n" +
                   " <p class=3DMsoFooter align=3Dcenter style=3D'text-align:center'><!--[if supportFields]><span\r\n" +
                   " lang=3DEN-US><span style=3D'mso-element:field-begin'></span><span\r\n" +
                   " style=3D'mso-spacerun:yes'>&nbsp;</span>PAGE<span\r\n" +
                   " style=3D'mso-spacerun:yes'>&nbsp;&nbsp; </span>\\* MERGEFORMAT <span\r\n" +
                   " style=3D'mso-element:field-separator'></span></span><![endif]--><span\r\n" +
                   " lang=3DEN-US><span style=3D'mso-no-proof:yes'>1</span></span><!--[if supportFields]><span\r\n" +
                   " lang=3DEN-US style=3D'mso-no-proof:yes'><span style=3D'mso-element:field-end'></span></span><![endif]--><span\r\n" +
                   " lang=3DEN-US><w:sdtPr></w:sdtPr></span></p>\r\n" +
                   "</w:Sdt>\r\n" +
                   "\r\n" +
                   "<p class=3DMsoFooter><span lang=3DEN-US><o:p>&nbsp;</o:p></span></p>\r\n" +
                   "</div></body></html>";
        }

        /// <summary>
        /// 获取制定页区名称的样式
        /// </summary>
        /// <param name="text">要查找的包含业务行的文本</param>
        /// <param name="sectionId">要查找的业务行的编号</param>
        /// <returns>页区样式</returns>
        /// <exception cref="WordFormatException">文本格式错误</exception>
        /// <exception cref="NullWordSectionException">无法找到对应的页区</exception>
        private static string GetSectionStyleById(string text, string sectionId)
        {
            // end is the first "--></Style>" in the text, not one found after head.
            int head = text.IndexOf("/*Global Page Definitions*/", StringComparison.CurrentCultureIgnoreCase);
            int end = text.IndexOf("--></Style>", StringComparison.CurrentCultureIgnoreCase);
            if (head < 0 || end < 0)
            {
                throw new WordFormatException("text", "没有页区设置样式头！");
            }

            // Only the range between the page marker and the style end is searched,
            // case-insensitively, for "@page WordSection_" followed by the id.
            int iBegin = text.IndexOf("@page WordSection_" + sectionId, head, end - head,
                StringComparison.CurrentCultureIgnoreCase);
            if (iBegin < 0)
                throw new NullWordSectionException(sectionId, "无法找到" + sectionId + "页区设置！");

            // 18 is the length of "@page WordSection_", so the search for the next section's rule
            // starts past this rule's prefix. With "@page WordSection_1{...}@page
            // WordSection_2{...}" and id "1", the result runs from the first "@page" up to, but
            // not including, the second.
            int iend = text.IndexOf("@page WordSection_", iBegin + 18, (end - iBegin - 18), StringComparison.CurrentCultureIgnoreCase);//:@page WordSection_
            // With no later section rule, the style runs to the end of the style block.
            iend = (iend > 0) ? iend : end;

            return text.Substring(iBegin, iend - iBegin);
        }

        /// <summary>
        /// 获取制定页区名称的页区
        /// </summary>
        /// <param name="text">要查找的包含业务行的文本</param>
        /// <param name="sectionId">要查找的业务行的编号</param>
        /// <returns>页区</returns>
        /// <exception cref="NullWordSectionException">无法找到对应的页区</exception>
        private static string GetSectionTextById(string text, string sectionId)
        {
            // The div is searched for across the whole text, case-insensitively.
            int iBegin = text.IndexOf("<div class=WordSection_" + sectionId,
                StringComparison.CurrentCultureIgnoreCase);
            if (iBegin < 0)
                throw new NullWordSectionException(sectionId, "无法找到" + sectionId + "页区内容！");

            //section以下一个<div class=WordSection_开始为结束标志，或以当前页区中的分页符为结束标志
            int iEnd = text.IndexOf("<div class=WordSection_", iBegin + ("<div class=WordSection_").Length + sectionId.Length,
                StringComparison.CurrentCultureIgnoreCase);
            // sectionEnd bounds the break searches to this section: it is the next section div, or
            // the text end when there is none.
            int sectionEnd = (iEnd < 0) ? text.Length : iEnd;
            // A converted section break inside the section ends it there.
            int iEndPages = text.IndexOf(
                @"<br clear=all style='page-break-before:always;mso-break-type:section-break'>", iBegin, (sectionEnd - iBegin),
                StringComparison.CurrentCultureIgnoreCase);

            if (iEndPages > 0)
            {
                iEnd = iEndPages;
            }
            else
            {
                //<br clear=all style='mso-special-character:line-break;page-break-before:always'>
                int iEndPage = text.IndexOf(@"<br clear=all style='mso-special-character:line-break;page-break-before:always'>",
                    iBegin, (sectionEnd - iBegin), StringComparison.CurrentCultureIgnoreCase);
                // A converted page break ends the section only when at most one character
                // separates its end from sectionEnd; a page break in the middle of a section stays
                // part of the text. A tag ending just before index 500 qualifies when sectionEnd
                // is 501, but one ending before 490 does not.
                if (iEndPage > 0 && iEndPage + ("<br clear=all style='mso-special-character:line-break;page-break-before:always'>").Length + 1 >= sectionEnd)
                {
                    iEnd = iEndPage;
                }

            }
            // With no end found, iEnd becomes the last index, and the +1 length below takes the
            // text through its final character.
            iEnd = (iEnd < 0) ? text.Length - 1 : iEnd;

            return text.Substring(iBegin, iEnd - iBegin + 1);
        }

        /// <summary>
        /// 获取包含制定页区名称的全局样式
        /// </summary>
        /// <param name="text">要查找的包含业务行的文本</param>
        /// <returns>页区的全局样式</returns>
        /// <exception cref="WordFormatException">文本格式错误</exception>
        private static string GetGlobalStyle(string text)
        {
            // The returned text starts right after the global marker and stops at the page marker,
            // so neither marker is included; GetSectionById writes both back around it.
            int head = text.IndexOf("/*Global Style*/", StringComparison.CurrentCultureIgnoreCase);
            int end = text.IndexOf("/*Global Page Definitions*/", StringComparison.CurrentCultureIgnoreCase);
            if (head >= 0 && head < end)
            {
                int start = head + "/*Global Style*/".Length;
                return text.Substring(start, end - start);
            }
            throw new WordFormatException("text", "没有全局样式头！");
        }

        private string AppendTableContent(PageSection pageSection)
        {
            string text = (pageSection.Text);
            // The section name loses its first 12 characters, as many as "WordSection_" has, and
            // the rest must parse as an unsigned number. This runs before the flag check, so even
            // without contents a name shorter than 12 characters, or one with a non-numeric tail,
            // throws.
            var pageIndex = Convert.ToUInt32(pageSection.SectionName.Remove(0,12));

            // Without contents, the text is returned unchanged.
            if (!_hasTableOfContent)
                return text;

            // GetTitleDefIndex returns the heading's content start and the index of its closing
            // tag, or a pair of -1 values when no further heading exists.
            int[] tempIndex = GetTitleDefIndex(text, 0);
            string tempText = text;
            while (tempIndex[0] >= 0)
            {
                //name="_Toc375165306"
                Guid guid = Guid.NewGuid();
                // The "N" format gives 32 hex digits with no hyphens; the same id is used in the
                // anchor name and in the contents entry, so the two match.
                string contentId = guid.ToString("N");
                string[] res = AddHyperlink(tempText, tempIndex, contentId);
                // The tag is compared in upper case, so "<h1>" and "<H1>" both count. Only level 1
                // and 2 headings go into the contents, though every heading matched still gets an anchor.
                switch (res[0].ToUpperInvariant())
                {
                    case "<H1>":
                        _tableOfContents.AppendContent(res[1], contentId, 1,pageIndex);
                        break;
                    case "<H2>":
                        _tableOfContents.AppendContent(res[1], contentId, 2,pageIndex);
                        break;
                    default:
                        break;
                }
                tempText = res[2];
                // The next search resumes at the old closing index plus 4 in the anchored text.
                // The anchor was inserted ahead of that point, so the position still lies after
                // the heading's opening tag and the same heading is not found again.
                tempIndex = GetTitleDefIndex(tempText, tempIndex[1] + 4);
            }

            return tempText;
        }

        private string[] AddHyperlink(string text, int[] index, string contentId)
        {
            string[] res = new string[3];
            // The four characters before the content are the opening tag, because GetTitleDefIndex
            // accepts only tags of the exact form "<hN>". For "<h2>Intro</h2>" starting at index
            // 8, index is {12, 17}, res[0] is "<h2>" and the heading text is "Intro".
            res[0] = text.Substring(index[0] - 4, 4);
            string str = text.Substring(index[0], index[1] - index[0]);
            res[1] = GetFilteredText(str);
            // The anchor goes inside the heading, just before its content, and the same contentId
            // is handed to the contents entry.
            res[2] = text.Insert(index[0], "<a name='_Toc" + contentId + "'></a>");
            return res;
        }

        private string GetFilteredText(string text)
        {
            IList<string> list = FilterHtmlLabel(text);
            // The pieces from FilterHtmlLabel are joined in order with no separator.
            return list.Aggregate("", (current, textItem) => current + textItem);
        }
 
        private IList<string> FilterHtmlLabel(string text)
        {
            IList<string> texts = new List<string>();
            // Text with no closing tag is returned whole, including any opening or self-closing
            // tag in it.
            int indexEnd = text.IndexOf("</", StringComparison.CurrentCultureIgnoreCase);
            if (indexEnd < 0)
                return new List<string> { text };
            int textPrevBegin = 0;
            while (indexEnd > 0)
            {
                // label is the opening form of the closing tag found, such as "<b" for "</b>";
                // indexOldEnd is then the index of that closing tag's ">".
                string label = GetStartLabel(text, indexEnd);
                int indexOldEnd = indexEnd + label.Length + 1;
                if (!label.Equals("</"))
                {
                    //结对
                    int temp = textPrevBegin;
                    // The matching opening tag is searched for backwards from the closing tag,
                    // only within the part not yet consumed.
                    textPrevBegin = text.LastIndexOf(label, indexEnd, (indexEnd - textPrevBegin + 1), StringComparison.CurrentCultureIgnoreCase);
                    if (textPrevBegin >= 0)
                    {
                        // Text before the opening tag has its tags stripped, while the text
                        // between the opening tag's ">" and the closing tag is kept as it is.
                        // Tracing "A<b>B</b>C": the closing tag is at 5 and "<b" is found at 1, so
                        // "A" and then "B" are added. Consumption resumes at 9, and the tail "C"
                        // is added after the loop, giving "ABC".
                        texts.Add(Regex.Replace(text.Substring(temp, textPrevBegin - temp), "<[^>]*>", ""));
                        int end = textPrevBegin + label.Length;
                        int begin = text.IndexOf(">", end, (indexEnd - end), StringComparison.CurrentCultureIgnoreCase);
                        texts.Add(text.Substring(begin + 1, indexEnd - begin - 1));
                        textPrevBegin = indexOldEnd + 1;
                    }
                    else
                    {
                        // With no matching opening tag, the text up to the closing tag is kept
                        // without stripping, and textPrevBegin stays -1, so no tail is added after
                        // the loop unless a later pair resets it.
                        texts.Add(text.Substring(temp, indexEnd - temp));
                    }
                }
                //继续
                indexEnd = (indexOldEnd < text.Length) ? text.IndexOf("</", indexOldEnd, StringComparison.CurrentCultureIgnoreCase) : -1;
            }

            if (textPrevBegin >= 0)
                texts.Add(Regex.Replace(text.Substring(textPrevBegin), "<[^>]*>", ""));
            return texts;
        }

        private string GetStartLabel(string text, int indexEnd)
        {
            int last = text.Length - indexEnd;
            int length = (last > 15) ? 15 : last;
            // Only the 15 characters starting at the "</" are searched for ">", so a closing tag
            // with a longer name, or one with no ">", yields "</" and is left unpaired.
            int lastIndexMax = text.IndexOf(">", indexEnd, length, StringComparison.CurrentCultureIgnoreCase);
            if (lastIndexMax > 0)
                return "<" + text.Substring(indexEnd + 2, lastIndexMax - indexEnd - 2);
            return "</";
        }

        private int[] GetTitleDefIndex(string text, int index)
        {
            // The search is case-insensitive, so it also finds "<head" and the "<HR" break
            // placeholders; IsTitleDefLabel rejects those because the character after "<h" is not
            // a digit.
            int indexPrevMix = text.IndexOf("<h", index, StringComparison.CurrentCultureIgnoreCase);
            while (indexPrevMix >= 0 && !IsTitleDefLabel(text, indexPrevMix, true))
                indexPrevMix = text.IndexOf("<h", indexPrevMix + 2, StringComparison.CurrentCultureIgnoreCase);
            if (indexPrevMix >= 0)
            {
                if (IsTitleDefLabel(text, indexPrevMix, true))
                {
                    // Content starts four characters after "<h", right after the ">" of "<hN>".
                    int beginIndex = indexPrevMix + 4;
                    while (beginIndex >= 0 && beginIndex < text.Length - 1)
                    {
                        int indexEnd = text.IndexOf("</h", beginIndex, StringComparison.CurrentCultureIgnoreCase);
                        if (indexEnd < 0)
                        {
                            beginIndex = -1;
                        }
                        else
                        {
                            // Any closing heading tag of level 1 to 6 ends the heading, and its
                            // level is not compared with the opening one. Other tags starting with
                            // "</h", such as "</html>", are skipped.
                            if (IsTitleDefLabel(text, indexEnd, false))
                                return new int[] { beginIndex, indexEnd }; //<h2></h>
                            beginIndex = indexEnd + 1;
                        }
                    }
                }
            }

            return new[] { -1, -1 };
        }

        private bool IsTitleDefLabel(string text, int start, bool isindexPrev)
        {
            // For a closing tag, sp shifts every offset by one to account for the "/".
            int sp = isindexPrev ? 0 : 1;
            // The ">" must fall within the next 4 characters for "<hN>" or the next 5 for "</hN>",
            // so a heading tag with attributes is not accepted.
            int end = text.IndexOf(">", start, 4 + sp, StringComparison.CurrentCultureIgnoreCase);
            // The character after "<h" or "</h" must be a digit, otherwise the tag is not a
            // heading. Only levels 1 to 6 count as headings.
            if (!char.IsDigit(text, start + 2 + sp))
                return false;
            short headNum = Convert.ToInt16(text.Substring(start + 2 + sp, 1));
            // For "<h7>" the digit test passes, but headNum is 7, so the tag is rejected.
            return end >= 0 && headNum <= 6 && headNum >= 1;
        }

 
        /// <summary>
        /// 获取目录页的样式
        /// </summary>
        /// <returns></returns>
        private string GetContentStyle()
        {
            // The closing pair of Replace calls first turns every CRLF into LF and then every LF
            // into CRLF. The style therefore ends up with CRLF line ends whatever line endings the
            // source file has, without doubling any CR.
            return @"
/* HeadingStyle Definitions */
 p.MsoNormal, li.MsoNormal, div.MsoNormal
	{mso-style-unhide:no;
	mso-style-qformat:yes;
	mso-style-parent:'';
	margin:0cm;
	margin-bottom:.0001pt;
	text-align:justify;
	text-justify:inter-ideograph;
	mso-pagination:none;
	font-size:10.5pt;
	mso-bidi-font-size:10.0pt;
	font-family:'Times New Roman','serif';
	mso-fareast-font-family:宋体;
	mso-font-kerning:1.0pt;}
h1
	{mso-style-priority:9;
	mso-style-unhide:no;
	mso-style-qformat:yes;
	mso-style-link:'Heading 1 Char';
	mso-style-next:Normal;
	margin-top:17.0pt;
	margin-right:0cm;
	margin-bottom:16.5pt;
	margin-left:0cm;
	text-align:justify;
	text-justify:inter-ideograph;
	line-height:240%;
	mso-pagination:lines-together;
	page-break-after:avoid;
	mso-outline-level:1;
	font-size:22.0pt;
	font-family:'Times New Roman','serif';
	mso-font-kerning:22.0pt;}
p.MsoToc1, li.MsoToc1, div.MsoToc1
	{mso-style-update:auto;
	mso-style-noshow:yes;
	mso-style-priority:39;
	mso-style-next:Normal;
	margin:0cm;
	margin-bottom:.0001pt;
	text-align:justify;
	text-justify:inter-ideograph;
	mso-pagination:none;
	font-size:10.5pt;
	mso-bidi-font-size:10.0pt;
	font-family:'Times New Roman','serif';
	mso-fareast-font-family:宋体;
	mso-font-kerning:1.0pt;}
p.MsoHeader, li.MsoHeader, div.MsoHeader
	{mso-style-noshow:yes;
	mso-style-priority:99;
	mso-style-link:'Header Char';
	margin:0cm;
	margin-bottom:.0001pt;
	text-align:justify;
	text-justify:inter-ideograph;
	mso-pagination:none;
	tab-stops:center 207.65pt right 415.3pt;
	layout-grid-mode:char;
	font-size:9.0pt;
	mso-bidi-font-size:10.0pt;
	font-family:'Times New Roman','serif';
	mso-fareast-font-family:宋体;
	mso-font-kerning:1.0pt;}
p.MsoFooter, li.MsoFooter, div.MsoFooter
	{mso-style-noshow:yes;
	mso-style-priority:99;
	mso-style-link:'Footer Char';
	margin:0cm;
	margin-bottom:.0001pt;
	mso-pagination:none;
	tab-stops:center 207.65pt right 415.3pt;
	layout-grid-mode:char;
	font-size:9.0pt;
	mso-bidi-font-size:10.0pt;
	font-family:'Times New Roman','serif';
	mso-fareast-font-family:宋体;
	mso-font-kerning:1.0pt;}
p.MsoTitle, li.MsoTitle, div.MsoTitle
	{mso-style-priority:10;
	mso-style-unhide:no;
	mso-style-qformat:yes;
	mso-style-link:'Title Char';
	mso-style-next:Normal;
	margin-top:12.0pt;
	margin-right:0cm;
	margin-bottom:3.0pt;
	margin-left:0cm;
	text-align:center;
	mso-pagination:none;
	mso-outline-level:1;
	font-size:16.0pt;
	font-family:'Cambria','serif';
	mso-fareast-font-family:宋体;
	mso-bidi-font-family:'Times New Roman';
	mso-font-kerning:1.0pt;
	font-weight:bold;}
a:link, span.MsoHyperlink
	{mso-style-noshow:yes;
	mso-style-priority:99;
	mso-style-parent:'';
	color:blue;
	text-decoration:underline;
	text-underline:single;}
a:visited, span.MsoHyperlinkFollowed
	{mso-style-noshow:yes;
	mso-style-priority:99;
	color:purple;
	mso-themecolor:followedhyperlink;
	text-decoration:underline;
	text-underline:single;}
p.MsoAcetate, li.MsoAcetate, div.MsoAcetate
	{mso-style-noshow:yes;
	mso-style-priority:99;
	mso-style-link:'Balloon Text Char';
	margin:0cm;
	margin-bottom:.0001pt;
	text-align:justify;
	text-justify:inter-ideograph;
	mso-pagination:none;
	font-size:8.0pt;
	font-family:'Times New Roman','serif';
	mso-fareast-font-family:宋体;
	mso-font-kerning:1.0pt;}
p.MsoTocHeading, li.MsoTocHeading, div.MsoTocHeading
	{mso-style-noshow:yes;
	mso-style-priority:39;
	mso-style-qformat:yes;
	mso-style-parent:'Heading 1';
	mso-style-next:Normal;
	margin-top:24.0pt;
	margin-right:0cm;
	margin-bottom:0cm;
	margin-left:0cm;
	margin-bottom:.0001pt;
	line-height:115%;
	mso-pagination:widow-orphan lines-together;
	page-break-after:avoid;
	font-size:14.0pt;
	font-family:'Cambria','serif';
	mso-fareast-font-family:'MS Gothic';
	mso-bidi-font-family:'Times New Roman';
	color:#365F91;
	mso-fareast-language:JA;
	font-weight:bold;}
span.Heading1Char
	{mso-style-name:'Heading 1 Char';
	mso-style-priority:9;
	mso-style-unhide:no;
	mso-style-locked:yes;
	mso-style-parent:'';
	mso-style-link:'Heading 1';
	mso-ansi-font-size:22.0pt;
	mso-bidi-font-size:22.0pt;
	mso-font-kerning:22.0pt;
	font-weight:bold;}
span.HeaderChar
	{mso-style-name:'Header Char';
	mso-style-noshow:yes;
	mso-style-priority:99;
	mso-style-unhide:no;
	mso-style-locked:yes;
	mso-style-link:Header;
	mso-ansi-font-size:9.0pt;
	mso-bidi-font-size:9.0pt;
	mso-font-kerning:1.0pt;}
span.FooterChar
	{mso-style-name:'Footer Char';
	mso-style-noshow:yes;
	mso-style-priority:99;
	mso-style-unhide:no;
	mso-style-locked:yes;
	mso-style-link:Footer;
	mso-ansi-font-size:9.0pt;
	mso-bidi-font-size:9.0pt;
	mso-font-kerning:1.0pt;}
span.TitleChar
	{mso-style-name:'Title Char';
	mso-style-priority:10;
	mso-style-unhide:no;
	mso-style-locked:yes;
	mso-style-parent:'';
	mso-style-link:Title;
	mso-ansi-font-size:16.0pt;
	mso-bidi-font-size:16.0pt;
	font-family:'Cambria','serif';
	mso-ascii-font-family:Cambria;
	mso-hansi-font-family:Cambria;
	mso-bidi-font-family:'Times New Roman';
	mso-font-kerning:1.0pt;
	font-weight:bold;}
span.BalloonTextChar
	{mso-style-name:'Balloon Text Char';
	mso-style-noshow:yes;
	mso-style-priority:99;
	mso-style-unhide:no;
	mso-style-locked:yes;
	mso-style-link:'Balloon Text';
	mso-ansi-font-size:8.0pt;
	mso-bidi-font-size:8.0pt;
	mso-font-kerning:1.0pt;}
span.GramE
	{mso-style-name:'';
	mso-gram-e:yes;}
.MsoChpDefault
	{mso-style-type:export-only;
	mso-default-props:yes;
	font-size:10.0pt;
	mso-ansi-font-size:10.0pt;
	mso-bidi-font-size:10.0pt;
	mso-ascii-font-family:'Times New Roman';
	mso-fareast-font-family:宋体;
	mso-hansi-font-family:'Times New Roman';
	mso-font-kerning:0pt;}
".Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        /// <summary>
        /// 添加目录至Content中
        /// </summary>
        /// <param name="content"></param>
        private void AppendTableOfConent(string content)
        {
            string text = _text.ToString();

            // Concatenating the integer 0 makes the search text "<div class=WordSection_0"; if no
            // such div exists, the contents are silently left out.
            int divStart = text.IndexOf("<div class=WordSection_" + 0, StringComparison.CurrentCultureIgnoreCase);

            if (divStart < 0)
                return;
            // The contents go before the first "</div>" after that opening tag, which is the end
            // of the WordSection_0 div when it holds no nested div.
            int divEnd = text.IndexOf(@"</div>", divStart, StringComparison.CurrentCultureIgnoreCase);
            if (divEnd > divStart)
                _text.Insert(divEnd, content);
        }
    }
}
