using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model.Types;
using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls
{
	/// <summary>
	/// What a tree node title shows, by node part.
	/// </summary>
	public enum TreeTitleMode
	{
		/// <summary>
		/// 只显示节点html
		/// </summary>
		OnlyHtml = 0,

		/// <summary>
		/// 显示节点name和html
		/// </summary>
		NameAndHtml = 1,

		/// <summary>
		/// 显示节点code和html
		/// </summary>
		CodeAndHtml = 2,

		/// <summary>
		/// 只显示节点name
		/// </summary>
		OnlyName = 3
	}

	/// <summary>
	/// Even values allow only leaf selection; odd values ignore hierarchy.
	/// </summary>
	public enum TreeMode
	{
		/// <summary>
		/// 单选
		/// </summary>
		SingleOnlyLeaf = 0,

		/// <summary>
		/// 单选(无层级关系)
		/// </summary>
		Single = 1,

		/// <summary>
		/// 多选
		/// </summary>
		MultiOnlyLeaf = 2,

		/// <summary>
		/// 多选(无层级关系)
		/// </summary>
		Multi = 3
	}

	/// <summary>
	/// Tree state: selection is written per key group and read back as two key arrays.
	/// </summary>
	[ModelProvider(typeof(TreeProvider))]
	public interface ITreeProvider
	{
		/// <summary>
		/// Read-only; the selection comes back in these two forms.
		/// </summary>
		string[] RichSelectedKeys { get; }

		string[] NormalSelectedKeys { get; }

		//获取用户最后一次选择的item  
		HtmlTreeItem SelectedItem { get; }

		//树的选择模式
		TreeMode Mode { get; }

		//setter:树数据赋值  
		Dictionary<string, string[]> SelectedKeys { set; }

		//设置某节点下需要追加选择的节点
		Dictionary<string, string[]> AppendSelectedKeys { set; }

		//展开节点
		string[][] UnfoldedKeys { set; }

		//判定该树创建后，是否既有选择的节点
		bool IsDefaultFirstSelected { set; }

	}
}
