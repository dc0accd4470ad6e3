/*
 * Converts configuration objects between the local Definitions classes (plus a few ParamCheck,
 * ParamIO and ImportAndExport classes) and the proxy classes of the web services FormService,
 * DataService, TaskService, EntityViewService, TableAuthService, FormulaService,
 * PrintTempletService and CommonService. Every method is static and fills a newly created target
 * property by property, so the class holds no state and its methods can be called in any order.
 * Most enum properties go through EnumConvert, a few are cast by number, and the formula variable
 * enums use private switch helpers at the end of the class. Array methods call the matching
 * single-object method for each element, keeping length and order.
 */
using System;
using System.ComponentModel;

namespace CaltaFen.ROL.Client.Webservice.Convent
{
    /// <summary>
    /// Null handling varies by group. Most methods that build FormService, DataService, TaskService
    /// and other service proxies from local objects read the argument at once with no check. Most
    /// methods that build local objects, and those that build CommonService proxies, return null
    /// for a null argument.
    /// </summary>
    public class ViewTypeConvert
    {
        /// <summary>
        /// Builds a FormService form proxy from a local form. There is no null check, so a null
        /// form fails on its first property read. FormType is the only property mapped through
        /// EnumConvert, and every other property is assigned directly. ToDBFormDefine reads back
        /// the same property set in the opposite direction, so a property added here usually needs
        /// a matching line there.
        /// </summary>
        public static Webservice.FormService.FormDefine ToWSFormDefine(Definitions.FormDefine dbForm)
        {
            FormService.FormDefine ret = new Webservice.FormService.FormDefine();

            // Each line reads one source property and sets one target property. No line uses a
            // value set earlier in this method, so the order of these assignments carries no
            // meaning.
            ret.ID = dbForm.ID;

            ret.ActiveCondition = dbForm.ActiveCondition;


            ret.BinaryData = dbForm.BinaryData;


            ret.Code = dbForm.Code;


            ret.Description = dbForm.Description;


            ret.FillingGuide = dbForm.FillingGuide;


            // The FormService proxy declares its own form type enum, separate from the local one,
            // so the value cannot be assigned directly and EnumConvert chooses the matching
            // member.
            ret.FormType = EnumConvert.ToWSFormType(dbForm.FormType);


            ret.MeasureUnit = dbForm.MeasureUnit;


            ret.SerialNumber = dbForm.SerialNumber;


            ret.SubTitle = dbForm.SubTitle;


            ret.TextData = dbForm.TextData;


            ret.VersionFlag = dbForm.VersionFlag;


            ret.Title = dbForm.Title;


            ret.XlsData = dbForm.XlsData;


            ret.TaskId = dbForm.TaskId;


            ret.Order = dbForm.Order;


            ret.ServerCode = dbForm.ServerCode;


            ret.FetchCondition = dbForm.FetchCondition;


            ret.AnalData = dbForm.AnalData;


            ret.FormulaShare = dbForm.FormulaShare;

            ret.BigDataChanged = dbForm.BigDataChanged;

            return ret;
        }

        /// <summary>
        /// Expects a non-null array, because Length is read without a check. Each element is passed
        /// to ToWSFormDefine and stored at the same index, so the result has the input's length and
        /// order, and a null element fails inside that call. An input of length zero returns a new
        /// empty array.
        /// </summary>
        public static Webservice.FormService.FormDefine[] ToWSFormDefine(Definitions.FormDefine[] dbForms)
        {
            if (dbForms.Length > 0)
            {
                Webservice.FormService.FormDefine[] ret = new Webservice.FormService.FormDefine[dbForms.Length];
                for (int index = 0; index < dbForms.Length; index++)
                {
                    ret[index] = ToWSFormDefine(dbForms[index]);
                }
                return ret;
            }
            else
            {
                return new Webservice.FormService.FormDefine[] { };
            }
        }

        /// <summary>
        /// Copies a local form group into the FormService proxy, with no enum to map. ParentID is
        /// copied as a plain value, so no parent group is looked up or checked. ToDBFormGroup reads
        /// back the same eight properties. A null argument fails on the first read.
        /// </summary>
        public static Webservice.FormService.FormGroup ToWSFormGroup(Definitions.FormGroup dbGroup)
        {
            FormService.FormGroup ret = new Webservice.FormService.FormGroup();

            ret.Description = dbGroup.Description;


            ret.ID = dbGroup.ID;


            ret.Order = dbGroup.Order;


            ret.ParentID = dbGroup.ParentID;


            ret.Title = dbGroup.Title;


            ret.TaskId = dbGroup.TaskId;


            ret.ServerCode = dbGroup.ServerCode;


            ret.FetchCondition = dbGroup.FetchCondition;

            return ret;

        }

        /// <summary>
        /// Builds a DataService field group from a local one. Compared with a form group it carries
        /// no TaskId or FetchCondition, only six properties, and ToDBFieldGroup reads the same six
        /// back. There is no null check, so the argument must be set.
        /// </summary>
        public static Webservice.DataService.FieldGroup ToWSFieldGroup(Definitions.FieldGroup dbFieldGroup)
        {
            DataService.FieldGroup ret = new Webservice.DataService.FieldGroup();

            ret.Description = dbFieldGroup.Description;

            ret.ID = dbFieldGroup.ID;


            ret.Order = dbFieldGroup.Order;


            ret.ParentID = dbFieldGroup.ParentID;


            ret.Title = dbFieldGroup.Title;


            ret.ServerCode = dbFieldGroup.ServerCode;

            return ret;

        }

        /// <summary>
        /// Form group array form. The array must not be null, since Length is read unchecked. Each
        /// element goes through ToWSFormGroup at the same index, and an empty input yields a new
        /// empty array.
        /// </summary>
        public static Webservice.FormService.FormGroup[] ToWSFormGroups(Definitions.FormGroup[] dbGroups)
        {
            if (dbGroups.Length > 0)
            {
                Webservice.FormService.FormGroup[] ret = new Webservice.FormService.FormGroup[dbGroups.Length];
                for (int index = 0; index < dbGroups.Length; index++)
                {
                    ret[index] = ToWSFormGroup(dbGroups[index]);
                }
                return ret;
            }
            else
            {
                return new Webservice.FormService.FormGroup[] { };
            }
        }

        /// <summary>
        /// Copies a local data link into its FormService proxy. Two enum properties need mapping,
        /// EditMode and EnumStyle, and both go through EnumConvert in this direction. ToDBDataLink
        /// maps EditMode through EnumConvert but casts EnumStyle by number. ColNum, RowNum, PosX,
        /// PosY and DataRegionID are plain copies, with no range check on the grid position.
        /// </summary>
        public static Webservice.FormService.DataLinkDefine ToWSDataLink(Definitions.DataLinkDefine dbDataLink)
        {
            FormService.DataLinkDefine ret = new Webservice.FormService.DataLinkDefine();
            ret.BindingExpression = dbDataLink.BindingExpression;

            ret.ColNum = dbDataLink.ColNum;
            ret.DataRegionID = dbDataLink.DataRegionID;
            ret.EditMode = EnumConvert.ToWSDataLinkEditMode(dbDataLink.EditMode);
            ret.ID = dbDataLink.ID;

            ret.LinkExpression = dbDataLink.LinkExpression;

            ret.Order = dbDataLink.Order;

            ret.PosX = dbDataLink.PosX;

            ret.PosY = dbDataLink.PosY;

            ret.RowNum = dbDataLink.RowNum;

            ret.RuntimeInfo = dbDataLink.RuntimeInfo;

            ret.SelectorViewID = dbDataLink.SelectorViewID;

            ret.Title = dbDataLink.Title;
            ret.EnumStyle = EnumConvert.ToWSDataLinkEnumStyle(dbDataLink.EnumStyle);

            ret.FormMaked = dbDataLink.FormMaked;

            ret.ServerCode = dbDataLink.ServerCode;

            //新增两个属性2009-11-24
            ret.UseRowCond = dbDataLink.UseRowCond;

            ret.UseColCond = dbDataLink.UseColCond;

	        // FilterEnumItemByAuthority is also read back by both ToDBDataLink overloads, so it
	        // travels both ways with the other data link flags.
	        ret.FilterEnumItemByAuthority =  dbDataLink.FilterEnumItemByAuthority;
            return ret;
        }

        /// <summary>
        /// Data link array form. The argument must be non-null, because Length is read without a
        /// check. Each element goes through ToWSDataLink at the same index, and an empty input
        /// gives a new empty array.
        /// </summary>
        public static Webservice.FormService.DataLinkDefine[] ToWSDataLinks(Definitions.DataLinkDefine[] dbDataLinks)
        {
            if (dbDataLinks.Length > 0)
            {
                Webservice.FormService.DataLinkDefine[] ret = new Webservice.FormService.DataLinkDefine[dbDataLinks.Length];
                for (int index = 0; index < dbDataLinks.Length; index++)
                {
                    ret[index] = ToWSDataLink(dbDataLinks[index]);
                }
                return ret;
            }
            else
            {
                return new Webservice.FormService.DataLinkDefine[] { };
            }
        }

        /// <summary>
        /// Copies a local data region into the FormService proxy. RegionKind is the only enum and
        /// goes through EnumConvert. The bounds RegionTop, RegionLeft, RegionBottom and RegionRight
        /// are copied unchanged, with nothing checking that they form a valid area. ToDBDataRegion
        /// reads back the same properties, including both GetherSetting and GatherFields, which are
        /// two distinct properties.
        /// </summary>
        public static Webservice.FormService.DataRegionDefine ToWSDataRegion(Definitions.DataRegionDefine dbDataRegion)
        {
            FormService.DataRegionDefine ret = new Webservice.FormService.DataRegionDefine();
            ret.BindingExpression = dbDataRegion.BindingExpression;
            ret.FilterCondition = dbDataRegion.FilterCondition;
            ret.FormHasDataProof = dbDataRegion.FormHasDataProof;
            ret.FormID = dbDataRegion.FormID;
            ret.FullDeleteByForm = dbDataRegion.FullDeleteByForm;
            ret.ID = dbDataRegion.ID;
            ret.InputOrderFieldID = dbDataRegion.InputOrderFieldID;

            ret.ListPageSize = dbDataRegion.ListPageSize;

            ret.Order = dbDataRegion.Order;

            ret.RegionBottom = dbDataRegion.RegionBottom;
            ret.RegionKind = EnumConvert.ToWSDataRegionKind(dbDataRegion.RegionKind);
            ret.RegionLeft = dbDataRegion.RegionLeft;
            ret.RegionRight = dbDataRegion.RegionRight;
            ret.RegionTop = dbDataRegion.RegionTop;
            ret.RowsInFloatRegion = dbDataRegion.RowsInFloatRegion;
            ret.SingleTableID = dbDataRegion.SingleTableID;
            ret.SortFieldsList = dbDataRegion.SortFieldsList;
            ret.Title = dbDataRegion.Title;
            ret.GetherSetting = dbDataRegion.GetherSetting;
            ret.GatherFields = dbDataRegion.GatherFields;
            ret.ServerCode = dbDataRegion.ServerCode;

            ret.CardInputFormID = dbDataRegion.CardInputFormID;

            return ret;
        }

        /// <summary>
        /// Data region array form, with the same rules as the other ToWS arrays: the array must be
        /// non-null, elements go through ToWSDataRegion one by one, and an empty input gives a new
        /// empty array.
        /// </summary>
        public static Webservice.FormService.DataRegionDefine[] ToWSDataRegions(Definitions.DataRegionDefine[] dbDataRegions)
        {
            if (dbDataRegions.Length > 0)
            {
                Webservice.FormService.DataRegionDefine[] ret = new Webservice.FormService.DataRegionDefine[dbDataRegions.Length];
                for (int index = 0; index < dbDataRegions.Length; index++)
                {
                    ret[index] = ToWSDataRegion(dbDataRegions[index]);
                }
                return ret;
            }
            else
            {
                return new Webservice.FormService.DataRegionDefine[] { };
            }
        }

        /// <summary>
        /// Builds a DataService field definition. Type, ValueType and GatherType are mapped through
        /// EnumConvert. Size, FractionDigits and the boolean flags pass through unchanged, so no
        /// limits on them are enforced here. ToFSFieldDefine fills the FormService field type with
        /// the same properties, and ToDBFieldDefine reads this set back with Code guarded against
        /// null.
        /// </summary>
        public static Webservice.DataService.FieldDefine ToWSFieldDefine(Definitions.FieldDefine dbFieldDefine)
        {
            DataService.FieldDefine ret = new Webservice.DataService.FieldDefine();
            ret.ID = dbFieldDefine.ID;

            ret.Title = dbFieldDefine.Title;

            ret.Code = dbFieldDefine.Code;

            ret.Description = dbFieldDefine.Description;
            ret.Type = EnumConvert.ToWSFieldType(dbFieldDefine.Type);
            ret.Size = dbFieldDefine.Size;

            ret.Nullable = dbFieldDefine.Nullable;

            ret.FixedSize = dbFieldDefine.FixedSize;

            ret.GlobalUnique = dbFieldDefine.GlobalUnique;

            ret.Temporary = dbFieldDefine.Temporary;

            ret.IsMoneyMeasure = dbFieldDefine.IsMoneyMeasure;

            ret.NeedSynchronize = dbFieldDefine.NeedSynchronize;

            ret.FractionDigits = dbFieldDefine.FractionDigits;
            ret.ValueType = EnumConvert.ToWSFieldValueType(dbFieldDefine.ValueType);
            ret.GatherType = EnumConvert.ToWSFieldGatherType(dbFieldDefine.GatherType);
            ret.AllowUndDeineCode = dbFieldDefine.AllowUndDeineCode;

            ret.AllowMultSelect = dbFieldDefine.AllowMultSelect;

            ret.AllowNotLeafNodeRefer = dbFieldDefine.AllowNotLeafNodeRefer;

            ret.ShowFormat = dbFieldDefine.ShowFormat;

            ret.DefaultValue = dbFieldDefine.DefaultValue;

            ret.Verification = dbFieldDefine.Verification;

            ret.Calculation = dbFieldDefine.Calculation;

            ret.OwnerTableID = dbFieldDefine.OwnerTableID;

            ret.ReferField = dbFieldDefine.ReferField;

            ret.TableName = dbFieldDefine.TableName;

            ret.FieldName = dbFieldDefine.FieldName;

            ret.Order = dbFieldDefine.Order;

            ret.ServerCode = dbFieldDefine.ServerCode;

            return ret;

        }

        /// <summary>
        /// Field definition array for the DataService proxy. A null array fails on Length. Each
        /// element is converted by ToWSFieldDefine in order, and an empty input returns a new empty
        /// array.
        /// </summary>
        public static Webservice.DataService.FieldDefine[] ToWSFieldDefines(Definitions.FieldDefine[] dbFieldDefines)
        {
            if (dbFieldDefines.Length > 0)
            {
                Webservice.DataService.FieldDefine[] ret = new Webservice.DataService.FieldDefine[dbFieldDefines.Length];
                for (int index = 0; index < dbFieldDefines.Length; index++)
                {
                    ret[index] = ToWSFieldDefine(dbFieldDefines[index]);
                }
                return ret;
            }
            else
            {
                return new Webservice.DataService.FieldDefine[] { };
            }
        }

        /// <summary>
        /// Same shape as ToWSFieldDefines but targets the FormService field proxy. That is a
        /// separate type from the DataService one even though both are named FieldDefine, so each
        /// element goes through ToFSFieldDefine instead. The argument must not be null, and an
        /// empty input gives a new empty array.
        /// </summary>
        public static Webservice.FormService.FieldDefine[] ToFSFieldDefines(Definitions.FieldDefine[] dbFieldDefines)
        {
            if (dbFieldDefines.Length > 0)
            {
                Webservice.FormService.FieldDefine[] ret = new Webservice.FormService.FieldDefine[dbFieldDefines.Length];
                for (int index = 0; index < dbFieldDefines.Length; index++)
                {
                    ret[index] = ToFSFieldDefine(dbFieldDefines[index]);
                }
                return ret;
            }
            else
            {
                return new Webservice.FormService.FieldDefine[] { };
            }
        }

