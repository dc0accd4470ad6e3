/*
 * Serves a data-entry grid page for a form id taken from the query string, using FormStyle objects
 * held in a static dictionary that all requests share. Add stores a style under its Id. Load
 * either reuses a stored style, builds one from a file path, or removes a stored style after one
 * use, then hands it to WriteFormStyle. WriteFormStyle and WriteXsltFormStyle wrap the style
 * content, which CheckWriter supplies, in a fixed HTML shell with embedded CSS and script
 * resources; the XSLT variant also wraps that page in an XSL stylesheet template. CheckWriter
 * rereads a file only when its write time is newer than the one recorded or no content is held
 * yet.
 */
using CaltaFen.ROL.UI.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.IO;
using System.IO.Compression;
using System.Xml.Xsl;

namespace CaltaFen.ROL.UI.Controls.Grid
{
	/// <summary>
	/// 录入表样式提供者
	/// </summary>
	public class FormStyleProvider : IHtmlLoaderProvider
	{
		/// <summary>
		/// Keyed by form id and shared by all requests. Writers lock on the dictionary itself, so
		/// any new writer must lock the same object.
		/// </summary>
		private static readonly Dictionary<string, FormStyle> FormStyles = new Dictionary<string, FormStyle>();

		internal static void Add(FormStyle formStyle)
		{
			lock (FormStyles)
			{
				FormStyle old;
				// An existing entry is kept only when the new style is cached, has no file path
				// and is not newer than the stored one. For example, a cached style whose
				// LastModifyTime equals the stored one is dropped, while a style with a file path
				// always replaces the stored entry.
				if (formStyle.Cache &&
					FormStyles.ContainsKey(formStyle.Id) &&
					(old = FormStyles[formStyle.Id]) != null &&
					formStyle.FilePath == null && formStyle.LastModifyTime <= old.LastModifyTime)
					return;

				// The indexer inserts or overwrites, so a duplicate id never throws.
				FormStyles[formStyle.Id] = formStyle;
			}
		}

		/// <summary>
		/// 读取数据录入集样式
		/// </summary>
		/// <param name="context"></param>
		public void Load(HttpContext context)
		{
			// 表Id
			string formId = context.Request.QueryString["formId"];

			// 是否启用样式缓存标志
			bool cache = !String.IsNullOrEmpty(context.Request.QueryString["cache"]);

			// 样式文件位置
			string filePath = context.Request.QueryString["filePath"];

			// Without a formId nothing is written and the response body stays empty.
			if (formId != null)
			{
				string acceptEncoding = context.Request.Headers.Get("Accept-Encoding");

				HttpResponse response = context.Response;
				HttpRequest request = context.Request;

				//默认Content-Type为html格式
				response.ContentType = "text/html; ";

				// 如果客户端支持gzip压缩则支持gzip传送
				if (!String.IsNullOrEmpty(acceptEncoding) && acceptEncoding.Contains("gzip"))
				{
					// Wrapping the filter compresses everything written to response.Output from
					// here on. The Content-Encoding header must match so the browser decodes the
					// body.
					response.Filter = new GZipStream(response.Filter, CompressionMode.Compress);
					response.AppendHeader("Content-Encoding", "gzip");
				}
				// Lets clients cache the page for one year from now.
				response.Cache.SetExpires(DateTime.Now.AddYears(1));

				//得到当前的主题
				string theme = ThemeSetting.CurrentTheme.Name;

				if (cache)
				{
					FormStyle formStyle = null;
					// With the cache flag, a stored style is reused and stays in the dictionary.
					// If none is stored but a file path is given, a cached style is built from
					// that path.
					FormStyles.TryGetValue(formId, out formStyle);
					if (formStyle == null && filePath != null) formStyle = new FormStyle(formId, filePath, true);
					if (formStyle != null) WriteFormStyle(context, formStyle, theme, response.Output);
				}
				else
				{
					FormStyle formStyle = null;

					// Without the cache flag, a given file path builds a fresh uncached style.
					if (filePath != null)
						formStyle = new FormStyle(formId, filePath, false);
					else
					{
						lock (FormStyles)
						{
							// Otherwise the stored style is taken out of the dictionary, so it is
							// served once and a second request with the same id gets an empty
							// body.
							if (FormStyles.TryGetValue(formId, out formStyle))
								FormStyles.Remove(formId);
						}
					}

					if (formStyle != null)
						WriteFormStyle(context, formStyle, theme, response.Output);

				}
			}
		}

		/// <summary>
		/// Replaces every '~' with the application path. For example, '~/a.css' under '/app'
		/// becomes '/app/a.css', and at the site root the '~' is dropped, giving '/a.css'.
		/// </summary>
		public static string ResolveUrl(HttpContext context, string url)
		{
			if (context.Request.ApplicationPath != "/")
				return url.Replace("~", context.Request.ApplicationPath);

			return url.Replace("~", "");
		}

