/*
 * Extends List<SchemaObject> with a move-before step: Insert(object, next) takes the object out if
 * present and puts it back directly in front of next, or at the end when next is null or absent; a
 * null object changes nothing.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 指定したインデックスにオブジェクトを挿入（Insert）して使う場合は、必ず本クラスを使うこと
    /// </summary>
    [Serializable]
    public class SchemaObjectList : List<SchemaObject>
    {

        /// <summary>
        /// ２のオブジェクトの間に新たなのオブジェクトを挿入すること
        /// </summary>
        /// <param name="schemaObject"></param>
        /// <param name="schemaObject2"></param>
        public void Insert(SchemaObject schemaObject, SchemaObject schemaObject2)
        {
            if (schemaObject == null)
                return;
            int index = this.IndexOf(schemaObject);
            if (index > -1)
                this.RemoveAt(index);
            int nextIndex = -1;
            if (schemaObject2 != null)
            {
                // Looked up after the removal, so the index already reflects it: [A,B,C] with
                // Insert(C, A) gives [C,A,B], and Insert(A, null) gives [B,C,A].
                nextIndex = this.IndexOf(schemaObject2);
            }

            if (nextIndex > -1)
                this.Insert(nextIndex, schemaObject);
            else
                this.Add(schemaObject);
        }
    }
}
