/*
 * Holds one query block's row and column serial-number settings, its sort-number settings and its
 * level text, and moves them between the object and stored data. One constructor loads a block by
 * id through the runtime query controller and parses its BinaryData as JSON text. The other
 * binary-deserializes a Dictionary<string, object> behind a type-checking binder. Both paths end
 * in GetAllProperty, which reads values from an ExtendSetting entry, while GetPropertyData runs
 * SetAllPeroperty and encodes the resulting JSON text. Values missing from the data fall back to
 * fixed defaults rather than failing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.UI.Model.Types;

namespace CaltaFen.ROL.Query.DataAccess.Common
{
    [Serializable]
    public class GridExtendProperty
    {
        /// <summary>
        /// These initializers are what an instance keeps when the block is missing, the data is
        /// empty or deserialization fails. GetAllProperty uses its own fallbacks for missing keys,
        /// which differ for the steps (1 there, 0 here) and the styles ("" there, "{0}" here).
        /// </summary>
        private int _blockId;
        private bool _useRowNum = false;
        private string _rowName = "";
        private int _rowPosition = 1;
        private int _rowStart = 1;
        private int _rowDistance;
        private string _rowStyle = "{0}";
        private bool _rowNumHasSum = true;
        private bool _useColNum = false;
        private string _colName = "";
        private int _colPosition = 1;
        private int _colStart = 1;
        private int _colDistance;
        private string _colStyle = "{0}";
        private bool _colNumHasSum = true;
        private bool _useSortNo = false;
        /// <summary>
        /// 查询区域ID
        /// </summary>
        public int BlockID
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        /// <summary>
        /// 行是否有序列号
        /// </summary>
        public bool UseRowNum
        {
            get { return _useRowNum; }
            set { _useRowNum = value; }
        }
        /// <summary>
        /// 行序列号名称
        /// </summary>
        public string RowName
        {
            get { return _rowName; }
            set { _rowName = value; }
        }
        /// <summary>
        /// 行序列号位置
        /// </summary>
        public int RowPosition
        {
            get { return _rowPosition; }
            set { _rowPosition = value; }
        }
        /// <summary>
        /// 行序列号初始值
        /// </summary>
        public int RowStart
        {
            get { return _rowStart; }
            set { _rowStart = value; }
        }
        /// <summary>
        /// 行序列号步长
        /// </summary>
        public int RowDistance
        {
            get { return _rowDistance; }
            set { _rowDistance = value; }
        }
        /// <summary>
        /// 行序列号合计格式
        /// </summary>
        public string RowStyle
        {
            get { return _rowStyle; }
            set { _rowStyle = value; }
        }
        /// <summary>
        /// 行序列号合计是否启用
        /// </summary>
        public bool RowNumHasSum
        {
            get { return _rowNumHasSum; }
            set { _rowNumHasSum = value; }
        }
        /// <summary>
        /// 列是否有序列号
        /// </summary>
        public bool UseColNum
        {
            get { return _useColNum; }
            set { _useColNum = value; }
        }
        /// <summary>
        /// 列序列号名称
        /// </summary>
        public string ColName
        {
            get { return _colName; }
            set { _colName = value; }
        }
        /// <summary>
        /// 列序列号位置
        /// </summary>
        public int ColPosition
        {
            get { return _colPosition; }
            set { _colPosition = value; }
        }
        /// <summary>
        /// 列序列号初始值
        /// </summary>
        public int ColStart
        {
            get { return _colStart; }
            set { _colStart = value; }
        }
        /// <summary>
        /// 列序列号步长
        /// </summary>
        public int ColDistance
        {
            get { return _colDistance; }
            set { _colDistance = value; }
        }
        /// <summary>
        /// 列序列号合计格式
        /// </summary>
        public string ColStyle
        {
            get { return _colStyle; }
            set { _colStyle = value; }
        }
        /// <summary>
        /// 列序列号合计是否启用
        /// </summary>
        public bool ColNumHasSum
        {
            get { return _colNumHasSum; }
            set { _colNumHasSum = value; }
        }
        /// <summary>
        /// 是否指定行或列序
        /// </summary>
        public bool UseSortNo
        {
            get { return _useSortNo; }
            set { _useSortNo = value; }
        }
        /// <summary>
        /// 行或列序名称
        /// </summary>
        public string SortNoName { get; set; }
        /// <summary>
        /// 行或列序代码
        /// </summary>
        public string SortNoFlag { get; set; }
        /// <summary>
        /// Read from the data as an integer and cast, so any stored number yields a value of this
        /// enum type. It defaults to 0.
        /// </summary>
        public QuerySortNoType SortNoType { get; set; }
        /// <summary>
        /// 错层情况
        /// </summary>
        private string _fieldLevels = "";
        /// <summary>
        /// Carried as plain text; this class does not parse it.
        /// </summary>
        public string FieldLevels
        {
            get { return _fieldLevels; }
            set { _fieldLevels = value; }
        }
        /// <summary>
        /// 交换行序号与列序号设置
        /// </summary>
        public void ExchangeRowColNum()
        {
            // Only the six numbering settings are swapped through these locals. The sum flags,
            // sort-number settings and FieldLevels stay where they are. For example, RowStart 1
            // and ColStart 5 become RowStart 5 and ColStart 1.
            bool useRowNum = UseRowNum;
            string rowName = RowName;
            int rowStart = RowStart;
            int rowDistance = RowDistance;
            int rowPosition = RowPosition;
            string rowStyle = RowStyle;
            UseRowNum = UseColNum;
            RowName = ColName;
            RowStart = ColStart;
            RowPosition = ColPosition;
            RowDistance = ColDistance;
            RowStyle = ColStyle;
            UseColNum = useRowNum;
            ColName = rowName;
            ColStart = rowStart;
            ColDistance = rowDistance;
            ColPosition = rowPosition;
            ColStyle = rowStyle;
        }
        public GridExtendProperty(int blockId)
        {
            IRunTimeQueryController runTimeSetting =
                QueryDefinitionsManagerFactory.NewInstance().GetRuntimeQueryController();

            // When no block matches the id, nothing is loaded, and BlockID stays 0 with all field
            // defaults.
            IQueryBlock block = runTimeSetting.FindOneQueryBlock(blockId);
            if (block != null)
            {
                _blockId = block.BlockId;

                JsonObject jsonObj = new JsonObject();
                // The bytes are decoded with the platform default encoding, the same one
                // GetPropertyData encodes with. Writer and reader must therefore share a code page
                // for non-ASCII names to come back unchanged.
                string sProperty = Encoding.Default.GetString(block.BinaryData);

                // Empty text skips parsing and leaves the defaults in place.
                if (!string.IsNullOrEmpty(sProperty))
                {
                    // The explicit cast turns the text into a JsonObject before its values are
                    // copied out.
                    jsonObj = (JsonObject)sProperty;
                    GetAllProperty(jsonObj);
                }
            }
        }
        /// <summary>
        /// 反序列化对象
        /// </summary>
        public GridExtendProperty(byte[] property)
        {
            // A null array returns at once, leaving every field at its initializer and BlockID at
            // 0.
            if (property == null)
            {
                return;
            }

            // Any failure, including a type rejected by the binder, is swallowed by the empty
            // catch and leaves the defaults.
            try
            {
                JsonObject gridPropertyJson = new JsonObject();
                MemoryStream memStream = null;
                memStream = new MemoryStream(property);
                memStream.Flush();
                // The binder is set before Deserialize so that each type named in the stream is
                // checked by GridPropertyBinder when it is resolved.
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new GridPropertyBinder();
                object o = formatter.Deserialize(memStream);
                // Only a Dictionary<string, object> root is used; any other root object is
                // ignored.
                if (o is Dictionary<string, object>)
                {
                    gridPropertyJson = new JsonObject((Dictionary<string, object>)o);
                    GetAllProperty(gridPropertyJson);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Resolves each type named in the serialized stream and throws SerializationException for
        /// any type outside a fixed set, which ends Deserialize.
        /// </summary>
        private sealed class GridPropertyBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false makes Type.GetType return null instead of throwing for a name it
                // cannot resolve, so unknown names get the same rejection as disallowed ones.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException("Unexpected type: " + typeName);
                }
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                // Arrays are judged by their element type, recursively, so int[][] passes while an
                // array of an unlisted type does not.
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                // A generic type passes only if its definition is one of those listed and every
                // type argument passes too. Example: Dictionary<string, object> has the definition
                // Dictionary<,>, and both string and object are allowed, so the result is true.
                if (type.IsGenericType)
                {
                    Type definition = type.GetGenericTypeDefinition();
                    // Comparer types from the core library are allowed because a serialized
                    // Dictionary carries its comparer along with its entries.
                    bool knownDefinition = definition == typeof(Dictionary<,>) || definition == typeof(KeyValuePair<,>)
                        || definition == typeof(List<>) || definition == typeof(Nullable<>)
                        || (definition.Assembly == typeof(object).Assembly && typeof(IEqualityComparer).IsAssignableFrom(definition));
                    if (!knownDefinition)
                    {
                        return false;
                    }
                    foreach (Type argument in type.GetGenericArguments())
                    {
                        if (!IsAllowed(argument))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return type.IsPrimitive || type.IsEnum || type == typeof(object) || type == typeof(string)
                    || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(TimeSpan)
                    || type == typeof(Guid) || type == typeof(JsonObject)
                    || (type.Assembly == typeof(object).Assembly && typeof(IEqualityComparer).IsAssignableFrom(type));
            }
        }
        /// <summary>
        /// Reads every setting from the ExtendSetting entry of the given object and changes nothing
        /// if that entry is null. Each key is checked for presence and for non-empty text before
        /// conversion; otherwise a fixed default is used. For example, a missing RowPosition gives
        /// 1 and a missing UseColNum gives false.
        /// </summary>
        void GetAllProperty(JsonObject strProperty)
        {
            //json转换为类数据
            IDictionary<string, object> jsonObject = (IDictionary<string, object>)strProperty["ExtendSetting"];
            if (jsonObject == null)
            {
                return;
            }

            // Values go through Convert, so stored text such as "true" or "3" is accepted as well
            // as typed values. Text that does not parse throws out of this method.
            UseRowNum = jsonObject.ContainsKey("UseRowNum") && jsonObject["UseRowNum"] != "" ? Convert.ToBoolean(jsonObject["UseRowNum"]) : false;
            RowName = jsonObject.ContainsKey("RowName") && jsonObject["RowName"] != null && jsonObject["RowName"] != "" ? Convert.ToString(jsonObject["RowName"]) : "";
            RowPosition = jsonObject.ContainsKey("RowPosition") && jsonObject["RowPosition"] != null && jsonObject["RowPosition"] != "" ? Convert.ToInt32(jsonObject["RowPosition"]) : 1;
            RowStart = jsonObject.ContainsKey("RowStart") && jsonObject["RowStart"] != null && jsonObject["RowStart"] != "" ? Convert.ToInt32(jsonObject["RowStart"]) : 1;
            RowDistance = jsonObject.ContainsKey("RowDistance") && jsonObject["RowDistance"] != null && jsonObject["RowDistance"] != "" ? Convert.ToInt32(jsonObject["RowDistance"]) : 1;
            RowStyle = jsonObject.ContainsKey("RowStyle") && jsonObject["RowStyle"] != null && jsonObject["RowStyle"] != "" ? Convert.ToString(jsonObject["RowStyle"]) : "";
            // The sum flags are set on the fields directly and default to true, matching their
            // initializers.
            _rowNumHasSum = jsonObject.ContainsKey("RowNumHasSum") && jsonObject["RowNumHasSum"] != null &&jsonObject["RowNumHasSum"] != "" ? Convert.ToBoolean(jsonObject["RowNumHasSum"]) : true;

            UseColNum = jsonObject.ContainsKey("UseColNum") && jsonObject["UseColNum"] != null && jsonObject["UseColNum"] != "" ? Convert.ToBoolean(jsonObject["UseColNum"]) : false;
            ColName = jsonObject.ContainsKey("ColName") && jsonObject["ColName"] != null && jsonObject["ColName"] != "" ? Convert.ToString(jsonObject["ColName"]) : "";
            ColPosition = jsonObject.ContainsKey("ColPosition") && jsonObject["ColPosition"] != null && jsonObject["ColPosition"] != "" ? Convert.ToInt32(jsonObject["ColPosition"]) : 1;
            ColStart = jsonObject.ContainsKey("ColStart") && jsonObject["ColStart"] != null && jsonObject["ColStart"] != "" ? Convert.ToInt32(jsonObject["ColStart"]) : 1;
            ColDistance = jsonObject.ContainsKey("ColDistance") && jsonObject["ColDistance"] != null && jsonObject["ColDistance"] != "" ? Convert.ToInt32(jsonObject["ColDistance"]) : 1;
            ColStyle = jsonObject.ContainsKey("ColStyle") && jsonObject["ColStyle"] != null && jsonObject["ColStyle"] != "" ? Convert.ToString(jsonObject["ColStyle"]) : "";
            _colNumHasSum = jsonObject.ContainsKey("ColNumHasSum") && jsonObject["ColNumHasSum"] != null && jsonObject["ColNumHasSum"] != "" ? Convert.ToBoolean(jsonObject["ColNumHasSum"]) : true;

            UseSortNo = jsonObject.ContainsKey("UseSortNo") && jsonObject["UseSortNo"] != null && jsonObject["UseSortNo"] != "" ? Convert.ToBoolean(jsonObject["UseSortNo"]) : false;
            SortNoName = jsonObject.ContainsKey("SortNoName") && jsonObject["SortNoName"] != null && jsonObject["SortNoName"] != "" ? Convert.ToString(jsonObject["SortNoName"]) : "";
            SortNoFlag = jsonObject.ContainsKey("SortNoFlag") && jsonObject["SortNoFlag"] != null && jsonObject["SortNoFlag"] != "" ? Convert.ToString(jsonObject["SortNoFlag"]) : "";
            SortNoType = (QuerySortNoType)(jsonObject.ContainsKey("SortNoType") && jsonObject["SortNoFlag"] != null && jsonObject["SortNoType"] != "" ? Convert.ToInt32(jsonObject["SortNoType"]) : 0);
            _fieldLevels = jsonObject.ContainsKey("FieldLevels") && jsonObject["FieldLevels"] != null && jsonObject["FieldLevels"] != "" ? Convert.ToString(jsonObject["FieldLevels"]) : "";

        }
        /// <summary>
        /// Copies every setting onto the given object under the same key names GetAllProperty
        /// reads. The sum flags come from the fields, and BlockID is not written.
        /// </summary>
        void SetAllPeroperty(JsonObject strProperty)
        {
             //类数据转换为json
            strProperty["UseRowNum"] = UseRowNum;
            strProperty["RowName"] = RowName;
            strProperty["RowPosition"] = RowPosition;
            strProperty["RowStart"] = RowStart;
            strProperty["RowDistance"] = RowDistance;
            strProperty["RowStyle"] = RowStyle;
            strProperty["RowNumHasSum"] = _rowNumHasSum;

            strProperty["UseColNum"] = UseColNum;
            strProperty["ColName"] = ColName;
            strProperty["ColPosition"] = ColPosition;
            strProperty["ColStart"] = ColStart;
            strProperty["ColDistance"] = ColDistance;
            strProperty["ColStyle"] = ColStyle;
            strProperty["ColNumHasSum"] = _colNumHasSum;

            strProperty["UseSortNo"] = UseSortNo;
            strProperty["SortNoName"] = SortNoName;
            strProperty["SortNoFlag"] = SortNoFlag;
            strProperty["SortNoType"] = SortNoType;
            strProperty["FieldLevels"] = FieldLevels;
        }
        /// <summary>
        /// Builds a new JsonObject so no earlier content is included, fills it, casts it to text
        /// and encodes that text with the platform default encoding, the same encoding the block-id
        /// constructor decodes with.
        /// </summary>
        public byte[] GetPropertyData()
        {
            JsonObject gridJsonProperty = new JsonObject();
            //1.指标属性保存到json对象
            SetAllPeroperty(gridJsonProperty);
            //2.json对象转换为字节数组
            byte[] gridPropertyJson = System.Text.Encoding.Default.GetBytes((string)gridJsonProperty);

            return gridPropertyJson;
        }
    }
}
