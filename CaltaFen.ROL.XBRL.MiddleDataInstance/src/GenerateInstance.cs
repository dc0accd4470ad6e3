/*
 * Builds an XBRL instance document from per-role middle-data text files and a mapping file. Init
 * loads the middle data (column names, column period settings, rows) and the mapping (element
 * settings, namespaces, role attributes, instance template). Generate2 then walks each role's rows
 * and turns each non-empty cell into a fact. The fact's context comes from the row's entity, a
 * period derived from the column setting, and the element's dimensions, and footnotes come from an
 * optional companion file. Contexts are cached by content, facts are deduplicated by element and
 * context id, and units are gathered as facts need them. AssembleInstance loads the template into
 * the same XmlDocument that created every node, appends everything and saves; the duplicate and
 * unit records and the context counter live across Generate calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Web;
using Newtonsoft.Json;
using System.IO;
using com.miletra.period;

namespace CaltaFen.ROL.XBRL.MiddleDataInstance
{
    /// <summary>
    /// 生成xbrl实例文档类
    /// </summary>
    public class GenerateInstance
    {
        /// <summary>
        /// Source of the per-role element settings, namespaces, role attributes and the instance
        /// template that AssembleInstance loads.
        /// </summary>
        private MapDeal _mapDeal;//映射文件处理类
        /// <summary>
        /// Supplies the column names and period settings per role, the rows of each data file, and
        /// the positions of the entity and period columns.
        /// </summary>
        private DataDeal _dataDeal;//中间数据文件处理类
        /// <summary>
        /// Keyed by role; each ElementZBInfo carries prefix, name, type, period type, dimension and
        /// numeric settings that drive context and fact creation.
        /// </summary>
        private Dictionary<string, List<ElementZBInfo>> _dictionaryElementZB;//角色，元素id集合的字典
        /// <summary>
        /// Column names per role, in the same order as the values GetValuePure returns and as
        /// DicRoleValues for that role, so one index j ties a value to its column name and its
        /// period setting.
        /// </summary>
        private Dictionary<string, List<string>> _dicRoleElement;//角色、元素名字集合的字典
        /// <summary>
        /// Prefix to namespace URI; every prefix used in a fact, context or footnote element must
        /// be present, or the indexer throws.
        /// </summary>
        private Dictionary<string, string> _dictionaryNameSpace;	//存储命名空间
        /// <summary>
        /// Only ever incremented, once per generated context, including candidates that the context
        /// cache later discards, so ids stay unique but may skip numbers; it is not reset by Init
        /// or Generate.
        /// </summary>
        private int _count;	//用于拼上下文引用id
        /// <summary>
        /// Keys are prefix:name followed by the context id; a second fact for the same element in
        /// the same context is dropped. Created only in Init, so entries carry over to later
        /// Generate calls on the same object.
        /// </summary>
        private Dictionary<string, string> _dicCheck;	//去重
        /// <summary>
        /// Role-level fallbacks for unit, decimals, precision and divisor, read by GenerateFact
        /// when the element leaves a setting empty.
        /// </summary>
        private Dictionary<string, RoleAttribute> _dicRoleAttribute;//角色属性对象
        /// <summary>
        /// Maps unit text, such as iso4217:CNY or a numerator/denominator pair, to its unit id;
        /// GenerateFact fills it while building numeric facts and BuildUnits turns each entry into
        /// one unit element.
        /// </summary>
        private Dictionary<string, string> _dicUnitRecord;//记录已经在实例文件中建立unit节点

        /// <summary>
        /// Entity id and scheme overrides set by the four-argument Generate; when non-empty they
        /// replace every row's entity and the default scheme in all contexts, so rows for different
        /// entities end up sharing contexts.
        /// </summary>
        private string _tarEntityId;
        private string _tarSchema;

        // 记录当前表中用到的footnote
        private Dictionary<string, XmlElement> usedFootnoteRecord;
        // 记录当前表中用到的有脚注的元素
        private Dictionary<string, XmlElement> elementRecord;
        /// <summary>
        /// Optional; WriteErrorMessage does nothing while it is null, so errors in cells are then
        /// dropped without trace.
        /// </summary>
        private LogWriter _logWriter;
        #region 初始化

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="xmlMapPath">xml标签中间数据文件路径</param>
        /// <param name="mapPath">映射文件路径</param>
        public void Init(string xmlMapPath, string mapPath)
        {
            // Every other member reads these fields, so Init must run before any Generate call.
            // Calling it again replaces mapping and data and clears the duplicate and unit
            // records, but leaves _count and the overrides as they were.
            _dataDeal = new DataDeal(xmlMapPath);
            _dicRoleElement = _dataDeal.DicRoleElement;
            _mapDeal = new MapDeal(mapPath);
            _dictionaryElementZB = _mapDeal.DictionaryElementZB;
            _dictionaryNameSpace = _mapDeal.DictionaryNameSpace;
            _dicCheck = new Dictionary<string, string>();
            _dicRoleAttribute = _mapDeal.GetDicRoleAttribute();
            _dicUnitRecord = new Dictionary<string, string>();
        }

        /// <summary>
        /// Same as the two-path Init but also keeps the log writer, so cell errors and missing
        /// decimals settings are recorded.
        /// </summary>
        public void Init(LogWriter logWriter,string xmlMapPath, string mapPath)
        {
            _logWriter = logWriter;
            Init(xmlMapPath, mapPath);
        }

        /// <summary>
        /// Writes an error through _logWriter when the Init overload with a log writer set one.
        /// </summary>
        private void WriteErrorMessage(string message)
        {
            if (_logWriter != null)
                _logWriter.WriteErrorMessage(message);
        }

        #endregion

        #region 生成

        /// <summary>
        /// 生成实例文档
        /// </summary>
        /// <param name="savePath">生成的实例路径</param>
        /// <param name="directoryData">生成实例用到的数据文件目录</param>
        public void Generate(string savePath, string directoryData,string entityId,string schema)
        {
            // Kept in fields, so the overrides stay active for later Generate calls on this object
            // until set again; null or empty falls back to each row's entity and the default
            // scheme.
            _tarEntityId = entityId;
            _tarSchema = schema;
            Generate2(savePath, directoryData);
        }

        /// <summary>
        /// 生成实例文档
        /// </summary>
        /// <param name="savePath">生成的实例路径</param>
        /// <param name="directoryData">生成实例用到的数据文件目录</param>
        [Obsolete]
        public void Generate(string savePath, string directoryData)
        {
            // Footnote records are rebuilt on every run because GetFactId and AddFootnote number
            // fact ids and labels from their counts.
            usedFootnoteRecord = new Dictionary<string, XmlElement>();
            elementRecord = new Dictionary<string, XmlElement>();

            XmlDocument document = new XmlDocument();
            Dictionary<string, XmlElement> _dicContext = new Dictionary<string, XmlElement>();	//用于存储拼好的上下文
            List<XmlElement> listFact = new List<XmlElement>();	//用于存储拼好的事实
            List<XmlElement> listFootnotes = new List<XmlElement>();
            List<XmlElement> listUnits = new List<XmlElement>();
            try
            {
                // Driven by the mapping's roles: a role with no middle-data columns is skipped,
                // and for duplicate element keys the first mapping entry wins (see
                // GetDicElementZb).
                foreach (var item in _dictionaryElementZB)
                {
                    #region 中间数据下的角色
                    List<string> result = new List<string>();
                    string key = item.Key;
                    if (!_dicRoleElement.TryGetValue(key, out result)) continue;
                    //获取该角色下的元素
                    Dictionary<string, ElementZBInfo> dicValues = GetDicElementZb(item);
                    ////对中间数据进行处理
                    //匹配脚注文件,有脚注文件地址时(1/11补充经验：脚注一定要传文件路径，直接传目录无法读取文件会出错)
                    List<String[]> dataMiddle = _dataDeal.DealMiddle(result.Count, Path.Combine(directoryData, key + ".txt"));
                    String jzFilePath = Path.Combine(directoryData, key + "jz.txt");
                    FootnoteDeal footnoteDeal = null;
                    if (File.Exists(jzFilePath))
                        footnoteDeal = new FootnoteDeal(jzFilePath);
                    foreach (String[] keyValuesRow in dataMiddle)
                    {
                        // A negative or too large entity or period column index ends the loop over
                        // this table's remaining rows instead of skipping one row.
                        if (_dataDeal.DWZDMColumn < 0 || _dataDeal.SQColumn < 0 || _dataDeal.DWZDMColumn > keyValuesRow.Length || _dataDeal.SQColumn > keyValuesRow.Length) break;
                        string entity = keyValuesRow[_dataDeal.DWZDMColumn];
                        string oriPeriod = keyValuesRow[_dataDeal.SQColumn];
                        Dictionary<string, string> dicFootnote = new Dictionary<string, string>();
                        // Footnotes are looked up per row with the key entity@period.
                        if (footnoteDeal != null) dicFootnote = footnoteDeal.GetFootnoteFieldDic(entity + "@" + oriPeriod);

                        String[] values = GetValuePure(keyValuesRow);
                        // A count mismatch throws; the outer catch wraps it, so the whole run
                        // fails.
                        if (values.Length != result.Count)
                        {
                            throw new Exception();
                        }
                        for (int j = 0; j < values.Length && j < result.Count; j++)
                        {
                            string value = values[j];
                            if (string.IsNullOrEmpty(value)) continue;
                            string zb = result[j];
                            if (value.IndexOf("value") > 0 && value.IndexOf("period") > 0)
                            {
                                //对于合并变换来的数值(替换已有的数值)
                                List<ResultFact> resultFacts = new List<ResultFact>();
                                resultFacts = JsonConvert.DeserializeObject<List<ResultFact>>(value);
                            }
                            ElementZBInfo elementZbInfo;
                            if (!dicValues.TryGetValue(zb.TrimStart('@'), out elementZbInfo))
                            {
                                continue;
                            }
                            // DicRoleValues holds each column's period setting in column order, so
                            // index j gives this column's setting.
                            string iniValue = _dataDeal.DicRoleValues[item.Key][j];
                            string periodString = ChangePeriodString(oriPeriod, iniValue);//获取日期期间
                            XmlElement currentContext = GetContext(document, entity, elementZbInfo, periodString);//获取上下文
                            string currentContextKey = GetContextKey(currentContext);
                            // Equal contexts are cached by their content key; when one exists the
                            // freshly built candidate is thrown away and the cached element is
                            // used.
                            if (!_dicContext.ContainsKey(currentContextKey))
                            {
                                _dicContext.Add(currentContextKey, currentContext);
                            }
                            else currentContext = _dicContext[currentContextKey];
                            string dicCheckKey = elementZbInfo.Prefix + ":" + elementZbInfo.ElementName + (String.IsNullOrEmpty(elementZbInfo.Dimension) ? "" : "," + elementZbInfo.Dimension);
                            String factID = GetFactId(zb, dicFootnote);//若该事实有对应的脚注，则设置id属性，
                            //获取事实--添加判重处理
                            try
                            {
                                // GenerateFact runs before the duplicate test, so a fact that is
                                // then dropped may still have registered its unit in
                                // _dicUnitRecord.
                                XmlElement currentFact = GenerateFact(elementZbInfo, currentContext, value, document, _dicContext, dicCheckKey, factID, item.Key);
                                if (!_dicCheck.ContainsKey(elementZbInfo.Prefix + ":" + elementZbInfo.ElementName + currentContext.Attributes["id"].Value))
                                {
                                    _dicCheck.Add(elementZbInfo.Prefix + ":" + elementZbInfo.ElementName + currentContext.Attributes["id"].Value, "");
                                   
                                    listFact.Add(currentFact);
                                    // Footnote group here is role@entity@period, with no per-fact
                                    // period.
                                    AddFootnote(item.Key + "@" + entity + "@" + oriPeriod, zb, dicFootnote, document, ref listFootnotes);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failing cell is logged and skipped; the rest of the row and
                                // the table continue.
                                WriteErrorMessage(ex.Message);
                                continue;
                            }

                        }
                    }
                    #endregion 中间数据下的角色
                }
                //处理Units
                foreach (var item in _dicUnitRecord)
                {
                    // Units are built only after all cells, since GenerateFact fills
                    // _dicUnitRecord; an empty unit text produces no unit.
                    if (!string.IsNullOrEmpty(item.Key))
                    {
                        XmlElement unit = GenerateUnit(document, item.Value, item.Key);
                        listUnits.Add(unit);
                    }
                }
                AssembleInstance(_dicContext, listFact, document, savePath, listUnits, listFootnotes);

            }
            catch (Exception ex)
            {
                // Only the message of the inner failure is carried into the new exception.
                throw new Exception("生成实例文档过程中出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Builds a context's identity from its content, ignoring its id, so two separately
        /// generated but equal contexts get the same key. The parts are entity-scheme, then
        /// instance:date, duration:start-end or forever, then dimension-member; for each scenario
        /// child, joined by '|'. Example: entity E, scheme S, a duration and member M on dimension
        /// D give E-S|duration:start-end|D-M;.
        /// </summary>
        private string GetContextKey(XmlElement context)
        {
            XmlElement entity = (XmlElement)context.GetElementsByTagName("entity", context.NamespaceURI)[0];
            XmlElement identifier = (XmlElement)entity.GetElementsByTagName("identifier", context.NamespaceURI)[0];
            string sEntityId = identifier.InnerText;
            string sScheme = identifier.Attributes["scheme"].Value;
            string sKeyEntity = sEntityId + "-" + sScheme;
            string sKeyPeriod;
            XmlElement period = (XmlElement)context.GetElementsByTagName("period", context.NamespaceURI)[0];
            // Searched by local name within the context's own namespace, so only xbrli instant
            // elements count.
            XmlNodeList instants = context.GetElementsByTagName("instant", context.NamespaceURI);
            if (instants.Count > 0)
                sKeyPeriod = "instance:" + instants[0].InnerText;
            else if (period.ChildNodes.Count == 2)
                sKeyPeriod = "duration:" + period.ChildNodes[0].InnerText + "-" + period.ChildNodes[1].InnerText;
            else
                sKeyPeriod = "forever";
            String sDimension = "";
            instants = context.GetElementsByTagName("scenario", context.NamespaceURI);
            if (instants.Count > 0)
            {
                XmlElement scenario = (XmlElement)instants[0];
                foreach (XmlNode node in scenario.ChildNodes)
                {
                    // Members are read in creation order, so the same members listed in another
                    // order give a different key; a context whose flags left no scenario matches
                    // the plain context of the same entity and period.
                    sDimension += node.Attributes["dimension"].Value + "-" + node.InnerText + ";";
                }
            }
            return sKeyEntity + "|" + sKeyPeriod + "|" + sDimension;
        }

        /// <summary>
        /// 获取角色
        /// </summary>
        /// <param name="item">元素字典中的一个kv对</param>
        /// <returns></returns>
        private Dictionary<string, ElementZBInfo> GetDicElementZb(KeyValuePair<string, List<ElementZBInfo>> item)
        {
            // Keys are Id, or Id,Dimension when a dimension is set, matching the middle-data
            // column names once their leading '@' is trimmed; the first entry for a key wins and
            // later ones are ignored.
            Dictionary<string, ElementZBInfo> dicValues = new Dictionary<string, ElementZBInfo>();

            List<ElementZBInfo> listOneValue = item.Value;

            foreach (ElementZBInfo elementZbInfo in listOneValue)
            {
                string key = elementZbInfo.Id;

                string dimension = elementZbInfo.Dimension ?? string.Empty;

                if (dimension != "")
                {
                    key = key + "," + dimension;
                }
                if (!dicValues.Keys.Contains(key))
                    dicValues.Add(key, elementZbInfo);
            }
            return dicValues;
        }

        /// <summary>
        /// 获取去掉实体符号和时期符号的值数组
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private string[] GetValuePure(string[] values)
        {
            // Drops the entity and period columns and keeps the rest in order, so the result lines
            // up with the role's column names. Both indexes must be distinct and inside the row;
            // example: a row of 5 with entity at 0 and period at 1 yields the values at 2, 3 and
            // 4.
            string[] valuesPure = new string[values.Length - 2];
            int index = 0;
            for (int i = 0; i < values.Length; i++)
            {
                if (i != _dataDeal.DWZDMColumn && i != _dataDeal.SQColumn)
                {
                    valuesPure[index++] = values[i];
                }
            }
            return valuesPure;
        }


        /// <summary>
        /// 获取一个上下文
        /// </summary>
        /// <param name="document">根</param>
        /// <param name="entity">实体id</param>
        /// <param name="elementZbInfo">元素对象</param>
        /// <param name="periodString">上一步获取到生成日期的字符串</param>
        /// <returns></returns>
        private XmlElement GetContext(XmlDocument document, string entity, ElementZBInfo elementZbInfo, string periodString)
        {
            // Chooses among four builders by period type and dimension: instant, or any other
            // period type treated as duration, each with or without a dimension string. The result
            // is a new, uncached context; callers pass it through GetContextKey to find an
            // existing equal one.
            XmlElement currentContext;
            if (elementZbInfo.PeriodType == "instant") //时点
            {
                if (elementZbInfo.Dimension == "") //时点无维度
                {
                    currentContext = GenerateContextInstant(entity, periodString, document);
                }
                else //时点有维度(两种情况:默认值List中有1，或者没有1)
                {
                    currentContext = GenerateContextInstantDimension(entity, periodString, elementZbInfo.Dimension, document, elementZbInfo.DefaultDimension);
                }
            }
            else//期间
            {
                if (elementZbInfo.Dimension == "") //期间无维度
                {
                    currentContext = GenerateContextDuration(entity, periodString, document);
                }
                else //期间有维度
                {
                    currentContext = GenerateContextDurationDimension(entity, periodString, elementZbInfo.Dimension, document, elementZbInfo.DefaultDimension);
                }
            }

            return currentContext;
        }

        /// <summary>
        /// 获取日期期间
        /// </summary>
        /// <param name="periodString">表的期间配置</param>
        /// <param name="iniValue">中间文件中配置的当期配置</param>
        /// <returns></returns>
        private string ChangePeriodString(string periodString, string iniValue)
        {
            // Returns start@end in yyyy-MM-dd: the row period is read by PeriodWrapper, moved by a
            // trailing signed number in the setting's last comma part, turned into dates, and
            // those dates may be moved again by a year, month or day suffix. Uppercasing lets
            // lowercase suffixes match too.
            iniValue = iniValue.ToUpper();

            // A period already in start@end form is passed through with no setting applied.
            if (periodString.Contains("@"))
                return periodString;

            PeriodWrapper pw = new PeriodWrapper(periodString);

            int moveCount = 0;
            //去除结尾空字符
            iniValue = iniValue.TrimEnd('\0');
            //去除开头[]
            iniValue = iniValue.Trim('[').Trim(']');

            // Only the last comma-separated part of the setting is read; example: [X,-1] trims to
            // X,-1 and the part used is -1.
            String[] ar = iniValue.Split(',');
            //倒数第一个为额外的处理
            String outLast = ar[ar.Length - 1];

            Regex reg = new Regex(@"[+|-][0-9]+$");
            // A last part ending in a signed number moves whole periods: -1 calls priorPeriod
            // once, +2 calls nextPeriod twice. Such a part ends in a digit, so the suffix test
            // below cannot also match it.
            if (reg.IsMatch(outLast))
            {
                Int32.TryParse(outLast, out moveCount);
                //偏移期间
                bool nextbool = true;
                if (moveCount < 0) nextbool = false;
                for (int i = 0; i < Math.Abs(moveCount); i++)
                {
                    if (nextbool)
                    {
                        pw.nextPeriod();
                    }
                    else
                    {
                        pw.priorPeriod();
                    }
                }
            }
            //获取期间
            DateTime startDate;
            DateTime endDate;
            pw.GetDurationDate(out startDate, out endDate);

            //额外处理
            //匹配年月日期间额外处理
            reg = new Regex(@"[+|-][0-9]+[N|Y|R]:[+|-][0-9]+[N|Y|R]$");
            Regex reg2 = new Regex(@"[+|-][0-9]+[N|Y|R]$");
            // A last part like +1Y moves both dates one month; a pair like -1N:+0R moves the start
            // back one year and leaves the end. With a single part, type and moveCount remain set
            // from it, so the end date gets the same move as the start.
            if (reg.IsMatch(outLast) || reg2.IsMatch(outLast))
            {
                //分割:
                String[] arr = outLast.ToUpper().Split(':');
                // The last character picks the unit: N adds years, Y months, R days; any other
                // letter leaves the date as it is.
                char type = arr[0][arr[0].Length - 1];

                arr[0] = arr[0].TrimEnd('N', 'Y', 'R');
                Int32.TryParse(arr[0], out moveCount);
                //干起始期间
                switch (type)
                {
                    case 'N':
                        startDate = startDate.AddYears(moveCount);
                        break;
                    case 'Y':
                        startDate = startDate.AddMonths(moveCount);
                        break;
                    case 'R':
                        startDate = startDate.AddDays(moveCount);
                        break;
                    default:
                        break;
                }
                if (arr.Length == 2)   //干结束期间
                {
                    type = arr[1][arr[1].Length - 1];
                    arr[1] = arr[1].TrimEnd('N', 'Y', 'R');
                    Int32.TryParse(arr[1], out moveCount);
                }
                switch (type)
                {
                    case 'N':
                        endDate = endDate.AddYears(moveCount);
                        break;
                    case 'Y':
                        endDate = endDate.AddMonths(moveCount);
                        break;
                    case 'R':
                        endDate = endDate.AddDays(moveCount);
                        break;
                    default:
                        break;
                }
            }

            return startDate.ToString("yyyy-MM-dd") + "@" + endDate.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// 获取偏移量
        /// </summary>
        /// <param name="iniValue"></param>
        /// <returns></returns>
        private int GetPeriodChange(string iniValue)
        {
            // Reads the trailing signed integer of a setting by hand, digit by digit from the end
            // back to the sign. Example: [A,+12] loses its ']' to give [A,+12; digits 2 then 1×10
            // give 12 and the '+' keeps it positive, while a trailing -3 gives -3. Without a
            // trailing signed number the result is 0.
            iniValue = iniValue.TrimEnd('\0');
            iniValue = iniValue.TrimEnd(']');
            Regex reg = new Regex(@"[+|-][0-9]+$");
            int changeCount = 0;
            if (reg.IsMatch(iniValue))
            {
                int index = iniValue.Length - 1;
                int placeValue = 1;
                while (iniValue[index] != '-' && iniValue[index] != '+')
                {
                    changeCount = (iniValue[index] - 48) * placeValue + changeCount;
                    index--;
                    placeValue = placeValue * 10;
                }
                if (iniValue[index] == '-')
                    changeCount = -changeCount;
            }
            return changeCount;
        }


        /// <summary>
        /// 组装文件
        /// </summary>
        /// <param name="dicContext">上下文</param>
        /// <param name="listFact">实例</param>
        /// <param name="document">当前实例文档的XmlDocument对象</param>
        /// <param name="savePath">保存路径</param>
        public void AssembleInstance(Dictionary<string, XmlElement> dicContext, List<XmlElement> listFact, XmlDocument document, string savePath, XmlElement unit)
        {
            // Loading the template replaces the document's content but keeps the document that
            // created the contexts, unit and facts, which is what lets AppendChild accept them;
            // nodes from another XmlDocument would be rejected. Writes contexts, then the single
            // unit, then facts, and overwrites savePath.
            if (string.IsNullOrEmpty(savePath)) throw new Exception("实例文档保存目录不存在！");
            string dir = Path.GetDirectoryName(savePath);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            //获取实例文档模板
            string instanceFileContent = _mapDeal.GetInstanceFile();
            document.LoadXml(instanceFileContent.Trim());
            //添加上下文
            foreach (var item in dicContext)
            {
                document.DocumentElement.AppendChild(item.Value);
            }
            document.DocumentElement.AppendChild(unit);
            //添加事实
            foreach (var item in listFact)
            {
                document.DocumentElement.AppendChild(item);
            }

            document.Save(savePath);
        }

        /// <summary>
        /// 组装文件
        /// </summary>
        /// <param name="dicContext">上下文</param>
        /// <param name="listFact">实例</param>
        /// <param name="document">当前实例文档的XmlDocument对象</param>
        /// <param name="savePath">保存路径</param>
        public void AssembleInstance(Dictionary<string, XmlElement> dicContext, List<XmlElement> listFact, XmlDocument document, string savePath, List<XmlElement> units, List<XmlElement> listFootnoteRelation)
        {
            // Throws when savePath is null or empty and creates the parent directory if needed.
            // Children are appended as contexts, units, facts and finally the footnote link, and
            // the file at savePath is overwritten.
            if (string.IsNullOrEmpty(savePath)) throw new Exception("实例文档保存目录不存在！");
            string dir = Path.GetDirectoryName(savePath);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            //获取实例文档模板
            string instanceFileContent = _mapDeal.GetInstanceFile();
            // The template replaces whatever the document held; nodes created earlier by this same
            // document can still be appended, which is why Generate2 uses one XmlDocument
            // throughout.
            document.LoadXml(instanceFileContent.Trim());

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);
            nsmgr.AddNamespace("link", "http://www.xbrl.org/2003/linkbase");
            nsmgr.AddNamespace("xlink", "http://www.w3.org/1999/xlink");
            // The template must contain a simple link:schemaRef with an xlink:href, or the next
            // line throws. The href is percent-encoded in place with HttpUtility.UrlEncode, so
            // non-ASCII and reserved characters are written as %xx escapes and spaces as '+'.
            XmlNode schemaRefNode = document.DocumentElement.SelectSingleNode("descendant::link:schemaRef[@xlink:type='simple']", nsmgr);
            schemaRefNode.Attributes["xlink:href"].Value = HttpUtility.UrlEncode(schemaRefNode.Attributes["xlink:href"].Value);
            //添加上下文
            foreach (var item in dicContext)
            {
                document.DocumentElement.AppendChild(item.Value);
            }
            foreach (var unit in units)
            {
                document.DocumentElement.AppendChild(unit);
            }
            //添加事实
            foreach (var item in listFact)
            {
                document.DocumentElement.AppendChild(item);
            }

            // 添加footnote
            XmlElement footnoteLink = GenerateFootnoteLink(document, listFootnoteRelation);
            // No footnote link is written when no footnote relations were collected.
            if (footnoteLink != null)
                document.DocumentElement.AppendChild(footnoteLink);

            document.Save(savePath);
        }

        private XmlElement GenerateFootnoteLink(XmlDocument document, List<XmlElement> listFootnoteRelations)
        {
            // Wraps every collected footnote, loc and arc, in collection order, into one extended
            // link with the standard link role; returns null for an empty list.
            XmlElement footnoteLink = null;
            if (listFootnoteRelations.Count > 0)
            {
                footnoteLink = document.CreateElement("link:footnoteLink", _dictionaryNameSpace["link"]);
                footnoteLink.SetAttribute("type", _dictionaryNameSpace["xlink"], "extended");
                footnoteLink.SetAttribute("role", _dictionaryNameSpace["xlink"], "http://www.xbrl.org/2003/role/link");
                foreach (var relation in listFootnoteRelations)
                    footnoteLink.AppendChild(relation);
            }
            return footnoteLink;
        }

        private XmlElement GenerateUnit(XmlDocument document, string id, string content)
        {
            //  <xbrli:unit id="iso4217CNY">
            //      <xbrli:measure>iso4217:CNY</xbrli:measure>
            //  </xbrli:unit>
            XmlElement unit = document.CreateElement("xbrli:unit", _dictionaryNameSpace["xbrli"]);
            unit.SetAttribute("id", id);
            //  <xbrli:unit id="">
            //      <xbrli:divide>
            //          <xbrli:unitNumerator>
            //              <xbrli:measure>ifrs:ShareCapitalMember</xbrli:measure>
            //          </xbrli:unitNumerator>
            //          <xbrli:unitDenominator>
            //              <xbrli:measure>xbrli:shares</xbrli:measure>
            //          </xbrli:unitDenominator>
            //      </xbrli:divide>
            //  </xbrli:unit>
            string[] arrContents = content.Split('/');
            // content is the unit text and id the stored unit id. Text without '/' becomes one
            // measure, such as iso4217:CNY; text with '/' becomes a divide with the part before
            // the first '/' as numerator and the next part as denominator, such as iso4217:CNY
            // over xbrli:shares.
            if (arrContents.Length == 1)
            {
                XmlElement measure = document.CreateElement("xbrli:measure", _dictionaryNameSpace["xbrli"]);
                measure.InnerText = content;
                unit.AppendChild(measure);
            }
            else
            {
                XmlElement divide = document.CreateElement("xbrli:divide", _dictionaryNameSpace["xbrli"]);
                XmlElement numerator = document.CreateElement("xbrli:unitNumerator", _dictionaryNameSpace["xbrli"]);
                XmlElement numeratorMeasure = document.CreateElement("xbrli:measure", _dictionaryNameSpace["xbrli"]);
                numeratorMeasure.InnerText = arrContents[0];
                numerator.AppendChild(numeratorMeasure);

                XmlElement denominator = document.CreateElement("xbril:unitDenominator", _dictionaryNameSpace["xbrli"]);
                XmlElement denominatorMeasure = document.CreateElement("xbrli:measure", _dictionaryNameSpace["xbrli"]);
                denominatorMeasure.InnerText = arrContents[1];
                denominator.AppendChild(denominatorMeasure);

                divide.AppendChild(numerator);
                divide.AppendChild(denominator);
                unit.AppendChild(divide);
            }
            return unit;
        }

        /// <summary>
        /// Returns the scheme override when set, otherwise the given default.
        /// </summary>
        private string GetSchema(string defaultValue)
        {
            return string.IsNullOrEmpty(_tarSchema) ? defaultValue : _tarSchema;
        }

        /// <summary>
        /// Returns the entity override when set, otherwise the row's entity.
        /// </summary>
        private string GetEntityId(string defaultEntityId)
        {
            return string.IsNullOrEmpty(_tarEntityId) ? defaultEntityId : _tarEntityId;
        }

       

        /// <summary>
        /// 生成时期型上下文
        /// </summary>
        /// <param name="entityid">实体Id</param>
        /// <param name="date">日期</param>
        /// <param name="document">记载上下文Array的xml文档</param>
        /// <returns></returns>
        public XmlElement GenerateContextDuration(string entityid, string date, XmlDocument document)
        {
            // Every call makes a new context with the next id, even if an equal one exists; the
            // cache in CreateContent drops duplicates by content. date must be start@end to give
            // the two period dates.
            string[] dateStrings = GetStartEndDate(date);

            XmlElement context = document.CreateElement("xbrli:context", _dictionaryNameSpace["xbrli"]);
            // _count is post-incremented, so ids run Context_0, Context_1 and so on in creation
            // order.
            context.SetAttribute("id", "Context_" + _count++);
            XmlElement entity = document.CreateElement("xbrli:entity", _dictionaryNameSpace["xbrli"]);
            XmlElement identifier = document.CreateElement("xbrli:identifier", _dictionaryNameSpace["xbrli"]);
            identifier.SetAttribute("scheme", GetSchema("http://www.szse.cn"));

            identifier.InnerText = GetEntityId(entityid);
            entity.AppendChild(identifier);
            context.AppendChild(entity);

            XmlElement period = document.CreateElement("xbrli:period", _dictionaryNameSpace["xbrli"]);
            XmlElement startdate = document.CreateElement("xbrli:startDate", _dictionaryNameSpace["xbrli"]);
            startdate.InnerText = dateStrings[0];
            XmlElement duration = document.CreateElement("xbrli:endDate", _dictionaryNameSpace["xbrli"]);
            duration.InnerText = dateStrings[1];
            period.AppendChild(startdate);
            period.AppendChild(duration);
            context.AppendChild(period);

            return context;
        }

        /// <summary>
        /// 获取并拆分时点或时期的日期字符串
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public string[] GetStartEndDate(string date)
        {
            // The Generate paths always pass start@end, since ChangePeriodString and ConvertPeriod
            // both return that form, so the split yields start and end.
            if (date.Contains("@"))
            {
                return date.Split('@');
            }
            else
            {
                PeriodWrapper pw = new PeriodWrapper(date);
                pw.priorPeriod();
                pw = new PeriodWrapper();
                DateTime ds, de;
                pw.GetDurationDate(out ds, out de);
                return new string[] { ds.ToString("yyyy-MM-dd"), de.ToString("yyyy-MM-dd") };
            }
        }

        /// <summary>
        /// 生成时点型上下文
        /// </summary>
        /// <param name="entityid">实体Id</param>
        /// <param name="date">日期</param>
        /// <param name="document"></param>
        /// <returns></returns>
        public XmlElement GenerateContextInstant(string entityid, string date, XmlDocument document)
        {
            // The instant is the end part of start@end, so a single-date period from ConvertPeriod
            // (date@date) gives that date.
            string[] strDates = GetStartEndDate(date);
            XmlElement context = document.CreateElement("xbrli:context", _dictionaryNameSpace["xbrli"]);
            context.SetAttribute("id", "Context_" + _count++);
            XmlElement entity = document.CreateElement("xbrli:entity", _dictionaryNameSpace["xbrli"]);
            XmlElement identifier = document.CreateElement("xbrli:identifier", _dictionaryNameSpace["xbrli"]);
            identifier.SetAttribute("scheme", GetSchema("http://www.szse.cn"));

            identifier.InnerText = GetEntityId(entityid);
            entity.AppendChild(identifier);
            context.AppendChild(entity);

            XmlElement period = document.CreateElement("xbrli:period", _dictionaryNameSpace["xbrli"]);
            XmlElement instant = document.CreateElement("xbrli:instant", _dictionaryNameSpace["xbrli"]);
            instant.InnerText = strDates[1];
            period.AppendChild(instant);
            context.AppendChild(period);


            return context;
        }

        /// <summary>
        /// 生成带维度的时期型上下文
        /// </summary>
        /// <param name="entityid">实体Id</param>
        /// <param name="date">日期</param>
        /// <param name="dimension">维度</param>
        /// <param name="document">记载上下文Array的xml文档</param>
        /// <returns></returns>
        public XmlElement GenerateContextDurationDimension(string entityid, string date, string dimension, XmlDocument document, string defaultDimension)
        {
            string[] dateStrings = GetStartEndDate(date);
            List<string[]> explicitMembers = new List<string[]>();
            List<string> defaultMembers = new List<string>();
            // dimension holds dimension-member pairs separated by '|', each split on '-';
            // defaultDimension holds one flag per pair in the same order. Example: A-M1|B-M2 with
            // flags 0|1 writes only A=M1 into the scenario.
            string[] arrMebers = dimension.Split('|');   //获取(维度)列表
            foreach (string s in arrMebers)
            {
                string[] dim = s.Split('-');    //获取维度
                explicitMembers.Add(dim);
            }

            string[] arrDefault = defaultDimension.Split('|');
            foreach (string s in arrDefault)
            {
                defaultMembers.Add(s);
            }

            XmlElement context = document.CreateElement("xbrli:context", _dictionaryNameSpace["xbrli"]);
            string key = "";
            foreach (var item in explicitMembers)
            {
                key = key + item[1] + "_";
            }
            key = key.TrimEnd('_');
            // The id joins the members with ':' turned into '_', then the counter; example:
            // members p:M1 and p:M2 with _count 7 give Context_p_M1_p_M2_7.
            context.SetAttribute("id", "Context_" + key.Replace(':', '_') + "_" + _count++);
            XmlElement entity = document.CreateElement("xbrli:entity", _dictionaryNameSpace["xbrli"]);
            XmlElement identifier = document.CreateElement("xbrli:identifier", _dictionaryNameSpace["xbrli"]);
            identifier.InnerText = GetEntityId(entityid);
            identifier.SetAttribute("scheme", GetSchema("http://www.szse.cn"));
            entity.AppendChild(identifier);
            context.AppendChild(entity);

            XmlElement period = document.CreateElement("xbrli:period", _dictionaryNameSpace["xbrli"]);
            XmlElement startdate = document.CreateElement("xbrli:startDate", _dictionaryNameSpace["xbrli"]);
            startdate.InnerText = dateStrings[0];
            XmlElement enddate = document.CreateElement("xbrli:endDate", _dictionaryNameSpace["xbrli"]);
            enddate.InnerText = dateStrings[1];
            period.AppendChild(startdate);
            period.AppendChild(enddate);
            context.AppendChild(period);
            // A scenario is written only when the flags contain a 0 anywhere, and inside it
            // members flagged 1 are left out. If every flag is 1 there is no scenario and
            // GetContextKey treats the context as the plain one for that entity and period.
            if (defaultDimension.Contains("0"))
            {
                XmlElement scenario = document.CreateElement("xbrli:scenario", _dictionaryNameSpace["xbrli"]);
                // defaultMembers needs at least as many entries as explicitMembers, or the index
                // throws.
                for (int i = 0; i < explicitMembers.Count; i++)
                {
                    if (defaultMembers[i] != "1")
                    {
                        XmlElement dimensionElement = document.CreateElement("xbrldi:explicitMember", _dictionaryNameSpace["xbrldi"]);
                        XmlAttribute dimensionAtb = document.CreateAttribute("dimension");
                        dimensionAtb.Value = explicitMembers[i][0];
                        dimensionElement.Attributes.Append(dimensionAtb);
                        dimensionElement.InnerText = explicitMembers[i][1];
                        scenario.AppendChild(dimensionElement);
                    }
                }
                context.AppendChild(scenario);
            }

            return context;
        }

        /// <summary>
        /// 生成带维度的时点型上下文
        /// </summary>
        /// <param name="entityid">实体Id</param>
        /// <param name="date">日期</param>
        /// <param name="dimension">维度</param>
        /// <param name="document">xml文档</param>
        /// <returns></returns>
        public XmlElement GenerateContextInstantDimension(string entityid, string date, string dimension, XmlDocument document, string defaultDimension)
        {
            // Same splitting, id and scenario rules as the duration variant; only the period
            // differs, holding the end of start@end as the instant.
            string[] dateStrings = GetStartEndDate(date);
            List<string[]> explicitMembers = new List<string[]>();
            List<string> defaultMembers = new List<string>();
            string[] arrMebers = dimension.Split('|');   //获取(维度)列表
            foreach (string s in arrMebers)
            {
                string[] dim = s.Split('-');    //获取维度
                explicitMembers.Add(dim);
            }

            string[] arrDefault = defaultDimension.Split('|');
            foreach (string s in arrDefault)
            {
                defaultMembers.Add(s);
            }
            XmlElement context = document.CreateElement("xbrli:context", _dictionaryNameSpace["xbrli"]);
            string key = "";
            foreach (var item in explicitMembers)
            {
                key = key + item[1] + "_";
            }
            key = key.TrimEnd('_');
            context.SetAttribute("id", "Context_" + key.Replace(':', '_') + "_" + _count++);
            XmlElement entity = document.CreateElement("xbrli:entity", _dictionaryNameSpace["xbrli"]);
            XmlElement identifier = document.CreateElement("xbrli:identifier", _dictionaryNameSpace["xbrli"]);
            identifier.InnerText = GetEntityId(entityid);
            identifier.SetAttribute("scheme", GetSchema("http://www.szse.cn"));
            entity.AppendChild(identifier);
            context.AppendChild(entity);

            XmlElement period = document.CreateElement("xbrli:period", _dictionaryNameSpace["xbrli"]);
            XmlElement instant = document.CreateElement("xbrli:instant", _dictionaryNameSpace["xbrli"]);
            instant.InnerText = dateStrings[1];
            period.AppendChild(instant);
            context.AppendChild(period);

            //如果默认维度中含有0
            if (defaultDimension.Contains("0"))
            {
                XmlElement scenario = document.CreateElement("xbrli:scenario", _dictionaryNameSpace["xbrli"]);
                for (int i = 0; i < explicitMembers.Count; i++)
                {
                    if (defaultMembers[i] != "1")
                    {
                        XmlElement dimensionElement = document.CreateElement("xbrldi:explicitMember", _dictionaryNameSpace["xbrldi"]);
                        XmlAttribute dimensionAtb = document.CreateAttribute("dimension");
                        dimensionAtb.Value = explicitMembers[i][0];
                        dimensionElement.Attributes.Append(dimensionAtb);
                        dimensionElement.InnerText = explicitMembers[i][1];
                        scenario.AppendChild(dimensionElement);
                    }
                }
                context.AppendChild(scenario);
            }

            return context;
        }

        /// <summary>
        /// 生成度量事实
        /// </summary>
        /// <param name="type">指标类型</param>
        /// <param name="context">记载上下文内容对象</param>
        /// <param name="elementName">上下文Array的对应key</param>
        /// <param name="value">上下文Array的对应value</param>
        /// <param name="document">包含事实的Xml文档</param>
        /// <param name="dictonaryContext">上下文和事实对应关系</param>
        /// <returns></returns>
        public XmlElement GenerateFact(string type, XmlElement context, string decimalVal, string elementName, string value, XmlDocument document, Dictionary<string, XmlElement> dictonaryContext, string unitRef)
        {
            // elementName must be prefix:name with the prefix in the namespace map. Only
            // monetaryItemType gets decimals and unitRef here; the ElementZBInfo overload handles
            // every numeric type.
            string[] strings = elementName.Split(':');
            string tslp = strings[0];
            XmlElement fact = document.CreateElement(elementName, _dictionaryNameSpace[tslp]);
            fact.SetAttribute("contextRef", context.Attributes["id"].Value);
            fact.InnerText = value;
            if (type == "xbrli:monetaryItemType")
            {
                fact.SetAttribute("decimals", decimalVal);
                fact.SetAttribute("unitRef", unitRef);
            }
            return fact;
        }


        /// <summary>
        /// 生成事实
        /// </summary>
        /// <param name="elementZbInfo">元素对象</param>
        /// <param name="context">上下文指针对象</param>
        /// <param name="value">值</param>
        /// <param name="document">XML文档</param>
        /// <returns></returns>
        public XmlElement GenerateFact(ElementZBInfo elementZbInfo, XmlElement context, string value, XmlDocument document, Dictionary<string, XmlElement> dictonaryContext, string key, string factID, string role)
        {
            // Builds one fact under the given context. For numeric types it resolves unit,
            // decimals or precision, and divisor, first from the element and then from role's
            // attributes, rescales and trims the value; other facts get xml:lang when the element
            // has one. key appears only in the error text.
            string prefix = elementZbInfo.Prefix;
            string type = elementZbInfo.Type;
            string decimalVal = elementZbInfo.Decimal;
            string nodeName = elementZbInfo.Prefix + ":" + elementZbInfo.ElementName;
            XmlElement fact = document.CreateElement(nodeName, _dictionaryNameSpace[prefix]);
            fact.SetAttribute("contextRef", context.Attributes["id"].Value);
            // The id is set only for facts with footnotes, so the loc href that AddFootnote builds
            // can point at it.
            if (!string.IsNullOrEmpty(factID))
            {
                fact.SetAttribute("id", factID);
            }
            fact.InnerText = value;

            if (NeedUnitInfo(type))
            {
                //获取角色属性
                RoleAttribute roleAttr;
                // If role has no attributes, roleAttr stays null and any fallback below throws;
                // CreateFact logs it and drops the fact. So a role needs attributes whenever an
                // element leaves unit, decimals, precision or divisor empty.
                _dicRoleAttribute.TryGetValue(role, out roleAttr);

                //Unit
                string unit = elementZbInfo.Unit;
                if (string.IsNullOrEmpty(unit))
                    unit = roleAttr.Unit;
                string refUnitID;
                if (!string.IsNullOrEmpty(unit))
                {
                    if (_dicUnitRecord.ContainsKey(unit))
                        refUnitID = _dicUnitRecord[unit];
                    else
                    {
                        // The id removes ':' and maps '/' to '_': iso4217:CNY becomes iso4217CNY
                        // and iso4217:CNY/xbrli:shares becomes iso4217CNY_xbrlishares. Each unit
                        // text is registered once and reused.
                        refUnitID = unit.Replace(":", "").Replace("/", "_");
                        _dicUnitRecord.Add(unit, refUnitID);
                    }
                }
                else
                {
                    // 默认人民币
                    if (!_dicUnitRecord.ContainsKey("iso4217:CNY"))
                    {
                        // Registered under the same text key as an explicit iso4217:CNY unit, so
                        // both share one unit element with id iso4217CNY.
                        _dicUnitRecord.Add("iso4217:CNY", "iso4217CNY");
                        refUnitID = "iso4217CNY";
                    }
                    else
                        refUnitID = _dicUnitRecord["iso4217:CNY"];
                }
                fact.SetAttribute("unitRef", refUnitID);
                // Tag的Decimal/Precision
                string eleDecimal = elementZbInfo.Decimal;
                if (string.IsNullOrEmpty(eleDecimal))
                    eleDecimal = roleAttr.Decimal;
                string elePrecision = elementZbInfo.Precision;
                if (string.IsNullOrEmpty(elePrecision))
                    elePrecision = roleAttr.Precision;
                // A decimals value wins over precision, and element settings win over role
                // settings. When neither is set, decimals="0" is written and the missing setting is logged.
                if (!string.IsNullOrEmpty(eleDecimal))
                {
                    fact.SetAttribute("decimals", eleDecimal);
                }
                else if (!string.IsNullOrEmpty(elePrecision))
                {
                    fact.SetAttribute("precision", elePrecision);
                }
                else
                {
                    fact.SetAttribute("decimals", "0");
                    WriteErrorMessage(string.Format("元素{0}-{1}-{2}-{3}没有设置decimals或precision, 取默认decimals = 0", elementZbInfo.RoleKey, elementZbInfo.RoleName, elementZbInfo.RoleTitle, nodeName));
                }

                // Sys_Divisor(映射里有些值就是除以100生成的值)
                string divisor = elementZbInfo.Sys_Divisor;
                if (string.IsNullOrEmpty(divisor))
                    divisor = roleAttr.Sys_Divisor;
                decimal valueDecimal;
                // Numeric facts must hold text that parses as a decimal; otherwise the thrown
                // error is logged by the caller and the fact is dropped.
                if (!decimal.TryParse(value, out valueDecimal))
                {
                    throw new Exception(string.Format("中间数据值【{0}】错误, {1}-{2}应为数值", value, role, key));
                }
                decimal divisorDecimal;
                // An empty, 1, 0 or non-numeric divisor leaves the value as written; example: 1250
                // with divisor 100 becomes 12.5.
                if (!string.IsNullOrEmpty(divisor) && divisor != "1" && divisor != "0" && decimal.TryParse(divisor, out divisorDecimal))
                    fact.InnerText = (valueDecimal / divisorDecimal).ToString();
                Regex reg = new Regex(@"\.([0-9]*[1-9])0+$");//去掉小数点后面末尾的0
                // The first pattern cuts zeros after the last non-zero decimal, 12.50 to 12.5; the
                // second drops an all-zero fraction, 3.00 to 3. Text without a decimal point, such
                // as 1200, stays as it is.
                string newValue = reg.Replace(fact.InnerText, ".$1");
                newValue = Regex.Replace(newValue, @"\.0+$", "");
                fact.InnerText = newValue;

            }// 文本需用xml:lang
            else if (!string.IsNullOrEmpty(elementZbInfo.Lang))
            {
                // Only non-numeric facts can get xml:lang; numeric ones never do.
                fact.SetAttribute("xml:lang", elementZbInfo.Lang);
            }
            return fact;
        }

        /// <summary>
        /// True only for the listed xbrli and num item type names, compared as exact strings with
        /// their prefix; any other type, including a listed one written with another prefix, is
        /// handled as non-numeric with no unit or decimals.
        /// </summary>
        private bool NeedUnitInfo(string type)
        {
            //可以是 xs:decimal 或 xs: double 或 xs : float 类型
            switch (type)
            {
                case "xbrli:decimalItemType":
                case "xbrli:floatItemType":
                case "xbrli:doubleItemType":
                case "xbrli:monetaryItemType":
                case "xbrli:sharesItemType":
                case "xbrli:pureItemType":
                case "xbrli:fractionItemType":
                case "xbrli:integerItemType":
                case "xbrli:negativeIntegerItemType":
                case "xbrli:longItemType":
                case "xbrli:intItemType":
                case "xbrli:shortItemType":
                case "xbrli:byteItemType":
                case "xbrli:nonNegativeIntegerItemType":
                case "xbrli:unsignedLongItemType":
                case "xbrli:unsignedShortItemType":
                case "xbrli:unsignedByteItemType":
                case "xbrli:unsignedIntItemType":
                case "xbrli:positiveIntegerItemType":
                case "xbrli:nonPositiveIntegerItemType":
                case "num:percentItemType":
                case "num:perShareItemType":
                case "num:areaItemType":
                case "num:volumeItemType":
                case "num:massItemType":
                case "num:weightItemType":
                case "num:energyItemType":
                case "num:powerItemType":
                case "num:lengthItemType":
                case "num:memoryItemType":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 获取脚注档里某一指标的号
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dicFootnoteField"></param>
        /// <returns></returns>
        private string GetFactId(string key, Dictionary<string, string> dicFootnoteField)
        {
            // Each footnote entry maps footnote text to '#'-separated column keys; when any entry
            // lists key, the fact gets id f plus the current elementRecord count. AddFootnote
            // builds its loc href from that same count before adding, so no other AddFootnote may
            // run between this call and the one for this fact. Example: with 3 locs recorded the
            // id is f3 and the href #f3.
            string factID = "";
            if (dicFootnoteField.Any(t => t.Value.Trim('#').Split('#').Contains(key)))
                factID = "f" + elementRecord.Count;
            return factID;
        }

        private void AddFootnote(string group, string key, Dictionary<string, string> dicFootnoteField, XmlDocument document, ref List<XmlElement> listFootnotes)
        {
            // group names the row, plus the period for batch values, and key the column; group@key
            // names one fact's loc. For each footnote listing key, the footnote is made once per
            // distinct text, the loc once per fact, and an arc joins them. Order starts at 1.0 per
            // call and rises by one for each further footnote of a located fact, so two footnotes
            // get 1.0 and 2.0.
            decimal arcorder = Convert.ToDecimal("1.0");
            string factID = "";
            // Fixed before the loop, so once this call creates the loc every later matching
            // footnote in the same call still gets an arc.
            bool newLoc = !elementRecord.ContainsKey(group + "@" + key);
            foreach (var item in dicFootnoteField)
            {
                // 该单元格对应的脚注是否已经存在文档中
                string footnoteText = item.Key;
                //添加判断是否是需要的footnote
                string[] footnoteRowCol = item.Value.TrimEnd('#').Split('#');
                // Only footnotes whose column list includes this column apply to the fact.
                if (!footnoteRowCol.Contains(key)) continue;

                // A loc that existed before this call gets a new arc only for footnote text seen
                // for the first time.
                bool hasAdd = newLoc;
                // 如果footnote还没添加过
                if (!usedFootnoteRecord.ContainsKey(footnoteText))
                {
                    // Labels footnote0, footnote1 and so on follow the count of distinct texts, so
                    // identical text on several facts shares one footnote resource.
                    string footnoteLabel = "footnote" + usedFootnoteRecord.Count;
                    XmlElement footNote = GenerateFootnote(document, footnoteLabel, footnoteText);
                    usedFootnoteRecord.Add(footnoteText, footNote);
                    listFootnotes.Add(footNote);
                    hasAdd = true;
                }
                var footNoteRecord = usedFootnoteRecord[footnoteText];

                if (!elementRecord.ContainsKey(group + "@" + key))
                {
                    // Label factN and href #fN use the count before the add, matching the id
                    // GetFactId gave the fact.
                    string locLabel = "fact" + elementRecord.Count;
                    factID = "#f" + elementRecord.Count;
                    var loc = GenerateLoc(document, locLabel, factID);
                    listFootnotes.Add(loc);
                    elementRecord.Add(group + "@" + key, loc);
                    hasAdd = true;
                }
                else
                {
                    arcorder += 1;
                    var loc = elementRecord[group + "@" + key];
                }
                // 添加footnote关系
                if (hasAdd)
                {
                    XmlElement arc = GenerateFootnoteArc(document, footNoteRecord.GetAttribute("label"), elementRecord[group + "@" + key].GetAttribute("label"), arcorder.ToString());
                    listFootnotes.Add(arc);
                }
            }
        }

        /// <summary>
        /// Footnote resource with xlink type, label and footnote role; its language is always zh.
        /// </summary>
        private XmlElement GenerateFootnote(XmlDocument document, string footnoteLabel, string footnote)
        {
            XmlElement footNote = document.CreateElement("link:footnote", _dictionaryNameSpace["link"]);
            footNote.SetAttribute("type", _dictionaryNameSpace["xlink"], "resource");
            footNote.SetAttribute("label", _dictionaryNameSpace["xlink"], footnoteLabel);
            footNote.SetAttribute("role", _dictionaryNameSpace["xlink"], "http://www.xbrl.org/2003/role/footnote");
            footNote.SetAttribute("xml:lang", "zh");
            footNote.InnerText = footnote;
            return footNote;
        }

        /// <summary>
        /// factID is a fragment such as #f3 that points at the fact with id f3 in the same
        /// instance.
        /// </summary>
        private XmlElement GenerateLoc(XmlDocument document, string locLabel, string factID)
        {
            XmlElement loc = document.CreateElement("link:loc", _dictionaryNameSpace["link"]);
            loc.SetAttribute("type", _dictionaryNameSpace["xlink"], "locator");
            loc.SetAttribute("label", _dictionaryNameSpace["xlink"], locLabel);
            loc.SetAttribute("href", _dictionaryNameSpace["xlink"], factID);
            return loc;
        }

        /// <summary>
        /// Arc from the loc label to the footnote label with the fact-footnote arcrole; order is
        /// the text of AddFootnote's counter, such as 1.0.
        /// </summary>
        private XmlElement GenerateFootnoteArc(XmlDocument document, string footnoteLabel, string locLabel, string arcorder)
        {
            XmlElement footnoteArc = document.CreateElement("link:footnoteArc", _dictionaryNameSpace["link"]);
            footnoteArc.SetAttribute("type", _dictionaryNameSpace["xlink"], "arc");
            footnoteArc.SetAttribute("from", _dictionaryNameSpace["xlink"], locLabel);
            footnoteArc.SetAttribute("to", _dictionaryNameSpace["xlink"], footnoteLabel);
            footnoteArc.SetAttribute("order", _dictionaryNameSpace["xlink"], arcorder);
            footnoteArc.SetAttribute("arcrole", _dictionaryNameSpace["xlink"], "http://www.xbrl.org/2003/arcrole/fact-footnote");
            return footnoteArc;
        }

        public string[] GetDecimalsOrPrecision(string value, string fieldid)
        {
            return new string[2];
        }

        /// <summary>
        /// 获取命名空间
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetNameSpace()
        {
            // Builds a new fixed prefix-to-URI dictionary on each call; the builders use the
            // mapping's _dictionaryNameSpace instead.
            return new Dictionary<string, string>
            {
                {"link", "http://www.xbrl.org/2003/linkbase"},
                {"xbrli", "http://www.xbrl.org/2003/instance"},
                {"xlink", "http://www.w3.org/1999/xlink"},
                {"cas", "http://xbrl.mof.gov.cn/taxonomy/2010-09-30/cas"},
                {"ifrs", "http://xbrl.iasb.org/taxonomy/2010-04-30/ifrs"},
                {"csrc-pfs", "http://www.csrc.gov.cn/cn/csrc/common/pfs/2008-12-31"},
                {"xbrldi", "http://xbrl.org/2006/xbrldi"},
                {"iso4217", "http://www.w3.org/1999/xlink"},
                {"xsd","http://www.w3.org/2001/XMLSchema"}
            };

        }

        /// <summary>
        /// Main generation path, reached through the four-argument Generate. It walks the
        /// middle-data roles, matches each column to a mapped element, builds contexts and facts
        /// cell by cell, then units, and assembles and saves the document. An error in one cell is
        /// logged and skips that cell; a column-count mismatch or an assembly failure ends the run
        /// with an exception.
        /// </summary>
        public void Generate2(string savePath, string directoryData)
        {
            // Footnote records start empty on each run and must exist before the loop, because
            // GetFactId reads elementRecord.Count.
            usedFootnoteRecord = new Dictionary<string, XmlElement>();
            elementRecord = new Dictionary<string, XmlElement>();

            // One document creates every node, because AssembleInstance appends them after loading
            // the template into this same document.
            XmlDocument document = new XmlDocument();
            Dictionary<string, XmlElement> _dicContext = new Dictionary<string, XmlElement>();	//用于存储拼好的上下文
            List<XmlElement> listFact = new List<XmlElement>();	//用于存储拼好的事实
            List<XmlElement> listFootnotes = new List<XmlElement>();
            List<XmlElement> listUnits = new List<XmlElement>();
            try
            {
                // Driven by the middle data's roles; a role with no mapping entry is skipped.
                foreach (var item in _dicRoleElement)
                {
                    #region 中间数据下的角色
                    //根据输出结果角色找到中间数据的列名
                    List<string> result = item.Value;
                    // The role's mapped elements are keyed by Id or Id,Dimension to match column
                    // names; Distinct uses ElementComparer, and ToDictionary still throws if two
                    // remaining entries produce the same key, which fails the whole run.
                    string key = item.Key;
                    //获取该角色下的元素

                    List<ElementZBInfo> listSingleRole = null;
                    //按照中间数据中的角色去映射中获取对应的列
                    if (!_dictionaryElementZB.TryGetValue(item.Key, out listSingleRole)) continue;
                    //获取该角色下映射中的元素与维度的配置
                    var eleZbs = listSingleRole.Distinct(new ElementComparer()).ToDictionary(t => string.Format("{0}{1}", t.Id, string.IsNullOrEmpty(t.Dimension) ? string.Empty : "," + t.Dimension), t => t);
                    ////对中间数据进行处理
                    //匹配脚注文件,有脚注文件地址时(1/11补充经验：脚注一定要传文件路径，直接传目录无法读取文件会出错)
                    List<string[]> dataMiddle = _dataDeal.DealMiddle(result.Count, Path.Combine(directoryData, key + ".txt"));
                    // The footnote file is the role's data file name with jz before .txt; without
                    // it no fact of this role gets an id or footnote.
                    string jzFilePath = Path.Combine(directoryData, key + "jz.txt");
                    FootnoteDeal footnoteDeal = null;
                    if (File.Exists(jzFilePath))
                        footnoteDeal = new FootnoteDeal(jzFilePath);
                    foreach (String[] keyValuesRow in dataMiddle)
                    {
                        // A negative or too large entity or period column index stops reading the
                        // rest of this role's rows.
                        if (_dataDeal.DWZDMColumn < 0 || _dataDeal.SQColumn < 0 || _dataDeal.DWZDMColumn > keyValuesRow.Length || _dataDeal.SQColumn > keyValuesRow.Length) break;
                        //中间数据列的企业与期间
                        string entity = keyValuesRow[_dataDeal.DWZDMColumn];
                        string oriPeriod = keyValuesRow[_dataDeal.SQColumn];
                        //根据文件号与行号查询出脚注
                        Dictionary<string, string> dicFootnote = new Dictionary<string, string>();
                        // Footnotes for this row are looked up with entity@period.
                        if (footnoteDeal != null) dicFootnote = footnoteDeal.GetFootnoteFieldDic(entity + "@" + oriPeriod);

                        String[] values = GetValuePure(keyValuesRow);
                        // This check is outside the per-cell try, so a mismatch aborts the whole
                        // run.
                        if (values.Length != result.Count)
                        {
                            throw new Exception("生成实例文档过程中出错：值个数与指标个数不匹配.");
                        }
                        //去除了企业与期间
                        for (int j = 0; j < values.Length && j < result.Count; j++)
                        {
                            try
                            {
                                string value = values[j];
                                if (string.IsNullOrEmpty(value)) continue;
                                #region 获取并设置一个事实的各项信息
                                string zb = result[j];      //取映射结果中的列
                                // DicRoleValues holds each column's period setting in column
                                // order, so index j gives this column's setting.
                                string iniValue = _dataDeal.DicRoleValues[item.Key][j]; //中间数据中该列的设置
                                //判定列是否在该角色下的元素与维度中
                                ElementZBInfo elementZbInfo;
                                // Column names may carry a leading '@', trimmed before the lookup;
                                // columns with no mapped element are skipped.
                                if (!eleZbs.TryGetValue(zb.TrimStart('@'), out elementZbInfo))
                                {
                                    continue;
                                }
                                string factID = GetFactId(zb, dicFootnote);//若该事实有对应的脚注，则设置id属性
                                string periodString = string.Empty;
                                #endregion
                                #region 分类设置事实的其它属性并创建事实
                                //分理批量设置批量
                                if (value.IndexOf("value") > 0 && value.IndexOf("period") > 0)
                                {
                                    //对于合并变换来的数值(替换已有的数值)
                                    List<ResultFact> resultFacts = new List<ResultFact>();
                                    // Text containing value and period after its first character
                                    // is read as a JSON list of ResultFact, and each entry becomes
                                    // its own fact; example: entries with two different periods
                                    // give two facts on two contexts.
                                    resultFacts = JsonConvert.DeserializeObject<List<ResultFact>>(value);
                                    foreach (var fact in resultFacts)
                                    {
                                        // Recomputed for each entry, since each AddFootnote may
                                        // add a loc and raise the count the id is built from.
                                        factID = GetFactId(zb, dicFootnote);
                                        // An entry with its own period uses it through
                                        // ConvertPeriod, which gets the column setting only for
                                        // its error text; otherwise the period comes from the row
                                        // and the column setting as for plain values.
                                        if (!string.IsNullOrEmpty(fact.period)) periodString = ConvertPeriod(iniValue, fact);
                                        else periodString = ChangePeriodString(oriPeriod, iniValue);//获取日期期间
                                        XmlElement nodeFact = CreateFact(document, elementZbInfo, _dicContext, entity, periodString, factID, fact.value);
                                        if (nodeFact != null)
                                        {
                                            listFact.Add(nodeFact);
                                            // Footnotes are added only for kept facts that have an
                                            // id; the group includes the period string so each
                                            // entry of one cell gets its own loc.
                                            if (!string.IsNullOrEmpty(factID))
                                                AddFootnote(key + "@" + entity + "@" + oriPeriod + "@" + periodString, zb, dicFootnote, document, ref listFootnotes);
                                        }
                                    }
                                }
                                else
                                {
                                    periodString = ChangePeriodString(oriPeriod, iniValue);//获取日期期间
                                    XmlElement nodeFact = CreateFact(document, elementZbInfo, _dicContext, entity, periodString, factID, value);
                                    if (nodeFact != null)
                                    {
                                        listFact.Add(nodeFact);
                                        // Plain values use role@entity@period as the footnote
                                        // group.
                                        if (!string.IsNullOrEmpty(factID))
                                            AddFootnote(key + "@" + entity + "@" + oriPeriod, zb, dicFootnote, document, ref listFootnotes);
                                    }
                                }
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                // A failing cell is logged and skipped; other cells and rows
                                // continue.
                                WriteErrorMessage(ex.Message);
                                continue;
                            }
                        }
                    }
                    #endregion
                }
                //处理Units
                BuildUnits(document, listUnits);
                // Units are built after all cells, because facts register them while being
                // created; assembly then writes contexts, units, facts and footnotes.
                AssembleInstance(_dicContext, listFact, document, savePath, listUnits, listFootnotes);

            }
            catch (Exception ex)
            {
                // Only the message of the inner failure is kept in the new exception.
                throw new Exception("生成实例文档过程中出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the new fact, or null when the same element already has a fact in that context
        /// or when building fails after logging; the first fact for an element and context wins.
        /// The element's RoleKey picks the role attributes.
        /// </summary>
        private XmlElement CreateFact(XmlDocument document, ElementZBInfo eleZbInfo, Dictionary<string, XmlElement> dicContext, string entity, string period, string factId, string value)
        {
            try
            {
                XmlElement currentContext = CreateContent(period, document, entity, eleZbInfo, dicContext);//获取上下文
                string dicCheckKey = eleZbInfo.Prefix + ":" + eleZbInfo.ElementName + (String.IsNullOrEmpty(eleZbInfo.Dimension) ? "" : "," + eleZbInfo.Dimension);
                //获取事实--添加判重处理
                XmlElement nodeFact = GenerateFact(eleZbInfo, currentContext, value, document, dicContext, dicCheckKey, factId, eleZbInfo.RoleKey);
                // The fact is built before this test, so a dropped duplicate may still register
                // its unit. The key joins prefix:name and the context id, so dimensional variants
                // on different contexts do not collide.
                if (!_dicCheck.ContainsKey(eleZbInfo.Prefix + ":" + eleZbInfo.ElementName + currentContext.Attributes["id"].Value))
                {
                    _dicCheck.Add(eleZbInfo.Prefix + ":" + eleZbInfo.ElementName + currentContext.Attributes["id"].Value, "");
                    return nodeFact;
                }
                return null;
            }
            catch (Exception ex)
            {
                WriteErrorMessage(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 构建Units
        /// </summary>
        /// <param name="document"></param>
        /// <param name="listUnits"></param>
        private void BuildUnits(XmlDocument document, List<XmlElement> listUnits)
        {
            // Creates one unit element per registered unit text, skipping an empty key; ids are
            // the values GenerateFact stored.
            XmlElement unit;
            foreach (var item in _dicUnitRecord)
            {
                if (!string.IsNullOrEmpty(item.Key))
                {
                    unit = GenerateUnit(document, item.Value, item.Key);
                    listUnits.Add(unit);
                }
            }
        }

        /// <summary>
        /// 构建上下文
        /// </summary>
        /// <param name="period"></param>
        /// <param name="document"></param>
        /// <param name="entity"></param>
        /// <param name="elementZbInfo"></param>
        /// <param name="dicContext"></param>
        /// <returns></returns>
        private XmlElement CreateContent(string period, XmlDocument document, string entity, ElementZBInfo elementZbInfo, Dictionary<string, XmlElement> dicContext)
        {
            //按照实体、时期等去构建上下文或从缓存中去查找
            XmlElement currentContext = GetContext(document, entity, elementZbInfo, period);//获取上下文
            // A fresh candidate is built first and replaced by the cached context when its content
            // key exists, so callers always get the element that will be written; the candidate's
            // id number is used up either way.
            string currentContextKey = GetContextKey(currentContext);
            if (!dicContext.ContainsKey(currentContextKey))
                dicContext.Add(currentContextKey, currentContext);
            else currentContext = dicContext[currentContextKey];
            return currentContext;
        }

        /// <summary>
        /// 转换时期
        /// </summary>
        /// <param name="fact"></param>
        /// <returns></returns>
        private string ConvertPeriod(string zb, ResultFact fact)
        {
            // Turns a ResultFact period into start@end. Text with a comma after its first
            // character is read as start,end; a single date gives date@date, which instant
            // contexts read as that date. Empty or unparsable text throws and the caller logs and
            // skips that entry; zb is used only in messages.
            string strDate = string.Empty;
            if (string.IsNullOrEmpty(fact.period))
            {
                throw new Exception(string.Format("指标 {0} 时期为空。", zb));
            }
            DateTime startDate, endDate;
            if (fact.period.IndexOf(',') > 0)
            {
                string[] strString = fact.period.Split(',');
                if (strString.Length > 1)
                {
                    if (DateTime.TryParse(strString[0], out startDate) && DateTime.TryParse(strString[1], out endDate))
                    {
                        strDate = string.Format("{0}@{1}", startDate.ToString("yyyy-MM-dd"), endDate.ToString("yyyy-MM-dd"));
                    }
                    else
                    {
                        throw new Exception(string.Format("指标 {0} 时期有误{1}。", zb, fact.period));
                    }
                }
                else
                {
                    throw new Exception(string.Format("指标 {0} 时期有误{1}。", zb, fact.period));
                }
            }
            else
            {
                if (DateTime.TryParse(fact.period, out endDate))
                {
                    strDate = string.Format("{0}@{1}", endDate.ToString("yyyy-MM-dd"), endDate.ToString("yyyy-MM-dd"));
                }
                else
                {
                    throw new Exception(string.Format("指标 {0} 时期有误{1}。", zb, fact.period));
                }
            }
            return strDate;
        }
        #endregion

    }
}
