/*
 * Converts metadata objects between the business or definition model types and the web-service
 * proxy types of the same names, in both directions. Each method is static and keeps no state, and
 * most build a new target object and copy its members one by one. Enum-typed members go through
 * EnumConvert, BusinessEnumConvert or the local ToDBEnumStyle, because the two sides use different
 * enum types. Trees and arrays are handled by recursion or loops that call the single-item
 * converters, so each kind of object (enum node, enum class, field, data link, table) has one
 * per-item mapping. A private reflection-based copier that matches properties by name sits beside
 * the hand-written mappings.
 */
using CaltaFen.ROL.BM.BusinessInterface;
using CaltaFen.ROL.Client.Webservice.BMBusinessService;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.UI.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace CaltaFen.ROL.Client.WebService.Convent
{
    /// <summary>
    /// No fields are kept, so the converters share no state and can be called in any order or at
    /// the same time.
    /// </summary>
    public class BMBusinessConvert
    {
        #region Convert to ws

        /// <summary>
        /// 将一个简单的EnumNode转为ws用的对象
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.EnumNode ToWSEnumNode(CaltaFen.ROL.BM.BusinessInterface.EnumNode node)
        {
            // Builds the proxy node by copying scalar members and turning the FieldIds and Values
            // lists into arrays. Both lists must be non-null, because ToArray is called on them
            // directly.
            Webservice.BMBusinessService.EnumNode wsNode = new Webservice.BMBusinessService.EnumNode();
            wsNode.Code = node.Code;
            wsNode.FieldIds = node.FieldIds.ToArray();
            wsNode.ImgCode = node.ImgCode;
            wsNode.Level = node.Level;
            wsNode.Title = node.Title;
            wsNode.Values = node.Values.ToArray();
            wsNode.Code = node.Code;
            if (node.ParentNode != null && (node.ParentNode.ChildNodes == null || !node.ParentNode.ChildNodes.Contains(node)))
            {
                // ParentNode is converted recursively and then ChildNodes below. A parent that
                // holds this node among its ChildNodes is left out, since converting it would
                // convert this node again without end; that link then shows only as the node's
                // place in the parent's child array.
                wsNode.ParentNode = ToWSEnumNode(node.ParentNode);
            }
            // The output ChildNodes is never null: a source with no child list yields an empty
            // array. Each child goes through this same method with its own subtree, so a child
            // whose ParentNode lists it among ChildNodes gets no ParentNode of its own. For
            // example, a node with two such children ends up with an array of two proxy children,
            // each with ParentNode left unset.
            List<Webservice.BMBusinessService.EnumNode> wsChildNodes = new List<Webservice.BMBusinessService.EnumNode>();
            if (node.ChildNodes != null)
            {
                Webservice.BMBusinessService.EnumNode wsChildNode;
                foreach (CaltaFen.ROL.BM.BusinessInterface.EnumNode childNode in node.ChildNodes)
                {
                    wsChildNode = ToWSEnumNode(childNode);
                    wsChildNodes.Add(wsChildNode);
                }
            }
            wsNode.ChildNodes = wsChildNodes.ToArray();
            wsNode.CodeFormation = node.CodeFormation;
            wsNode.TitleFormation = node.TitleFormation;
            return wsNode;
        }

        /// <summary>
        /// 将一张简单的EnumeClass转为ws用的对象
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.EnumClass ToWSEnumClass(CaltaFen.ROL.BM.BusinessInterface.EnumClass enumclass)
        {
            // DictTreeStruct, EntityKeyFieldId, RowCaptionFieldId and Title are assigned only when
            // non-null. A null source value therefore leaves whatever the new proxy object starts
            // with, instead of writing null over it.
            Webservice.BMBusinessService.EnumClass wsNode = new Webservice.BMBusinessService.EnumClass();
            if (enumclass.DictTreeStruct != null)
            {
                wsNode.DictTreeStruct = enumclass.DictTreeStruct;
            }
            if (enumclass.EntityKeyFieldId != null)
            {
                wsNode.EntityKeyFieldId = enumclass.EntityKeyFieldId;
            }
            // Members that are not null-checked here are copied as they are, null included.
            wsNode.EntityViewId = enumclass.EntityViewId;
            wsNode.EnumColCount = enumclass.EnumColCount;
            wsNode.IconFieldId = enumclass.IconFieldId;
            wsNode.ParentPointerId = enumclass.ParentPointerId;
            if (enumclass.RowCaptionFieldId != null)
            {
                wsNode.RowCaptionFieldId = enumclass.RowCaptionFieldId;
            }
            wsNode.TableID = enumclass.TableID;
            if (enumclass.Title != null)
            {
                wsNode.Title = enumclass.Title;
            }
            // Nodes must be non-null, because ToArray is called on it. Each root node is converted
            // with its whole subtree. WebMessage is not copied in this direction, although
            // ToDBEnumClass copies it when converting back.
            wsNode.Nodes = ToWSEnumNodes(enumclass.Nodes.ToArray());
            return wsNode;
        }

        /// <summary>
        ///  将一个EnumNode[]转为WSEnumNode[]的数组
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.EnumNode[] ToWSEnumNodes(CaltaFen.ROL.BM.BusinessInterface.EnumNode[] nodes)
        {
            // Keeps the input order and length. A null array throws in the foreach, and so does a
            // null element, since ToWSEnumNode reads its members without a check.
            List<Webservice.BMBusinessService.EnumNode> wsNodes = new List<Webservice.BMBusinessService.EnumNode>();
            foreach (CaltaFen.ROL.BM.BusinessInterface.EnumNode node in nodes)
                wsNodes.Add(ToWSEnumNode(node));
            return wsNodes.ToArray();
        }

        /// <summary>
        /// 将一个EnumClass[]的数组转为WSEnumClass[]的数组
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.BMBusinessService.EnumClass[] ToWSEnumClasss(CaltaFen.ROL.BM.BusinessInterface.EnumClass[] enums)
        {
            // Unlike ToDBEnumClasss, a null element is not passed through. ToWSEnumClass reads its
            // properties without checking, so the array must hold no nulls.
            List<Webservice.BMBusinessService.EnumClass> wsEnumclass = new List<Webservice.BMBusinessService.EnumClass>();
            foreach (CaltaFen.ROL.BM.BusinessInterface.EnumClass enclass in enums)
                wsEnumclass.Add(ToWSEnumClass(enclass));
            return wsEnumclass.ToArray();
        }
        #endregion

        #region convent to db

        /// <summary>
        ///  按属性名将source的属性值复制到target
        /// </summary>
        private static int TypeCopy(object target, object source)
        {
            // The return codes tell the caller which side was null: 3 for both, 1 for the target
            // only, 2 for the source only, and 0 when the copy ran. The recursive call below uses
            // these codes to decide what to write into the parent property.
            if (target == null && source == null) return 3;
            if (target == null) return 1;
            if (source == null) return 2;
            Type targetType = target.GetType();
            Type sourceType = source.GetType();
            // Walks every public property of the source. Each one needs a property of the same
            // name on the target, because the lookup result is used without a null check.
            PropertyInfo[] sourceProperties = sourceType.GetProperties();
            PropertyInfo targetProperty;
            foreach (PropertyInfo sourceProperty in sourceProperties)
            {
                targetProperty = targetType.GetProperty(sourceProperty.Name);
                // Read-only target properties are skipped, so their values stay as the target
                // object was built.
                if (targetProperty.CanWrite)
                {
                    // When the property types differ, the value cannot be assigned as it is. A new
                    // instance of the target property type is created by full name from that
                    // type's assembly and filled recursively. For example, if source property Info
                    // has type A and holds null while target Info has type B, then childObj is a
                    // new B, sourceValue is null, the call returns 2 and target Info is set to
                    // null.
                    if (targetProperty.PropertyType != sourceProperty.PropertyType)
                    {
                        object childObj = targetProperty.PropertyType.Assembly.CreateInstance(targetProperty.PropertyType.FullName);
                        object sourceValue = sourceProperty.GetValue(source, null);
                        int copyResult = TypeCopy(childObj, sourceValue);
                        // Case 3 leaves the target property untouched. Case 1 arises when childObj
                        // could not be created (Assembly.CreateInstance returns null for a type it
                        // cannot find) while the source holds a value, and it ends the whole copy
                        // with an exception.
                        switch (copyResult)
                        {
                            case 3: continue;
                            case 2: targetProperty.SetValue(target, null, null); continue;
                            case 0: targetProperty.SetValue(target, childObj, null); continue;
                            default: throw new Exception("参数格式错误。");
                        }

                    }
                    else
                    {
                        // Values of the same type are assigned directly, so a reference-typed
                        // value ends up shared between source and target rather than duplicated.
                        targetProperty.SetValue(target, sourceProperty.GetValue(source, null), null);
                    }

                }
            }
            // Reaching this point means both objects were non-null and every writable matching
            // property was handled.
            return 0;
        }

        /// <summary>
        ///  将一个WSEnumNode转为DBEnumNode对象
        /// </summary>
        public static CaltaFen.ROL.BM.BusinessInterface.EnumNode ToDBEnumNode(CaltaFen.ROL.Client.Webservice.BMBusinessService.EnumNode node)
        {
            // FieldIds and Values are filled with AddRange. The new node must therefore already
            // have both lists created, and the proxy arrays must be non-null.
            CaltaFen.ROL.BM.BusinessInterface.EnumNode dbNode = new BM.BusinessInterface.EnumNode();
            dbNode.Code = node.Code;
            dbNode.FieldIds.AddRange(node.FieldIds);
            dbNode.ImgCode = node.ImgCode;
            dbNode.Level = node.Level;
            dbNode.Title = node.Title;
            dbNode.Values.AddRange(node.Values);
            dbNode.Code = node.Code;
            // The parent is converted into a new, separate object with its own subtree. As a
            // result, dbNode.ParentNode is not the same instance whose ChildNodes list holds
            // dbNode.
            if (node.ParentNode != null)
            {
                dbNode.ParentNode = ToDBEnumNode(node.ParentNode);
            }
            // Children are converted on their own. A child's ParentNode is set only from that
            // child's own proxy ParentNode and is never pointed back at dbNode. When the proxy has
            // no child array, ChildNodes keeps whatever the new node starts with.
            if (node.ChildNodes != null)
            {
                dbNode.ChildNodes = new List<CaltaFen.ROL.BM.BusinessInterface.EnumNode>();
                CaltaFen.ROL.BM.BusinessInterface.EnumNode dbChildNode;
                foreach (Webservice.BMBusinessService.EnumNode childNode in node.ChildNodes)
                {
                    dbChildNode = ToDBEnumNode(childNode);
                    dbNode.ChildNodes.Add(dbChildNode);
                }
            }
            dbNode.CodeFormation = node.CodeFormation;
            dbNode.TitleFormation = node.TitleFormation;
            return dbNode;
        }

        /// <summary>
        ///  将一个WSEnumClass转为DBEnumClass
        /// </summary>
        public static CaltaFen.ROL.BM.BusinessInterface.EnumClass ToDBEnumClass(CaltaFen.ROL.Client.Webservice.BMBusinessService.EnumClass enumclass)
        {
            // A null class passes through as null, which lets ToDBEnumClasss keep null array
            // entries in place.
            if (enumclass == null)
            {
                return null;
            }
            CaltaFen.ROL.BM.BusinessInterface.EnumClass dbEnumclass = new BM.BusinessInterface.EnumClass();
            dbEnumclass.DictTreeStruct = enumclass.DictTreeStruct;
            dbEnumclass.EntityKeyFieldId = enumclass.EntityKeyFieldId;
            dbEnumclass.EntityViewId = enumclass.EntityViewId;
            dbEnumclass.EnumColCount = enumclass.EnumColCount;
            dbEnumclass.IconFieldId = enumclass.IconFieldId;
            dbEnumclass.ParentPointerId = enumclass.ParentPointerId;
            dbEnumclass.RowCaptionFieldId = enumclass.RowCaptionFieldId;
            dbEnumclass.TableID = enumclass.TableID;
            dbEnumclass.Title = enumclass.Title;
            // Only ErrMessage and HasErr are carried into a fresh ReturnObject. With no
            // WebMessage, the property keeps its initial value.
            if (enumclass.WebMessage != null)
            {
                CaltaFen.ROL.Definitions.ReturnObject webMessage = new Definitions.ReturnObject();
                webMessage.ErrMessage = enumclass.WebMessage.ErrMessage;
                webMessage.HasErr = enumclass.WebMessage.HasErr;
                dbEnumclass.WebMessage = webMessage;
            }
            // Nodes must be non-null, because ToDBEnumNodes loops over it without a check. The
            // converted roots are appended to the new class's Nodes list, which must already
            // exist.
            dbEnumclass.Nodes.AddRange(ToDBEnumNodes(enumclass.Nodes));
            return dbEnumclass;
        }

        /// <summary>
        ///  将一个WSEnumNode[]转为DBEnumNode[]的数组
        /// </summary>
        public static CaltaFen.ROL.BM.BusinessInterface.EnumNode[] ToDBEnumNodes(CaltaFen.ROL.Client.Webservice.BMBusinessService.EnumNode[] nodes)
        {
            // Keeps the input order, and each element is converted with its full subtree. A null
            // array or a null element throws.
            List<CaltaFen.ROL.BM.BusinessInterface.EnumNode> dbNodes = new List<BM.BusinessInterface.EnumNode>();
            foreach (Webservice.BMBusinessService.EnumNode node in nodes)
                dbNodes.Add(ToDBEnumNode(node));
            return dbNodes.ToArray();
        }

        /// <summary>
        ///  将一个WSEnumClass[]数组转为DBEnumClass[]的数组
        /// </summary>
        public static CaltaFen.ROL.BM.BusinessInterface.EnumClass[] ToDBEnumClasss(CaltaFen.ROL.Client.Webservice.BMBusinessService.EnumClass[] enums)
        {
            // Null elements become null entries, because ToDBEnumClass returns null for them.
            // Length and order match the input.
            List<CaltaFen.ROL.BM.BusinessInterface.EnumClass> dbEnumclass = new List<BM.BusinessInterface.EnumClass>();
            foreach (Webservice.BMBusinessService.EnumClass enclass in enums)
                dbEnumclass.Add(ToDBEnumClass(enclass));
            return dbEnumclass.ToArray();
        }
        #endregion

        #region 向Wsdl交换数据类型

        /// <summary>
        /// 向wsdl交换数据类型
        /// </summary>
        /// <param name="dbFieldDefine"></param>
        /// <returns></returns>
        public static Webservice.BMBusinessService.FieldDefine ToWSFieldDefine(CaltaFen.ROL.Definitions.FieldDefine dbFieldDefine)
        {
            // dbFieldDefine must be non-null. Type, ValueType and GatherType are mapped through
            // EnumConvert, and every other member is copied as it is.
            Webservice.BMBusinessService.FieldDefine wsFieldDefine = new Webservice.BMBusinessService.FieldDefine();
            wsFieldDefine.ID = dbFieldDefine.ID;
            wsFieldDefine.Title = dbFieldDefine.Title;
            wsFieldDefine.Code = dbFieldDefine.Code;
            wsFieldDefine.Description = dbFieldDefine.Description;
            wsFieldDefine.Type = EnumConvert.ToWSFieldType(dbFieldDefine.Type);
            wsFieldDefine.Size = dbFieldDefine.Size;
            wsFieldDefine.Nullable = dbFieldDefine.Nullable;
            wsFieldDefine.FixedSize = dbFieldDefine.FixedSize;
            wsFieldDefine.GlobalUnique = dbFieldDefine.GlobalUnique;
            wsFieldDefine.Temporary = dbFieldDefine.Temporary;
            wsFieldDefine.IsMoneyMeasure = dbFieldDefine.IsMoneyMeasure;
            wsFieldDefine.NeedSynchronize = dbFieldDefine.NeedSynchronize;
            wsFieldDefine.FractionDigits = dbFieldDefine.FractionDigits;
            wsFieldDefine.ValueType = EnumConvert.ToWSFieldValueType(dbFieldDefine.ValueType);
            wsFieldDefine.GatherType = EnumConvert.ToWSFieldGatherType(dbFieldDefine.GatherType);
            wsFieldDefine.AllowUndDeineCode = dbFieldDefine.AllowUndDeineCode;
            wsFieldDefine.AllowMultSelect = dbFieldDefine.AllowMultSelect;
            wsFieldDefine.AllowNotLeafNodeRefer = dbFieldDefine.AllowNotLeafNodeRefer;
            wsFieldDefine.ShowFormat = dbFieldDefine.ShowFormat;
            wsFieldDefine.DefaultValue = dbFieldDefine.DefaultValue;
            wsFieldDefine.Verification = dbFieldDefine.Verification;
            wsFieldDefine.Calculation = dbFieldDefine.Calculation;
            wsFieldDefine.OwnerTableID = dbFieldDefine.OwnerTableID;
            wsFieldDefine.ReferField = dbFieldDefine.ReferField;
            wsFieldDefine.TableName = dbFieldDefine.TableName;
            wsFieldDefine.FieldName = dbFieldDefine.FieldName;
            wsFieldDefine.Order = dbFieldDefine.Order;
            return wsFieldDefine;
        }
        /// <summary>
        /// 向WSDL交换数据类型
        /// </summary>
        /// <param name="dbFieldDefines"></param>
        /// <returns></returns>
        public static Webservice.BMBusinessService.FieldDefine[] ToWSFieldDefines(CaltaFen.ROL.Definitions.FieldDefine[] dbFieldDefines)
        {
            // A null array throws on Length. An empty array yields a new empty array. Otherwise
            // the result has the same length, with each slot converted in order.
            if (dbFieldDefines.Length > 0)
            {
                Webservice.BMBusinessService.FieldDefine[] wsFieldDefines = new Webservice.BMBusinessService.FieldDefine[dbFieldDefines.Length];
                for (int i = 0; i < dbFieldDefines.Length; i++)
                {
                    wsFieldDefines[i] = ToWSFieldDefine(dbFieldDefines[i]);
                }
                return wsFieldDefines;
            }
            else
            {
                return new Webservice.BMBusinessService.FieldDefine[0];
            }
        }
        /// <summary>
        /// 向数据库定义交换数据
        /// </summary>
        /// <param name="wsFieldDefine"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.Definitions.FieldDefine ToDBFieldDefine(Webservice.BMBusinessService.FieldDefine wsFieldDefine)
        {
            CaltaFen.ROL.Definitions.FieldDefine dbFieldDefine = new Definitions.FieldDefine();
            dbFieldDefine.ID = wsFieldDefine.ID;
            dbFieldDefine.Title = wsFieldDefine.Title;
            // Code is copied only when non-null, so a proxy with no code keeps whatever Code the
            // new definition starts with.
            if (wsFieldDefine.Code != null)
            {
                dbFieldDefine.Code = wsFieldDefine.Code;
            }
            dbFieldDefine.Description = wsFieldDefine.Description;
            // The three enum-typed members use the ToDB mappings of EnumConvert, the reverse of
            // the ones used in ToWSFieldDefine.
            dbFieldDefine.Type = EnumConvert.ToDBFieldType(wsFieldDefine.Type);
            dbFieldDefine.Size = wsFieldDefine.Size;
            dbFieldDefine.Nullable = wsFieldDefine.Nullable;
            dbFieldDefine.FixedSize = wsFieldDefine.FixedSize;
            dbFieldDefine.GlobalUnique = wsFieldDefine.GlobalUnique;
            dbFieldDefine.Temporary = wsFieldDefine.Temporary;
            dbFieldDefine.IsMoneyMeasure = wsFieldDefine.IsMoneyMeasure;
            dbFieldDefine.NeedSynchronize = wsFieldDefine.NeedSynchronize;
            dbFieldDefine.FractionDigits = wsFieldDefine.FractionDigits;
            dbFieldDefine.ValueType = EnumConvert.ToDBFieldValueType(wsFieldDefine.ValueType);
            dbFieldDefine.GatherType = EnumConvert.ToDBFieldGatherType(wsFieldDefine.GatherType);
            dbFieldDefine.AllowUndDeineCode = wsFieldDefine.AllowUndDeineCode;
            dbFieldDefine.AllowMultSelect = wsFieldDefine.AllowMultSelect;
            dbFieldDefine.AllowNotLeafNodeRefer = wsFieldDefine.AllowNotLeafNodeRefer;
            dbFieldDefine.ShowFormat = wsFieldDefine.ShowFormat;
            dbFieldDefine.DefaultValue = wsFieldDefine.DefaultValue;
            dbFieldDefine.Verification = wsFieldDefine.Verification;
            dbFieldDefine.Calculation = wsFieldDefine.Calculation;
            dbFieldDefine.OwnerTableID = wsFieldDefine.OwnerTableID;
            dbFieldDefine.ReferField = wsFieldDefine.ReferField;
            dbFieldDefine.TableName = wsFieldDefine.TableName;
            dbFieldDefine.FieldName = wsFieldDefine.FieldName;
            dbFieldDefine.Order = wsFieldDefine.Order;
            return dbFieldDefine;
        }

        /// <summary>
        ///  向WSDL交换数据类型
        /// </summary>
        /// <param name="dbFieldRefrenceInfo"></param>
        /// <returns></returns>
        public static Webservice.BMBusinessService.FieldRefrenceInfo ToWsFieldRefrenceInfo(CaltaFen.ROL.BM.BusinessInterface.FieldRefrenceInfo dbFieldRefrenceInfo)
        {
            // Only MiniMode, RefrencedField and Field are filled. RefrencedField must be non-null
            // for ToArray, and Field goes to ToWSFieldDefine, which reads it without a null check.
            Webservice.BMBusinessService.FieldRefrenceInfo wsFieldRefrenceInfo = new Webservice.BMBusinessService.FieldRefrenceInfo();
            wsFieldRefrenceInfo.MiniMode = dbFieldRefrenceInfo.MiniMode;
            wsFieldRefrenceInfo.RefrencedField = ToWSFieldDefines(dbFieldRefrenceInfo.RefrencedField.ToArray());
            wsFieldRefrenceInfo.Field = ToWSFieldDefine(dbFieldRefrenceInfo.Field);
            return wsFieldRefrenceInfo;
        }

        /// <summary>
        /// 向数据库交换数据类型
        /// </summary>
        /// <param name="wsFieldRefrenceInfo"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.BM.BusinessInterface.FieldRefrenceInfo ToDbFieldRefrenceInfo(Webservice.BMBusinessService.FieldRefrenceInfo wsFieldRefrenceInfo)
        {
            CaltaFen.ROL.BM.BusinessInterface.FieldRefrenceInfo dbFieldRefrenceInfo = new BM.BusinessInterface.FieldRefrenceInfo();
            dbFieldRefrenceInfo.MiniMode = wsFieldRefrenceInfo.MiniMode;
            // Field is converted unconditionally, so the proxy must carry one.
            dbFieldRefrenceInfo.Field = ToDBFieldDefine(wsFieldRefrenceInfo.Field);
            // Each referenced collection becomes an empty list when the proxy holds null, so
            // callers always get non-null lists. ToDBTableDefines returns null only for a null
            // array, and this branch never passes one, so the ToList call after it always has an
            // array to read.
            if (wsFieldRefrenceInfo.RefrencedField == null)
            {
                dbFieldRefrenceInfo.RefrencedField = new List<Definitions.FieldDefine>();
            }
            else
            {
                dbFieldRefrenceInfo.RefrencedField = ToDBFieldDefines(wsFieldRefrenceInfo.RefrencedField.ToArray()).ToList();
            }
            if (wsFieldRefrenceInfo.RefrencedDataLink == null)
            {
                dbFieldRefrenceInfo.RefrencedDataLink = new List<Definitions.DataLinkDefine>();
            }
            else
            {
                dbFieldRefrenceInfo.RefrencedDataLink = ToDBLinkDefines(wsFieldRefrenceInfo.RefrencedDataLink.ToArray()).ToList();
            }
            if (wsFieldRefrenceInfo.RefrencedTable == null)
            {
                dbFieldRefrenceInfo.RefrencedTable = new List<Definitions.TableDefine>();
            }
            else
            {
                dbFieldRefrenceInfo.RefrencedTable = ToDBTableDefines(wsFieldRefrenceInfo.RefrencedTable.ToArray()).ToList();
            }
            return dbFieldRefrenceInfo;
        }
        #endregion

        #region WS 服务器数据交互
        public static Webservice.BMBusinessService.ServerInfo ToWsServerInfo(CaltaFen.ROL.BM.BusinessInterface.ServerInfo dbServerInfo)
        {
            // A null input still yields an object, with only FormulaCode set. Any null or empty
            // FormulaCode is replaced by "A". For example, Code "S1" with FormulaCode "" gives
            // Code "S1" and FormulaCode "A".
            Webservice.BMBusinessService.ServerInfo wsServerInfo = new Webservice.BMBusinessService.ServerInfo();
            if (dbServerInfo != null)
            {
                wsServerInfo.Code = dbServerInfo.Code;
                wsServerInfo.Title = dbServerInfo.Title;
                wsServerInfo.FormulaCode = dbServerInfo.FormulaCode;
            }
            if (string.IsNullOrEmpty(wsServerInfo.FormulaCode))
            {
                wsServerInfo.FormulaCode = "A";
            }
            return wsServerInfo;
        }
        public static CaltaFen.ROL.BM.BusinessInterface.ServerInfo ToDbServerInfo(Webservice.BMBusinessService.ServerInfo wsServerInfo)
        {
            // Mirrors ToWsServerInfo with the same "A" default. A value passed through both
            // methods always comes back with a non-empty FormulaCode, even if it started null.
            CaltaFen.ROL.BM.BusinessInterface.ServerInfo dbServerInfo = new BM.BusinessInterface.ServerInfo();
            if (wsServerInfo != null)
            {
                dbServerInfo.Code = wsServerInfo.Code;
                dbServerInfo.Title = wsServerInfo.Title;
                dbServerInfo.FormulaCode = wsServerInfo.FormulaCode;
            }
            if (string.IsNullOrEmpty(dbServerInfo.FormulaCode))
            {
                dbServerInfo.FormulaCode = "A";
            }
            return dbServerInfo;
        }

        public static CaltaFen.ROL.BM.BusinessInterface.FormulaFunItem ToDbFormulaFunItem(CaltaFen.ROL.Client.Webservice.BMBusinessService.FormulaFunItem wsFormulaFunItem) 
        { 
            // Copies the members in an object initializer. FunType is mapped by
            // BusinessEnumConvert, and the input must be non-null.
            return new CaltaFen.ROL.BM.BusinessInterface.FormulaFunItem() { 
                Code = wsFormulaFunItem.Code,
                Description = wsFormulaFunItem.Description,
                FunType = BusinessEnumConvert.ToDbFormulaFunType(wsFormulaFunItem.FunType),
                HasChild = wsFormulaFunItem.HasChild,
                IsGroup = wsFormulaFunItem.IsGroup,
                ParentCode = wsFormulaFunItem.ParentCode,
                ShowText = wsFormulaFunItem.ShowText,
                Title = wsFormulaFunItem.Title,
                TreeCode = wsFormulaFunItem.TreeCode,
            };
        }
        #endregion

        #region 转换 系统状态定义

        public static Webservice.BMBusinessService.SystemStateDefine ToWsSystemStateDefine(CaltaFen.ROL.UI.Model.SystemStateDefine dbStateDefine)
        {
            // State goes through BusinessEnumConvert, while the two times, Url and WarnningTime
            // are copied as they are. The input must be non-null.
            Webservice.BMBusinessService.SystemStateDefine wStateDefine = new Webservice.BMBusinessService.SystemStateDefine();
            wStateDefine.State = BusinessEnumConvert.ToWsSystemState(dbStateDefine.State);
            wStateDefine.StartTime = dbStateDefine.StartTime;
            wStateDefine.EndTime = dbStateDefine.EndTime;
            wStateDefine.Url = dbStateDefine.Url;
            wStateDefine.WarnningTime = dbStateDefine.WarnningTime;
            return wStateDefine;
        }
        public static CaltaFen.ROL.UI.Model.SystemStateDefine ToDbSystemStateDefine(Webservice.BMBusinessService.SystemStateDefine wStateDefine)
        {
            // The inverse of ToWsSystemStateDefine, covering the same five members, so a round
            // trip keeps all of them.
            CaltaFen.ROL.UI.Model.SystemStateDefine dbStateDefine = new CaltaFen.ROL.UI.Model.SystemStateDefine();
            dbStateDefine.State = BusinessEnumConvert.ToDbSystemState(wStateDefine.State);
            dbStateDefine.StartTime = wStateDefine.StartTime;
            dbStateDefine.EndTime = wStateDefine.EndTime;
            dbStateDefine.Url = wStateDefine.Url;
            dbStateDefine.WarnningTime = wStateDefine.WarnningTime;
            return dbStateDefine;
        }
        #endregion

        //用于DataLink的webservice类型的换算
        #region 数据链接方面的数据转换
        public static CaltaFen.ROL.Definitions.DataLinkDefine ToDBDataLinkDefine(CaltaFen.ROL.Client.Webservice.BMBusinessService.DataLinkDefine wsFieldDefine)
        {
            // Copies each member one by one. EditMode is mapped through EnumConvert and EnumStyle
            // through ToDBEnumStyle below, so any style value converts without error. The input
            // must be non-null.
            CaltaFen.ROL.Definitions.DataLinkDefine dbFieldDefine = new Definitions.DataLinkDefine();
            dbFieldDefine.ID = wsFieldDefine.ID;
            dbFieldDefine.Title = wsFieldDefine.Title;
            //特殊属性
            dbFieldDefine.SelectorViewID = wsFieldDefine.SelectorViewID;
            dbFieldDefine.BindingExpression = wsFieldDefine.BindingExpression;
            dbFieldDefine.ColNum = wsFieldDefine.ColNum;
            dbFieldDefine.DataRegionID = wsFieldDefine.DataRegionID;
            dbFieldDefine.FormMaked = wsFieldDefine.FormMaked;
            dbFieldDefine.LinkExpression = wsFieldDefine.LinkExpression;
            dbFieldDefine.PosX = wsFieldDefine.PosX;
            dbFieldDefine.PosY = wsFieldDefine.PosY;
            dbFieldDefine.RowNum = wsFieldDefine.RowNum;
            dbFieldDefine.RuntimeInfo = wsFieldDefine.RuntimeInfo;
            dbFieldDefine.SelectorViewID = wsFieldDefine.SelectorViewID;
            dbFieldDefine.ServerCode = wsFieldDefine.ServerCode;
            dbFieldDefine.UpdateTime = wsFieldDefine.UpdateTime;
            dbFieldDefine.Order = wsFieldDefine.Order;
            dbFieldDefine.EditMode = EnumConvert.ToDBDataLinkEditMode(wsFieldDefine.EditMode);
            dbFieldDefine.EnumStyle = ToDBEnumStyle(wsFieldDefine.EnumStyle);
            dbFieldDefine.UseColCond = wsFieldDefine.UseColCond;
            dbFieldDefine.UseRowCond = wsFieldDefine.UseRowCond;
            dbFieldDefine.FilterEnumItemByAuthority = wsFieldDefine.FilterEnumItemByAuthority;
            return dbFieldDefine;
        }
        public static CaltaFen.ROL.Definitions.DataLinkEnumStyle ToDBEnumStyle(Webservice.BMBusinessService.DataLinkEnumStyle wStyle)
        {
            // Matches by enum member name, not by number. Any value other than the three named
            // cases falls back to de_CodeTitle, so a style the proxy has but this switch lacks
            // still converts.
            switch (wStyle)
            {
                case Webservice.BMBusinessService.DataLinkEnumStyle.de_CodeTitle:
                    return Definitions.DataLinkEnumStyle.de_CodeTitle;
                case Webservice.BMBusinessService.DataLinkEnumStyle.de_Code:
                    return Definitions.DataLinkEnumStyle.de_Code;
                case Webservice.BMBusinessService.DataLinkEnumStyle.de_Title:
                    return Definitions.DataLinkEnumStyle.de_Title;
                default:
                    return Definitions.DataLinkEnumStyle.de_CodeTitle;
            }
        }
        #endregion
        #region 数组

        /// <summary>
        /// 将WS来源的字段转换为数组
        /// </summary>
        /// <param name="wsFieldDefines"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.Definitions.FieldDefine[] ToDBFieldDefines(CaltaFen.ROL.Client.Webservice.BMBusinessService.FieldDefine[] wsFieldDefines)
        {
            // Same shape as ToWSFieldDefines: a null array throws, an empty one gives a new empty
            // array, and otherwise each slot is converted in order.
            if (wsFieldDefines.Length > 0)
            {
                CaltaFen.ROL.Definitions.FieldDefine[] dbFieldDefines = new Definitions.FieldDefine[wsFieldDefines.Length];
                for (int i = 0; i < wsFieldDefines.Length; i++)
                {
                    dbFieldDefines[i] = ToDBFieldDefine(wsFieldDefines[i]);
                }
                return dbFieldDefines;
            }
            else
            {
                return new Definitions.FieldDefine[0];
            }
        }

        public static CaltaFen.ROL.Definitions.DataLinkDefine[] ToDBLinkDefines(CaltaFen.ROL.Client.Webservice.BMBusinessService.DataLinkDefine[] wsFieldDefines)
        {
            // Same pattern for data links. Each element goes through ToDBDataLinkDefine, which
            // reads it without a null check, so the array must hold no nulls.
            if (wsFieldDefines.Length > 0)
            {
                CaltaFen.ROL.Definitions.DataLinkDefine[] dbFieldDefines = new Definitions.DataLinkDefine[wsFieldDefines.Length];
                for (int i = 0; i < wsFieldDefines.Length; i++)
                {
                    dbFieldDefines[i] = ToDBDataLinkDefine(wsFieldDefines[i]);
                }
                return dbFieldDefines;
            }
            else
            {
                return new Definitions.DataLinkDefine[0];
            }
        }

        /// <summary>
        /// 将WS来源的字段转换为列表
        /// </summary>
        /// <param name="wsFieldDefines"></param>
        /// <returns></returns>
        public static List<List<CaltaFen.ROL.Definitions.FieldDefine>> ToDBFieldDefines(CaltaFen.ROL.Client.Webservice.BMBusinessService.FieldDefine[][] wsFieldDefines)
        {
            // Overload for a jagged array. Each inner array becomes its own list, and order is
            // kept at both levels. For example, inner arrays of 2 and 0 fields give an outer list
            // holding lists of 2 and 0. A null inner array throws in the inner foreach.
            List<List<Definitions.FieldDefine>> dbResult = new List<List<Definitions.FieldDefine>>();
            foreach (CaltaFen.ROL.Client.Webservice.BMBusinessService.FieldDefine[] wsFields in wsFieldDefines)
            {
                List<CaltaFen.ROL.Definitions.FieldDefine> dbFields = new List<Definitions.FieldDefine>();
                foreach (CaltaFen.ROL.Client.Webservice.BMBusinessService.FieldDefine wsFieldDefine in wsFields)
                {
                    dbFields.Add(ToDBFieldDefine(wsFieldDefine));
                }
                dbResult.Add(dbFields);
            }
            return dbResult;
        }
        #endregion

        #region TableDefine and DbTableDefine

        /// <summary>
        /// 单个数据交换
        /// </summary>
        /// <param name="wsTableDefine"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.Definitions.TableDefine ToDBTableDefine(CaltaFen.ROL.Client.Webservice.BMBusinessService.TableDefine wsTableDefine)
        {
            // Null passes through as null. Code is copied only when non-null, Kind and GatherType
            // go through EnumConvert, and the rest are copied directly.
            if (wsTableDefine == null) return null;
            Definitions.TableDefine dbTableDefine = new Definitions.TableDefine();
            dbTableDefine.ID = wsTableDefine.ID;
            dbTableDefine.Title = wsTableDefine.Title;
            dbTableDefine.Order = wsTableDefine.Order;
            if (wsTableDefine.Code != null)
                dbTableDefine.Code = wsTableDefine.Code;
            dbTableDefine.Description = wsTableDefine.Description;
            dbTableDefine.TableName = wsTableDefine.TableName;
            dbTableDefine.Kind = EnumConvert.ToDBTableKind(wsTableDefine.Kind);
            dbTableDefine.UseDataAreas = wsTableDefine.UseDataAreas;
            dbTableDefine.OwnerGroupID = wsTableDefine.OwnerGroupID;
            dbTableDefine.GatherType = EnumConvert.ToDBTableGatherType(wsTableDefine.GatherType);
            dbTableDefine.RowIDFieldID = wsTableDefine.RowIDFieldID;
            dbTableDefine.PeriodFieldID = wsTableDefine.PeriodFieldID;
            dbTableDefine.BizKeyFieldsStr = wsTableDefine.BizKeyFieldsStr;
            dbTableDefine.VersionFlag = wsTableDefine.VersionFlag;
            dbTableDefine.AllowBalanceGather = wsTableDefine.AllowBalanceGather;
            dbTableDefine.HugeRecord = wsTableDefine.HugeRecord;
            dbTableDefine.NeedSynchronize = wsTableDefine.NeedSynchronize;
            dbTableDefine.SupportDatedVersion = wsTableDefine.SupportDatedVersion;
            dbTableDefine.DictTreeStruct = wsTableDefine.DictTreeStruct;
            dbTableDefine.ServerCode = wsTableDefine.ServerCode;
            dbTableDefine.DimensionName = wsTableDefine.DimensionName;
            dbTableDefine.DimensionList = wsTableDefine.DimensionList;
            return dbTableDefine;
        }

        /// <summary>
        /// 数组数据交换
        /// </summary>
        /// <param name="wsTableDefines"></param>
        /// <returns></returns>
        public static CaltaFen.ROL.Definitions.TableDefine[] ToDBTableDefines(CaltaFen.ROL.Client.Webservice.BMBusinessService.TableDefine[] wsTableDefines)
        {
            // Unlike the field and data-link array converters, a null array returns null here
            // instead of throwing. Null elements become null entries through ToDBTableDefine.
            if (wsTableDefines == null) return null;
            if (wsTableDefines.Length > 0)
            {
                CaltaFen.ROL.Definitions.TableDefine[] dbTableDefines = new Definitions.TableDefine[wsTableDefines.Length];
                for (int i = 0; i < wsTableDefines.Length; i++)
                {
                    dbTableDefines[i] = ToDBTableDefine(wsTableDefines[i]);
                }
                return dbTableDefines;
            }
            else
            {
                return new Definitions.TableDefine[0];
            }
        }
        #endregion
    }
}
