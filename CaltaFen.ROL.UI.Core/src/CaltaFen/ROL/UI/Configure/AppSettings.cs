/*
 * Fills a NameValueCollection from the appSettings section of a given XML config file. The
 * parameterless constructor leaves the collection empty and FileName unset.
 */
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Xml;

namespace CaltaFen.ROL.UI.Configure
{
	/// <summary>
	/// 读取配置文件中appSettings部分，保存到内存中。
	/// </summary>
	public class AppSettings : NameValueCollection
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public AppSettings(){
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="fileName">配置文件的全路径名称</param>
		public AppSettings(string fileName){
			this.FileName = fileName;
			// A missing file is not an error: the collection stays empty, while FileName still
			// records the path.
			if(File.Exists(fileName)){
				ConfigXmlDocument doc = new ConfigXmlDocument();
				doc.Load(fileName);
				XmlNodeList nodeLst = doc.GetElementsByTagName("appSettings");
				// Only the first appSettings element in the document is read.
				if(nodeLst.Count > 0){
					foreach(XmlNode node in nodeLst[0].ChildNodes){
						// Comments, text and entries lacking key or value are skipped. Add
						// appends, so a repeated key keeps both values, and the indexer returns
						// them joined with a comma, e.g. "a,b".
						if(node.NodeType == XmlNodeType.Element && node.Attributes["key"] != null && node.Attributes["value"] != null){
							this.Add(node.Attributes["key"].Value,node.Attributes["value"].Value);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// 配置文件的全路径名称
		/// </summary>
		public string FileName{get;private set;}

	}
}
