/*
 * Checks that no definition link holds more than one dimension table. Each link's arcs are
 * scanned, and the arcs whose located element is in the xbrldt:hypercubeItem substitution group
 * are counted. Every link with a count above one adds a message naming its role and makes Validate
 * return false. Msg is replaced on each call, so it holds only the latest run's messages.
 */
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;


namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 企业扩展分类标准定义链接库应当将每个维度表格放置在单独的扩展链接库角色中。
    /// </summary>
    public class No4_22_3 : IValidate
    {
        private DTS _currentDts;
        #region Implementation of IValidate

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            bool pass = true;
            #region 实现

            foreach(DefinitionLink dl in _currentDts.DefinitionLinkList)
            {
                // The count is taken per arc, not per distinct element, so one hypercube reached
                // by two arcs in the same link also counts as two.
                int cnt = 0;
                foreach (DefinitionArc da in dl.ArcList)
                {
                    Element ele = da.GetLoc().Element;
                    if (ele != null && ele.SubstitutionGroup == "xbrldt:hypercubeItem")
                    {
                        cnt++;
                    }
                }
                if (cnt > 1)
                {
                    Msg.Add(string.Format("扩展分类标准定义链接库角色“{0}”中包含了多个维度表格。", dl.Role));
                    pass = false;
                }
            }
            #endregion
            return pass;
        }
        /// <summary>
        /// 验证定义
        /// </summary>

        public string Define
        {
            get
            {
                return "企业扩展分类标准定义链接库应当将每个维度表格放置在单独的扩展链接库角色中。";
            }
        }
        /// <summary>
        /// 验证ID
        /// </summary>
        public string ValidateId
        {
            get { return "4.22.3"; }
        }
        #endregion
    }
}
