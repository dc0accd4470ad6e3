/*
 * Builds JavaScript variable names from a parent name, an underscore, a type name and a counter
 * that rises by one per call.
 */
using System;
using System.Linq;
using System.Text;

namespace CaltaFen.JavaLib.Util
{
    public class JsObjNameGenerator
    {
        private readonly string _id;
        private int _count;

        private StringBuilder sb = new StringBuilder(16);

        public JsObjNameGenerator(string id)
        {
            this._id = id;
            this._count = 0;
        }
        public string GetObjName(Type type,string parentName)
        {
            sb.Length = 0;
            // Example: parent "v", type Node, counter 2 gives "v_Node2" and leaves the counter at
            // 3.
            return sb.Append(parentName).Append("_").Append(type.Name).Append(this._count++).ToString();
        }
    }
}
