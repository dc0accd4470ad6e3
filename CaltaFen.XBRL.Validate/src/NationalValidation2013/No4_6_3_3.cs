/*
 * Reports every fact whose element is declared as non-numeric yet carries a precision or decimals
 * attribute. The fact's context and element name go into Msg for each such fact, and the check
 * passes only when Msg stays empty.
 */
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    ///非数值类型Item的定义中不得包含precision或者decimals属性，但可以赋予ID作为上下文的补充说明。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class No4_6_3_3 : IValidate
    {
        #region IValidate 成员

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            Msg = new ValidateMsg();
            Instance instance = validateCase.Instance;
            FactCollection facts = instance.FactList;
            foreach (Fact f in facts)
            {
                // Fact names are resolved through the instance's DTS. A fact whose name matches no
                // element is skipped rather than reported.
                Element ele = instance.DTS.ElementList.GetElementByKey(f.Name);
                if (ele != null)
                {
                    bool isNum = ele.IsNumericItemDecl();
                    // Either attribute is enough to fail. An empty attribute string is treated the
                    // same as an absent one.
                    if (!isNum && (!string.IsNullOrEmpty(f.Precision) || !string.IsNullOrEmpty(f.Decimals)))
                    {
                        Msg.Add(string.Format("实例文档中，上下文[{0}]中数据项[{1}]为非数值型，不能包含precision或者decimal属性"
                            , f.ContextRef, ele.Name));
                    }
                }
               
            }
            return Msg.Count==0;
        }

        public string Define
        {
            get { return "非数值item不能包含precision或者decimals属性。"; }
        }

        public string ValidateId
        {
            get { return "4.6.6.3"; }
        } 

        #endregion
    }
}
