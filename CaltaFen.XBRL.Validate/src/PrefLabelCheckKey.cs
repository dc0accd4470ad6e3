/*
 * Pairs an element key with a preferred label and gives the pair value equality, so equal pairs
 * count as one key in hash-based collections.
 */
namespace CaltaFen.XBRL.Validate
{
    /// <summary>
    /// 宣告片段首选标签检查类
    /// </summary>
    class PrefLabelCheckKey
    {
        /// <summary>
        /// 数据项元素的Key值
        /// </summary>
        public string ElementKey { get; set; }

        /// <summary>
        /// 宣告片段对应数据项的首选标签
        /// </summary>
        public string PrefLabel { get; set; }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // This is an exact type test, so an instance of a derived class never equals this one.
            if (obj.GetType() != typeof(PrefLabelCheckKey)) return false;
            return Equals((PrefLabelCheckKey)obj);
        }

        public bool Equals(PrefLabelCheckKey other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Static object.Equals treats two null strings as equal, so keys with null fields can
            // still match.
            return Equals(other.ElementKey, ElementKey) && Equals(other.PrefLabel, PrefLabel);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying by 397 spreads the first field's hash before the XOR, a null field
                // contributes 0, and unchecked lets the product wrap; since both properties are
                // settable, changing one after the key is stored leaves it under its old hash.
                return ((ElementKey != null ? ElementKey.GetHashCode() : 0)*397) ^ (PrefLabel != null ? PrefLabel.GetHashCode() : 0);
            }
        }
    }
}
