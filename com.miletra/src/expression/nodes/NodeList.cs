/*
 * Wraps a List<Node> with indexed access, in-place editing, convertibility checks that every node
 * must pass, and export to a JavaScript array.
 */
using System.Collections.Generic;
using CaltaFen.JavaLib.Util;
using System.Text;

namespace com.miletra.expression.nodes
{
	
	/// <summary>
	/// 节点列表
	/// </summary>
	public class NodeList : IConvertToJs
	{
		protected List<Node> _nodes = new List<Node>(0);
		
		public int Count
		{
			get
			{
				return this._nodes.Count;
			}
		}
		
		public Node this[int index]
		{
			get
			{
				return _nodes[index];
			}
		}
		
		public void  replace(int index, Node newNode)
		{
			_nodes[index] = newNode;
		}
		
		public void  append(Node node)
		{
			_nodes.Add(node);
		}
		public void  remove(int index)
		{
			_nodes.RemoveAt(index);
		}
		
		public void  assignNodes(NodeList another)
		{
			_nodes.Clear();
			// The other list's node references are copied in, so both lists share the same node
			// objects.
			_nodes.AddRange(another._nodes);
		}
		
		public void clear()
		{
			_nodes.Clear();
		}
		
		public bool canConvertToSQL(int databaseType)
		{
			// An empty list passes this check, and canConvertToJS below as well.
			for (int i = 0, size = _nodes.Count; i < size; ++i)
			{
				if (!_nodes[i].canConvertToSQL(databaseType))
				{
					return false;
				}
			}
			return true;
		}
		
		public bool canConvertToJS()
		{
			for (int i = 0, size = _nodes.Count; i < size; ++i)
			{
				if (!_nodes[i].canConvertToJS())
				{
					return false;
				}
			}
			return true;
		}

		public string JsType
		{
			get
			{
				return "NodeList";
			}
		}

		public void GenerateJavaScriptObj(StringBuilder objStringBuilder,
			string varName, List<ConstructParamValue> constructParams, JsObjNameGenerator objName)
		{
			// Each node is first written as its own JS variable, then an array is declared and the
			// variable names are pushed in list order.
			object[] _nodesVarNames = new object[_nodes.Count];
			int i = 0;
			foreach (Node node in _nodes)
			{
				List<ConstructParamValue> constructParams1 = new List<ConstructParamValue>();
				string varName1 = objName.GetObjName(node.GetType(), varName);
				ConvertToJs.GenerateJavaScriptObj(node, objStringBuilder, varName1, constructParams1, objName);
				_nodesVarNames[i++] = varName1;
			}

			objStringBuilder.Append("var ").Append(varName).Append("= new Array();");
			foreach (object nodeVarName in _nodesVarNames)
			{
				objStringBuilder.Append(varName).Append(".push(").Append(nodeVarName).Append(");");
			}
		}
	}
}