        /// <summary>
        /// Mirrors ToWSFieldDefine property for property. It differs only in the target type and in
        /// the converters ToFSFieldType, ToFSFieldValueType and ToFSFieldGatherType, because this
        /// proxy has its own enum types. When a property is added to one of the two field mappings,
        /// the other one keeps the two proxies in step only if it gets the same line.
        /// </summary>
        public static Webservice.FormService.FieldDefine ToFSFieldDefine(Definitions.FieldDefine dbFieldDefine)
        {
            FormService.FieldDefine ret = new Webservice.FormService.FieldDefine();
            ret.ID = dbFieldDefine.ID;

            ret.Title = dbFieldDefine.Title;

            ret.Code = dbFieldDefine.Code;

            ret.Description = dbFieldDefine.Description;
            ret.Type = EnumConvert.ToFSFieldType(dbFieldDefine.Type);
            ret.Size = dbFieldDefine.Size;

            ret.Nullable = dbFieldDefine.Nullable;

            ret.FixedSize = dbFieldDefine.FixedSize;

            ret.GlobalUnique = dbFieldDefine.GlobalUnique;

            ret.Temporary = dbFieldDefine.Temporary;

            ret.IsMoneyMeasure = dbFieldDefine.IsMoneyMeasure;

            ret.NeedSynchronize = dbFieldDefine.NeedSynchronize;

            ret.FractionDigits = dbFieldDefine.FractionDigits;
            ret.ValueType = EnumConvert.ToFSFieldValueType(dbFieldDefine.ValueType);
            ret.GatherType = EnumConvert.ToFSFieldGatherType(dbFieldDefine.GatherType);
            ret.AllowUndDeineCode = dbFieldDefine.AllowUndDeineCode;

            ret.AllowMultSelect = dbFieldDefine.AllowMultSelect;

            ret.AllowNotLeafNodeRefer = dbFieldDefine.AllowNotLeafNodeRefer;

            ret.ShowFormat = dbFieldDefine.ShowFormat;

            ret.DefaultValue = dbFieldDefine.DefaultValue;

            ret.Verification = dbFieldDefine.Verification;

            ret.Calculation = dbFieldDefine.Calculation;

            ret.OwnerTableID = dbFieldDefine.OwnerTableID;

            ret.ReferField = dbFieldDefine.ReferField;

            ret.TableName = dbFieldDefine.TableName;

            ret.FieldName = dbFieldDefine.FieldName;

            ret.Order = dbFieldDefine.Order;

            ret.ServerCode = dbFieldDefine.ServerCode;

            return ret;

        }

        /// <summary>
        /// Builds a DataService table proxy. Kind and GatherType go through EnumConvert. The rest,
        /// including BizKeyFieldsStr, DimensionName and DimensionList, is assigned directly without
        /// parsing or checks. A null argument fails on the first read.
        /// </summary>
        public static Webservice.DataService.TableDefine ToWSTableDefine(Definitions.TableDefine dbTableDefine)
        {
            DataService.TableDefine ret = new Webservice.DataService.TableDefine();
            ret.ID = dbTableDefine.ID;

            ret.Title = dbTableDefine.Title;

            ret.Order = dbTableDefine.Order;

            ret.Code = dbTableDefine.Code;

            ret.Description = dbTableDefine.Description;

            ret.TableName = dbTableDefine.TableName;
            ret.Kind = EnumConvert.ToWSTableKind(dbTableDefine.Kind);
            ret.UseDataAreas = dbTableDefine.UseDataAreas;

            ret.OwnerGroupID = dbTableDefine.OwnerGroupID;

            ret.GatherType = EnumConvert.ToWSTableGatherType(dbTableDefine.GatherType);
            ret.RowIDFieldID = dbTableDefine.RowIDFieldID;

            ret.PeriodFieldID = dbTableDefine.PeriodFieldID;

            ret.BizKeyFieldsStr = dbTableDefine.BizKeyFieldsStr;

            ret.VersionFlag = dbTableDefine.VersionFlag;

            ret.NeedSynchronize = dbTableDefine.NeedSynchronize;

            ret.SupportDatedVersion = dbTableDefine.SupportDatedVersion;

            ret.DictTreeStruct = dbTableDefine.DictTreeStruct;

            ret.ServerCode = dbTableDefine.ServerCode;
            ret.DimensionName = dbTableDefine.DimensionName;

            ret.DimensionList=dbTableDefine.DimensionList;

            return ret;

        }

        /// <summary>
        /// Copies the five properties of a table authority definition into the TableAuthService
        /// proxy, mapping AuthMode through EnumConvert. ToDBTableAuthorityDefine copies the same
        /// five back. This direction has no null check, so a null argument fails on TableID.
        /// </summary>
        public static Webservice.TableAuthService.TableAuthorityDefine ToWSTableAuthorityDefine(Definitions.TableAuthorityDefine mOriginalTableAuthDefine)
        {
            var ret=new TableAuthService.TableAuthorityDefine();
            ret.TableID = mOriginalTableAuthDefine.TableID;
            ret.AuthMode = EnumConvert.ToWSTableAuthAuthMode (mOriginalTableAuthDefine.AuthMode);
            ret.AuthDeriveFieldsStr = mOriginalTableAuthDefine.AuthDeriveFieldsStr;
            ret.UpdateTime = mOriginalTableAuthDefine.UpdateTime;
            ret.ServerCode = mOriginalTableAuthDefine.ServerCode;
            return ret;
        }


        /// <summary>
        /// Table definition array form. A null array fails on Length. Each element goes through
        /// ToWSTableDefine at the same index, and an empty input yields a new empty array.
        /// </summary>
        public static Webservice.DataService.TableDefine[] ToWSTableDefines(Definitions.TableDefine[] dbTableDefines)
        {
            if (dbTableDefines.Length > 0)
            {
                DataService.TableDefine[] ret = new DataService.TableDefine[dbTableDefines.Length];
                for (int index = 0; index < dbTableDefines.Length; index++)
                {
                    ret[index] = ToWSTableDefine(dbTableDefines[index]);
                }
                return ret;
            }
            else
            {
                return new DataService.TableDefine[] { };
            }
        }

        /// <summary>
        /// Builds a TaskService task proxy from a local task. RunOptions and SubmitCheckLevel are
        /// mapped by EnumConvert. FromPeriod and ToPeriod are copied as they are, with no check on
        /// their order. ToDBTaskDefine reads back the same eighteen properties. There is no null
        /// check.
        /// </summary>
        public static Webservice.TaskService.TaskDefine ToWSTaskDefine(Definitions.TaskDefine dbTaskDefine)
        {
            TaskService.TaskDefine ret = new CaltaFen.ROL.Client.Webservice.TaskService.TaskDefine();

            ret.ID = dbTaskDefine.ID;

            ret.Order = dbTaskDefine.Order;

            ret.Title = dbTaskDefine.Title;

            ret.Description = dbTaskDefine.Description;

            ret.EntitiesID = dbTaskDefine.EntitiesID;

            ret.FromPeriod = dbTaskDefine.FromPeriod;

            ret.ToPeriod = dbTaskDefine.ToPeriod;
            ret.RunOptions = EnumConvert.ToWSTaskRunOptions(dbTaskDefine.RunOptions);
            ret.WorkingGuide = dbTaskDefine.WorkingGuide;

            ret.TaskSign = dbTaskDefine.TaskSign;

            ret.TaskFileFix = dbTaskDefine.TaskFileFix;

            ret.ServerCode = dbTaskDefine.ServerCode;

            ret.SubmitCheckLevel = EnumConvert.ToWSTaskSubmitCheckLevel(dbTaskDefine.SubmitCheckLevel);

            ret.UseAnal = dbTaskDefine.UseAnal;

            ret.AnalSoureTaskId = dbTaskDefine.AnalSoureTaskId;
            ret.GroupName = dbTaskDefine.GroupName;
            ret.TaskExtensionProperty = dbTaskDefine.TaskExtensionProperty;

            ret.BigDataChanged = dbTaskDefine.BigDataChanged;

            return ret;
        }

        /// <summary>
        /// Task array form. The argument must be non-null. Each element goes through ToWSTaskDefine
        /// in order, and an empty input returns a new empty array.
        /// </summary>
        public static Webservice.TaskService.TaskDefine[] ToWSTaskDefines(Definitions.TaskDefine[] dbTaskDefines)
        {
            if (dbTaskDefines.Length > 0)
            {
                TaskService.TaskDefine[] ret = new CaltaFen.ROL.Client.Webservice.TaskService.TaskDefine[dbTaskDefines.Length];
                for (int index = 0; index < dbTaskDefines.Length; index++)
                {
                    ret[index] = ToWSTaskDefine(dbTaskDefines[index]);
                }
                return ret;
            }
            else
            {
                return new Webservice.TaskService.TaskDefine[] { };
            }
        }

        /// <summary>
        /// Builds an EntityViewService proxy. CacheMode is the only enum and goes through
        /// EnumConvert. The field IDs, CaptionFieldsStr, SortFieldsList, RowFilterExpr and
        /// EnumItemMappingExp are passed through as they are, so no expression is checked here.
        /// ToDBEntityViewDefine reads back the same eighteen properties. There is no null check.
        /// </summary>
        public static Webservice.EntityViewService.EntityViewDefine ToWSEntityViewDefine(Definitions.EntityViewDefine dbEntityViewDefine)
        {
            EntityViewService.EntityViewDefine ret = new Webservice.EntityViewService.EntityViewDefine();
            ret.ID = dbEntityViewDefine.ID;

            ret.Order = dbEntityViewDefine.Order;

            ret.Title = dbEntityViewDefine.Title;

            ret.AllowUserSigns = dbEntityViewDefine.AllowUserSigns;
            ret.CacheMode = EnumConvert.ToWSEntityCacheMode(dbEntityViewDefine.CacheMode);
            ret.CaptionFieldsStr = dbEntityViewDefine.CaptionFieldsStr;

            ret.IconId = dbEntityViewDefine.IconId;

            ret.IsDefault = dbEntityViewDefine.IsDefault;

            ret.ParentPointerFieldID = dbEntityViewDefine.ParentPointerFieldID;

            ret.ParentPrefixCodeFieldID = dbEntityViewDefine.ParentPrefixCodeFieldID;

            ret.RowFilterExpr = dbEntityViewDefine.RowFilterExpr;

            ret.SortFieldsList = dbEntityViewDefine.SortFieldsList;

            ret.TableID = dbEntityViewDefine.TableID;

            ret.ServerCode = dbEntityViewDefine.ServerCode;
            
            //新增的枚举过滤器属性

            ret.EnumItemMappingExp=dbEntityViewDefine.EnumItemMappingExp;
            ret.FilterRowByAuthority = dbEntityViewDefine.FilterRowByAuthority;
            ret.InheritAuthority =dbEntityViewDefine.InheritAuthority;
            ret.ShowCode = dbEntityViewDefine.ShowCode;

            return ret;
        }

        /// <summary>
        /// Table authority array form. Length is read unchecked, so the array must not be null.
        /// Each element goes through ToWSTableAuthorityDefine, and an empty input yields a new
        /// empty array.
        /// </summary>
        public static Webservice.TableAuthService.TableAuthorityDefine[] ToWSTableAuthorityDefines(
            Definitions.TableAuthorityDefine[] dbTableAuthorityDefines)
        {
            if (dbTableAuthorityDefines.Length > 0)
            {
                TableAuthService.TableAuthorityDefine[] ret=new TableAuthService.TableAuthorityDefine[dbTableAuthorityDefines.Length];
                for (int index = 0; index < dbTableAuthorityDefines.Length; index++)
                {
                    ret[index] = ToWSTableAuthorityDefine(dbTableAuthorityDefines[index]);
                }
                return ret;
            }
            else
            {
                return new TableAuthService.TableAuthorityDefine[] { };
            }
        }

        /// <summary>
        /// Copies a local formula scheme into the FormulaService proxy with no enum mapping. The
        /// Use switches, ListInMenu and AutoExecute are passed as they are. ToDBFormulaScheme reads
        /// back the same twelve properties. This class has no array form for schemes in this
        /// direction, and the argument is not null-checked.
        /// </summary>
        public static Webservice.FormulaService.FormulaSchemeDefine ToWSFormulaSchemeDefine(Definitions.FormulaSchemeDefine dbFormulaSchemeDefine)

        {
            FormulaService.FormulaSchemeDefine ret = new Webservice.FormulaService.FormulaSchemeDefine();
            ret.AutoExecute = dbFormulaSchemeDefine.AutoExecute;

            ret.Description = dbFormulaSchemeDefine.Description;

            ret.ID = dbFormulaSchemeDefine.ID;

            ret.ListInMenu = dbFormulaSchemeDefine.ListInMenu;

            ret.Order = dbFormulaSchemeDefine.Order;

            ret.TaskID = dbFormulaSchemeDefine.TaskID;

            ret.Title = dbFormulaSchemeDefine.Title;

            ret.UseBalance = dbFormulaSchemeDefine.UseBalance;

            ret.UseCalculate = dbFormulaSchemeDefine.UseCalculate;

            ret.UseCheck = dbFormulaSchemeDefine.UseCheck;

            ret.UseFinacialExtract = dbFormulaSchemeDefine.UseFinacialExtract;

            ret.ServerCode = dbFormulaSchemeDefine.ServerCode;
            return ret;
        }

        /// <summary>
        /// Builds a FormulaService formula proxy. CheckType goes through EnumConvert, while
        /// SubmitCheckStrategy is cast by number. Expression, DataItems and AdjustItems are copied
        /// without being parsed or checked. There is no null check on the argument.
        /// </summary>
        public static Webservice.FormulaService.FormulaDefine ToWsFormulaDefine(Definitions.FormulaDefine dbFormulaDefine)
        {
            FormulaService.FormulaDefine ret = new CaltaFen.ROL.Client.Webservice.FormulaService.FormulaDefine();
            ret.AdjustItems = dbFormulaDefine.AdjustItems;

            ret.AutoExecute = dbFormulaDefine.AutoExecute;
            ret.CheckType = EnumConvert.ToWSFormulaCheckKind(dbFormulaDefine.CheckType);
            ret.Code = dbFormulaDefine.Code;

            ret.DataItems = dbFormulaDefine.DataItems;

            ret.Description = dbFormulaDefine.Description;

            ret.Expression = dbFormulaDefine.Expression;

            ret.FormID = dbFormulaDefine.FormID;

            ret.ID = dbFormulaDefine.ID;

            ret.Order = dbFormulaDefine.Order;

            ret.SchemeID = dbFormulaDefine.SchemeID;

            ret.Title = dbFormulaDefine.Title;

            ret.UseBalance = dbFormulaDefine.UseBalance;

            ret.UseCalculate = dbFormulaDefine.UseCalculate;

            ret.ServerCode = dbFormulaDefine.ServerCode;

            ret.FormulaLevelCode = dbFormulaDefine.FormulaLevelCode;

            // The local value is first turned into a byte and then into the proxy enum, so the
            // member chosen is the one with the same number, whatever its name. For example, a
            // local value numbered 2 becomes the proxy member numbered 2. If a value were above
            // 255, the unchecked byte cast would keep only its low eight bits, so 257 would arrive
            // as 1.
            ret.SubmitCheckStrategy =
                (FormulaService.SubmitCheckStrategy)((byte)dbFormulaDefine.SubmitCheckStrategy);

            return ret;
        }

