/*
 * Abstract base for the model groups. It gives each group an empty ParticleList at construction
 * and requires the group's XSD compositor name, such as "all".
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
	/// <summary>
	/// 基类，用来表示组内元素，包括<see cref="Choice">选择组(choice)</see>,
	///		<see cref="Sequence">序列组(sequence)</see>,<see cref="All">所有组(all)</see>
	/// </summary>
	[Serializable]
	public abstract class GroupBase : Particle
	{
        public GroupBase()
		{
			this.ParticleList = new ParticleList();
		}

        public ParticleList ParticleList { get; set; }

        public abstract string GetModelGroupName();
	}

}
