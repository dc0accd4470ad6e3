/*
 * Holds a dimension string and its member value as a mutable pair with no validation; both stay
 * null until set.
 */
namespace CaltaFen.ROL.XBRL.Instance
{
    public class ExplicitMember
    {
        private string dimension;
        private string memberValue;

        public string Dimension
        {
            get
            {
                return this.dimension;
            }
            set
            {
                this.dimension = value;
            }
        }

        public string Value
        {
            get
            {
                return this.memberValue;
            }
            set
            {
                this.memberValue = value;
            }
        }

        /// <summary>
        /// Leaves both fields null, so callers must set Dimension and Value afterwards.
        /// </summary>
        public ExplicitMember()
        {
        }
    }
}
