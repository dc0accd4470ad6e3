using System;
using System.Xml.Serialization;

namespace CaltaFen.ROL.Client.Webservice.FormService
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.17929")]
    [XmlInclude(typeof(FormGroup))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace = "http://ROL.CaltaFen.com.cn")]
    public class GroupDefine: BaseDefine
    {
        public int ParentID
        {
            get;
            set;
        }
       
    }
}