        /// <summary>
        /// Copies a print template into the PrintTempletService proxy. PrintData, PrintLabels and
        /// BigDataChanged are assigned as they are. FormId and TempletGroupId are plain values, so
        /// no form or group is looked up. There is no null check, and ToDBPrintTemplet reads the
        /// same nine properties back.
        /// </summary>
        public static Webservice.PrintTempletService.PrintTemplet ToWSPrintTemplet(Definitions.PrintTemplet dbPrintTemplet)
        {
            PrintTempletService.PrintTemplet ret = new CaltaFen.ROL.Client.Webservice.PrintTempletService.PrintTemplet();
            ret.ID = dbPrintTemplet.ID;

            ret.FormId = dbPrintTemplet.FormId;

            ret.Order = dbPrintTemplet.Order;

            ret.PrintData = dbPrintTemplet.PrintData;

            ret.PrintLabels = dbPrintTemplet.PrintLabels;

            ret.TempletGroupId = dbPrintTemplet.TempletGroupId;

            ret.Title = dbPrintTemplet.Title;

            ret.ServerCode = dbPrintTemplet.ServerCode;

            ret.BigDataChanged = dbPrintTemplet.BigDataChanged;

            return ret;
        }
        /// <summary>
        /// Print template array form. The argument must be non-null. Each element goes through
        /// ToWSPrintTemplet in order, and an empty input returns a new empty array.
        /// </summary>
        public static Webservice.PrintTempletService.PrintTemplet[] ToWSPrintTemplets(Definitions.PrintTemplet[] dbPrintTemplets)
        {
            if (dbPrintTemplets.Length > 0)
            {
                PrintTempletService.PrintTemplet[] ret = new CaltaFen.ROL.Client.Webservice.PrintTempletService.PrintTemplet[dbPrintTemplets.Length];
                for (int index = 0; index < dbPrintTemplets.Length; index++)
                {
                    ret[index] = ToWSPrintTemplet(dbPrintTemplets[index]);
                }
                return ret;
            }
            else
            {
                return new Webservice.PrintTempletService.PrintTemplet[] { };
            }
        }

        /// <summary>
        /// Copies a print template group into the proxy, including its own PrintData,
        /// ActiveCondition and GatherCoverData. No enums are involved. ToDBPrintTempletGroup reads
        /// back the same thirteen properties. A null argument fails on the first read.
        /// </summary>
        public static Webservice.PrintTempletService.PrintTempletGroup ToWSPrintTempletGroup(Definitions.PrintTempletGroup dbPrintTempletGroup)
        {
            PrintTempletService.PrintTempletGroup ret = new CaltaFen.ROL.Client.Webservice.PrintTempletService.PrintTempletGroup();
            ret.ID = dbPrintTempletGroup.ID;

            ret.Order = dbPrintTempletGroup.Order;

            ret.Title = dbPrintTempletGroup.Title;

            ret.CurGroup = dbPrintTempletGroup.CurGroup;

            ret.Description = dbPrintTempletGroup.Description;

            ret.ParentID = dbPrintTempletGroup.ParentID;

            ret.Version = dbPrintTempletGroup.Version;

            ret.PrintData = dbPrintTempletGroup.PrintData;

            ret.ServerCode = dbPrintTempletGroup.ServerCode;

            ret.ActiveCondition = dbPrintTempletGroup.ActiveCondition;

            ret.BigDataChanged = dbPrintTempletGroup.BigDataChanged;

            ret.GatherCoverData = dbPrintTempletGroup.GatherCoverData;

            ret.TaskId = dbPrintTempletGroup.TaskId;

            return ret;
        }

        /// <summary>
        /// Shares its name with the print template array method above. The compiler picks this one
        /// for an array of PrintTempletGroup. Each element goes through ToWSPrintTempletGroup, the
        /// argument must not be null, and an empty input yields a new empty array.
        /// </summary>
        public static Webservice.PrintTempletService.PrintTempletGroup[] ToWSPrintTemplets(Definitions.PrintTempletGroup[] dbPrintTempletGroups)
        {
            if (dbPrintTempletGroups.Length > 0)
            {
                PrintTempletService.PrintTempletGroup[] ret = new CaltaFen.ROL.Client.Webservice.PrintTempletService.PrintTempletGroup[dbPrintTempletGroups.Length];
                for (int index = 0; index < dbPrintTempletGroups.Length; index++)
                {
                    ret[index] = ToWSPrintTempletGroup(dbPrintTempletGroups[index]);
                }
                return ret;
            }
            else
            {
                return new Webservice.PrintTempletService.PrintTempletGroup[] { };
            }
        }

        #region 转换到数据库对象

        /// <summary>
        /// Builds a local form from the proxy. A null proxy gives null. FormType goes through
        /// EnumConvert, as in ToWSFormDefine.
        /// </summary>
        public static Definitions.FormDefine ToDBFormDefine(Webservice.FormService.FormDefine wsForm)
        {
            if (wsForm == null)
            {
                return null;
            }
            Definitions.FormDefine ret = new Definitions.FormDefine();

            ret.ID = wsForm.ID;

            ret.ActiveCondition = wsForm.ActiveCondition;


            ret.BinaryData = wsForm.BinaryData;


            // Code is assigned only when the proxy sends a non-null value. A null Code therefore
            // leaves the value the new local form already had instead of overwriting it with null.
            // The field and table converters use the same guard.
            if (wsForm.Code != null)
            {
                ret.Code = wsForm.Code;
            }


            ret.Description = wsForm.Description;


            ret.FillingGuide = wsForm.FillingGuide;


            ret.FormType = EnumConvert.ToDBFormType(wsForm.FormType);


            ret.MeasureUnit = wsForm.MeasureUnit;


            ret.SerialNumber = wsForm.SerialNumber;


            ret.SubTitle = wsForm.SubTitle;


            ret.TextData = wsForm.TextData;


            ret.VersionFlag = wsForm.VersionFlag;


            ret.Title = wsForm.Title;


            ret.XlsData = wsForm.XlsData;


            ret.Order = wsForm.Order;


            ret.TaskId = wsForm.TaskId;


            ret.ServerCode = wsForm.ServerCode;

            ret.FormulaShare = wsForm.FormulaShare;

            ret.FetchCondition = wsForm.FetchCondition;

            ret.AnalData = wsForm.AnalData;

            ret.BigDataChanged = wsForm.BigDataChanged;

            return ret;
        }

