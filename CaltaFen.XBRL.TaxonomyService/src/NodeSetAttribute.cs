/*
 * Attribute for classes or properties that carries a name or node type plus an XPath, and compares
 * instances by a key object.
 */
namespace CaltaFen.XBRL.TaxonomyService
{
    using System;

    [Serializable]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false)]
    public class NodeSetAttribute : System.Attribute
    {
        private object key;
        public string Name { get; private set; }
        public string XPath { get; set; }
        public Type NodeType { get; private set; }

        public NodeSetAttribute(string name)
        {
            this.Name = name;
        }

        public NodeSetAttribute(Type type)
        {
            this.NodeType = type;
            // The type doubles as the key; the name constructor leaves the key null until SetKey
            // runs.
            this.key = type;
        }

        public void SetKey(object key)
        {
            this.key = key;
        }

        public override bool Equals(object obj)
        {
            // Uses object reference equality, so two name-only attributes with null keys compare
            // equal.
            return ((NodeSetAttribute)obj).key == key;
        }
    }
}
