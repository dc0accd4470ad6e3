/*
 * Extends Element with a fixed particle type of 4 and a hook that re-resolves its key prefix for a
 * new namespace.
 */
namespace CaltaFen.XBRL.TaxonomyService
{
    public partial class Element
    {
        public override short GetParticleType()
        {
            return 4;
        }

        /// <summary>
        /// 所在文件的目标命名空间改变时，按新命名空间更新键的前缀
        /// </summary>
        public void UpdatePrefix(string nameSpace)
        {
            ResetPrefix(nameSpace);
        }
    }
}
