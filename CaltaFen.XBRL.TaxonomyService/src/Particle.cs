/*
 * Abstract base for particles. It keeps minOccurs and maxOccurs as raw strings, so values like
 * "unbounded" are kept, and requires each subclass to return a numeric particle type code.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
	/// <summary>
	/// 用来描述"<see cref="GroupBase">模型组(model group)</see>"和"<see cref="Element">元素(element declaration)</see>"的"<see cref="ComplexContent">复杂类型(Complex Type)</see>"的"<see cref="Annotated">组件(component)</see>"的基类
	/// </summary>
	[Serializable]
	public abstract class Particle : Annotated
	{
        [NodeSet("maxOccurs")]
        public string MaxOccurs { get; set; }

        [NodeSet("minOccurs")]
        public string MinOccurs { get; set; }

        protected Particle()
		{
		}

        public abstract short GetParticleType();
	}

}
