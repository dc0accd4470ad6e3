/*
 * Pairs a constraint's column entry with a ReconstructMode value, held in a plain backing field
 * with no checks.
 */
namespace CaltaFen.Library.DAO
{
    public class ReconstructConstraintItem : ConstraintItem
    {
        private ReconstructMode m_reconstructMode;
        public ReconstructMode ReconstructMode
        {
            get
            {
                return m_reconstructMode;
            }
            set
            {
                m_reconstructMode = value;
            }
        }
    }
}
