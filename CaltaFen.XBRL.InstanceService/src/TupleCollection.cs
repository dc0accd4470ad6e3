#region Using Directives
using CaltaFen.XBRL.TaxonomyService;
using System;
using System.Collections.Generic;
using System.Security;
using System.Xml;

#endregion

namespace CaltaFen.XBRL.InstanceService
{
	/// <summary>
	/// Defines the <see cref="TupleCollection" />
	/// </summary>
	[Serializable]
	public class TupleCollection : NodeCollection<Tuple>
	{
		/// <summary>
		/// Defines the Instance
		/// </summary>
		internal Instance Instance;

		/// <summary>
		/// Initializes a new instance of the <see cref="TupleCollection"/> class.
		/// </summary>
		/// <param name="instance">The instance<see cref="Instance"/></param>
		public TupleCollection(Instance instance)
		{
			// Back-reference to the owning instance; the base collection handles storage.
			this.Instance = instance;
		}
	}

	/// <summary>
	/// Defines the <see cref="Tuple" />
	/// </summary>
	[Serializable]
	[NodeSet("fact")]
	public class Tuple : NodeBase, ILoadAndSaveNode
	{
		/// <summary>
		/// Gets the Name
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Gets or sets the FactList
		/// </summary>
		public List<Fact> FactList { get; set; }

		/// <summary>
		/// Gets or sets the TupleList
		/// </summary>
		public List<Tuple> TupleList { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="Tuple"/> class.
		/// </summary>
		public Tuple()
		{
			this.FactList = new List<Fact>();
			this.TupleList = new List<Tuple>();
		}

		/// <summary>
		/// The Add
		/// </summary>
		/// <param name="fact">The fact<see cref="Fact"/></param>
		public void Add(Fact fact)
		{
			this.FactList.Add(fact);
		}

		/// <summary>
		/// The LoadNode
		/// </summary>
		/// <param name="node">The node<see cref="XmlNode"/></param>
		/// <param name="file">The file<see cref="TaxonomyService.XBRLFile"/></param>
		public void LoadNode(XmlNode node, TaxonomyService.XBRLFile file)
		{
			// Only the element name is kept; children are attached by Instance.RecursiveAddTuple,
			// not here.
			Name = node.Name;
		}

		/// <summary>
		/// The SaveNode
		/// </summary>
		/// <param name="node">The node<see cref="XmlNode"/></param>
		/// <param name="file">The file<see cref="TaxonomyService.XBRLFile"/></param>
		public void SaveNode(XmlNode node, TaxonomyService.XBRLFile file)
		{
		}
	}
}
