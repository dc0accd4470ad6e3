using System;
using System.Xml.Serialization;

namespace CaltaFen.ROL.Client.Webservice.FormService
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://ROL.CaltaFen.com.cn")]
    public class FormGroup : GroupDefine
    {
        public string Description
        {
            get;
            set;
        }

        public int TaskId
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

        public string FetchCondition
        {
            get;
            set;
        }
    }
}