		/// <summary>
		/// 检查是否需要重新载入,并把内容写进去
		/// </summary>
		/// <param name="context"></param>
		/// <param name="formStyle"></param>
		/// <param name="writer"></param>
		/// <returns></returns>
		public static bool CheckWriter(HttpContext context, FormStyle formStyle, TextWriter writer)
		{
			// File-backed styles are read from disk; other styles write only the content they
			// already hold.
			if (formStyle.FilePath != null)
			{
				// 样式文件只从站点的数据目录(~/Data/)读取
				string file = context.Server.MapPath(formStyle.FilePath);
				// The file must exist and its full path must lie under ~/Data/, or nothing is
				// written and false is returned. The trailing slash stops a sibling folder such as
				// DataX from matching the prefix.
				if (File.Exists(file) && Path.GetFullPath(file).StartsWith(Path.GetFullPath(context.Server.MapPath("~/Data") + "/"), StringComparison.OrdinalIgnoreCase))
				{
					DateTime lastModifyTime = File.GetLastWriteTime(file);

					// The content is reread only when the file has changed since the last read or
					// was never loaded; otherwise the held text is reused.
					if (formStyle.LastModifyTime < lastModifyTime || formStyle.Content == null)
					{
						using (StreamReader reader = new StreamReader(file))
						{
							formStyle.Content = reader.ReadToEnd();
						}
					}
					// The write time is recorded after every check, so the next call skips the
					// read until the file changes again.
					formStyle.LastModifyTime = lastModifyTime;
					writer.Write(formStyle.Content);
				}
				else
				{
					return false;
				}
			}
			else if (formStyle.Content != null)
			{
				writer.Write(formStyle.Content);
			}

			// Returns the style's Cache flag, not whether anything was written; both callers in
			// this class ignore it.
			return formStyle.Cache;
		}

		/// <summary>
		/// 输出录入表样式页面
		/// </summary>
		/// <param name="context"></param>
		/// <param name="formStyle"></param>
		/// <param name="theme"></param>
		/// <param name="writer"></param>
		public static void WriteFormStyle(HttpContext context, FormStyle formStyle, string theme, TextWriter writer)
		{
			// The page is a fixed shell; only the style content and the encoded form id vary from
			// one style to another.
			writer.WriteLine("<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Transitional//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd'>");
			writer.WriteLine("<html style='height:100%'>");
			writer.WriteLine("<head>");
			writer.WriteLine("<meta http-equiv='Content-Type' content='text/html; charset=utf-8' />");
			writer.WriteLine("<meta http-equiv='X-UA-Compatible' content='IE=7'/>");
			writer.WriteLine("<style type='text/css'>");
			writer.WriteLine(Resource.formStyle);
			writer.WriteLine("</style>");
			writer.WriteLine("</head>");
			writer.WriteLine("<body oncontextmenu='return false;'>");
			writer.WriteLine("<div id='ui-grid' class='ui-grid' >");
			// The style markup goes inside the ui-grid div, ahead of the empty lock tables and the
			// selection box.
			CheckWriter(context, formStyle, writer);
			writer.WriteLine("<table id='lockrowbox_top' class='top lockrowbox'><tbody></tbody></table>");
			writer.WriteLine("<table id='lockrowbox_bottom' class='bottom lockrowbox'><tbody></tbody></table>");
			writer.WriteLine("<table id='lockcolumnbox_top' class='top lockcolumnbox'><tbody></tbody></table>");
			writer.WriteLine("<table id='lockcolumnbox_bottom' class='bottom lockcolumnbox'><tbody></tbody></table>");
			writer.WriteLine("<table id='lockbox_top' class='top lockbox'><tbody></tbody></table>");
			writer.WriteLine("<table id='lockbox_bottom' class='bottom lockbox'><tbody></tbody></table>");
			writer.WriteLine("<div id='locktoprowbox_sp' class='top lockrowbox'> </div>");
			writer.WriteLine("<div id='lockcolumnbox_sp' class='top lockcolumnbox'> </div>");

			writer.WriteLine("<div id='selectbox' class='selectbox'></div>");
			writer.WriteLine("</div>");
			writer.WriteLine("</body>");
			writer.WriteLine("</html>");
			// The script block comes after all the markup, so the elements above already exist
			// when it runs.
			writer.WriteLine("<script  type='text/javascript'>");

			writer.WriteLine("var tmpFlag=true;");
			// JavaScriptStringEncode escapes quotes and backslashes in the id, so the id cannot
			// end the quoted literal early.
			writer.WriteLine("var FormId = '" + HttpUtility.JavaScriptStringEncode(formStyle.Id) + "';");

			//脚本从本地获取
			writer.WriteLine(Resource.formScript);

			writer.WriteLine("</script>");
		}

