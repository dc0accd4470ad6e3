/*
 * Turns an XBRL instance file into form rows, reading the file twice. The first pass maps each
 * context id to a period code relative to the given date and a sorted dimension key. The second
 * pass streams the elements. Mapped elements without attributes open groups whose facts collect in
 * a TupleDataSetBuffer tree, which is written when the outermost group closes. Facts outside
 * groups, and blob facts anywhere, go straight to a DataTable. That table is then sorted and sent
 * row by row to the text writer manager, and the entity code is reported through the callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Import = CaltaFen.XBRL.DataTransForReportE.Import;

namespace CaltaFen.XBRL.ReportE
{

    internal class XbrlImporter
    {
        /// <summary>
        /// Callback that receives the entity code once an import has written its rows.
        /// </summary>
        private Action<string> _setThreadValue;

        private TxtWriterMgr _txtWriterMgr;

        /// <summary>
        /// Entity code taken from the first entity identifier met in the first pass. It keys the
        /// output writers, is passed when naming blob files and fills the first blob row, and is
        /// reported when the import ends.
        /// </summary>
        private string _dwzdm;

        /// <summary>
        /// Source of FixFactInValue, which adjusts each fact value before it is stored in the
        /// table.
        /// </summary>
        private global::DataTransForReportE.TransSetting _transSetting;

        /// <summary>
        /// Maps a context id to its period code and dimension key. It is filled in the first pass
        /// and read for each fact in the second.
        /// </summary>
        private Dictionary<string, ContextWrapper> _dicContext;

        private Dictionary<string, MappingOcx.ElmInfo> _dicElm;

        /// <summary>
        /// The reference date and the period type ("N" or "Y") that SqParser uses to turn period
        /// end dates into relative codes.
        /// </summary>
        private DateTime _curDate;

        private string _dateType;

        public XbrlImporter(DateTime date, string dateType, global::DataTransForReportE.TransSetting transSetting)
        {
            _transSetting = transSetting;
            _curDate = date;
            _dateType = dateType;
            _dicContext = new Dictionary<string, ContextWrapper>();
            _dicElm = new Dictionary<string, MappingOcx.ElmInfo>();
        }

        /// <summary>
        /// Runs both passes for one instance file, with helper supplying the element mapping, form
        /// codes and column indexes. The callback and writer manager are kept in fields for
        /// WriteDataTable and the final report.
        /// </summary>
        internal void Import(Action<string> setThreadValue, TxtWriterMgr txtWriterMgr, ImportItem importItem, ImportMapHelper helper)
        {
            _setThreadValue = setThreadValue;
            _txtWriterMgr = txtWriterMgr;
            ReadContext(importItem.InsFile);

            // A file without contexts yields no rows, and the callback is not called.
            if (_dicContext.Count == 0)
            {
                return;
            }
            DataTable dataTable = CreateTable();
            using (XmlReader xmlReader = XmlReader.Create(importItem.InsFile))
            {
                // tupleName is set only while inside a mapped group and decides whether a fact is
                // buffered or written at once. tupleData is the root buffer of that group and
                // currentBuffer the innermost open one.
                string tupleName = null;
                Import.TupleDataSetBuffer tupleData = null;
                Import.TupleDataSetBuffer currentBuffer = null;
                // Names of the open mapped groups, outermost at the bottom; its depth matches the
                // nesting of the buffers.
                Stack<string> stack = new Stack<string>();
                // Skip and ReadInnerXml already move to the next node, which must then not be
                // read past: without white space between elements it is the next element.
                bool advanced = false;
                while (advanced ? !xmlReader.EOF : xmlReader.Read())
                {
                    advanced = false;
                    // Contexts and units were already read in the first pass, so each is skipped
                    // whole.
                    if (xmlReader.LocalName.Equals("context") || xmlReader.LocalName.Equals("unit"))
                    {
                        xmlReader.Skip();
                        advanced = true;
                    }
                    else
                    {
                        if (xmlReader.NodeType == XmlNodeType.EndElement)
                        {
                            // Only the end tag of the innermost open group counts; end tags of
                            // facts and of other elements leave the group state as it is.
                            if (stack.Count > 0 && xmlReader.Name.Equals(stack.Peek()))
                            {
                                stack.Pop();
                                if (stack.Count == 0)
                                {
                                    // The outermost group has closed, so its whole buffer tree is
                                    // written in one go and the group state is reset for the next
                                    // group.
                                    WriteTuple2Table(tupleData, dataTable, helper);
                                    tupleData = null;
                                    tupleName = null;
                                }
                                else
                                {
                                    // A nested group closed, so buffering continues in its parent.
                                    currentBuffer = currentBuffer.Parent;
                                }
                            }
                        }
                        else if (xmlReader.NodeType == XmlNodeType.Element && !(xmlReader.LocalName == "xbrl"))
                        {
                            xmlReader.MoveToContent();
                            // An element without attributes is treated as a group; facts are
                            // recognised by their contextRef attribute.
                            if (xmlReader.AttributeCount == 0)
                            {
                                string name = xmlReader.Name;
                                // An empty group has no end tag and holds no facts, so it is
                                // passed over.
                                if (xmlReader.IsEmptyElement)
                                {
                                    continue;
                                }
                                // For a group the mapping does not know, the reader moves to the
                                // next end tag with the same name, so every fact inside it is
                                // dropped. If the file ends first, the outer loop stops too.
                                if (helper.GetElmInfo(name) == null)
                                {
                                    bool foundEnd = false;
                                    while (xmlReader.Read())
                                    {
                                        if (name.Equals(xmlReader.Name) && xmlReader.NodeType == XmlNodeType.EndElement)
                                        {
                                            foundEnd = true;
                                            break;
                                        }
                                    }
                                    if (foundEnd)
                                    {
                                        continue;
                                    }
                                    break;
                                }
                                // An outermost group starts a new buffer tree; a nested one
                                // becomes a child of the innermost open buffer.
                                if (stack.Count == 0)
                                {
                                    tupleData = new Import.TupleDataSetBuffer(name);
                                    currentBuffer = tupleData;
                                    tupleName = name;
                                    stack.Push(name);
                                }
                                else
                                {
                                    Import.TupleDataSetBuffer childBuffer = new Import.TupleDataSetBuffer(name);
                                    currentBuffer.AddTuple(childBuffer);
                                    currentBuffer = childBuffer;
                                    stack.Push(name);
                                }
                            }
                            else
                            {
                                // Elements with attributes but without a contextRef produce
                                // nothing.
                                string contextRef = xmlReader.GetAttribute("contextRef");
                                if (!string.IsNullOrEmpty(contextRef))
                                {
                                    string factName = xmlReader.Name;
                                    MappingOcx.ElmInfo elmInfo = helper.GetElmInfo(factName);
                                    // A fact whose name the mapping does not know is skipped, as
                                    // an unmapped group is.
                                    if (elmInfo == null)
                                    {
                                        continue;
                                    }
                                    // Blob facts skip the group buffer even inside a group and go
                                    // straight to the table.
                                    if (elmInfo.IsBlob)
                                    {
                                        WriteZip2DataTable(factName, contextRef, dataTable, xmlReader, txtWriterMgr, helper);
                                    }
                                    else
                                    {
                                        ContextWrapper contextWrapper;
                                        // The context from the first pass supplies the dimension
                                        // key and period code for this fact.
                                        _dicContext.TryGetValue(contextRef, out contextWrapper);
                                        string factValue = xmlReader.ReadInnerXml();
                                        advanced = true;
                                        // Inside a group the fact waits in the buffer until the
                                        // outermost group closes, because its row index comes from
                                        // the form code found for the group. Outside a group it is
                                        // written at once.
                                        if (!string.IsNullOrEmpty(tupleName))
                                        {
                                            currentBuffer.AddData(factName, contextWrapper.DimStr, contextWrapper.SQ, factValue);
                                        }
                                        else
                                        {
                                            WriteFact2DataTable(factName, contextWrapper.DimStr, contextWrapper.SQ, factValue, dataTable, helper);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // A file that ends while a group is still open still has that group's buffered
                // facts written.
                if (stack.Count > 0)
                {
                    WriteTuple2Table(tupleData, dataTable, helper);
                }
            }
            // Rows reach the output only after the whole file is read, so they can first be sorted
            // by form, row index and column.
            WriteDataTable(dataTable);
            _setThreadValue(_dwzdm);
        }

        /// <summary>
        /// WriteDataTable reads these columns by position: 0 FORM, 2 XM (the row index), 3 COL and
        /// 5 VALUE. SQ and ISBLOB are stored but not read there.
        /// </summary>
        private DataTable CreateTable()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("FORM", typeof(string));
            dataTable.Columns.Add("SQ", typeof(string));
            dataTable.Columns.Add("XM", typeof(int));
            dataTable.Columns.Add("COL", typeof(int));
            dataTable.Columns.Add("ISBLOB", typeof(bool));
            dataTable.Columns.Add("VALUE", typeof(string));
            return dataTable;
        }

        /// <summary>
        /// Writes a blob fact's content to a file named by helper and records it as three rows on
        /// row 0 of the form returned in fileName. Column 0 holds the entity code, column 1 holds
        /// "1" and column 2 holds the blob file name. An unknown context or an empty blob file name
        /// writes nothing and leaves the fact unread.
        /// </summary>
        private void WriteZip2DataTable(string elmKey, string contextRef, DataTable dataTable, XmlReader xmlReader, TxtWriterMgr txtWriterMgr, ImportMapHelper helper)
        {
            string fileName;
            ContextWrapper contextWrapper;
            if (!_dicContext.TryGetValue(contextRef, out contextWrapper))
            {
                return;
            }
            string zipFileName = helper.GetZipFileName(_dwzdm, elmKey, out fileName);
            if (string.IsNullOrEmpty(zipFileName))
            {
                return;
            }
            txtWriterMgr.CreateBlobFile(zipFileName, xmlReader.ReadInnerXml());
            dataTable.Rows.Add(fileName, contextWrapper.SQ, 0, 0, false, _dwzdm);
            dataTable.Rows.Add(fileName, contextWrapper.SQ, 0, 1, false, "1");
            dataTable.Rows.Add(fileName, contextWrapper.SQ, 0, 2, false, zipFileName);
        }

        /// <summary>
        /// Writes one fact that lies outside any group. FindCol returns parallel lists of form
        /// codes and, for each form, the columns the fact fills, so one fact can yield several
        /// rows. Each row gets the row index derived from the fact's dimension key. Nothing is
        /// written when FindCol fails or returns no forms, and a form whose column list is null is
        /// passed over.
        /// </summary>
        private void WriteFact2DataTable(string elmKey, string dimStr, string sq, string factValue, DataTable dataTable, ImportMapHelper helper)
        {
            List<string> fmcodeList;
            List<List<int>> colIdxList;
            bool hasSqIdx;
            int floatIdx = helper.GetFloatIdxByDim(dimStr);
            if (helper.FindCol(elmKey, null, dimStr, sq, out hasSqIdx, out fmcodeList, out colIdxList))
            {
                if (fmcodeList == null)
                {
                    return;
                }
                string factInValue = _transSetting.FixFactInValue(elmKey, factValue);
                for (int i = 0; i < fmcodeList.Count; i++)
                {
                    if (colIdxList[i] != null)
                    {
                        foreach (int item in colIdxList[i])
                        {
                            dataTable.Rows.Add(fmcodeList[i], sq, floatIdx, item, false, factInValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one buffer after all its child buffers, depth-first, where tupleCount is the
        /// nesting depth starting at 1. tupleCdList is shared by reference across the whole
        /// recursion and passed to FindCd together with validCdIdx. Returns true when this buffer
        /// or any descendant found a form code.
        /// </summary>
        private bool WriteTuple2TableSub(int tupleCount, ref List<string> tupleCdList, int idxValidCd, Import.TupleDataSetBuffer tupleBuffer, DataTable dataTable, ImportMapHelper helper)
        {
            bool wroteRows = false;
            int validCdIdx = idxValidCd;
            foreach (Import.TupleDataSetBuffer childTupleData in tupleBuffer.ChildTupleDatas)
            {
                if (WriteTuple2TableSub(tupleCount + 1, ref tupleCdList, validCdIdx, childTupleData, dataTable, helper))
                {
                    wroteRows = true;
                    // Once any child wrote rows, the index becomes depth - 1 and, after the loop,
                    // depth - 2. At depth 2 it goes to 1 and then 0; at depth 1 it goes to 0 and
                    // then -1. If no child wrote, the caller's index is used unchanged.
                    validCdIdx = tupleCount - 1;
                }
            }
            if (wroteRows)
            {
                validCdIdx--;
            }
            string fmCode;
            // Only a buffer holding facts of its own looks for a form code; a buffer holding only
            // nested groups writes nothing itself.
            if (tupleBuffer.ChildDatas.Count > 0 && helper.FindCd(tupleCount, ref tupleCdList, validCdIdx, tupleBuffer, out fmCode))
            {
                // One row index is taken per buffer, and all facts of this group share it.
                int rowIdx = helper.CreateIdx(fmCode);
                // Each entry holds name, dimension key, period code and value, in the order
                // AddData received them in Import.
                foreach (string[] childData in tupleBuffer.ChildDatas)
                {
                    bool hasSqIdx;
                    List<string> fmcodeList;
                    List<List<int>> colIdxList;
                    if (helper.FindCol(childData[0], fmCode, childData[1], childData[2], out hasSqIdx, out fmcodeList, out colIdxList) && fmcodeList != null)
                    {
                        string factInValue = _transSetting.FixFactInValue(childData[0], childData[3]);
                        for (int i = 0; i < fmcodeList.Count; i++)
                        {
                            if (colIdxList[i] != null)
                            {
                                foreach (int item in colIdxList[i])
                                {
                                    // Columns for which hasSqIdx is set use the group's row index;
                                    // the others go to row 0.
                                    dataTable.Rows.Add(fmcodeList[i], childData[2], hasSqIdx ? rowIdx : 0, item, false, factInValue);
                                }
                            }
                        }
                    }
                }
                // The buffer counts as written once a form code was found, even if no fact matched
                // a column.
                wroteRows = true;
            }
            return wroteRows;
        }

        /// <summary>
        /// Starts the recursion for one outermost group at depth 1, with an empty code list and
        /// index -1.
        /// </summary>
        private void WriteTuple2Table(Import.TupleDataSetBuffer tupleBuffer, DataTable dataTable, ImportMapHelper helper)
        {
            List<string> tupleCdList = new List<string>();
            WriteTuple2TableSub(1, ref tupleCdList, -1, tupleBuffer, dataTable, helper);
        }

        /// <summary>
        /// First pass: reads every context in the file into _dicContext. One SqParser and one
        /// DimParser serve all contexts, and DimParser empties itself after each non-empty Parse so
        /// dimensions do not carry over to the next context.
        /// </summary>
        private void ReadContext(string insFile)
        {
            SqParser sqParser = new SqParser(_curDate, _dateType);
            DimParser dimParser = new DimParser();
            using (XmlReader xmlReader = XmlReader.Create(insFile))
            {
                while (xmlReader.Read())
                {
                    xmlReader.MoveToContent();
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        if (xmlReader.LocalName.Equals("context"))
                        {
                            ParseContext(xmlReader, sqParser, dimParser);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses one context, starting on its start tag and ending on its end tag. Only the entity
        /// identifier, the instant or end date of the period, and explicit members inside a
        /// scenario are read; members in a segment are not. A context without a period or scenario
        /// keeps a null code or key. A repeated id makes Dictionary.Add throw.
        /// </summary>
        private void ParseContext(XmlReader xmlReader, SqParser sqParser, DimParser dimParser)
        {
            string contextId = xmlReader.GetAttribute("id");
            ContextWrapper contextWrapper = new ContextWrapper();
            while (xmlReader.Read())
            {
                xmlReader.MoveToContent();
                if (xmlReader.NodeType == XmlNodeType.EndElement && "context".Equals(xmlReader.LocalName))
                {
                    break;
                }
                if (xmlReader.NodeType == XmlNodeType.EndElement)
                {
                    continue;
                }
                string localName;
                if ((localName = xmlReader.LocalName) != null)
                {
                    if (!(localName == "entity"))
                    {
                        if (localName == "period")
                        {
                            xmlReader.Read();
                            xmlReader.MoveToContent();
                            if (xmlReader.LocalName.Equals("instant"))
                            {
                                // An instant date gives the period code directly.
                                contextWrapper.SQ = sqParser.Parse(xmlReader.ReadInnerXml());
                                xmlReader.MoveToContent();
                            }
                            else
                            {
                                // For a duration only the end date sets the code; the start date
                                // is skipped.
                                while (true)
                                {
                                    if (xmlReader.LocalName.Equals("endDate"))
                                    {
                                        contextWrapper.SQ = sqParser.Parse(xmlReader.ReadInnerXml());
                                        xmlReader.MoveToContent();
                                    }
                                    else if (xmlReader.LocalName.Equals("startDate"))
                                    {
                                        xmlReader.Skip();
                                    }
                                    else if (xmlReader.NodeType == XmlNodeType.EndElement && "period".Equals(xmlReader.LocalName))
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        xmlReader.Read();
                                    }
                                }
                            }
                        }
                        else if (localName == "scenario")
                        {
                            xmlReader.Read();
                            while (true)
                            {
                                xmlReader.MoveToContent();
                                if ("explicitMember".Equals(xmlReader.LocalName))
                                {
                                    dimParser.AddDim(xmlReader.GetAttribute("dimension"), xmlReader.ReadInnerXml());
                                }
                                else if (xmlReader.NodeType == XmlNodeType.EndElement && "scenario".Equals(xmlReader.LocalName))
                                {
                                    break;
                                }
                                else
                                {
                                    xmlReader.Read();
                                }
                            }
                            contextWrapper.DimStr = dimParser.Parse();
                        }
                    }
                    else
                    {
                        // Only the first entity identifier seen is kept as the entity code for the
                        // whole file. The reader stops on </entity>, or on a segment, which the
                        // loop then reads through.
                        xmlReader.Read();
                        xmlReader.MoveToContent();
                        string identifier = xmlReader.ReadInnerXml();
                        if (string.IsNullOrEmpty(_dwzdm))
                        {
                            _dwzdm = identifier;
                        }
                        xmlReader.MoveToContent();
                    }
                }
            }
            _dicContext.Add(contextId, contextWrapper);
        }

        /// <summary>
        /// Rows are sorted by form, row index and column. Each run with the same form and row index
        /// fills one TxtRow, which is written when the next run starts and once more at the end.
        /// Rows (F1,0,2), (F1,0,5) and (F1,1,2) give two text rows: row 0 with columns 2 and 5, and
        /// row 1 with column 2. The period code is not part of the grouping.
        /// </summary>
        private void WriteDataTable(DataTable dataTable)
        {
            string curForm = string.Empty;
            string curRow = string.Empty;
            TxtRow txtRow = null;
            foreach (DataRow item in dataTable.Select(null, "FORM, XM, COL"))
            {
                string form = item[0].ToString();
                if (!curForm.Equals(form) || !curRow.Equals(item[2].ToString()))
                {
                    curForm = form;
                    curRow = item[2].ToString();
                    if (txtRow != null)
                    {
                        _txtWriterMgr.WriteRow(txtRow);
                    }
                    txtRow = _txtWriterMgr.GetOrCreateWriter(item[0].ToString(), _dwzdm, "");
                }
                // Position of the value within the text row.
                int index = int.Parse(item[3].ToString());
                txtRow.SetValue(index, item[5].ToString());
            }
            if (txtRow != null)
            {
                _txtWriterMgr.WriteRow(txtRow);
            }
        }

        private string ParseSQ(string contextRef)
        {
            ContextWrapper contextWrapper;
            if (_dicContext.TryGetValue(contextRef, out contextWrapper))
            {
                return contextWrapper.SQ;
            }
            throw new Exception("解析数据出错");
        }

        /// <summary>
        /// Data kept for one context. SQ is the period code relative to the reference date, or null
        /// for the current period or when no date was read. DimStr is the dimension key, null when
        /// there are no scenario members.
        /// </summary>
        private class ContextWrapper
        {
            public string SQ
            {
                get;
                set;
            }

            public string DimStr
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Builds a dimension key that does not depend on member order. Entries are stored as
        /// "axis-member", sorted and joined with ";", so AddDim("y","2") followed by
        /// AddDim("x","1") gives "x-1;y-2". Parse clears the list and returns null when nothing was
        /// added.
        /// </summary>
        private class DimParser
        {
            private List<string> _dims;

            public DimParser()
            {
                _dims = new List<string>();
            }

            public void AddDim(string axisKey, string memberKey)
            {
                _dims.Add(axisKey + "-" + memberKey);
            }

            public string Parse()
            {
                if (_dims.Count > 0)
                {
                    _dims.Sort();
                    string result = string.Join(";", _dims);
                    _dims.Clear();
                    return result;
                }
                return null;
            }
        }

        /// <summary>
        /// Turns a period date in yyyy-MM-dd form into an offset from the reference date. Type "N"
        /// counts years, so a date two years before the reference year gives "-2N". Type "Y" counts
        /// months: with reference month 6 and a date in month 12 of the year before, (-1)*12 + 12 -
        /// 6 = -6, giving "-6Y". The same year for "N", or the same year and month for "Y", gives
        /// null, and any other type gives null. A date that DateTime.Parse cannot read throws
        /// FormatException.
        /// </summary>
        private class SqParser
        {
            private string _dateType;

            private DateTime _curDate;

            private System.Globalization.DateTimeFormatInfo _dateFormat = new System.Globalization.DateTimeFormatInfo();

            public SqParser(DateTime date, string dateType)
            {
                _dateType = dateType;
                _curDate = date;
                _dateFormat.ShortDatePattern = "yyyy-MM-dd";
                _dateFormat.LongDatePattern = "yyyy-MM-dd";
            }

            public string Parse(string dateStr)
            {
                DateTime d = DateTime.Parse(dateStr, this._dateFormat);
                string result = null;
                string dateType;
                if ((dateType = this._dateType) != null)
                {
                    if (!(dateType == "N"))
                    {
                        if (dateType == "Y")
                        {
                            if (d.Year == this._curDate.Year && this._curDate.Month == d.Month)
                            {
                                result = null;
                            }
                            else
                            {
                                result = ((d.Year - this._curDate.Year) * 12 + d.Month - this._curDate.Month).ToString() + "Y";
                            }
                        }
                    }
                    else if (d.Year == this._curDate.Year)
                    {
                        result = null;
                    }
                    else
                    {
                        result = (d.Year - this._curDate.Year).ToString() + "N";
                    }
                }
                return result;
            }
        }

    }
}
