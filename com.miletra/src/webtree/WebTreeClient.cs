/*
 * Builds HTML script blocks and writes them to a page's TextWriter. writeJSCode embeds the text of
 * a JavaScript file read from the application's disk. That text is cached in a static field after
 * the first successful read, so every later instance reuses it. createTree emits script that
 * declares a JavaScript variable named after the tree's div id and constructs a Tree with that id.
 * It then copies each set option, style code, column title and event handler onto the Tree, and
 * can end with a createTree() call. createTree's output does not define the Tree constructor, so
 * it must already be on the page when that script runs.
 */
using System;
using System.IO;
using System.Text;
using System.Web;

namespace com.miletra.webtree
{
	
	public class WebTreeClient
	{
		/// <summary>
		/// A relative virtual path. readJsToStr passes it to request.MapPath, so it resolves from
		/// the directory of whichever request first fills the static cache.
		/// </summary>
		private String jsPath = "resource/webTree.js";
		private String servletMap = "/WebTreeService.axd";
		
		/// <summary>
		/// Static, so all instances in the application domain share one copy of the library text.
		/// Only readJsToStr sets it and nothing here clears it, so later edits to the file are not
		/// picked up while the domain stays up.
		/// </summary>
		private static String jsContent;
		private HttpRequest request;
		private HttpResponse response;
		private String serverUrl;
		/// <summary>
		/// Receives both script blocks. This class writes to it but never flushes or closes it, so
		/// the caller owns its lifetime.
		/// </summary>
		private TextWriter  writer;
		
		/// <summary>
		/// Keeps the request for path mapping and builds serverUrl. Trimming the trailing slash
		/// avoids a doubled slash: ApplicationPath "/shop/" gives "/shop/WebTreeService.axd", and
		/// the root "/" trims to "", giving "/WebTreeService.axd". A null request throws
		/// NullReferenceException here.
		/// </summary>
		public WebTreeClient(TextWriter writer, HttpRequest request, HttpResponse response)
		{
			this.request = request;
			this.response = response;
			this.writer = writer;
			this.serverUrl = request.ApplicationPath.TrimEnd('/') + servletMap;
		}
		
		/// <summary>
		/// Behaves the same as the TextWriter constructor. A StreamWriter argument binds here by
		/// overload resolution and is stored as a TextWriter.
		/// </summary>
		public WebTreeClient(StreamWriter writer, HttpRequest request, HttpResponse response)
		{
			this.request = request;
			this.response = response;
			this.writer = writer;
			this.serverUrl = request.ApplicationPath.TrimEnd('/') + servletMap;
		}
		
		/// <summary>
		/// Writes the cached library text inside one script element. Failures are logged to
		/// standard error and not rethrown. If the file cannot be read, the element is still
		/// written with only its comment markers. If the write fails, the caller is not told.
		/// </summary>
		public void  writeJSCode()
		{
			StringBuilder script = new StringBuilder();
			
			
			// The <!-- and //--> pair hides the text from browsers that do not run script. The
			// closing marker starts with // so script engines read it as a line comment.
			script.Append("<script language=javascript>\n");
			script.Append("<!--\n");
			try
			{
				// An exception here, such as a missing file, skips the library text but keeps the
				// opening markers, so the closing markers below still balance them.
				script.Append(readJsToStr()).Append("\n");
			}
			catch (Exception e)
			{
                SupportClass.WriteStackTrace(e, Console.Error);
			}
			
			script.Append("//-->\n");
			script.Append("</script>\n");
			try
			{
				writer.Write(script.ToString());
			}
			catch (Exception e)
			{
                SupportClass.WriteStackTrace(e, Console.Error);
			}
		}
		
