using System;
using System.Xml.Serialization;

namespace CaltaFen.ROL.Client.Webservice.FormService
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://ROL.CaltaFen.com.cn")]
    public class DataRegionDefine : BaseDefine
    {
        public int FormID
        {
            get;
            set;
        }

        public DataRegionKind RegionKind
        {
            get;
            set;
        }

        public int SingleTableID
        {
            get;
            set;
        }

        public bool FullDeleteByForm
        {
            get;
            set;
        }

        public bool FormHasDataProof
        {
            get;
            set;
        }

        public int ListPageSize
        {
            get;
            set;
        }

        public int RegionLeft
        {
            get;
            set;
        }

        public int RegionTop
        {
            get;
            set;
        }

        public int RegionRight
        {
            get;
            set;
        }

        public int RegionBottom
        {
            get;
            set;
        }

        public string BindingExpression
        {
            get;
            set;
        }

        public string FilterCondition
        {
            get;
            set;
        }

        public int InputOrderFieldID
        {
            get;
            set;
        }

        public string SortFieldsList
        {
            get;
            set;
        }

        public int RowsInFloatRegion
        {
            get;
            set;
        }

        public string GatherFields
        {
            get;
            set;
        }

        public string GetherSetting
        {
            get;
            set;
        }

        public DateTime UpdateTime
        {
            get;
            set;
        }

        public string ServerCode
        {
            get;
            set;
        }

        public int CardInputFormID
        {
            get;
            set;
        }
    }
}