        /// <summary>
        /// This ToDB array method accepts null and returns null, so a missing array stays
        /// distinguishable from an empty one. An empty input gives a new empty array. A null
        /// element becomes a null entry, because ToDBFormDefine returns null for it.
        /// </summary>
        public static Definitions.FormDefine[] ToDBFormDefines(Webservice.FormService.FormDefine[] wsForms)
        {
            if (wsForms == null)
            {
                return null;
            }
            if (wsForms.Length > 0)
            {
                Definitions.FormDefine[] ret = new CaltaFen.ROL.Definitions.FormDefine[wsForms.Length];
                for (int index = 0; index < wsForms.Length; index++)
                {
                    ret[index] = ToDBFormDefine(wsForms[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.FormDefine[] { };
            }
        }

        /// <summary>
        /// Reverse of ToWSFormGroup. A null proxy returns null; otherwise the eight properties are
        /// copied unchanged, with ParentID kept as a plain value.
        /// </summary>
        public static Definitions.FormGroup ToDBFormGroup(Webservice.FormService.FormGroup wsGroup)
        {
            if (wsGroup == null)
            {
                return null;
            }
            Definitions.FormGroup ret = new Definitions.FormGroup();
            ret.Description = wsGroup.Description;

            ret.ID = wsGroup.ID;

            ret.Order = wsGroup.Order;
            ret.ParentID = wsGroup.ParentID;
            ret.Title = wsGroup.Title;
            ret.TaskId = wsGroup.TaskId;
            ret.ServerCode = wsGroup.ServerCode;

            ret.FetchCondition = wsGroup.FetchCondition;
            return ret;
        }

        /// <summary>
        /// Null returns null, and an empty input returns a new empty array. Otherwise each proxy
        /// group goes through ToDBFormGroup at the same index, so null elements become null
        /// entries.
        /// </summary>
        public static Definitions.FormGroup[] ToDBFormGroups(Webservice.FormService.FormGroup[] wsGroups)
        {
            if (wsGroups == null)
            {
                return null;
            }
            if (wsGroups.Length > 0)
            {
                Definitions.FormGroup[] ret = new CaltaFen.ROL.Definitions.FormGroup[wsGroups.Length];
                for (int index = 0; index < wsGroups.Length; index++)
                {
                    ret[index] = ToDBFormGroup(wsGroups[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.FormGroup[] { };
            }
        }

        /// <summary>
        /// Reverse of ToWSDataLink, returning null for a null proxy. EditMode is mapped back
        /// through EnumConvert. EnumStyle is converted by number instead, as explained below. The
        /// row and column condition flags and FilterEnumItemByAuthority are copied like the other
        /// properties.
        /// </summary>
        public static Definitions.DataLinkDefine ToDBDataLink(Webservice.FormService.DataLinkDefine wsDataLink)
        {
            if (wsDataLink == null)
            {
                return null;
            }
            Definitions.DataLinkDefine ret = new Definitions.DataLinkDefine();
            ret.BindingExpression = wsDataLink.BindingExpression;

            ret.ColNum = wsDataLink.ColNum;

            ret.DataRegionID = wsDataLink.DataRegionID;

            ret.EditMode = EnumConvert.ToDBDataLinkEditMode (wsDataLink.EditMode);
            ret.ID = wsDataLink.ID;

            ret.LinkExpression = wsDataLink.LinkExpression;

            ret.Order = wsDataLink.Order;

            ret.PosX = wsDataLink.PosX;

            ret.PosY = wsDataLink.PosY;

            ret.RowNum = wsDataLink.RowNum;

            ret.RuntimeInfo = wsDataLink.RuntimeInfo;

            ret.SelectorViewID = wsDataLink.SelectorViewID;

            ret.Title = wsDataLink.Title;

            // EnumStyle is cast through byte, so the proxy member numbered 1 becomes the local
            // member numbered 1. This picks the right member only while the two enums keep the
            // same numbering. A value above 255 would keep only its low eight bits.
            ret.EnumStyle = (Definitions.DataLinkEnumStyle)((byte)wsDataLink.EnumStyle);
            ret.FormMaked = wsDataLink.FormMaked;

            ret.ServerCode = wsDataLink.ServerCode;
            //新增两个属性，2009-11-24
            ret.UseColCond = wsDataLink.UseColCond;
            ret.UseRowCond = wsDataLink.UseRowCond;

            ret.FilterEnumItemByAuthority =wsDataLink.FilterEnumItemByAuthority;

            return ret;
        }


        /// <summary>
        /// Converts a FormService enum set object, which bundles a data link with a table, field
        /// and form, into the local EnumSetObject. It can share its name with the data link
        /// converter because the parameter types differ. Only the outer argument is checked for
        /// null. The proxy's DataLink, Table, Field and Form are dereferenced directly, and the new
        /// local object's parts are written into rather than created, so all of them must already
        /// exist.
        /// </summary>
        public static Definitions.Common.EnumSetObject ToDBDataLink(Webservice.FormService.EnumSetObject wsDataLink)
        {
            if (wsDataLink == null)
            {
                return null;
            }
            Definitions.Common.EnumSetObject ret = new Definitions.Common.EnumSetObject();

            #region 枚举设置对象
            // The data link part copies the same properties as the plain ToDBDataLink, including
            // the byte cast for EnumStyle, but into ret.DataLink. A change to one data link
            // mapping needs the same change here.
            ret.DataLink.BindingExpression = wsDataLink.DataLink.BindingExpression;

            ret.DataLink.ColNum = wsDataLink.DataLink.ColNum;

            ret.DataLink.DataRegionID = wsDataLink.DataLink.DataRegionID;

            ret.DataLink.EditMode = EnumConvert.ToDBDataLinkEditMode(wsDataLink.DataLink.EditMode);
            ret.DataLink.ID = wsDataLink.DataLink.ID;

            ret.DataLink.LinkExpression = wsDataLink.DataLink.LinkExpression;

            ret.DataLink.Order = wsDataLink.DataLink.Order;

            ret.DataLink.PosX = wsDataLink.DataLink.PosX;

            ret.DataLink.PosY = wsDataLink.DataLink.PosY;

            ret.DataLink.RowNum = wsDataLink.DataLink.RowNum;

            ret.DataLink.RuntimeInfo = wsDataLink.DataLink.RuntimeInfo;

            ret.DataLink.SelectorViewID = wsDataLink.DataLink.SelectorViewID;

            ret.DataLink.Title = wsDataLink.DataLink.Title;

            ret.DataLink.EnumStyle = (Definitions.DataLinkEnumStyle)((byte)wsDataLink.DataLink.EnumStyle);
            ret.DataLink.FormMaked = wsDataLink.DataLink.FormMaked;

            ret.DataLink.ServerCode = wsDataLink.DataLink.ServerCode;
            //新增两个属性2009-11-25
            ret.DataLink.UseColCond = wsDataLink.DataLink.UseColCond;
            ret.DataLink.UseRowCond = wsDataLink.DataLink.UseRowCond;

            //新增一个枚举过滤器属性
            ret.DataLink.FilterEnumItemByAuthority =wsDataLink.DataLink.FilterEnumItemByAuthority;
            #endregion

            #region 表

            // Of the table, field and form, only one property each is carried: the table's Title,
            // the field's Code and the form's Code. All other members of those local parts keep
            // the values they had after the EnumSetObject was constructed.
            ret.Table.Title = wsDataLink.Table.Title;

            #endregion

            #region 字段
            ret.Field.Code = wsDataLink.Field.Code;
            #endregion

            #region 窗体

            ret.Form.Code = wsDataLink.Form.Code;

            #endregion

            return ret;
        }

        /// <summary>
        /// The compiler chooses between the two ToDBDataLinks overloads by the element type of the
        /// array. This one converts plain data links. Null returns null, an empty input returns a
        /// new empty array, and each element goes through the DataLinkDefine form of ToDBDataLink.
        /// </summary>
        public static Definitions.DataLinkDefine[] ToDBDataLinks(Webservice.FormService.DataLinkDefine[] wsDataLinks)
        {
            if (wsDataLinks == null)
            {
                return null;
            }
            if (wsDataLinks.Length > 0)
            {
                Definitions.DataLinkDefine[] ret = new CaltaFen.ROL.Definitions.DataLinkDefine[wsDataLinks.Length];
                for (int index = 0; index < wsDataLinks.Length; index++)
                {
                    ret[index] = ToDBDataLink(wsDataLinks[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.DataLinkDefine[] { };
            }
        }


        /// <summary>
        /// Overload for enum set objects. Each element goes to the EnumSetObject form of
        /// ToDBDataLink, so a null element becomes a null entry. A null array gives null, and an
        /// empty one gives a new empty array.
        /// </summary>
        public static Definitions.Common.EnumSetObject[] ToDBDataLinks(Webservice.FormService.EnumSetObject[] wsDataLinks)
        {
            if (wsDataLinks == null)
            {
                return null;
            }
            if (wsDataLinks.Length > 0)
            {
                Definitions.Common.EnumSetObject[] ret = new Definitions.Common.EnumSetObject[wsDataLinks.Length];
                for (int index = 0; index < wsDataLinks.Length; index++)
                {
                    ret[index] = ToDBDataLink(wsDataLinks[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.Common.EnumSetObject[] { };
            }
        }

        /// <summary>
        /// Reverse of ToWSDataRegion. Null gives null, RegionKind is mapped back through
        /// EnumConvert, and the bounds and other properties are copied unchanged.
        /// </summary>
        public static Definitions.DataRegionDefine ToDBDataRegion(Webservice.FormService.DataRegionDefine wsDataRegion)
        {
            if (wsDataRegion == null)
            {
                return null;
            }
            Definitions.DataRegionDefine ret = new CaltaFen.ROL.Definitions.DataRegionDefine();
            ret.BindingExpression = wsDataRegion.BindingExpression;

            ret.FilterCondition = wsDataRegion.FilterCondition;

            ret.FormHasDataProof = wsDataRegion.FormHasDataProof;

            ret.FormID = wsDataRegion.FormID;

            ret.FullDeleteByForm = wsDataRegion.FullDeleteByForm;

            ret.ID = wsDataRegion.ID;

            ret.InputOrderFieldID = wsDataRegion.InputOrderFieldID;

            ret.ListPageSize = wsDataRegion.ListPageSize;

            ret.Order = wsDataRegion.Order;

            ret.RegionBottom = wsDataRegion.RegionBottom;
            ret.RegionKind = EnumConvert.ToDBDataRegionKind(wsDataRegion.RegionKind);
            ret.RegionLeft = wsDataRegion.RegionLeft;

            ret.RegionRight = wsDataRegion.RegionRight;

            ret.RegionTop = wsDataRegion.RegionTop;

            ret.RowsInFloatRegion = wsDataRegion.RowsInFloatRegion;

            ret.SingleTableID = wsDataRegion.SingleTableID;

            ret.SortFieldsList = wsDataRegion.SortFieldsList;

            ret.Title = wsDataRegion.Title;

            ret.GetherSetting = wsDataRegion.GetherSetting;
            ret.GatherFields = wsDataRegion.GatherFields;
            ret.ServerCode = wsDataRegion.ServerCode;
            ret.CardInputFormID = wsDataRegion.CardInputFormID;
            return ret;
        }

        /// <summary>
        /// Null returns null, and an empty input returns a new empty array. Otherwise each region
        /// goes through ToDBDataRegion at the same index.
        /// </summary>
        public static Definitions.DataRegionDefine[] ToDBDataRegions(Webservice.FormService.DataRegionDefine[] wsDataRegions)
        {
            if (wsDataRegions == null)
            {
                return null;
            }
            if (wsDataRegions.Length > 0)
            {
                Definitions.DataRegionDefine[] ret = new CaltaFen.ROL.Definitions.DataRegionDefine[wsDataRegions.Length];
                for (int index = 0; index < wsDataRegions.Length; index++)
                {
                    ret[index] = ToDBDataRegion(wsDataRegions[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.DataRegionDefine[] { };
            }
        }

        /// <summary>
        /// Reverse of ToWSFieldGroup. Null gives null; otherwise the six properties are copied
        /// unchanged.
        /// </summary>
        public static Definitions.FieldGroup ToDBFieldGroup(Webservice.DataService.FieldGroup wsFieldGroup)
        {
            if (wsFieldGroup == null)
            {
                return null;
            }
            Definitions.FieldGroup ret = new Definitions.FieldGroup();
            ret.ID = wsFieldGroup.ID;

            ret.ParentID = wsFieldGroup.ParentID;

            ret.Title = wsFieldGroup.Title;

            ret.Description = wsFieldGroup.Description;

            ret.Order = wsFieldGroup.Order;

            ret.ServerCode = wsFieldGroup.ServerCode;
            return ret;
        }


        /// <summary>
        /// Null returns null, an empty input returns a new empty array, and each element is
        /// converted by ToDBFieldGroup.
        /// </summary>
        public static Definitions.FieldGroup[] ToDBFieldGroups(Webservice.DataService.FieldGroup[] wsFieldGroups)
        {
            if (wsFieldGroups == null)
            {
                return null;
            }
            if (wsFieldGroups.Length > 0)
            {
                Definitions.FieldGroup[] ret = new CaltaFen.ROL.Definitions.FieldGroup[wsFieldGroups.Length];
                for (int index = 0; index < wsFieldGroups.Length; index++)
                {
                    ret[index] = ToDBFieldGroup(wsFieldGroups[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.FieldGroup[] { };
            }
        }

        /// <summary>
        /// Reverse of ToWSFieldDefine for the DataService proxy. Null gives null, Code is copied
        /// only when non-null, and Type, ValueType and GatherType go back through the ToDB
        /// converters of EnumConvert. An overload below takes the CommonService field proxy and
        /// runs the same steps, and the compiler picks between them by argument type.
        /// </summary>
        public static Definitions.FieldDefine ToDBFieldDefine(Webservice.DataService.FieldDefine wsFieldDefine)
        {
            if (wsFieldDefine == null)
            {
                return null;
            }
            Definitions.FieldDefine ret = new Definitions.FieldDefine();
            ret.ID = wsFieldDefine.ID;

            ret.Title = wsFieldDefine.Title;

            if (wsFieldDefine.Code != null)
            {
                ret.Code = wsFieldDefine.Code;
            }

            ret.Description = wsFieldDefine.Description;

            ret.Type = EnumConvert.ToDBFieldType(wsFieldDefine.Type);
            ret.Size = wsFieldDefine.Size;

            ret.Nullable = wsFieldDefine.Nullable;

            ret.FixedSize = wsFieldDefine.FixedSize;

            ret.GlobalUnique = wsFieldDefine.GlobalUnique;

            ret.Temporary = wsFieldDefine.Temporary;

            ret.IsMoneyMeasure = wsFieldDefine.IsMoneyMeasure;

            ret.NeedSynchronize = wsFieldDefine.NeedSynchronize;

            ret.FractionDigits = wsFieldDefine.FractionDigits;

            ret.ValueType = EnumConvert.ToDBFieldValueType(wsFieldDefine.ValueType);

            ret.GatherType = EnumConvert.ToDBFieldGatherType(wsFieldDefine.GatherType);

            ret.AllowUndDeineCode = wsFieldDefine.AllowUndDeineCode;

            ret.AllowMultSelect = wsFieldDefine.AllowMultSelect;

            ret.AllowNotLeafNodeRefer = wsFieldDefine.AllowNotLeafNodeRefer;

            ret.ShowFormat = wsFieldDefine.ShowFormat;

            ret.DefaultValue = wsFieldDefine.DefaultValue;

            ret.Verification = wsFieldDefine.Verification;

            ret.Calculation = wsFieldDefine.Calculation;

            ret.OwnerTableID = wsFieldDefine.OwnerTableID;

            ret.ReferField = wsFieldDefine.ReferField;

            ret.TableName = wsFieldDefine.TableName;

            ret.FieldName = wsFieldDefine.FieldName;

            ret.Order = wsFieldDefine.Order;

            ret.ServerCode = wsFieldDefine.ServerCode;
            return ret;
        }

        /// <summary>
        /// Null returns null, and an empty input returns a new empty array. Otherwise each
        /// DataService field goes through the matching ToDBFieldDefine overload.
        /// </summary>
        public static Definitions.FieldDefine[] ToDBFieldDefines(Webservice.DataService.FieldDefine[] wsFieldDefines)
        {
            if (wsFieldDefines == null)
            {
                return null;
            }
            if (wsFieldDefines.Length > 0)
            {
                Definitions.FieldDefine[] ret = new Definitions.FieldDefine[wsFieldDefines.Length];
                for (int index = 0; index < wsFieldDefines.Length; index++)
                {
                    ret[index] = ToDBFieldDefine(wsFieldDefines[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.FieldDefine[] { };
            }
        }

        /// <summary>
        /// Same body as the DataService overload, line for line, but reading the CommonService
        /// field proxy. The EnumConvert calls have the same names as in that overload but receive
        /// CommonService values, so both overloads give the same local shape.
        /// </summary>
        public static Definitions.FieldDefine ToDBFieldDefine(Webservice.CommonService.FieldDefine wsFieldDefine)
        {
            if (wsFieldDefine == null)
            {
                return null;
            }
            Definitions.FieldDefine ret = new Definitions.FieldDefine();
            ret.ID = wsFieldDefine.ID;

            ret.Title = wsFieldDefine.Title;

            if (wsFieldDefine.Code != null)
            {
                ret.Code = wsFieldDefine.Code;
            }

            ret.Description = wsFieldDefine.Description;

            ret.Type = EnumConvert.ToDBFieldType(wsFieldDefine.Type);
            ret.Size = wsFieldDefine.Size;

            ret.Nullable = wsFieldDefine.Nullable;

            ret.FixedSize = wsFieldDefine.FixedSize;

            ret.GlobalUnique = wsFieldDefine.GlobalUnique;

            ret.Temporary = wsFieldDefine.Temporary;

            ret.IsMoneyMeasure = wsFieldDefine.IsMoneyMeasure;

            ret.NeedSynchronize = wsFieldDefine.NeedSynchronize;

            ret.FractionDigits = wsFieldDefine.FractionDigits;

            ret.ValueType = EnumConvert.ToDBFieldValueType(wsFieldDefine.ValueType);

            ret.GatherType = EnumConvert.ToDBFieldGatherType(wsFieldDefine.GatherType);

            ret.AllowUndDeineCode = wsFieldDefine.AllowUndDeineCode;

            ret.AllowMultSelect = wsFieldDefine.AllowMultSelect;

            ret.AllowNotLeafNodeRefer = wsFieldDefine.AllowNotLeafNodeRefer;

            ret.ShowFormat = wsFieldDefine.ShowFormat;

            ret.DefaultValue = wsFieldDefine.DefaultValue;

            ret.Verification = wsFieldDefine.Verification;

            ret.Calculation = wsFieldDefine.Calculation;

            ret.OwnerTableID = wsFieldDefine.OwnerTableID;

            ret.ReferField = wsFieldDefine.ReferField;

            ret.TableName = wsFieldDefine.TableName;

            ret.FieldName = wsFieldDefine.FieldName;

            ret.Order = wsFieldDefine.Order;

            ret.ServerCode = wsFieldDefine.ServerCode;
            return ret;
        }

        /// <summary>
        /// CommonService field array form. Null gives null, empty gives a new empty array, and each
        /// element goes through the CommonService overload of ToDBFieldDefine.
        /// </summary>
        public static Definitions.FieldDefine[] ToDBFieldDefines(Webservice.CommonService.FieldDefine[] wsFieldDefines)
        {
            if (wsFieldDefines == null)
            {
                return null;
            }
            if (wsFieldDefines.Length > 0)
            {
                Definitions.FieldDefine[] ret = new Definitions.FieldDefine[wsFieldDefines.Length];
                for (int index = 0; index < wsFieldDefines.Length; index++)
                {
                    ret[index] = ToDBFieldDefine(wsFieldDefines[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.FieldDefine[] { };
            }
        }

        /// <summary>
        /// Reverse of ToWSTableDefine for DataService tables. Null gives null, Code is assigned
        /// only when non-null, and Kind and GatherType are mapped back through EnumConvert. It also
        /// reads AllowBalanceGather and HugeRecord from the proxy.
        /// </summary>
        public static Definitions.TableDefine ToDBTableDefine(Webservice.DataService.TableDefine wsTableDefine)
        {
            if (wsTableDefine == null)
            {
                return null;
            }
            Definitions.TableDefine ret = new Definitions.TableDefine();
            ret.ID = wsTableDefine.ID;

            ret.Title = wsTableDefine.Title;

            ret.Order = wsTableDefine.Order;

            if (wsTableDefine.Code != null)
            {
                ret.Code = wsTableDefine.Code;
            }

            ret.Description = wsTableDefine.Description;

            ret.TableName = wsTableDefine.TableName;

            ret.Kind = EnumConvert.ToDBTableKind(wsTableDefine.Kind);
            ret.UseDataAreas = wsTableDefine.UseDataAreas;

            ret.OwnerGroupID = wsTableDefine.OwnerGroupID;

            ret.GatherType = EnumConvert.ToDBTableGatherType(wsTableDefine.GatherType);
            ret.RowIDFieldID = wsTableDefine.RowIDFieldID;

            ret.PeriodFieldID = wsTableDefine.PeriodFieldID;

            ret.BizKeyFieldsStr = wsTableDefine.BizKeyFieldsStr;

            ret.VersionFlag = wsTableDefine.VersionFlag;

            ret.AllowBalanceGather = wsTableDefine.AllowBalanceGather;

            ret.HugeRecord = wsTableDefine.HugeRecord;

            ret.NeedSynchronize = wsTableDefine.NeedSynchronize;

            ret.SupportDatedVersion = wsTableDefine.SupportDatedVersion;

            ret.DictTreeStruct = wsTableDefine.DictTreeStruct;

            ret.ServerCode = wsTableDefine.ServerCode;
            ret.DimensionName = wsTableDefine.DimensionName;


            ret.DimensionList =wsTableDefine.DimensionList;

            return ret;
        }


        /// <summary>
        /// Null returns null, an empty input returns a new empty array, and each element goes
        /// through ToDBTableDefine at the same index.
        /// </summary>
        public static Definitions.TableDefine[] ToDBTableDefines(Webservice.DataService.TableDefine[] wsTableDefines)
        {
            if (wsTableDefines == null)
            {
                return null;
            }
            if (wsTableDefines.Length > 0)
            {
                Definitions.TableDefine[] ret = new CaltaFen.ROL.Definitions.TableDefine[wsTableDefines.Length];
                for (int index = 0; index < wsTableDefines.Length; index++)
                {
                    ret[index] = ToDBTableDefine(wsTableDefines[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.TableDefine[] { };
            }
        }

        /// <summary>
        /// Reverse of ToWSEntityViewDefine. Null gives null, CacheMode is mapped back through
        /// EnumConvert, and the other seventeen properties are copied unchanged.
        /// </summary>
        public static Definitions.EntityViewDefine ToDBEntityViewDefine(Webservice.EntityViewService.EntityViewDefine wsEntityViewDefine)
        {
            if (wsEntityViewDefine == null)
            {
                return null;
            }
            Definitions.EntityViewDefine ret = new Definitions.EntityViewDefine();
            ret.ID = wsEntityViewDefine.ID;

            ret.Title = wsEntityViewDefine.Title;

            ret.Order = wsEntityViewDefine.Order;

            ret.TableID = wsEntityViewDefine.TableID;

            ret.IconId = wsEntityViewDefine.IconId;

            ret.IsDefault = wsEntityViewDefine.IsDefault;

            ret.CaptionFieldsStr = wsEntityViewDefine.CaptionFieldsStr;

            ret.ParentPointerFieldID = wsEntityViewDefine.ParentPointerFieldID;

            ret.ParentPrefixCodeFieldID = wsEntityViewDefine.ParentPrefixCodeFieldID;

            ret.SortFieldsList = wsEntityViewDefine.SortFieldsList;

            ret.RowFilterExpr = wsEntityViewDefine.RowFilterExpr;

            ret.CacheMode = EnumConvert.ToDBEntityCacheMode(wsEntityViewDefine.CacheMode);
            ret.AllowUserSigns = wsEntityViewDefine.AllowUserSigns;

            ret.ServerCode = wsEntityViewDefine.ServerCode;
            //新加枚举过滤器属性
            ret.EnumItemMappingExp = wsEntityViewDefine.EnumItemMappingExp;

            ret.FilterRowByAuthority = wsEntityViewDefine.FilterRowByAuthority;

            ret.InheritAuthority = wsEntityViewDefine.InheritAuthority;

            ret.ShowCode = wsEntityViewDefine.ShowCode;
            return ret;
        }

        /// <summary>
        /// Named without the DB prefix used by its neighbours, but converts the same way. Null
        /// gives null, an empty input gives a new empty array, and each element goes through
        /// ToDBEntityViewDefine.
        /// </summary>
        public static Definitions.EntityViewDefine[] ToEntityViewDefines(
            Webservice.EntityViewService.EntityViewDefine[] wsEntityViewDefines)
        {
            if (wsEntityViewDefines == null)
            {
                return null;
            }
            if (wsEntityViewDefines.Length > 0)
            {
                Definitions.EntityViewDefine[] ret = new Definitions.EntityViewDefine[wsEntityViewDefines.Length];
                for (int index = 0; index < wsEntityViewDefines.Length; index++)
                {
                    ret[index] = ToDBEntityViewDefine(wsEntityViewDefines[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.EntityViewDefine[] { };
            }
        }


        /// <summary>
        /// Reverse of ToWSTaskDefine. Null gives null, and RunOptions and SubmitCheckLevel are
        /// mapped back through EnumConvert. The period bounds are copied as they arrive.
        /// </summary>
        public static Definitions.TaskDefine ToDBTaskDefine(Webservice.TaskService.TaskDefine wsTaskDefine)
        {
            if (wsTaskDefine == null)
            {
                return null;
            }
            Definitions.TaskDefine ret = new Definitions.TaskDefine();
            ret.ID = wsTaskDefine.ID;

            ret.Order = wsTaskDefine.Order;

            ret.Title = wsTaskDefine.Title;

            ret.Description = wsTaskDefine.Description;

            ret.EntitiesID = wsTaskDefine.EntitiesID;

            ret.FromPeriod = wsTaskDefine.FromPeriod;

            ret.ToPeriod = wsTaskDefine.ToPeriod;

            ret.RunOptions = EnumConvert.ToDBTaskRunOptions(wsTaskDefine.RunOptions);
            ret.WorkingGuide = wsTaskDefine.WorkingGuide;

            ret.TaskSign = wsTaskDefine.TaskSign;

            ret.TaskFileFix = wsTaskDefine.TaskFileFix;

            ret.ServerCode = wsTaskDefine.ServerCode;

            ret.SubmitCheckLevel = EnumConvert.ToDBTaskSubmitCheckLevel(wsTaskDefine.SubmitCheckLevel);

            ret.AnalSoureTaskId = wsTaskDefine.AnalSoureTaskId;

            ret.UseAnal = wsTaskDefine.UseAnal;
            ret.GroupName = wsTaskDefine.GroupName;
            ret.TaskExtensionProperty = wsTaskDefine.TaskExtensionProperty;

            ret.BigDataChanged = wsTaskDefine.BigDataChanged;

            return ret;
        }

        /// <summary>
        /// Null returns null, an empty input returns a new empty array, and each task goes through
        /// ToDBTaskDefine in order.
        /// </summary>
        public static Definitions.TaskDefine[] ToDBTaskDefines(Webservice.TaskService.TaskDefine[] wsTaskDefines)
        {
            if (wsTaskDefines == null)
            {
                return null;
            }
            if (wsTaskDefines.Length > 0)
            {
                Definitions.TaskDefine[] ret = new CaltaFen.ROL.Definitions.TaskDefine[wsTaskDefines.Length];
                for (int index = 0; index < wsTaskDefines.Length; index++)
                {
                    ret[index] = ToDBTaskDefine(wsTaskDefines[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.TaskDefine[] { };
            }
        }

        /// <summary>
        /// Reverse of ToWSFormulaSchemeDefine. Null gives null; otherwise the twelve properties are
        /// copied with no mapping.
        /// </summary>
        public static Definitions.FormulaSchemeDefine ToDBFormulaScheme(Webservice.FormulaService.FormulaSchemeDefine wsFormulaScheme)
        {
            if (wsFormulaScheme == null)
            {
                return null;
            }
            Definitions.FormulaSchemeDefine ret = new Definitions.FormulaSchemeDefine();
            ret.ID = wsFormulaScheme.ID;

            ret.Order = wsFormulaScheme.Order;

            ret.Title = wsFormulaScheme.Title;

            ret.Description = wsFormulaScheme.Description;

            ret.TaskID = wsFormulaScheme.TaskID;

            ret.UseBalance = wsFormulaScheme.UseBalance;

            ret.UseCalculate = wsFormulaScheme.UseCalculate;

            ret.UseCheck = wsFormulaScheme.UseCheck;

            ret.UseFinacialExtract = wsFormulaScheme.UseFinacialExtract;

            ret.ListInMenu = wsFormulaScheme.ListInMenu;

            ret.AutoExecute = wsFormulaScheme.AutoExecute;

            ret.ServerCode = wsFormulaScheme.ServerCode;
            return ret;
        }

        /// <summary>
        /// Null returns null, empty gives a new empty array, and each scheme goes through
        /// ToDBFormulaScheme.
        /// </summary>
        public static Definitions.FormulaSchemeDefine[] ToDBFormulaSchemes(Webservice.FormulaService.FormulaSchemeDefine[] wsFormulaSchemes)
        {
            if (wsFormulaSchemes == null)
            {
                return null;
            }
            if (wsFormulaSchemes.Length > 0)
            {
                Definitions.FormulaSchemeDefine[] ret = new CaltaFen.ROL.Definitions.FormulaSchemeDefine[wsFormulaSchemes.Length];
                for (int index = 0; index < wsFormulaSchemes.Length; index++)
                {
                    ret[index] = ToDBFormulaScheme(wsFormulaSchemes[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.FormulaSchemeDefine[] { };
            }
        }

        /// <summary>
        /// Reverse of ToWsFormulaDefine. Null gives null, CheckType is mapped through EnumConvert,
        /// and SubmitCheckStrategy is cast by number.
        /// </summary>
        public static Definitions.FormulaDefine ToDBFormula(Webservice.FormulaService.FormulaDefine wsFormula)
        {
            if (wsFormula == null)
            {
                return null;
            }
            Definitions.FormulaDefine ret = new Definitions.FormulaDefine();
            ret.AdjustItems = wsFormula.AdjustItems;

            ret.AutoExecute = wsFormula.AutoExecute;

            ret.CheckType = EnumConvert.ToDBFormulaCheckKind(wsFormula.CheckType);
            ret.Code = wsFormula.Code;

            ret.DataItems = wsFormula.DataItems;

            ret.Description = wsFormula.Description;

            ret.Expression = wsFormula.Expression;

            ret.FormID = wsFormula.FormID;

            ret.ID = wsFormula.ID;

            ret.Order = wsFormula.Order;

            ret.SchemeID = wsFormula.SchemeID;

            ret.Title = wsFormula.Title;

            ret.UseBalance = wsFormula.UseBalance;

            ret.UseCalculate = wsFormula.UseCalculate;

            ret.ServerCode = wsFormula.ServerCode;
            ret.FormulaLevelCode = wsFormula.FormulaLevelCode;

            // Same byte cast as in ToWsFormulaDefine, in the other direction. The proxy member
            // numbered 3 becomes the local member numbered 3, so the two SubmitCheckStrategy enums
            // must keep the same numbering.
            ret.SubmitCheckStrategy =
                   (Definitions.SubmitCheckStrategy)((byte)wsFormula.SubmitCheckStrategy);

            return ret;
        }

        /// <summary>
        /// Null returns null, an empty input returns a new empty array, and each formula goes
        /// through ToDBFormula at the same index.
        /// </summary>
        public static Definitions.FormulaDefine[] ToDBFormulas(Webservice.FormulaService.FormulaDefine[] wsFormulas)
        {
            if (wsFormulas == null)
            {
                return null;
            }
            if (wsFormulas.Length > 0)
            {
                Definitions.FormulaDefine[] ret = new Definitions.FormulaDefine[wsFormulas.Length];
                for (int index = 0; index < wsFormulas.Length; index++)
                {
                    ret[index] = ToDBFormula(wsFormulas[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.FormulaDefine[] { };
            }
        }

        /// <summary>
        /// Each service has its own ReturnObject proxy type, so there is one converter per service.
        /// This one, ToDBReturnObjectInFormulaService and ToDBReturnObjectInCommonService all copy
        /// only ErrMessage and HasErr, and return null for null.
        /// </summary>
        public static Definitions.ReturnObject ToDBReturnObjectInDataService(
            Webservice.DataService.ReturnObject wsReturnObject)
        {
            if (wsReturnObject == null)
            {
                return null;
            }
            Definitions.ReturnObject ret = new Definitions.ReturnObject();
            ret.ErrMessage = wsReturnObject.ErrMessage;
            ret.HasErr = wsReturnObject.HasErr;
            return ret;
        }

        /// <summary>
        /// FormulaService variant: null gives null, otherwise ErrMessage and HasErr are copied.
        /// </summary>
        public static Definitions.ReturnObject ToDBReturnObjectInFormulaService(
            Webservice.FormulaService.ReturnObject wsReturnObject)
        {
            if (wsReturnObject == null)
            {
                return null;
            }
            Definitions.ReturnObject ret = new Definitions.ReturnObject();
            ret.ErrMessage = wsReturnObject.ErrMessage;
            ret.HasErr = wsReturnObject.HasErr;
            return ret;
        }

        /// <summary>
        /// There is no null check on the array itself, so a null array fails on Length. Null
        /// elements still become null entries through ToDBTableAuthorityDefine, and an empty input
        /// returns a new empty array.
        /// </summary>
        public static Definitions.TableAuthorityDefine[] ToDBTableAuthorityDefines(TableAuthService.TableAuthorityDefine[] wsTableAuthorityDefines)
        {
            if (wsTableAuthorityDefines.Length > 0)
            {
                Definitions.TableAuthorityDefine[] ret = new Definitions.TableAuthorityDefine[wsTableAuthorityDefines.Length];
                for (int index = 0; index < wsTableAuthorityDefines.Length; index++)
                {
                    ret[index] = ToDBTableAuthorityDefine(wsTableAuthorityDefines[index]);
                }
                return ret;
            }
            else
            {
                return new Definitions.TableAuthorityDefine[] { };
            }
        }
        /// <summary>
        /// Reverse of ToWSTableAuthorityDefine. Null gives null; otherwise the five properties are
        /// copied, with AuthMode mapped back through EnumConvert.
        /// </summary>
        public static Definitions.TableAuthorityDefine ToDBTableAuthorityDefine(TableAuthService.TableAuthorityDefine mOriginalTableAuthDefine)
        {
            if (mOriginalTableAuthDefine == null)
            {
                return null;
            }
            var ret = new Definitions.TableAuthorityDefine();
            ret.TableID = mOriginalTableAuthDefine.TableID;
            ret.AuthMode = EnumConvert.ToDBTableAuthAuthMode(mOriginalTableAuthDefine.AuthMode);
            ret.AuthDeriveFieldsStr = mOriginalTableAuthDefine.AuthDeriveFieldsStr;
            ret.UpdateTime = mOriginalTableAuthDefine.UpdateTime;
            ret.ServerCode = mOriginalTableAuthDefine.ServerCode;
            return ret;
        }


        /// <summary>
        /// Keeps only ID and ParentID of a FormService group definition, and no other property of
        /// the proxy is carried. Null gives null.
        /// </summary>
        public static CaltaFen.ROL.Definitions.GroupDefine ToDBGroupDefine(Webservice.FormService.GroupDefine wsGroupDefine)

        {
            if (wsGroupDefine == null)
            {
                return null;
            }
            CaltaFen.ROL.Definitions.GroupDefine ret = new CaltaFen.ROL.Definitions.GroupDefine();
            ret.ID = wsGroupDefine.ID;
            ret.ParentID = wsGroupDefine.ParentID;
            return ret;
        }


        /// <summary>
        /// Allocates the result straight from the input length, with no null or empty branch. A
        /// zero-length input still yields a zero-length array through the same path, while a null
        /// input fails on Length.
        /// </summary>
        public static CaltaFen.ROL.Definitions.GroupDefine[] ToDBGroupDefines(
            Webservice.FormService.GroupDefine[] wsGroupDefines)
        {
            CaltaFen.ROL.Definitions.GroupDefine[] ret = new CaltaFen.ROL.Definitions.GroupDefine[wsGroupDefines.Length];
            for (int index = 0; index < wsGroupDefines.Length; index++)
            {
                ret[index] = ToDBGroupDefine(wsGroupDefines[index]);
            }
            return ret;
        }


        /// <summary>
        /// Reverse of ToWSPrintTemplet. Null gives null; otherwise the nine properties are copied
        /// unchanged.
        /// </summary>
        public static CaltaFen.ROL.Definitions.PrintTemplet ToDBPrintTemplet(Webservice.PrintTempletService.PrintTemplet wsPrintTemplet)
        {
            if (wsPrintTemplet == null)
            {
                return null;
            }
            CaltaFen.ROL.Definitions.PrintTemplet ret = new CaltaFen.ROL.Definitions.PrintTemplet();
            ret.ID = wsPrintTemplet.ID;

            ret.FormId = wsPrintTemplet.FormId;

            ret.Order = wsPrintTemplet.Order;

            ret.PrintData = wsPrintTemplet.PrintData;

            ret.PrintLabels = wsPrintTemplet.PrintLabels;

            ret.TempletGroupId = wsPrintTemplet.TempletGroupId;

            ret.Title = wsPrintTemplet.Title;

            ret.ServerCode = wsPrintTemplet.ServerCode;

            ret.BigDataChanged = wsPrintTemplet.BigDataChanged;

            return ret;
        }


        /// <summary>
        /// Null returns null, an empty input returns a new empty array, and each template goes
        /// through ToDBPrintTemplet.
        /// </summary>
        public static CaltaFen.ROL.Definitions.PrintTemplet[] ToDBPrintTemplets(Webservice.PrintTempletService.PrintTemplet[] wsPrintTemplets)
        {
            if (wsPrintTemplets == null)
            {
                return null;
            }

            if (wsPrintTemplets.Length > 0)
            {
                CaltaFen.ROL.Definitions.PrintTemplet[] ret = new CaltaFen.ROL.Definitions.PrintTemplet[wsPrintTemplets.Length];
                for (int index = 0; index < wsPrintTemplets.Length; index++)
                {
                    ret[index] = ToDBPrintTemplet(wsPrintTemplets[index]);
                }
                return ret;
            }
            else
            {
                return new CaltaFen.ROL.Definitions.PrintTemplet[] { };
            }
        }

        /// <summary>
        /// The parameter holds the PrintTempletService proxy. Null gives null; otherwise the
        /// thirteen group properties are copied unchanged.
        /// </summary>
        public static CaltaFen.ROL.Definitions.PrintTempletGroup ToDBPrintTempletGroup(Webservice.PrintTempletService.PrintTempletGroup dbPrintTempletGroup)
        {
            if (dbPrintTempletGroup == null)
            {
                return null;
            }
            CaltaFen.ROL.Definitions.PrintTempletGroup ret = new CaltaFen.ROL.Definitions.PrintTempletGroup();
            ret.ID = dbPrintTempletGroup.ID;

            ret.Order = dbPrintTempletGroup.Order;

            ret.Title = dbPrintTempletGroup.Title;

            ret.CurGroup = dbPrintTempletGroup.CurGroup;

            ret.Description = dbPrintTempletGroup.Description;

            ret.ParentID = dbPrintTempletGroup.ParentID;

            ret.Version = dbPrintTempletGroup.Version;

            ret.PrintData = dbPrintTempletGroup.PrintData;

            ret.ServerCode = dbPrintTempletGroup.ServerCode;

            ret.ActiveCondition = dbPrintTempletGroup.ActiveCondition;

            ret.BigDataChanged = dbPrintTempletGroup.BigDataChanged;

            ret.GatherCoverData = dbPrintTempletGroup.GatherCoverData;

            ret.TaskId = dbPrintTempletGroup.TaskId;

            return ret;
        }


        /// <summary>
        /// Overload of ToDBPrintTemplets for group arrays, chosen by element type. Null gives null,
        /// empty gives a new empty array, and each element goes through ToDBPrintTempletGroup.
        /// </summary>
        public static CaltaFen.ROL.Definitions.PrintTempletGroup[] ToDBPrintTemplets(Webservice.PrintTempletService.PrintTempletGroup[] wsPrintTempletGroups)
        {
            if (wsPrintTempletGroups == null)
            {
                return null;
            }

            if (wsPrintTempletGroups.Length > 0)
            {
                CaltaFen.ROL.Definitions.PrintTempletGroup[] ret = new CaltaFen.ROL.Definitions.PrintTempletGroup[wsPrintTempletGroups.Length];
                for (int index = 0; index < wsPrintTempletGroups.Length; index++)
                {
                    ret[index] = ToDBPrintTempletGroup(wsPrintTempletGroups[index]);
                }
                return ret;
            }
            else
            {
                return new CaltaFen.ROL.Definitions.PrintTempletGroup[] { };
            }

        }
        #endregion

        #region TaskDefine
        /// <summary>
        /// Converts a CommonService task proxy straight into a TaskService task proxy, without
        /// passing through the local TaskDefine. RunOptions and SubmitCheckLevel need EnumConvert
        /// because each service declares its own enums. TaskPeriodOffset and UpdateTime are carried
        /// between the two proxies along with the common task properties. Null gives null.
        /// </summary>
        public static Webservice.TaskService.TaskDefine ToTSTaskDefine(Webservice.CommonService.TaskDefine TSTaskDefine)
        {
            if (TSTaskDefine == null)
            {
                return null;
            }
            var ret = new TaskService.TaskDefine();

            ret.Description = TSTaskDefine.Description;
            ret.EntitiesID = TSTaskDefine.EntitiesID;
            ret.FromPeriod = TSTaskDefine.FromPeriod;
            ret.ID = TSTaskDefine.ID;
            ret.Order = TSTaskDefine.Order;
            ret.RunOptions = EnumConvert.ToTSTaskRunOptions(TSTaskDefine.RunOptions);
            ret.ServerCode = TSTaskDefine.ServerCode;
            ret.SubmitCheckLevel = EnumConvert.ToTSTaskSubmitCheckLevel(TSTaskDefine.SubmitCheckLevel);
            ret.TaskFileFix = TSTaskDefine.TaskFileFix;
            ret.TaskPeriodOffset = TSTaskDefine.TaskPeriodOffset;
            ret.TaskSign = TSTaskDefine.TaskSign;
            ret.Title = TSTaskDefine.Title;
            ret.ToPeriod = TSTaskDefine.ToPeriod;
            ret.UpdateTime = TSTaskDefine.UpdateTime;
            ret.WorkingGuide = TSTaskDefine.WorkingGuide;
            ret.ServerCode = TSTaskDefine.ServerCode;
            ret.AnalSoureTaskId = TSTaskDefine.AnalSoureTaskId;
            ret.UseAnal = TSTaskDefine.UseAnal;
            ret.GroupName = TSTaskDefine.GroupName;
            ret.TaskExtensionProperty = TSTaskDefine.TaskExtensionProperty;

            ret.BigDataChanged = TSTaskDefine.BigDataChanged;

            return ret;
        }


        /// <summary>
        /// Reverse of ToTSTaskDefine, from the TaskService proxy to the CommonService proxy. It
        /// uses the EnumConvert methods named with FormTaskService for RunOptions and
        /// SubmitCheckLevel. Null gives null.
        /// </summary>
        public static Webservice.CommonService.TaskDefine ToCSTaskDefine(Webservice.TaskService.TaskDefine CSTaskDefine)
        {
            if (CSTaskDefine == null)
            {
                return null;
            }
            var ret = new CommonService.TaskDefine();

            ret.Description = CSTaskDefine.Description;
            ret.EntitiesID = CSTaskDefine.EntitiesID;
            ret.FromPeriod = CSTaskDefine.FromPeriod;
            ret.ID = CSTaskDefine.ID;
            ret.Order = CSTaskDefine.Order;
            ret.RunOptions = EnumConvert.ToWSTaskRunOptionsFormTaskService(CSTaskDefine.RunOptions);
            ret.ServerCode = CSTaskDefine.ServerCode;
            ret.SubmitCheckLevel = EnumConvert.ToWSSubmitCheckLevelFormTaskService(CSTaskDefine.SubmitCheckLevel);
            ret.TaskFileFix = CSTaskDefine.TaskFileFix;
            ret.TaskPeriodOffset = CSTaskDefine.TaskPeriodOffset;
            ret.TaskSign = CSTaskDefine.TaskSign;
            ret.Title = CSTaskDefine.Title;
            ret.ToPeriod = CSTaskDefine.ToPeriod;
            ret.UpdateTime = CSTaskDefine.UpdateTime;
            ret.WorkingGuide = CSTaskDefine.WorkingGuide;
            ret.ServerCode = CSTaskDefine.ServerCode;
            ret.AnalSoureTaskId = CSTaskDefine.AnalSoureTaskId;
            ret.UseAnal = CSTaskDefine.UseAnal;
            ret.GroupName = CSTaskDefine.GroupName;
            ret.TaskExtensionProperty = CSTaskDefine.TaskExtensionProperty;

            ret.BigDataChanged = CSTaskDefine.BigDataChanged;

            return ret;
        }


        /// <summary>
        /// Overload of ToCSTaskDefine for a local task, chosen by argument type. RunOptions goes
        /// through ToWCTaskRunOptions and SubmitCheckLevel through ToCSTaskSubmitCheckLevel.
        /// TaskPeriodOffset is copied from the local task, and null gives null.
        /// </summary>
        public static Webservice.CommonService.TaskDefine ToCSTaskDefine(Definitions.TaskDefine dbTaskDefine)
        {
            if (dbTaskDefine == null)
            {
                return null;
            }
            var ret = new CommonService.TaskDefine();

            ret.ID = dbTaskDefine.ID;

            ret.Order = dbTaskDefine.Order;

            ret.Title = dbTaskDefine.Title;

            ret.Description = dbTaskDefine.Description;

            ret.EntitiesID = dbTaskDefine.EntitiesID;

            ret.FromPeriod = dbTaskDefine.FromPeriod;

            ret.ToPeriod = dbTaskDefine.ToPeriod;

            ret.RunOptions = EnumConvert.ToWCTaskRunOptions(dbTaskDefine.RunOptions);
            ret.WorkingGuide = dbTaskDefine.WorkingGuide;

            ret.TaskSign = dbTaskDefine.TaskSign;

            ret.TaskFileFix = dbTaskDefine.TaskFileFix;

            ret.ServerCode = dbTaskDefine.ServerCode;

            ret.UseAnal = dbTaskDefine.UseAnal;

            ret.AnalSoureTaskId = dbTaskDefine.AnalSoureTaskId;

            ret.TaskPeriodOffset = dbTaskDefine.TaskPeriodOffset;

            ret.SubmitCheckLevel = EnumConvert.ToCSTaskSubmitCheckLevel(dbTaskDefine.SubmitCheckLevel);
            ret.GroupName = dbTaskDefine.GroupName;
            ret.TaskExtensionProperty = dbTaskDefine.TaskExtensionProperty;

            ret.BigDataChanged = dbTaskDefine.BigDataChanged;

            return ret;
        }

        /// <summary>
        /// Null returns null, an empty input returns a new empty array, and each local task goes
        /// through the Definitions overload of ToCSTaskDefine.
        /// </summary>
        public static Webservice.CommonService.TaskDefine[] ToCSTaskDefines(Definitions.TaskDefine[] dbTaskDefines)
        {
            if (dbTaskDefines == null)
            {
                return null;
            }
            if (dbTaskDefines.Length > 0)
            {
                CommonService.TaskDefine[] ret = new CaltaFen.ROL.Client.Webservice.CommonService.TaskDefine[dbTaskDefines.Length];
                for (int index = 0; index < dbTaskDefines.Length; index++)
                {
                    ret[index] = ToCSTaskDefine(dbTaskDefines[index]);
                }
                return ret;
            }
            else
            {
                return new Client.Webservice.CommonService.TaskDefine[] { };
            }
        }

        #endregion

        #region DataAreaDefine
        /// <summary>
        /// Builds a CommonService data area. A null argument gives null. AreaType is cast by its
        /// number, without an enum converter.
        /// </summary>
        public static Webservice.CommonService.DataAreaDefine ToCSDataAreaDefine(Definitions.DataAreaDefine DBDataAreaDefine)
        {
            if (DBDataAreaDefine == null)
            {
                return null;
            }
            var ret = new CommonService.DataAreaDefine();
            // The cast keeps the number. A local AreaType numbered 3 becomes the CommonService
            // member numbered 3, so the two enums must share their numbering for the right member
            // to be chosen.
            ret.AreaType = (CommonService.DataAreaType)DBDataAreaDefine.AreaType;
            ret.Code = DBDataAreaDefine.Code;
            ret.Description = DBDataAreaDefine.Description;
            ret.ID = DBDataAreaDefine.ID;
            ret.IsTemporary = DBDataAreaDefine.IsTemporary;
            ret.KeepSynchronized = DBDataAreaDefine.KeepSynchronized;
            ret.Order = DBDataAreaDefine.Order;
            ret.ServerCode = DBDataAreaDefine.ServerCode;
            ret.TableSpace = DBDataAreaDefine.TableSpace;
            ret.Title = DBDataAreaDefine.Title;
            ret.UpdateTime = DBDataAreaDefine.UpdateTime;
            ret.ServerCode = DBDataAreaDefine.ServerCode;
            return ret;
        }


        /// <summary>
        /// Null returns null, an empty input returns a new empty array, and each element goes
        /// through ToCSDataAreaDefine.
        /// </summary>
        public static Webservice.CommonService.DataAreaDefine[] ToCSDataAreaDefines(Definitions.DataAreaDefine[] DBDataAreaDefines)
        {
            if (DBDataAreaDefines == null)
            {
                return null;
            }
            if (DBDataAreaDefines.Length > 0)
            {
                CommonService.DataAreaDefine[] ret = new CaltaFen.ROL.Client.Webservice.CommonService.DataAreaDefine[DBDataAreaDefines.Length];
                for (int index = 0; index < DBDataAreaDefines.Length; index++)
                {
                    ret[index] = ToCSDataAreaDefine(DBDataAreaDefines[index]);
                }
                return ret;
            }
            else
            {
                return new Client.Webservice.CommonService.DataAreaDefine[] { };
            }
        }

        #endregion

        #region FormDefine
        /// <summary>
        /// Same property set as ToWSFormDefine, but it targets the CommonService form proxy, maps
        /// FormType with ToWSCFormType and returns null for a null form. ToWSParamCheckInfo and
        /// ToWSDirectCopyCollection reach it through ToCSFormDefines.
        /// </summary>
        public static Webservice.CommonService.FormDefine ToCSFormDefine(Definitions.FormDefine dbForm)
        {
            if (dbForm == null)
            {
                return null;
            }
            var ret = new CommonService.FormDefine();

            ret.ID = dbForm.ID;

            ret.ActiveCondition = dbForm.ActiveCondition;


            ret.BinaryData = dbForm.BinaryData;


            ret.Code = dbForm.Code;


            ret.Description = dbForm.Description;


            ret.FillingGuide = dbForm.FillingGuide;


            ret.FormType = EnumConvert.ToWSCFormType(dbForm.FormType);


            ret.MeasureUnit = dbForm.MeasureUnit;


            ret.SerialNumber = dbForm.SerialNumber;


            ret.SubTitle = dbForm.SubTitle;


            ret.TextData = dbForm.TextData;


            ret.VersionFlag = dbForm.VersionFlag;


            ret.Title = dbForm.Title;


            ret.XlsData = dbForm.XlsData;


            ret.TaskId = dbForm.TaskId;


            ret.Order = dbForm.Order;


            ret.ServerCode = dbForm.ServerCode;


            ret.FetchCondition = dbForm.FetchCondition;


            ret.AnalData = dbForm.AnalData;


            ret.FormulaShare = dbForm.FormulaShare;

            ret.BigDataChanged = dbForm.BigDataChanged;

            return ret;
        }


        /// <summary>
        /// Null returns null, an empty input returns a new empty array, and each form goes through
        /// ToCSFormDefine.
        /// </summary>
        public static Webservice.CommonService.FormDefine[] ToCSFormDefines(Definitions.FormDefine[] dbForms)
        {
            if (dbForms == null)
            {
                return null;
            }
            if (dbForms.Length > 0)
            {
                CommonService.FormDefine[] ret = new CommonService.FormDefine[dbForms.Length];
                for (int index = 0; index < dbForms.Length; index++)
                {
                    ret[index] = ToCSFormDefine(dbForms[index]);
                }
                return ret;
            }
            else
            {
                return new CommonService.FormDefine[] { };
            }
        }

        #endregion

        #region TableDefine
        /// <summary>
        /// Builds the CommonService table proxy from a local table. Null gives null, and Kind and
        /// GatherType go through the WSC converters of EnumConvert. Unlike the DataService
        /// direction, it also sets AllowBalanceGather, HugeRecord and UpdateTime.
        /// </summary>
        public static CommonService.TableDefine ToCSTableDefine(Definitions.TableDefine dbTableDefine)
        {
            if (dbTableDefine == null)
            {
                return null;
            }
            var ret = new CommonService.TableDefine();

            ret.AllowBalanceGather = dbTableDefine.AllowBalanceGather;

            ret.BizKeyFieldsStr = dbTableDefine.BizKeyFieldsStr;

            ret.Code = dbTableDefine.Code;

            ret.Description = dbTableDefine.Description;

            ret.DictTreeStruct = dbTableDefine.DictTreeStruct;

            ret.GatherType = EnumConvert.ToWSCTableGatherType(dbTableDefine.GatherType);

            ret.HugeRecord = dbTableDefine.HugeRecord;

            ret.ID = dbTableDefine.ID;

            ret.Kind = EnumConvert.ToWSCTableKind(dbTableDefine.Kind);

            ret.NeedSynchronize = dbTableDefine.NeedSynchronize;

            ret.Order = dbTableDefine.Order;

            ret.OwnerGroupID = dbTableDefine.OwnerGroupID;

            ret.PeriodFieldID = dbTableDefine.PeriodFieldID;

            ret.RowIDFieldID = dbTableDefine.RowIDFieldID;

            ret.ServerCode = dbTableDefine.ServerCode;

            ret.SupportDatedVersion = dbTableDefine.SupportDatedVersion;

            ret.TableName = dbTableDefine.TableName;

            ret.Title = dbTableDefine.Title;

            ret.UpdateTime = dbTableDefine.UpdateTime;

            ret.UseDataAreas = dbTableDefine.UseDataAreas;

            ret.VersionFlag = dbTableDefine.VersionFlag;

            ret.ServerCode = dbTableDefine.ServerCode;
            return ret;
        }


        /// <summary>
        /// Null returns null, an empty input returns a new empty array, and each table goes through
        /// ToCSTableDefine.
        /// </summary>
        public static Webservice.CommonService.TableDefine[] ToCSTableDefines(Definitions.TableDefine[] dbTableDefines)
        {
            if (dbTableDefines == null)
            {
                return null;
            }
            if (dbTableDefines.Length > 0)
            {
                CommonService.TableDefine[] ret = new CommonService.TableDefine[dbTableDefines.Length];
                for (int index = 0; index < dbTableDefines.Length; index++)
                {
                    ret[index] = ToCSTableDefine(dbTableDefines[index]);
                }
                return ret;
            }
            else
            {
                return new CommonService.TableDefine[] { };
            }
        }

        #endregion

        #region CheckInfo
        /// <summary>
        /// Copies the three identifiers FormID, SechemeID and TaskID of a check entry into the
        /// CommonService CheckFormInfo proxy. ToCSDataItem copies the same three into a DetailItem
        /// instead. Null gives null.
        /// </summary>
        public static Webservice.CommonService.CheckFormInfo ToCSFormulaForm(ParamCheck.ParamCheck.CheckFormInfo dbCheckFormInfo)
        {
            if (dbCheckFormInfo == null)
            {
                return null;
            }
            var ret = new CommonService.CheckFormInfo();

            ret.FormID = dbCheckFormInfo.FormID;

            ret.SechemeID = dbCheckFormInfo.SechemeID;

            ret.TaskID = dbCheckFormInfo.TaskID;

            return ret;
        }


        /// <summary>
        /// Used for both the formula and the print template entries of a check request. Null gives
        /// null, empty gives a new empty array, and each entry goes through ToCSFormulaForm.
        /// </summary>
        public static Webservice.CommonService.CheckFormInfo[] ToCSFormulaForms(ParamCheck.ParamCheck.CheckFormInfo[] dbCheckFormInfos)
        {
            if (dbCheckFormInfos == null)
            {
                return null;
            }
            if (dbCheckFormInfos.Length > 0)
            {
                CommonService.CheckFormInfo[] ret = new CommonService.CheckFormInfo[dbCheckFormInfos.Length];
                for (int index = 0; index < dbCheckFormInfos.Length; index++)
                {
                    ret[index] = ToCSFormulaForm(dbCheckFormInfos[index]);
                }
                return ret;
            }
            else
            {
                return new CommonService.CheckFormInfo[] { };
            }
        }

        /// <summary>
        /// Builds the CommonService parameter check request. A null argument returns a new,
        /// unfilled ParamCheckInfo rather than null, so callers always receive an object. Each of
        /// the four lists is converted only when present: a null list leaves that member unset,
        /// while an empty list becomes an empty array. The IsCheckAll flags are copied, and
        /// Serverity goes through EnumConvert.
        /// </summary>
        public static CommonService.ParamCheckInfo ToWSParamCheckInfo(ParamCheck.ParamCheck.ParamCheckInfo dbParamCheckInfo)
        {
            if (dbParamCheckInfo == null)
            {
                return new CommonService.ParamCheckInfo();
            }
            var ret = new CommonService.ParamCheckInfo();
            //窗体
            if (dbParamCheckInfo.CheckForms != null)
            {
                // The list is turned into an array with ToArray, and then each form goes through
                // ToCSFormDefine.
                ret.CheckForms = ToCSFormDefines(dbParamCheckInfo.CheckForms.ToArray());
            }

            if (dbParamCheckInfo.CheckFormulaForms != null)
            {
                ret.CheckFormulaForms = ToCSFormulaForms(dbParamCheckInfo.CheckFormulaForms.ToArray());
            }

            if (dbParamCheckInfo.CheckPrintTempletForms != null)
            {
                // Print template entries have the same CheckFormInfo element type as the formula
                // entries, so the same ToCSFormulaForms converter serves both.
                ret.CheckPrintTempletForms = ToCSFormulaForms(dbParamCheckInfo.CheckPrintTempletForms.ToArray());
            }

            if (dbParamCheckInfo.CheckTables != null)
            {
                ret.CheckTables = ToCSTableDefines(dbParamCheckInfo.CheckTables.ToArray());
            }

            ret.IsCheckAllForms = dbParamCheckInfo.IsCheckAllForms;

            ret.IsCheckAllFormulaForms = dbParamCheckInfo.IsCheckAllFormulaForms;

            ret.IsCheckAllPrintTemplet = dbParamCheckInfo.IsCheckAllPrintTemplet;

            ret.IsCheckAllTables = dbParamCheckInfo.IsCheckAllTables;

            ret.Serverity = EnumConvert.ToCSServerity(dbParamCheckInfo.Serverity);
            return ret;
        }





        /// <summary>
        /// Builds a direct copy request from the same ParamCheckInfo input as ToWSParamCheckInfo,
        /// with the same null handling: a null argument gives an unfilled object. Forms and tables
        /// are converted the same way. Formula and print template entries become DetailItem arrays
        /// through ToCSDataItems instead, and no severity is copied.
        /// </summary>
        public static CommonService.DirectCopyCollection ToWSDirectCopyCollection(ParamCheck.ParamCheck.ParamCheckInfo dbParamCheckInfo)
        {
            if (dbParamCheckInfo == null)
            {
                return new CommonService.DirectCopyCollection();
            }
            var ret = new CommonService.DirectCopyCollection();
            //窗体
            if (dbParamCheckInfo.CheckForms != null)
            {
                ret.CheckForms = ToCSFormDefines(dbParamCheckInfo.CheckForms.ToArray());
            }

            if (dbParamCheckInfo.CheckFormulaForms != null)
            {
                ret.CheckFormulaForms = ToCSDataItems(dbParamCheckInfo.CheckFormulaForms.ToArray());
            }

            if (dbParamCheckInfo.CheckPrintTempletForms != null)
            {
                ret.CheckPrintTempletForms = ToCSDataItems(dbParamCheckInfo.CheckPrintTempletForms.ToArray());
            }

            if (dbParamCheckInfo.CheckTables != null)
            {
                ret.CheckTables = ToCSTableDefines(dbParamCheckInfo.CheckTables.ToArray());
            }

            ret.IsCheckAllForms = dbParamCheckInfo.IsCheckAllForms;

            ret.IsCheckAllFormulaForms = dbParamCheckInfo.IsCheckAllFormulaForms;

            ret.IsCheckAllPrintTemplet = dbParamCheckInfo.IsCheckAllPrintTemplet;

            ret.IsCheckAllTables = dbParamCheckInfo.IsCheckAllTables;
            return ret;
        }




        /// <summary>
        /// Null returns null, an empty input returns a new empty array, and each entry goes through
        /// ToCSDataItem in order.
        /// </summary>
        public static Webservice.CommonService.DetailItem[] ToCSDataItems(ParamCheck.ParamCheck.CheckFormInfo[] dbCheckFormInfos)
        {
            if (dbCheckFormInfos == null)
            {
                return null;
            }

            if (dbCheckFormInfos.Length > 0)
            {
                CommonService.DetailItem[] ret = new CaltaFen.ROL.Client.Webservice.CommonService.DetailItem[dbCheckFormInfos.Length];
                for (int index = 0; index < dbCheckFormInfos.Length; index++)
                {
                    ret[index] = ToCSDataItem(dbCheckFormInfos[index]);
                }
                return ret;
            }
            else
            {
                return new CommonService.DetailItem[] { };
            }
        }

        /// <summary>
        /// Copies FormID, SechemeID and TaskID into a CommonService DetailItem. Null gives null.
        /// </summary>
        public static Webservice.CommonService.DetailItem ToCSDataItem(ParamCheck.ParamCheck.CheckFormInfo dbCheckFormInfo)
        {
            if (dbCheckFormInfo == null)
            {
                return null;
            }
            var ret = new CommonService.DetailItem();

            ret.FormID = dbCheckFormInfo.FormID;

            ret.SechemeID = dbCheckFormInfo.SechemeID;

            ret.TaskID = dbCheckFormInfo.TaskID;

            return ret;
        }
        #endregion

        #region ParamIO
        /// <summary>
        /// Copies a CommonService job state proxy into the local ParamCheck job state with no
        /// conversion: progress, error, result, timing, owner and ExportData. Nothing checks that
        /// CurrentStep stays within TotalStepCount. Null gives null.
        /// </summary>
        public static ParamCheck.ParamCheck.JobStateWapper ToDBJobStateWapper(Webservice.CommonService.JobStateWapper wsJobStateWapper)
        {
            if (wsJobStateWapper == null)
            {
                return null;
            }
            ParamCheck.ParamCheck.JobStateWapper dbJobStateWapper = new ParamCheck.ParamCheck.JobStateWapper();
            dbJobStateWapper.CurrentMessage = wsJobStateWapper.CurrentMessage;
            dbJobStateWapper.CurrentStep = wsJobStateWapper.CurrentStep;
            dbJobStateWapper.EndTime = wsJobStateWapper.EndTime;
            dbJobStateWapper.ErrorException = wsJobStateWapper.ErrorException;
            dbJobStateWapper.Guid = wsJobStateWapper.Guid;
            dbJobStateWapper.IsFinished = wsJobStateWapper.IsFinished;
            dbJobStateWapper.OwnerModule = wsJobStateWapper.OwnerModule;
            dbJobStateWapper.OwnerUser = wsJobStateWapper.OwnerUser;
            dbJobStateWapper.ResultCode = wsJobStateWapper.ResultCode;
            dbJobStateWapper.ResultMessage = wsJobStateWapper.ResultMessage;
            dbJobStateWapper.StartTime = wsJobStateWapper.StartTime;
            dbJobStateWapper.Title = wsJobStateWapper.Title;
            dbJobStateWapper.TotalStepCount = wsJobStateWapper.TotalStepCount;
            dbJobStateWapper.ExportData = wsJobStateWapper.ExportData;
            return dbJobStateWapper;
        }


        /// <summary>
        /// Carries only the guid and ExportData of an export result into the local ParamIO type.
        /// Null gives null.
        /// </summary>
        public static ParamIO.Common.ExportReturnType ToDBExportReturnType(Webservice.CommonService.ExportReturnType exportReturnType)
        {
            if (exportReturnType == null)
            {
                return null;
            }
            var dbExportReturnType = new ParamIO.Common.ExportReturnType();
            dbExportReturnType.guid = exportReturnType.guid;
            dbExportReturnType.ExportData = exportReturnType.ExportData;
            return dbExportReturnType;
        }

        /// <summary>
        /// Like ToDBExportReturnType, but for the ImportAndExport type, which also has ReadLength
        /// and TotalCount. These are copied without checking how they relate. Null gives null.
        /// </summary>
        public static ImportAndExport.Common.ExpReturnType ToDBExpReturnType(Webservice.CommonService.ExpReturnType expReturnType)
        {
            if (expReturnType == null)
            {
                return null;
            }
            var dbExpReturnType = new ImportAndExport.Common.ExpReturnType();
            dbExpReturnType.guid = expReturnType.guid;
            dbExpReturnType.ExportData = expReturnType.ExportData;
            dbExpReturnType.ReadLength = expReturnType.ReadLength;
            dbExpReturnType.TotalCount = expReturnType.TotalCount;
            return dbExpReturnType;
        }

        #endregion

        #region ParamCheck
        /// <summary>
        /// Converts a CommonService check log entry to the local one. EntityType, Serverity,
        /// ObjectType and ExceptionUpdateType go through EnumConvert, while ExceptionNum and the
        /// IDs are assigned directly. Null gives null.
        /// </summary>
        public static ParamCheck.ParamCheck.CheckLog ToDBCheckLog(Webservice.CommonService.CheckLog wsCheckLog)
        {
            if (wsCheckLog == null)
            {
                return null;
            }
            var ret = new ParamCheck.ParamCheck.CheckLog();
            ret.CheckTime = wsCheckLog.CheckTime;
            ret.EntityType = EnumConvert.ToDBEntityType(wsCheckLog.EntityType);
            ret.ErrorInfo = wsCheckLog.ErrorInfo;
            ret.ExceptionNum = wsCheckLog.ExceptionNum;
            ret.Id = wsCheckLog.Id;
            ret.JobId = wsCheckLog.JobId;
            ret.ObjectCode = wsCheckLog.ObjectCode;
            ret.ObjectId = wsCheckLog.ObjectId;
            ret.ObjectTitle = wsCheckLog.ObjectTitle;
            ret.Serverity = EnumConvert.ToDBServerity(wsCheckLog.Serverity);
            ret.OwnerObjID = wsCheckLog.OwnerObjID;
            ret.ObjectType = EnumConvert.ToDBObjectType(wsCheckLog.ObjectType);
            ret.ExceptionUpdateType = EnumConvert.ToDBExceptionUpdateType(wsCheckLog.ExceptionUpdateType);
            return ret;
        }

        /// <summary>
        /// Reverse of ToDBCheckLog. ExceptionNum is turned into its string form with ToString
        /// before assignment, and the four enums go through the CS converters of EnumConvert. Null
        /// gives null.
        /// </summary>
        public static Webservice.CommonService.CheckLog ToCSCheckLog(ParamCheck.ParamCheck.CheckLog dbCheckLog)
        {
            if (dbCheckLog == null)
            {
                return null;
            }
            var ret = new CommonService.CheckLog();
            ret.CheckTime = dbCheckLog.CheckTime;
            ret.EntityType = EnumConvert.ToCSEntityType(dbCheckLog.EntityType);
            ret.ErrorInfo = dbCheckLog.ErrorInfo;
            ret.ExceptionNum = dbCheckLog.ExceptionNum.ToString();
            ret.Id = dbCheckLog.Id;
            ret.JobId = dbCheckLog.JobId;
            ret.ObjectCode = dbCheckLog.ObjectCode;
            ret.ObjectId = dbCheckLog.ObjectId;
            ret.ObjectTitle = dbCheckLog.ObjectTitle;
            ret.Serverity = EnumConvert.ToCSServerity(dbCheckLog.Serverity);
            ret.OwnerObjID = dbCheckLog.OwnerObjID;
            ret.ObjectType = EnumConvert.ToCSObjectType(dbCheckLog.ObjectType);
            ret.ExceptionUpdateType = EnumConvert.ToCSExceptionUpdateType(dbCheckLog.ExceptionUpdateType);
            return ret;
        }

        #endregion

        #region 基础检查

        /// <summary>
        /// A null argument gives null. The object created before the check is then discarded. Each
        /// search strategy goes through its EnumConvert converter.
        /// </summary>
        public static Webservice.CommonService.SearchConfig ToWSSearchConfig(ParamCheck.Relation.SearchConfig dbSearchConfig)
        {
            var wsSearchConfig = new CommonService.SearchConfig();
            if (dbSearchConfig == null)
            {
                return null;
            }
            wsSearchConfig.FieldSearchStrategy = EnumConvert.ToWSFieldSearchStrategy(dbSearchConfig.FieldSearchStrategy);
            wsSearchConfig.FormSearchStrategy = EnumConvert.ToWSFormSearchStrategy(dbSearchConfig.FormSearchStrategy);
            wsSearchConfig.TableSearchStrategy = EnumConvert.ToWSTableSearchStrategy(dbSearchConfig.TableSearchStrategy);
            wsSearchConfig.EntityViewSearchStrategy = EnumConvert.ToWSEntityViewSearchStrategy(dbSearchConfig.EntityViewSearchStrategy);
            wsSearchConfig.DataLinkSearchStrategy = EnumConvert.ToWSDataLinkSearchStrategy(dbSearchConfig.DataLinkSearchStrategy);
            return wsSearchConfig;
        }

        /// <summary>
        /// Copies only the ID, Title and Order of a base definition. The result object is created
        /// before the null check, so for a null argument it is built, dropped, and null is
        /// returned.
        /// </summary>
        public static Webservice.CommonService.BaseDefine ToCSBaseDefine(Definitions.BaseDefine dbBaseDefine)
        {
            var wsBaseDefine = new CommonService.BaseDefine();
            if (dbBaseDefine == null)
            {
                return null;
            }
            wsBaseDefine.ID = dbBaseDefine.ID;
            wsBaseDefine.Title = dbBaseDefine.Title;
            wsBaseDefine.Order = dbBaseDefine.Order;
            return wsBaseDefine;
        }

        #endregion

        #region TaskPeriodDurationDefine

        /// <summary>
        /// Copies one task period definition into the TaskService proxy. The four date properties
        /// are copied as they are and WriteType is mapped by EnumConvert. No order between the
        /// dates is checked, and there is no null check on the argument.
        /// </summary>
        public static Webservice.TaskService.TaskPeriodDurDefine ToWSTaskPeriodDurationDefine(Definitions.TaskPeriodDurDefine dbTaskPeriodDurationDefine)
        {
            var ret = new TaskService.TaskPeriodDurDefine();

            ret.TaskId = dbTaskPeriodDurationDefine.TaskId;

            ret.PeriodCode = dbTaskPeriodDurationDefine.PeriodCode;

            ret.StartDate = dbTaskPeriodDurationDefine.StartDate;

            ret.EndDate = dbTaskPeriodDurationDefine.EndDate;

            ret.WriteType = EnumConvert.ToWSTaskPeriodWriteType(dbTaskPeriodDurationDefine.WriteType);

            ret.WriteStartDate = dbTaskPeriodDurationDefine.WriteStartDate;

            ret.WriteEndDate = dbTaskPeriodDurationDefine.WriteEndDate;

            ret.ServerCode = dbTaskPeriodDurationDefine.ServerCode;

            ret.UpdateTime = dbTaskPeriodDurationDefine.UpdateTime;

            return ret;
        }

        /// <summary>
        /// Reverse of ToWSTaskPeriodDurationDefine, with WriteType mapped back through EnumConvert.
        /// A null proxy fails on the first read.
        /// </summary>
        public static CaltaFen.ROL.Definitions.TaskPeriodDurDefine ToDBTaskPeriodDurDefine(Webservice.TaskService.TaskPeriodDurDefine wsTaskPeriodDurDefine)
        {
            CaltaFen.ROL.Definitions.TaskPeriodDurDefine ret = new Definitions.TaskPeriodDurDefine();

            ret.TaskId = wsTaskPeriodDurDefine.TaskId;

            ret.PeriodCode = wsTaskPeriodDurDefine.PeriodCode;

            ret.StartDate = wsTaskPeriodDurDefine.StartDate;

            ret.EndDate = wsTaskPeriodDurDefine.EndDate;

            ret.WriteType = EnumConvert.ToDBTaskPeriodWriteType(wsTaskPeriodDurDefine.WriteType);

            ret.WriteStartDate = wsTaskPeriodDurDefine.WriteStartDate;

            ret.WriteEndDate = wsTaskPeriodDurDefine.WriteEndDate;

            ret.ServerCode = wsTaskPeriodDurDefine.ServerCode;

            ret.UpdateTime = wsTaskPeriodDurDefine.UpdateTime;

            return ret;
        }

        #endregion

        #region TaskExpandDefine

        /// <summary>
        /// Plain copy of the twelve task extension properties, ParaVersion, ToolVerion, JioData and
        /// Data among them, with no enums and no null check.
        /// </summary>
        public static Webservice.TaskService.TaskExpandDefine ToWSTaskExpandDefine(Definitions.TaskExpandDefine dbTaskExpandDefine)
        {
            var ret = new TaskService.TaskExpandDefine();

            ret.TaskId = dbTaskExpandDefine.TaskId;

            ret.TaskFileFix = dbTaskExpandDefine.TaskFileFix;

            ret.TaskSign = dbTaskExpandDefine.TaskSign;

            ret.ParaVersion = dbTaskExpandDefine.ParaVersion;

            ret.SplitCount = dbTaskExpandDefine.SplitCount;

            ret.ToolVerion = dbTaskExpandDefine.ToolVerion;

            ret.PeriodStruct = dbTaskExpandDefine.PeriodStruct;

            ret.PeriodType = dbTaskExpandDefine.PeriodType;

            ret.JioData = dbTaskExpandDefine.JioData;

            ret.Data = dbTaskExpandDefine.Data;

            ret.ServerCode = dbTaskExpandDefine.ServerCode;

            ret.UpdateTime = dbTaskExpandDefine.UpdateTime;

            return ret;
        }

        /// <summary>
        /// Reverse of ToWSTaskExpandDefine, copying the same twelve properties. A null proxy fails
        /// on TaskId.
        /// </summary>
        public static CaltaFen.ROL.Definitions.TaskExpandDefine ToDBTaskExpandDefine(Webservice.TaskService.TaskExpandDefine wsTaskExpandDefine)
        {
            CaltaFen.ROL.Definitions.TaskExpandDefine ret = new Definitions.TaskExpandDefine();
            ret.TaskId = wsTaskExpandDefine.TaskId;

            ret.TaskFileFix = wsTaskExpandDefine.TaskFileFix;

            ret.TaskSign = wsTaskExpandDefine.TaskSign;

            ret.ParaVersion = wsTaskExpandDefine.ParaVersion;

            ret.SplitCount = wsTaskExpandDefine.SplitCount;

            ret.ToolVerion = wsTaskExpandDefine.ToolVerion;

            ret.PeriodStruct = wsTaskExpandDefine.PeriodStruct;

            ret.PeriodType = wsTaskExpandDefine.PeriodType;

            ret.JioData = wsTaskExpandDefine.JioData;

            ret.Data = wsTaskExpandDefine.Data;

            ret.ServerCode = wsTaskExpandDefine.ServerCode;

            ret.UpdateTime = wsTaskExpandDefine.UpdateTime;

            return ret;
        }

        #endregion

        #region FormulaScriptDefine

        /// <summary>
        /// Script is copied only when it is not null, so a null script leaves the proxy's Script as
        /// it was after construction. TaskId is always copied. There is no null check on the
        /// argument itself.
        /// </summary>
        public static Webservice.FormulaService.FormulaScriptDefine ToWSFormulaScriptDefine(Definitions.FormulaScriptDefine dbFormulaScriptDefine)
        {
            var ret = new Webservice.FormulaService.FormulaScriptDefine();
            ret.TaskId = dbFormulaScriptDefine.TaskId;

            if (dbFormulaScriptDefine.Script != null)
            {
                ret.Script = dbFormulaScriptDefine.Script;
            }

            return ret;
        }

        /// <summary>
        /// Reverse of ToWSFormulaScriptDefine, with the same guard: a null Script from the proxy
        /// leaves the local Script as constructed.
        /// </summary>
        public static CaltaFen.ROL.Definitions.FormulaScriptDefine ToDBFormulaScriptDefine(Webservice.FormulaService.FormulaScriptDefine wsFormulaScriptDefine)
        {

            CaltaFen.ROL.Definitions.FormulaScriptDefine ret = new Definitions.FormulaScriptDefine();

            ret.TaskId = wsFormulaScriptDefine.TaskId;
            if (wsFormulaScriptDefine.Script != null)
            {
                ret.Script = wsFormulaScriptDefine.Script;
            }
            return ret;
        }

        #endregion

        #region CompilerError

        /// <summary>
        /// Rebuilds a standard CodeDom CompilerError from the FormulaService proxy by setting
        /// Column, Line, ErrorNumber, ErrorText, FileName and IsWarning. There is no null check.
        /// </summary>
        public static System.CodeDom.Compiler.CompilerError ToDBCompilerError(Webservice.FormulaService.CompilerError wsCompilerError)
        {
            var ret = new System.CodeDom.Compiler.CompilerError();
            ret.Column = wsCompilerError.Column;

            ret.ErrorNumber = wsCompilerError.ErrorNumber;

            ret.ErrorText = wsCompilerError.ErrorText;

            ret.FileName = wsCompilerError.FileName;

            ret.IsWarning = wsCompilerError.IsWarning;

            ret.Line = wsCompilerError.Line;
            return ret;
        }
        #endregion

        #region ReturnObject
        /// <summary>
        /// Gives the same result as the DataService and FormulaService versions, written with a
        /// single return: null in gives null out, otherwise ErrMessage and HasErr are copied.
        /// </summary>
        public static Definitions.ReturnObject ToDBReturnObjectInCommonService(
            Webservice.CommonService.ReturnObject wsReturnObject)
        {

            Definitions.ReturnObject ret;
            if (wsReturnObject == null)
            {
                ret = null;
            }
            else
            {
                ret = new Definitions.ReturnObject();
                ret.ErrMessage = wsReturnObject.ErrMessage;
                ret.HasErr = wsReturnObject.HasErr;
            }
            return ret;
        }
        #endregion

        #region 业务参数
        /// <summary>
        /// Copies the eight business configuration properties from the CommonService proxy to the
        /// local proxy type with no conversion. Null in gives null out.
        /// </summary>
        public static CaltaFen.ROL.Definitions.BusinessConfig.BusinessConfigIOProxy ToDBBusinessConfigIOProxyInCommonService(Webservice.CommonService.BusinessConfigIOProxy wsBusinessConfigIOProxy)
        {
            CaltaFen.ROL.Definitions.BusinessConfig.BusinessConfigIOProxy ret;
            if (wsBusinessConfigIOProxy == null)
            {
                ret = null;
            }
            else
            {
                ret = new CaltaFen.ROL.Definitions.BusinessConfig.BusinessConfigIOProxy();
                ret.BusinessCategory = wsBusinessConfigIOProxy.BusinessCategory;

                ret.ConfigKey = wsBusinessConfigIOProxy.ConfigKey;




                ret.ConfigString = wsBusinessConfigIOProxy.ConfigString;



                ret.Desc = wsBusinessConfigIOProxy.Desc;



                ret.ID = wsBusinessConfigIOProxy.ID;



                ret.Order = wsBusinessConfigIOProxy.Order;



                ret.TaskID = wsBusinessConfigIOProxy.TaskID;



                ret.Title = wsBusinessConfigIOProxy.Title;

            }
            return ret;

        }

        /// <summary>
        /// Reverse of ToDBBusinessConfigIOProxyInCommonService, copying the same eight properties.
        /// Null gives null.
        /// </summary>
        public static CaltaFen.ROL.Client.Webservice.CommonService.BusinessConfigIOProxy ToWSBusinessConfigIOProxyInCommonService(Definitions.BusinessConfig.BusinessConfigIOProxy dbBusinessConfigIOProxy)
        {
            CaltaFen.ROL.Client.Webservice.CommonService.BusinessConfigIOProxy ret;
            if (dbBusinessConfigIOProxy == null)
            {
                ret = null;
            }
            else
            {
                ret = new CaltaFen.ROL.Client.Webservice.CommonService.BusinessConfigIOProxy();
                ret.BusinessCategory = dbBusinessConfigIOProxy.BusinessCategory;

                ret.ConfigKey = dbBusinessConfigIOProxy.ConfigKey;




                ret.ConfigString = dbBusinessConfigIOProxy.ConfigString;



                ret.Desc = dbBusinessConfigIOProxy.Desc;



                ret.ID = dbBusinessConfigIOProxy.ID;



                ret.Order = dbBusinessConfigIOProxy.Order;



                ret.TaskID = dbBusinessConfigIOProxy.TaskID;



                ret.Title = dbBusinessConfigIOProxy.Title;

            }
            return ret;

        }

        #endregion

        #region 公式方案下的公式变量
        /// <summary>
        /// Converts a formula variable. InitType and VarType go through the private switch helpers
        /// at the end of this class rather than EnumConvert, so an unlisted enum value throws
        /// InvalidEnumArgumentException here. There is no null check on the argument.
        /// </summary>
        public static Definitions.Formula.Variable.FormulaVarDefine ToDBFormulaVarDefine(Webservice.FormulaService.FormulaVarDefine wsFormulaVarDefine)
        {
            var ret = new Definitions.Formula.Variable.FormulaVarDefine();
            ret.ID = wsFormulaVarDefine.ID;
            ret.EnumIdNumber = wsFormulaVarDefine.EnumIdNumber;
            ret.FractionDigits = wsFormulaVarDefine.FractionDigits;
            ret.InitType = ToDBVarInitType(wsFormulaVarDefine.InitType);
            ret.VarType = ToDBVariableType(wsFormulaVarDefine.VarType);
            ret.InitVal = wsFormulaVarDefine.InitVal;
            ret.TaskId = wsFormulaVarDefine.TaskId;
            ret.VarCode = wsFormulaVarDefine.VarCode;
            ret.VarLen = wsFormulaVarDefine.VarLen;
            ret.Title = wsFormulaVarDefine.Title;
            ret.Order = wsFormulaVarDefine.Order;
            ret.UpdateTime = wsFormulaVarDefine.UpdateTime;
            ret.ServerCode = wsFormulaVarDefine.ServerCode;
            return ret;
        }
        /// <summary>
        /// Reverse of ToDBFormulaVarDefine, using ToWSVarInitType and ToWSVariableType, which throw
        /// on any value they do not list.
        /// </summary>
        public static Webservice.FormulaService.FormulaVarDefine ToWSFormulaVarDefine(CaltaFen.ROL.Definitions.Formula.Variable.FormulaVarDefine dbFormulaVarDefine)
        {
            var ret = new FormulaService.FormulaVarDefine();
            ret.ID = dbFormulaVarDefine.ID;
            ret.EnumIdNumber = dbFormulaVarDefine.EnumIdNumber;
            ret.FractionDigits = dbFormulaVarDefine.FractionDigits;
            ret.InitType = ToWSVarInitType(dbFormulaVarDefine.InitType);
            ret.VarType = ToWSVariableType(dbFormulaVarDefine.VarType);
            ret.InitVal = dbFormulaVarDefine.InitVal;
            ret.TaskId = dbFormulaVarDefine.TaskId;
            ret.VarCode = dbFormulaVarDefine.VarCode;
            ret.VarLen = dbFormulaVarDefine.VarLen;
            ret.Title = dbFormulaVarDefine.Title;
            ret.Order = dbFormulaVarDefine.Order;
            ret.UpdateTime = dbFormulaVarDefine.UpdateTime;
            ret.ServerCode = dbFormulaVarDefine.ServerCode;
            return ret;
        }

        /// <summary>
        /// Maps each of the three init kinds by name, not by number. Any other value reaches
        /// default and throws InvalidEnumArgumentException, for example one made by casting the
        /// number 7 to the enum. The exception carries the argument name, the number 7 and the
        /// local enum type.
        /// </summary>
        private static CaltaFen.ROL.Client.Webservice.FormulaService.VarInitType ToWSVarInitType(CaltaFen.ROL.Definitions.Formula.Variable.VarInitType dbVarInitType)
        {
            switch (dbVarInitType)
            {
                case CaltaFen.ROL.Definitions.Formula.Variable.VarInitType.CustomerSupport:
                    {
                        return Webservice.FormulaService.VarInitType.CustomerSupport;

                    }
                case CaltaFen.ROL.Definitions.Formula.Variable.VarInitType.Const:
                    {
                        return Webservice.FormulaService.VarInitType.Const;
                    }
                case CaltaFen.ROL.Definitions.Formula.Variable.VarInitType.TypeDefault:
                    {
                        return Webservice.FormulaService.VarInitType.TypeDefault;
                    }

                default:
                    throw new InvalidEnumArgumentException("VarInitType", (int)dbVarInitType, typeof(CaltaFen.ROL.Definitions.Formula.Variable.VarInitType));
            }
        }

        /// <summary>
        /// Reverse of ToWSVarInitType. The three named members map across, and any other proxy
        /// value throws InvalidEnumArgumentException with its number and the proxy enum type.
        /// </summary>
        private static CaltaFen.ROL.Definitions.Formula.Variable.VarInitType ToDBVarInitType(CaltaFen.ROL.Client.Webservice.FormulaService.VarInitType wsVarInitType)
        {
            switch (wsVarInitType)
            {
                case CaltaFen.ROL.Client.Webservice.FormulaService.VarInitType.CustomerSupport:
                    {
                        return CaltaFen.ROL.Definitions.Formula.Variable.VarInitType.CustomerSupport;

                    }
                case CaltaFen.ROL.Client.Webservice.FormulaService.VarInitType.Const:
                    {
                        return CaltaFen.ROL.Definitions.Formula.Variable.VarInitType.Const;
                    }
                case CaltaFen.ROL.Client.Webservice.FormulaService.VarInitType.TypeDefault:
                    {
                        return CaltaFen.ROL.Definitions.Formula.Variable.VarInitType.TypeDefault;
                    }

                default:
                    throw new InvalidEnumArgumentException("VarInitType", (int)wsVarInitType, typeof(CaltaFen.ROL.Client.Webservice.FormulaService.VarInitType));
            }
        }

        /// <summary>
        /// Maps the six variable types by name: Int, Currency, DateTime, String, Bool and Void. A
        /// value outside these six, such as a cast number, reaches default and throws
        /// InvalidEnumArgumentException.
        /// </summary>
        private static CaltaFen.ROL.Client.Webservice.FormulaService.VariableType ToWSVariableType(CaltaFen.ROL.Definitions.Formula.Variable.VariableType dbVariableType)
        {
            switch (dbVariableType)
            {
                case CaltaFen.ROL.Definitions.Formula.Variable.VariableType.Int:
                    {
                        return Webservice.FormulaService.VariableType.Int;

                    }
                case CaltaFen.ROL.Definitions.Formula.Variable.VariableType.Currency:
                    {
                        return Webservice.FormulaService.VariableType.Currency;
                    }
                case CaltaFen.ROL.Definitions.Formula.Variable.VariableType.DateTime:
                    {
                        return Webservice.FormulaService.VariableType.DateTime;
                    }
                case CaltaFen.ROL.Definitions.Formula.Variable.VariableType.String:
                    {
                        return Webservice.FormulaService.VariableType.String;
                    }
                case CaltaFen.ROL.Definitions.Formula.Variable.VariableType.Bool:
                    {
                        return Webservice.FormulaService.VariableType.Bool;
                    }
                case CaltaFen.ROL.Definitions.Formula.Variable.VariableType.Void:
                    {
                        return Webservice.FormulaService.VariableType.Void;
                    }

                default:
                    throw new InvalidEnumArgumentException("VariableType", (int)dbVariableType, typeof(CaltaFen.ROL.Definitions.Formula.Variable.VariableType));
            }
        }

        /// <summary>
        /// Reverse of ToWSVariableType over the same six members. An unlisted proxy value throws
        /// InvalidEnumArgumentException, naming the proxy enum type.
        /// </summary>
        private static CaltaFen.ROL.Definitions.Formula.Variable.VariableType ToDBVariableType(CaltaFen.ROL.Client.Webservice.FormulaService.VariableType wsVariableType)
        {
            switch (wsVariableType)
            {
                case CaltaFen.ROL.Client.Webservice.FormulaService.VariableType.Int:
                    {
                        return CaltaFen.ROL.Definitions.Formula.Variable.VariableType.Int;

                    }
                case CaltaFen.ROL.Client.Webservice.FormulaService.VariableType.Currency:
                    {
                        return CaltaFen.ROL.Definitions.Formula.Variable.VariableType.Currency;
                    }
                case CaltaFen.ROL.Client.Webservice.FormulaService.VariableType.DateTime:
                    {
                        return CaltaFen.ROL.Definitions.Formula.Variable.VariableType.DateTime;
                    }
                case CaltaFen.ROL.Client.Webservice.FormulaService.VariableType.String:
                    {
                        return CaltaFen.ROL.Definitions.Formula.Variable.VariableType.String;
                    }
                case CaltaFen.ROL.Client.Webservice.FormulaService.VariableType.Bool:
                    {
                        return CaltaFen.ROL.Definitions.Formula.Variable.VariableType.Bool;
                    }
                case CaltaFen.ROL.Client.Webservice.FormulaService.VariableType.Void:
                    {
                        return CaltaFen.ROL.Definitions.Formula.Variable.VariableType.Void;
                    }

                default:
                    throw new InvalidEnumArgumentException("VariableType", (int)wsVariableType, typeof(CaltaFen.ROL.Client.Webservice.FormulaService.VariableType));
            }
        }
        #endregion
    }
}
