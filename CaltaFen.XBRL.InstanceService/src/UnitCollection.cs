#region Using Directives
using CaltaFen.XBRL.TaxonomyService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;

#endregion

namespace CaltaFen.XBRL.InstanceService
{
	/// <summary>
	/// Defines the <see cref="UnitCollection" />
	/// </summary>
	[Serializable]
	public class UnitCollection : NodeCollection<Unit>
	{
		/// <summary>
		/// Defines the Instance
		/// </summary>
		internal Instance Instance;

		/// <summary>
		/// Initializes a new instance of the <see cref="UnitCollection"/> class.
		/// </summary>
		/// <param name="instance">The instance<see cref="Instance"/></param>
		public UnitCollection(Instance instance)
		{
			// Back-reference to the owning instance; used-unit filtering happens in
			// Instance.SaveAs.
			this.Instance = instance;
		}
	}

	/// <summary>
	/// Defines the <see cref="Unit" />
	/// </summary>
	[Serializable]
	[NodeSet("xbrli:unit")]
	public class Unit : NodeBase
	{
		/// <summary>
		/// Gets or sets the Id
		/// </summary>
		[NodeSet("id")]
		public string Id { get; set; }

		/// <summary>
		/// Gets or sets the MeasureList
		/// </summary>
		[NodeSet(typeof(Measure))]
		public List<Measure> MeasureList { get; set; }

		/// <summary>
		/// Gets or sets the Divide
		/// </summary>
		[NodeSet(typeof(Divide))]
		public Divide Divide { get; set; }

		/// <summary>
		/// The ToString
		/// </summary>
		/// <returns>The <see cref="string"/></returns>
		public override string ToString()
		{
			return Id;
		}

		/// <summary>
		/// The ToStr
		/// </summary>
		/// <returns>The <see cref="string"/></returns>
		public string ToStr()
		{
			// Serialises as "id;M`m;...;DD`d;...;DN`n;" with each part ended by ";", e.g. id u1
			// with measure iso4217:USD gives "u1;M`iso4217:USD;". Measure values must not contain
			// ";".
			StringBuilder sb = new StringBuilder();
			sb.Append(this.Id).Append(";");

			if (this.MeasureList != null)
			{
				foreach (var measure in this.MeasureList)
				{
					sb.Append("M`").Append(measure.Value).Append(";");
				}
			}

			if (this.Divide != null)
			{
				// Denominators are written before numerators, but FromStr reads both in any order.
				if (this.Divide.UnitDenominator != null)
				{
					foreach (var measure in this.Divide.UnitDenominator.MeasureList)
					{
						sb.Append("DD`").Append(measure.Value).Append(";");
					}
				}

				if (this.Divide.UnitNumerator != null)
				{
					foreach (var measure in this.Divide.UnitNumerator.MeasureList)
					{
						sb.Append("DN`").Append(measure.Value).Append(";");
					}
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// The FromStr
		/// </summary>
		/// <param name="str">The str<see cref="string"/></param>
		public void FromStr(string str)
		{
			// Resets every field first, so parsing a string without a part leaves that part null
			// rather than stale.
			this.Id = null;
			this.MeasureList = null;
			this.Divide = null;

			var strs = str.Split(';');

			Id = strs[0];

			// Parts with an unknown prefix, including the empty piece after a trailing ";", are
			// ignored.
			for (int i = 1; i < strs.Length; i++)
			{
				var curstr = strs[i];

				if (curstr.StartsWith("M`"))
				{
					if (MeasureList == null)
						MeasureList = new List<Measure>();

					// Prefix lengths 2 and 3 strip "M`" and "DD`"/"DN`" exactly.
					MeasureList.Add(new Measure() { Value = curstr.Substring(2) });
				}
				else if (curstr.StartsWith("DD`"))
				{
					if (Divide == null)
						Divide = new Divide();

					if (Divide.UnitDenominator == null)
						Divide.UnitDenominator = new UnitDenominator();

					if (Divide.UnitDenominator.MeasureList == null)
						Divide.UnitDenominator.MeasureList = new List<Measure>();

					Divide.UnitDenominator.MeasureList.Add(new Measure() { Value = curstr.Substring(3) });
				}
				else if (curstr.StartsWith("DN`"))
				{
					if (Divide == null)
						Divide = new Divide();

					if (Divide.UnitNumerator == null)
						Divide.UnitNumerator = new UnitNumerator();

					if (Divide.UnitNumerator.MeasureList == null)
						Divide.UnitNumerator.MeasureList = new List<Measure>();

					Divide.UnitNumerator.MeasureList.Add(new Measure() { Value = curstr.Substring(3) });
				}
			}
		}
	}

	/// <summary>
	/// Defines the <see cref="Divide" />
	/// </summary>
	[Serializable]
	[NodeSet("xbrli:divide")]
	public class Divide
	{
		/// <summary>
		/// Gets or sets the UnitNumerator
		/// </summary>
		[NodeSet(typeof(UnitNumerator))]
		public UnitNumerator UnitNumerator { get; set; }

		/// <summary>
		/// Gets or sets the UnitDenominator
		/// </summary>
		[NodeSet(typeof(UnitDenominator))]
		public UnitDenominator UnitDenominator { get; set; }
	}

	/// <summary>
	/// Defines the <see cref="UnitNumerator" />
	/// </summary>
	[Serializable]
	[NodeSet("xbrli:unitNumerator")]
	public class UnitNumerator
	{
		/// <summary>
		/// Gets or sets the MeasureList
		/// </summary>
		[NodeSet(typeof(Measure))]
		public List<Measure> MeasureList { get; set; }
	}

	/// <summary>
	/// Defines the <see cref="UnitDenominator" />
	/// </summary>
	[Serializable]
	[NodeSet("xbrli:unitDenominator")]
	public class UnitDenominator
	{
		/// <summary>
		/// Gets or sets the MeasureList
		/// </summary>
		[NodeSet(typeof(Measure))]
		public List<Measure> MeasureList { get; set; }
	}

	/// <summary>
	/// Defines the <see cref="Measure" />
	/// </summary>
	[Serializable]
	[NodeSet("xbrli:measure")]
	public class Measure
	{
		/// <summary>
		/// Gets or sets the Value
		/// </summary>
		[NodeSet("")]
		public string Value { get; set; }
	}
}
