/*
 * Checks that every roleType and arcroleType declared in a writable taxonomy file has a URI that
 * System.Uri accepts as absolute. Types from read-only files are skipped. Each failing declaration
 * adds one message naming its file and ID, and the check passes only when none failed.
 */
using System;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 元素、角色和弧的URI需完整。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    class No5_1_4_1 : IValidate
    {
        #region IValidate 成员

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            Msg = new ValidateMsg();
            DTS dts = validateCase.Dts;
            RoleTypeCollection roleTypes = dts.RoleTypeList;
            foreach (RoleType rType in roleTypes)
            {
                // Roles from read-only files are not checked.
                if (!rType.XBRLFile.ReadOnly)
                {
                    string uri = rType.RoleURI;
                    try
                    {
                        // The Uri(string) constructor throws for relative strings such as
                        // "role/abc" and for null. The catch turns any such exception into a
                        // message instead of stopping the loop.
                        new Uri(uri);
                    }
                    catch (Exception)
                    {
                        Msg.Add(string.Format("分类标准模式文件[{0}]中，ID为  [{1}] 的roleType元素的arcRoleURI属性值不是完整的URI", rType.XBRLFile.FileName, rType.ID));
                    }
                }
            }
            {
                // Arcrole types go through the same read-only filter and URI test as role types,
                // so the messages from both loops end up in one list.
                ArcroleTypeCollection arcroleTypes = dts.ArcroleTypeList;
                foreach (ArcroleType arctype in arcroleTypes)
                {
                    if (!arctype.XBRLFile.ReadOnly)
                    {
                        string uri = arctype.ArcroleURI;
                        try
                        {
                            new Uri(uri);
                        }
                        catch (Exception)
                        {
                            Msg.Add(string.Format("分类标准模式文件[{0}]中，ID为  [{1}] 的arcRoleType元素的arcRoleURI属性值不是完整的URI", arctype.XBRLFile.FileName, arctype.ID));
                        }
                    }
                }
            }
            return Msg.Count == 0;
        }

        public string Define
        {
            get { return "分类标准中角色的RoleURL需要是完整的URL。"; }
        }

        public string ValidateId
        {
            get { return "5.1.4.1"; }
        }

        #endregion
    }
}
