/*
 * Builds the arcroleType node manager, marking appinfo before parsing nodes at construction.
 */
namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
	///arcrole链接类型的管理类
	/// </summary>
	public class ArcroleTypeManager : NodeManager<ArcroleType>
	{
		internal ArcroleTypeManager()
		{
			IsAppinfo = true; 
			AnalyseNode();
		}
	}
}