		/// <summary>
		/// Returns false without writing anything when webTree or its TreeDivId is null, and false
		/// when the write throws an IOException; otherwise it returns true. Other exceptions
		/// propagate to the caller, such as those from a null Events table or a non-string event
		/// value. Most options are written only when they differ from an unset value (null, zero,
		/// false or -1), so unset options keep the client-side defaults.
		/// </summary>
		public bool createTree(WebTree webTree, bool isJSCreateTree)
		{
			if (webTree == null || webTree.TreeDivId == null)
			{
				return false;
			}
			
			String treeDivId = webTree.TreeDivId;
			StringBuilder script = new StringBuilder();
			
			
			script.Append("<script language=javascript>\n");
			script.Append("<!--\n");
			
			// The id serves as both the JavaScript variable name and the constructor argument, so
			// it must be a valid identifier. TreeDivId "deptTree" gives var deptTree = new
			// Tree("deptTree"); and every later line sets properties on deptTree.
			script.Append("    ").Append("var ").Append(treeDivId).Append(" = new Tree(").Append("\"").Append(treeDivId).Append("\"").Append(");\n");
			script.Append("    ").Append(treeDivId).Append(".").Append("serverUrl").Append("             = ").Append("\"").Append(serverUrl).Append("\"").Append(";\n");
						
			// A null value skips the line and leaves the client default. An empty string is not
			// filtered here and is written as "".
			if (webTree.WebTreeIntfInstId != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("webTreeIntfInstId").Append("     = ").Append("\"").Append(webTree.WebTreeIntfInstId).Append("\"").Append(";\n");
			}
			
			if (webTree.StyleDocPath != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("treeStyleDocPath").Append("      = ").Append("\"").Append(webTree.StyleDocPath).Append("\"").Append(";\n");
			}
			
			if (webTree.IconsDirectory != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("iconsDirectory").Append("        = ").Append("\"").Append(webTree.IconsDirectory).Append("\"").Append(";\n");
			}
			
			if (webTree.NodesIconPath != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("nodesIconPath").Append("         = ").Append("\"").Append(webTree.NodesIconPath).Append("\"").Append(";\n");
			}
			
			if (webTree.OpenNodesIconPath != null)
			{
				// Client names for the node icons (openNodesPath, leafNodesPath,
				// selectedNodesPath) differ from the C# property names, so a rename on either side
				// must keep these strings in step.
				script.Append("    ").Append(treeDivId).Append(".").Append("openNodesPath").Append("         = ").Append("\"").Append(webTree.OpenNodesIconPath).Append("\"").Append(";\n");
			}
			
			if (webTree.LeafNodesIconPath != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("leafNodesPath").Append("         = ").Append("\"").Append(webTree.LeafNodesIconPath).Append("\"").Append(";\n");
			}
			
			if (webTree.SelectedNodesIconPath != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("selectedNodesPath").Append("     = ").Append("\"").Append(webTree.SelectedNodesIconPath).Append("\"").Append(";\n");
			}
			
			if (webTree.WaitingIcon != null)
			{
				// WaitingIcon is sent as waitingImgName. The line, plus, sub and background icons
				// below follow the same pattern with ...Name properties.
				script.Append("    ").Append(treeDivId).Append(".").Append("waitingImgName").Append("        = ").Append("\"").Append(webTree.WaitingIcon).Append("\"").Append(";\n");
			}
			
			if (webTree.LineIcon1 != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("lineIcon1Name").Append("         = ").Append("\"").Append(webTree.LineIcon1).Append("\"").Append(";\n");
			}
			
			if (webTree.LineIcon2 != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("lineIcon2Name").Append("         = ").Append("\"").Append(webTree.LineIcon2).Append("\"").Append(";\n");
			}
			
			if (webTree.LineIcon3 != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("lineIcon3Name").Append("         = ").Append("\"").Append(webTree.LineIcon3).Append("\"").Append(";\n");
			}
			
			if (webTree.LineIcon4 != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("lineIcon4Name").Append("         = ").Append("\"").Append(webTree.LineIcon4).Append("\"").Append(";\n");
			}
			
			if (webTree.PlusIcon1 != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("plusIcon1Name").Append("         = ").Append("\"").Append(webTree.PlusIcon1).Append("\"").Append(";\n");
			}
			
			if (webTree.PlusIcon2 != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("plusIcon2Name").Append("         = ").Append("\"").Append(webTree.PlusIcon2).Append("\"").Append(";\n");
			}
			
			if (webTree.PlusIcon3 != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("plusIcon3Name").Append("         = ").Append("\"").Append(webTree.PlusIcon3).Append("\"").Append(";\n");
			}
			
			if (webTree.PlusIcon4 != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("plusIcon4Name").Append("         = ").Append("\"").Append(webTree.PlusIcon4).Append("\"").Append(";\n");
			}
			
			if (webTree.SubIcon1 != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("subIcon1Name").Append("          = ").Append("\"").Append(webTree.SubIcon1).Append("\"").Append(";\n");
			}
			
			if (webTree.SubIcon2 != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("subIcon2Name").Append("          = ").Append("\"").Append(webTree.SubIcon2).Append("\"").Append(";\n");
			}
			
			if (webTree.SubIcon3 != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("subIcon3Name").Append("          = ").Append("\"").Append(webTree.SubIcon3).Append("\"").Append(";\n");
			}
			
			if (webTree.SubIcon4 != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("subIcon4Name").Append("          = ").Append("\"").Append(webTree.SubIcon4).Append("\"").Append(";\n");
			}
			
			if (webTree.BackgroundIcon != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("backgroundIconName").Append("    = ").Append("\"").Append(webTree.BackgroundIcon).Append("\"").Append(";\n");
			}
			
			// Written only when nonzero, and emitted as a quoted string, so ExtendColCount 3
			// becomes extendColCount = "3". A value of 0 leaves the client default.
			if (webTree.ExtendColCount != 0)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("extendColCount").Append("        = ").Append("\"").Append(webTree.ExtendColCount).Append("\"").Append(";\n");
			}
            
