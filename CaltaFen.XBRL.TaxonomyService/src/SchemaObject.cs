/*
 * Defines the base of the schema object tree. SchemaObject adds a protected Parent link and an
 * overridable GetContentName, and Annotated adds Annotation and Id properties tagged with NodeSet.
 * Content is an abstract Annotated with nothing of its own.
 */
namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// XSD对象基类
    /// </summary>
    [System.Serializable()]
    public abstract class SchemaObject : NodeObject
    {
        /// <summary>
        /// 父类对象
        /// </summary>
        protected SchemaObject Parent { get; set; }

        /// <summary>
        /// Returns null unless a subclass overrides it.
        /// </summary>
        public virtual string GetContentName()
        {
            return null;
        }
    }

    [System.Serializable()]
    [NodeSet("xsd:annotated")]
    public class Annotated : SchemaObject
    {
        [NodeSet(typeof(Annotation))]
        public Annotation Annotation { get; set; }

        [NodeSet("id")]
        public string Id { get; set; }
    }

    [System.Serializable()]
    public abstract class Content : Annotated { }
}