		/// <summary>
		/// Xslt表样式
		/// </summary>
		/// <param name="context"></param>
		/// <param name="formStyle"></param>
		/// <param name="theme"></param>
		/// <param name="writer"></param>
		/// <param name="ss"></param>
		public static void WriteXsltFormStyle(HttpContext context, FormStyle formStyle, string theme, TextWriter writer, string ss)
		{
			// Builds an XSLT 1.0 stylesheet whose single root template emits the same grid page,
			// plus hidden editor inputs for text, date, checkbox and tree.
			writer.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
			writer.WriteLine(@"<xsl:stylesheet version=""1.0"" xmlns:xsl=""http://www.w3.org/1999/XSL/Transform"" xmlns:msxsl=""urn:schemas-microsoft-com:xslt"" xmlns:myNS=""urn:myNS"" exclude-result-prefixes=""msxsl myNS"" >");
			writer.WriteLine(@"<xsl:template   match=""/"" >");
			writer.WriteLine("<html style='height:100%'>");
			writer.WriteLine("<head>");
			writer.WriteLine("<meta http-equiv='Content-Type' content='text/html; charset=utf-8' />");
			writer.WriteLine("<meta http-equiv='X-UA-Compatible' content='IE=7'/>");
			writer.WriteLine("<style type='text/css'>");
			writer.WriteLine(Resource.formStyle);

			string css = "~/Modules/DataInput/DataInput/xsltstyle.css";

			writer.WriteLine("</style>");
			// The extra stylesheet link is resolved against the application path through
			// ResolveUrl.
			writer.WriteLine("<link type='text/css' rel='stylesheet' href='" + FormStyleProvider.ResolveUrl(context, css) + "' />");

			writer.WriteLine("</head>");
			writer.WriteLine("<body oncontextmenu='return false;'>");
			writer.WriteLine("<div id='ui-grid' class='ui-grid' >");
			CheckWriter(context, formStyle, writer);
			writer.WriteLine("<table id='lockrowbox_top' class='top lockrowbox'><tbody></tbody></table>");
			writer.WriteLine("<table id='lockrowbox_bottom' class='bottom lockrowbox'><tbody></tbody></table>");
			writer.WriteLine("<table id='lockcolumnbox_top' class='top lockcolumnbox'><tbody></tbody></table>");
			writer.WriteLine("<table id='lockcolumnbox_bottom' class='bottom lockcolumnbox'><tbody></tbody></table>");
			writer.WriteLine("<table id='lockbox_top' class='top lockbox'><tbody></tbody></table>");
			writer.WriteLine("<table id='lockbox_bottom' class='bottom lockbox'><tbody></tbody></table>");
			writer.WriteLine("<div id='locktoprowbox_sp' class='top lockrowbox'> </div>");
			writer.WriteLine("<div id='lockcolumnbox_sp' class='top lockcolumnbox'> </div>");

			writer.WriteLine("<div id='selectbox' class='selectbox'>");
			writer.WriteLine("</div>");
			writer.WriteLine("<textarea id='gridtexteditor' style=\"overflow:hidden;display:none;\"  class='ui-grid-editer ui-grid-texteditor' ></textarea>");
			writer.WriteLine("<input id='griddateeditor'  style=\"overflow:hidden;display:none;\"  type='text' class='ui-grid-editer ui-grid-dateeditor' />");
			writer.WriteLine("<input id='gridchedkboxeditor'   style=\"overflow:hidden;display:none;\"  type='checkbox' class='ui-grid-editer ui-grid-checkbox' />");
			writer.WriteLine("<div id='gridstatictree' class='ui-grid-editer ui-grid-statictree'><nobr><input type='text' autoFlag='true' class='textinput' /><input type='button' class='btninput' /></nobr></div>");

			writer.WriteLine("</div>");

			writer.WriteLine("</body>");
			writer.WriteLine("</html>");
			writer.WriteLine("<script  type='text/javascript'>");
			// Reads DP_jQuery from the parent window, so the generated page relies on being hosted
			// inside another window.
			writer.WriteLine("var DP_jQuery = window.parent.DP_jQuery;");

			writer.WriteLine("function onpropertychange(c)");
			writer.WriteLine("{");
			writer.WriteLine("}");

			writer.WriteLine("var tmpFlag=false;");
			// The xsl:choose is evaluated at transform time. It sets tmpFlag to true only when the
			// input document's /root/IsPaste equals 1.
			writer.WriteLine("tmpFlag=<xsl:choose><xsl:when test=\"/root/IsPaste=1\">true</xsl:when><xsl:otherwise>false</xsl:otherwise></xsl:choose>;");
			writer.WriteLine("var FormId = '" + formStyle.Id + "';");

			//脚本从本地获取
			writer.WriteLine(Resource.formScript);

			writer.WriteLine("</script>");
			// Declares a JScript extension function in the urn:myNS namespace, callable from XPath
			// as myNS:trans. It splits a string on 'b' and joins the parts with 'B'.
			writer.WriteLine("<msxsl:script language=\"JScript\" implements-prefix=\"myNS\"><![CDATA[function trans(s){var ary = s.split('b');return ary.join('B');}]]></msxsl:script>");
			writer.WriteLine("</xsl:template>");
			writer.WriteLine("</xsl:stylesheet>");
		}

	}

}