            // Written only when true, so the emitted value is always true; a false setting writes
            // nothing.
            if (webTree.isAutoToFirstLeafNode())
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("isAutoToFirstLeafNode").Append(" = ").Append(webTree.isAutoToFirstLeafNode().ToString().ToLowerInvariant()).Append(";\n");
			}
			
			// Any value from 0 up is written as an unquoted number, e.g. maxDeep = 2;. A value of
			// -1 or lower writes nothing and leaves the client default.
			if (webTree.MaxDeep > - 1)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("maxDeep").Append(" = ").Append(webTree.MaxDeep).Append(";\n");
			}
			
			// The reverse of the other flags: only false is written, so the client default is
			// assumed to be true. C# bool formats as "False", so the value is lowercased to give
			// the JavaScript literal false.
			if (!webTree.AutoToFirstNode)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("isAutoToFirstNode").Append("     = ").Append(webTree.AutoToFirstNode.ToString().ToLowerInvariant()).Append(";\n");
			}
			
			// C# writes true as "True", so each flag is lowercased to give the literal true.
			if (webTree.ShowCheckbox)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("isShowCheckbox").Append("        = ").Append(webTree.ShowCheckbox.ToString().ToLowerInvariant()).Append(";\n");
			}
			
			if (webTree.ShowMenu)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("isShowMenu").Append("            = ").Append(webTree.ShowMenu.ToString().ToLowerInvariant()).Append(";\n");
			}
			
			if (webTree.CollapseOtherNodes)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("isCollapseOtherNodes").Append("  = ").Append(webTree.CollapseOtherNodes.ToString().ToLowerInvariant()).Append(";\n");
			}
			
			if (webTree.ShiftLoadAllChildren)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("isShiftLoadAllChildren").Append("  = ").Append(webTree.ShiftLoadAllChildren.ToString().ToLowerInvariant()).Append(";\n");
			}
			
			if (webTree.CtrlLoadAllDirChildren)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("isCtrlLoadAllDirChildren").Append("  = ").Append(webTree.CtrlLoadAllDirChildren.ToString().ToLowerInvariant()).Append(";\n");
			}
			
			// Style codes must be non-null and non-empty to be written, unlike the icon paths
			// above, which pass empty strings through. A null TreeStyle skips the whole group.
			if (webTree.TreeStyle != null)
			{
				TreeStyle treeStyle = webTree.TreeStyle;
				
				if (treeStyle.StyleCode != null && !treeStyle.StyleCode.Equals(""))
				{
					script.Append("    ").Append(treeDivId).Append(".").Append("styleCode").Append("             = ").Append("\"").Append(treeStyle.StyleCode).Append("\"").Append(";\n");
				}
				
				if (treeStyle.HeadStyleCode != null && !treeStyle.HeadStyleCode.Equals(""))
				{
					script.Append("    ").Append(treeDivId).Append(".").Append("headStyleCode").Append("         = ").Append("\"").Append(treeStyle.HeadStyleCode).Append("\"").Append(";\n");
				}
				
				if (treeStyle.TreeStyleCode != null && !treeStyle.TreeStyleCode.Equals(""))
				{
					script.Append("    ").Append(treeDivId).Append(".").Append("treeStyleCode").Append("         = ").Append("\"").Append(treeStyle.TreeStyleCode).Append("\"").Append(";\n");
				}
				
				if (treeStyle.ExtendStyleCode != null && !treeStyle.ExtendStyleCode.Equals(""))
				{
					script.Append("    ").Append(treeDivId).Append(".").Append("extenjdStyleCode").Append("      = ").Append("\"").Append(treeStyle.ExtendStyleCode).Append("\"").Append(";\n");
				}
				
				if (treeStyle.NodeStyleCode != null && !treeStyle.NodeStyleCode.Equals(""))
				{
					script.Append("    ").Append(treeDivId).Append(".").Append("nodeStyleCode").Append("         = ").Append("\"").Append(treeStyle.NodeStyleCode).Append("\"").Append(";\n");
				}
				
				if (treeStyle.MenuStyleCode != null && !treeStyle.MenuStyleCode.Equals(""))
				{
					script.Append("    ").Append(treeDivId).Append(".").Append("menuStyleCode").Append("         = ").Append("\"").Append(treeStyle.MenuStyleCode).Append("\"").Append(";\n");
				}
				
				if (treeStyle.SelectedStyleCode != null && !treeStyle.SelectedStyleCode.Equals(""))
				{
					script.Append("    ").Append(treeDivId).Append(".").Append("selectedNodeStyleCode").Append("     = ").Append("\"").Append(treeStyle.SelectedStyleCode).Append("\"").Append(";\n");
				}
            }
            
			// Titles go into a page-level variable named extendColsTitles, whose array is then
			// handed to the tree. With two trees on one page the second declaration rebinds the
			// name, but each tree keeps the new Array it was given. Titles {"Size","Date"} give
			// extendColsTitles[0] = "Size"; and extendColsTitles[1] = "Date";. An empty array
			// assigns an empty Array.
			String[] extendColsTitles = webTree.ExtendColsTitles;
			
			 if (extendColsTitles != null)
			 {
				 script.Append("    ").Append("var extendColsTitles = new Array();").Append("\n");
				 int i;
				 for (i = 0; i < extendColsTitles.Length; i++)
				 {
					 script.Append("    ").Append("extendColsTitles[").Append(i).Append("]").Append(" = ").Append("\"").Append(extendColsTitles[i]).Append("\"").Append(";\n");
				 }
				 script.Append("    ").Append(treeDivId).Append(".").Append("extendColsTitles").Append(" = ").Append("extendColsTitles").Append(";\n");
			 }

			 // Events must be non-null, and only the handler names checked below are read; other
			 // keys are ignored. Each value must be a String and is written unquoted, so it is a
			 // JavaScript expression, not text. For example, events["onClick"] = "showNode" gives
			 // deptTree.attachEvent("onClick",showNode);. A missing key reads as null and writes
			 // nothing.
			 System.Collections.Hashtable events = webTree.Events;
			 
			 if (events["onClick"] != null)
			 {
				 script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onClick").Append("\"").Append(",").Append((String) events["onClick"]).Append(");\n");
			 }
			 
			if (events["onContextMenu"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onContextMenu").Append("\"").Append(",").Append((String) events["onContextMenu"]).Append(");\n");
			}
			
			if (events["onDblClick"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onDblClick").Append("\"").Append(",").Append((String) events["onDblClick"]).Append(");\n");
			}
			
			if (events["onSelected"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onSelected").Append("\"").Append(",").Append((String) events["onSelected"]).Append(");\n");
			}
			
			if (events["onBlur"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onBlur").Append("\"").Append(",").Append((String) events["onBlur"]).Append(");\n");
			}
			
			if (events["onMouseDown"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onMouseDown").Append("\"").Append(",").Append((String) events["onMouseDown"]).Append(");\n");
			}
			
			if (events["onMouseUp"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onMouseUp").Append("\"").Append(",").Append((String) events["onMouseUp"]).Append(");\n");
			}
			
			if (events["onMouseMove"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onMouseMove").Append("\"").Append(",").Append((String) events["onMouseMove"]).Append(");\n");
			}
			
			if (events["onMouseOut"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onMouseOut").Append("\"").Append(",").Append((String) events["onMouseOut"]).Append(");\n");
			}
			
			if (events["onMouseOver"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onMouseOver").Append("\"").Append(",").Append((String) events["onMouseOver"]).Append(");\n");
			}
			
			if (events["onMouseWheel"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onMouseWheel").Append("\"").Append(",").Append((String) events["onMouseWheel"]).Append(");\n");
			}
			
			if (events["onDrag"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onDrag").Append("\"").Append(",").Append((String) events["onDrag"]).Append(");\n");
			}
			
			if (events["onDragEnd"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onDragEnd").Append("\"").Append(",").Append((String) events["onDragEnd"]).Append(");\n");
			}
			
			if (events["onKeyDown"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onKeyDown").Append("\"").Append(",").Append((String) events["onKeyDown"]).Append(");\n");
			}
			
			if (events["onCheckboxClick"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onCheckboxClick").Append("\"").Append(",").Append((String) events["onCheckboxClick"]).Append(");\n");
			}
			
			if (events["onDataLoadComplete"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onDataLoadComplete").Append("\"").Append(",").Append((String) events["onDataLoadComplete"]).Append(");\n");
			}
			
			if (events["onSearchComplete"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onSearchComplete").Append("\"").Append(",").Append((String) events["onSearchComplete"]).Append(");\n");
			}
			
			if (events["onNodeChanging"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onNodeChanging").Append("\"").Append(",").Append((String) events["onNodeChanging"]).Append(");\n");
			}
			
			if (events["onDeleteComplete"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onDeleteComplete").Append("\"").Append(",").Append((String) events["onDeleteComplete"]).Append(");\n");
			}
			
			if (events["onInsertComplete"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onInsertComplete").Append("\"").Append(",").Append((String) events["onInsertComplete"]).Append(");\n");
			}
			
			if (events["onGetCheckedComplete"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onGetCheckedComplete").Append("\"").Append(",").Append((String) events["onGetCheckedComplete"]).Append(");\n");
			}
			
			if (events["onGetDirChildrenComplete"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onGetDirChildrenComplete").Append("\"").Append(",").Append((String) events["onGetDirChildrenComplete"]).Append(");\n");
			}
			
			if (events["onGetAllChildrenComplete"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onGetAllChildrenComplete").Append("\"").Append(",").Append((String) events["onGetAllChildrenComplete"]).Append(");\n");
			}
			
			if (events["onNodesLoadComplete"] != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("attachEvent(").Append("\"").Append("onNodesLoadComplete").Append("\"").Append(",").Append((String) events["onNodesLoadComplete"]).Append(");\n");
			}
			
			// MenuFirst is also written unquoted, so it must be a JavaScript expression that is
			// valid at this point in the script.
			if (webTree.MenuFirst != null)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("setMenuFirst(").Append(webTree.MenuFirst).Append(");\n");
			}
			
			// With false the tree is configured but not built. The page must then call
			// createTree() on the variable later, for example after adding its own settings.
			if (isJSCreateTree)
			{
				script.Append("    ").Append(treeDivId).Append(".").Append("createTree()").Append(";\n");
			}
			
			script.Append("//-->\n");
			script.Append("</script>\n");
			
			// The whole script is written in one call, so an exception earlier in this method
			// leaves the writer untouched. Only IOException is caught and turned into false.
			try
			{
				writer.Write(script.ToString());
			}
			catch (System.IO.IOException e)
			{
                SupportClass.WriteStackTrace(e, Console.Error);
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Builds the tree at once; same as createTree(webTree, true).
		/// </summary>
		public bool createTree(WebTree webTree)
		{
			return createTree(webTree, true);
		}
	
	    /// <summary>
	    /// Returns the library text, reading it from disk only while the static cache is null. The
	    /// file is mapped from jsPath through the current request and decoded as GBK, so any
	    /// non-ASCII text in it must be saved in that encoding. An exception from opening or
	    /// reading propagates to writeJSCode and leaves the cache null, so the next call tries
	    /// again.
	    /// </summary>
	    private String readJsToStr()
		{
	    	lock (this)
	    	{
				if (jsContent == null)
				{
					Stream fis = new FileStream(request.MapPath(this.jsPath), FileMode.Open, FileAccess.Read);
				
					StreamReader isr = new StreamReader(fis, System.Text.Encoding.GetEncoding("GBK"));
					// Reads go through this reader, which wraps the same file stream with the
					// encoding taken from isr.
					StreamReader br = new StreamReader(isr.BaseStream,isr.CurrentEncoding);
				
					StringBuilder script = new StringBuilder();
				
					// Each line is re-terminated with \n, so CRLF endings become LF and a
					// non-empty file's text always ends with a newline. An empty file caches an
					// empty string.
					String line = br.ReadLine();
					while (line != null)
					{
						script.Append(line).Append("\n");
						line = br.ReadLine();
					}
					jsContent = script.ToString();
				}
				
				return jsContent;
	    	}
		}
	}
}
