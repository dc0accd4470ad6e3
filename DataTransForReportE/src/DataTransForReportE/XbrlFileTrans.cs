/*
 * Writes one XBRL instance file for a single database item by streaming rows from XbrlDBFileReader
 * into one XbrlDbTable per form. Each table writes both to the main .xml stream and to a separate
 * .tmp fact stream. Once reading ends, the units actually used are appended to the main file,
 * followed by the .tmp content and the closing root tag. Values of mapped qymc, zzjg and bblx
 * elements replace defaults and, with the report date, form the final name the main file is copied
 * to. Execute sets the target folder and settings that all helpers read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using CaltaFen.XBRL.DataTransForReportE.Export;

namespace DataTransForReportE
{
    class XbrlFileTrans
    {
        private TransSetting _transSetting;
        private String _tarFolder;
        /// <summary>
        /// Handed unchanged to every XbrlDbTable this object creates.
        /// </summary>
        private String _scheme;

        public XbrlFileTrans(String scheme) {
            this._scheme = scheme;
        }

        public void Execute(String tarFolder, AutoDbItem dbFile, TransSetting transSetting)
        {
            // Stores the folder and settings in fields that the helpers read, so it must run
            // before GenerateInstance; each call produces one instance file for dbFile.
            this._tarFolder = tarFolder;
            this._transSetting = transSetting;

            // The map's entry point; GenerateHead keeps only the part after the last
            // backslash, so a full path would be reduced to its file name in schemaRef.
            String xsdFileName = _transSetting.TaxCache.XsdInfo.PointFileName;
            GenerateInstance(dbFile, xsdFileName);
        }

        /// <summary>
        /// 生成instance文件头
        /// </summary>
        /// <param name="swContext"></param>
        /// <param name="xsdFileName"></param>
        private void GenerateHead(StreamWriter swContext, String xsdFileName)
        {
            swContext.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n");
            // The namespaces from NameSpaceList are written in list order as xmlns:key="value"
            // between fixed declarations. The link and xlink prefixes used by schemaRef are not
            // declared here, so well-formed output depends on NameSpaceList supplying them.
            swContext.Write("<xbrli:xbrl xmlns:d1p1=\"http://www.w3.org/2001/XMLSchema-instance\"");
            swContext.Write(" d1p1:schemaLocation=\"http://xbrl.org/2006/xbrldi http://www.xbrl.org/2006/xbrldi-2006.xsd\"");
            for (int i = 0; i < _transSetting.TaxCache.NameSpaceList.Count; i++)
            {
                KeyValuePair<String, String> info = _transSetting.TaxCache.NameSpaceList[i];
                swContext.Write(" xmlns:");
                swContext.Write(info.Key);
                swContext.Write("=\"");
                swContext.Write(info.Value);
                swContext.Write("\"");
            }
            swContext.Write(" xmlns:iso4217=\"http://www.xbrl.org/2003/iso4217\" xmlns:xbrldi=\"http://xbrl.org/2006/xbrldi\"");
            swContext.Write(" >\r\n");
            // Only the text after the last backslash is kept, so C:\tax\a.xsd becomes a.xsd; a
            // name without a backslash stays whole.
            String[] xsdFile = xsdFileName.Split(new char[] { '\\' });
            swContext.Write(String.Format("  <link:schemaRef xlink:type=\"simple\" xlink:href=\"{0}\" />\r\n", xsdFile[xsdFile.Length - 1]));
        }

        /// <summary>
        /// 生成instance文件
        /// </summary>
        private void GenerateInstance(AutoDbItem dbFile, String xsdFileName)
        {
            // Main output goes to <dwzdm>.xml and facts to <dwzdm>.tmp in the target folder; qymc,
            // zzjg and bblx keep these defaults unless mapped values replace them.
            String tarFileName = GetInsTempName(0, dbFile.Dwzdm);
            String tmpFileName = GetInsTempName(1, dbFile.Dwzdm);
            String qymc = "企业";
            String zzjg = dbFile.Dwzdm;
            String bblx = "0";

            StreamWriter swContext = new StreamWriter(tarFileName, false, Encoding.UTF8);

            try
            {
                // These three collections reach every XbrlDbTable of this instance through
                // SetCache, so entries recorded while writing one form stay visible to later
                // forms; unitIds later decides which units are written.
                Dictionary<String, String> snIds = new Dictionary<string, string>();
                HashSet<String> ctxIds = new HashSet<string>();
                HashSet<String> unitIds = new HashSet<string>();

                using (var swFact = new StreamWriter(tmpFileName, false, Encoding.UTF8))
                {
                    this.GenerateHead(swContext, xsdFileName);

                    int rowIdx = 0;

                    // 用于分表计数用的
                    var curFormCode = String.Empty;
                    FormMapItem formInfo = null; // 报表代码 和 子表（名细表）代码
                    var curSubFormCode = String.Empty;
                    FormMapItem subFormInfo = null;

                    XbrlDbTable dbTable = null;

                    using (var reader = new XbrlDBFileReader(this._transSetting, dbFile))
                    {
                        // Each line is either a form header, which ParseForm accepts, or a data
                        // row of the current form.
                        while (!reader.EndOfFile)
                        {
                            String line = reader.ReadLine();
                            if (reader.ParseForm(line))
                            {
                                if (!String.IsNullOrEmpty(reader.CurFormCode))
                                {
                                    // A new form code flushes the previous table to both writers
                                    // and starts a fresh table, with row numbering and the
                                    // sub-form code reset; a repeated header for the same form
                                    // keeps the current table.
                                    if (!curFormCode.Equals(reader.CurFormCode))
                                    {
                                        formInfo = _transSetting.GetForm(reader.CurFormCode);
                                        curFormCode = reader.CurFormCode;
                                        curSubFormCode = String.Empty;

                                        if (dbTable != null) {
                                            dbTable.WriteToIns(swContext, swFact);
                                        }

                                        dbTable = new XbrlDbTable(this._scheme, dbFile.Dwzdm, this._transSetting);
                                        dbTable.SetCache(snIds, ctxIds, unitIds);
                                        rowIdx = 0;
                                    }

                                    // 是 明细表
                                    if ((!Object.ReferenceEquals(this._transSetting.FMFrom, formInfo))
                                        && (!String.IsNullOrEmpty(reader.SubFormCode)))
                                    {
                                        if (!reader.SubFormCode.Equals(curSubFormCode))
                                        {
                                            rowIdx = 0;

                                            subFormInfo = formInfo.GetSubForm(reader.SubFormCode);

                                            curSubFormCode = reader.SubFormCode;
                                        }
                                    }
                                    else
                                    {
                                        subFormInfo = formInfo;
                                    }
                                }
                            }
                            else
                            {
                                // A row counts as a sub-form row only while a sub-form code is
                                // current.
                                bool isSubForm = (!String.IsNullOrEmpty(curSubFormCode));
                                DbRow dbRow = reader.ParseRow(line, subFormInfo);

                                bool writeFact = false;
                                // Every mapped column of the row is visited; columns with an empty
                                // map value are skipped.
                                foreach (KeyValuePair<int, String> row in subFormInfo.Maps)
                                {
                                    if ((!String.IsNullOrEmpty(row.Value)) //
                                        && (!row.Value.Equals("UUID")) // 这两个是系统内部的 xml 头，无需单独获取，后续直接写入的
                                        && (!row.Value.Equals("CYC_CODE")))
                                    {
                                        if (!subFormInfo.IsBlobForm)
                                        {
                                            // 一般表单
                                            String value = dbRow.GetValue(row.Key);
                                            // 获取UI设置的映射关系，如果失败返回null
                                            EpMapItem elmInfo = subFormInfo.GetMapInfoAndValid(
                                                    row.Key, _transSetting.ElmInfoDic, _transSetting.TaskType[0],
                                                    _transSetting.DateTime);
                                            // Columns without a valid mapping add nothing and
                                            // leave writeFact unchanged.
                                            if (elmInfo != null)
                                            {
                                                // 目前，是利用和报送标准中科目的关系，来替换报表头 与模板相同的信息项值
                                                if (elmInfo.ElmKey == _transSetting.TaxCache.XsdInfo.QymcElmKey)
                                                {
                                                    qymc = value;
                                                }
                                                else if (elmInfo.ElmKey == _transSetting.TaxCache.XsdInfo.ZzjgElmKey)
                                                {
                                                    zzjg = value;
                                                }
                                                else if (elmInfo.ElmKey == _transSetting.TaxCache.XsdInfo.BblxElmKey)
                                                {
                                                    bblx = value;
                                                }
                                                // Flow values carry the row index so rows of a
                                                // sub-form stay apart, while fixed values are keyed
                                                // by the row's Sq alone.
                                                if (isSubForm)
                                                {
                                                    dbTable.AddFlowValue(rowIdx, dbRow.Sq, elmInfo, value); // 非明文位置没有使用 _idx，因此不要执着于添加它
                                                }
                                                else
                                                {
                                                    dbTable.AddFixValue(dbRow.Sq, elmInfo, value);
                                                }

                                                writeFact = true;
                                            }
                                        }
                                        else
                                        {
                                            // In a blob form the cell holds a file path. The file
                                            // is read in full, Base64-encoded and written at once
                                            // through WriteBlob to both writers instead of being
                                            // buffered in the table, and it does not set
                                            // writeFact.
                                            String filePath = dbRow.GetValue(row.Key);
                                            String binString = Convert.ToBase64String(File.ReadAllBytes(filePath));

                                            EpMapItem elmInfo = new EpMapItem(subFormInfo.BlobElm);

                                            dbTable.WriteBlob(swContext, swFact, dbRow.Sq, elmInfo, binString);
                                        }
                                    }
                                }

                                // rowIdx advances only for rows that added at least one value: if
                                // rows 1 and 3 have mapped values and row 2 has none, rows 1 and 3
                                // get indices 0 and 1.
                                if (writeFact)
                                {
                                    rowIdx++;
                                }
                            }
                        }

                        // Flushes the last form, since inside the loop only a change of form code
                        // flushes; with no form header seen, dbTable is still null and nothing is
                        // written.
                        if (dbTable != null) {
                            dbTable.WriteToIns(swContext, swFact);
                        }
                    }
                }

                // 写 UNIT 部分
                foreach (KeyValuePair<String, CaltaFen.XBRL.InstanceService.Unit> val in this._transSetting.TaxCache.Units)
                {
                    // The fact writer is closed by now. Units from TaxCache are written in
                    // dictionary order, and only when their key is in unitIds, which places them
                    // after the table output and before the facts.
                    if (unitIds.Contains(val.Key))
                    {
                        WriteUnit(swContext, val.Value);
                    }
                }

                //拷贝事实台账在instance中
                CopyFactToContext(swContext, tmpFileName);
                swContext.Write("</xbrli:xbrl>");

            }
            finally
            {
                // The main writer is closed and the .tmp file deleted even when writing fails; on
                // an exception the rename below is not reached and <dwzdm>.xml stays in the
                // folder.
                swContext.Close();

                FileInfo tmpFileInfo = new FileInfo(tmpFileName);
                if (tmpFileInfo.Exists)
                {
                    File.Delete(tmpFileName);
                }
            }

		    FileInfo tarFileInfo = new FileInfo(tarFileName);
		    if (tarFileInfo.Exists)
		    {
                // The final name joins qymc, zzjg followed directly by bblx, and the report date:
                // qymc A, zzjg 123, bblx 0 and date D give A-1230-D.xml. File.Copy without
                // overwrite throws if that file already exists, and the source is deleted only
                // after the copy succeeds.
                String newFileName = GetInsTempName(qymc, zzjg, bblx, this._transSetting.TaxCache.XsdInfo.ReportDate);
                File.Copy(tarFileName, newFileName);
                File.Delete(tarFileName);
            }

        }

        private void WriteUnit(StreamWriter swContext, CaltaFen.XBRL.InstanceService.Unit unit)
        {
            //<xbrli:unit id="unit_0001">
            //    <xbrli:divide>
            //        <xbrli:unitNumerator>
            //            <xbrli:measure>iso4217:CNY</xbrli:measure>
            //        </xbrli:unitNumerator>
            //        <xbrli:unitDenominator>
            //            <xbrli:measure>xbrli:pure</xbrli:measure>
            //        </xbrli:unitDenominator>
            //    </xbrli:divide>
            //</xbrli:unit>
            swContext.Write("  <xbrli:unit id=\"");
            swContext.Write(unit.Id);
            swContext.Write("\">\r\n");

            // MeasureList takes precedence over Divide, and a unit with neither is written as an
            // empty unit element.
            if (unit.MeasureList != null)
            {
                foreach (CaltaFen.XBRL.InstanceService.Measure m in unit.MeasureList)
                {
                    swContext.Write("    <xbrli:measure>");
                    swContext.Write(m.Value);
                    swContext.Write("</xbrli:measure>\r\n");
                }
            }
            else if (unit.Divide != null)
            {
                swContext.Write("    <xbrli:divide>");

                swContext.Write("      <xbrli:unitNumerator>");
                // Both the numerator and the denominator measure lists are read without a null
                // check, so a Divide needs both of them set.
                foreach (CaltaFen.XBRL.InstanceService.Measure m in unit.Divide.UnitNumerator.MeasureList)
                {
                    swContext.Write("        <xbrli:measure>");
                    swContext.Write(m.Value);
                    swContext.Write("</xbrli:measure>\r\n");
                }
                swContext.Write("      </xbrli:unitNumerator>\r\n");

                swContext.Write("      <xbrli:unitDenominator>");
                foreach (CaltaFen.XBRL.InstanceService.Measure m in unit.Divide.UnitDenominator.MeasureList)
                {
                    swContext.Write("    <xbrli:measure>");
                    swContext.Write(m.Value);
                    swContext.Write("</xbrli:measure>\r\n");
                }
                swContext.Write("      </xbrli:unitDenominator>\r\n");

                swContext.Write("    </xbrli:divide>\r\n");
            }
            swContext.Write("  </xbrli:unit>\r\n");
        }

        private void CopyFactToContext(StreamWriter swContext, String fnFact)
        {
            // The fact file is opened after its writer was closed by the using block in
            // GenerateInstance; each line is rewritten with WriteLine, so line breaks follow the
            // writer's newline setting.
            FileStream fsFact = new FileStream(fnFact, FileMode.Open);

            try
            {
                StreamReader srFact = new StreamReader(fsFact, Encoding.UTF8);
                while (!srFact.EndOfStream)
                {
                    swContext.WriteLine(srFact.ReadLine());
                }

                srFact.Close();
            }
            finally
            {
                fsFact.Close();
            }
        }

        private String GetInsTempName(int i, String dwzdm)
        {
            if (!Directory.Exists(_tarFolder))
            {
                Directory.CreateDirectory(_tarFolder);
            }

            // 0 selects the main .xml name and any other value the .tmp fact name; the target
            // folder is created on demand.
            if (i == 0)
            {
                return Path.Combine(_tarFolder, dwzdm + ".xml");
            }
            return Path.Combine(_tarFolder, dwzdm + ".tmp"); ;
        }

        private String GetInsTempName(String qymc, String zzjg, String bblx, String reportDate) {
            if (!Directory.Exists(_tarFolder))
            {
                Directory.CreateDirectory(_tarFolder);
            }

            return Path.Combine(_tarFolder,
                    String.Format("{0}-{1}{2}-{3}.xml", qymc, zzjg, bblx, reportDate));
        }

        public void Dispose()
        {
        }
    }
}
