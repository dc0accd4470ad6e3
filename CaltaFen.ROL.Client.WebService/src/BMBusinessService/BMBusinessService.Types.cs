namespace CaltaFen.ROL.Client.Webservice.BMBusinessService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class EnumClass {
        
        private string titleField;
        
        private int tableIDField;
        
        private int entityViewIdField;
        
        private string dictTreeStructField;
        
        private string entityKeyFieldIdField;
        
        private string rowCaptionFieldIdField;
        
        private int iconFieldIdField;
        
        private int parentPointerIdField;
        
        private int enumColCountField;
        
        private EnumNode[] nodesField;
        
        private ReturnObject webMessageField;
        
        /// <remarks/>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public int TableID {
            get {
                return this.tableIDField;
            }
            set {
                this.tableIDField = value;
            }
        }
        
        /// <remarks/>
        public int EntityViewId {
            get {
                return this.entityViewIdField;
            }
            set {
                this.entityViewIdField = value;
            }
        }
        
        /// <remarks/>
        public string DictTreeStruct {
            get {
                return this.dictTreeStructField;
            }
            set {
                this.dictTreeStructField = value;
            }
        }
        
        /// <remarks/>
        public string EntityKeyFieldId {
            get {
                return this.entityKeyFieldIdField;
            }
            set {
                this.entityKeyFieldIdField = value;
            }
        }
        
        /// <remarks/>
        public string RowCaptionFieldId {
            get {
                return this.rowCaptionFieldIdField;
            }
            set {
                this.rowCaptionFieldIdField = value;
            }
        }
        
        /// <remarks/>
        public int IconFieldId {
            get {
                return this.iconFieldIdField;
            }
            set {
                this.iconFieldIdField = value;
            }
        }
        
        /// <remarks/>
        public int ParentPointerId {
            get {
                return this.parentPointerIdField;
            }
            set {
                this.parentPointerIdField = value;
            }
        }
        
        /// <remarks/>
        public int EnumColCount {
            get {
                return this.enumColCountField;
            }
            set {
                this.enumColCountField = value;
            }
        }
        
        /// <remarks/>
        public EnumNode[] Nodes {
            get {
                return this.nodesField;
            }
            set {
                this.nodesField = value;
            }
        }
        
        /// <remarks/>
        public ReturnObject WebMessage {
            get {
                return this.webMessageField;
            }
            set {
                this.webMessageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class EnumNode {
        
        private string codeField;
        
        private string titleField;
        
        private string imgCodeField;
        
        private int levelField;
        
        private int[] fieldIdsField;
        
        private string[] valuesField;
        
        private EnumNode parentNodeField;
        
        private EnumNode[] childNodesField;
        
        private string codeFormationField;
        
        private string titleFormationField;
        
        /// <remarks/>
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string ImgCode {
            get {
                return this.imgCodeField;
            }
            set {
                this.imgCodeField = value;
            }
        }
        
        /// <remarks/>
        public int Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        /// <remarks/>
        public int[] FieldIds {
            get {
                return this.fieldIdsField;
            }
            set {
                this.fieldIdsField = value;
            }
        }
        
        /// <remarks/>
        public string[] Values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
        
        /// <remarks/>
        public EnumNode ParentNode {
            get {
                return this.parentNodeField;
            }
            set {
                this.parentNodeField = value;
            }
        }
        
        /// <remarks/>
        public EnumNode[] ChildNodes {
            get {
                return this.childNodesField;
            }
            set {
                this.childNodesField = value;
            }
        }
        
        /// <remarks/>
        public string CodeFormation {
            get {
                return this.codeFormationField;
            }
            set {
                this.codeFormationField = value;
            }
        }
        
        /// <remarks/>
        public string TitleFormation {
            get {
                return this.titleFormationField;
            }
            set {
                this.titleFormationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum FieldType {
        
        /// <remarks/>
        ft_Error,
        
        /// <remarks/>
        ft_Float,
        
        /// <remarks/>
        ft_String,
        
        /// <remarks/>
        ft_Integer,
        
        /// <remarks/>
        ft_Logic,
        
        /// <remarks/>
        ft_Date,
        
        /// <remarks/>
        ft_DateTime,
        
        /// <remarks/>
        ft_Guid,
        
        /// <remarks/>
        ft_Decimal,
        
        /// <remarks/>
        ft_Text,
        
        /// <remarks/>
        ft_Picture,
        
        /// <remarks/>
        ft_Binary,
        
        /// <remarks/>
        ft_TimeStamp
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum FieldGatherType {
        
        /// <remarks/>
        fg_None,
        
        /// <remarks/>
        fg_Sum,
        
        /// <remarks/>
        fg_Count,
        
        /// <remarks/>
        fg_Avg,
        
        /// <remarks/>
        fg_Min,
        
        /// <remarks/>
        fg_Max,
        
        /// <remarks/>
        fg_ReCalculate
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum FieldValueType {
        
        /// <remarks/>
        fv_Default,
        
        /// <remarks/>
        fv_TimePoint,
        
        /// <remarks/>
        fv_Periodic,
        
        /// <remarks/>
        fv_Percentage,
        
        /// <remarks/>
        fv_PeriodValue,
        
        /// <remarks/>
        fv_RowVersion,
        
        /// <remarks/>
        fv_BizKeyOrder,
        
        /// <remarks/>
        fv_UnitInfo,
        
        /// <remarks/>
        fv_VersionDate,
        
        /// <remarks/>
        fv_InputOrder,
        
        /// <remarks/>
        fv_DataVersion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum TableKind {
        
        /// <remarks/>
        tk_Undefined,
        
        /// <remarks/>
        tk_System,
        
        /// <remarks/>
        tk_Entity,
        
        /// <remarks/>
        tk_Dictionary,
        
        /// <remarks/>
        tk_BizData,
        
        /// <remarks/>
        tk_UserProfile
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum TableGatherType {
        
        /// <remarks/>
        tg_None,
        
        /// <remarks/>
        tg_Classify,
        
        /// <remarks/>
        tg_List,
        
        /// <remarks/>
        tg_Custom
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum EntityCacheMode {
        
        /// <remarks/>
        ec_Complete,
        
        /// <remarks/>
        ec_Least,
        
        /// <remarks/>
        ec_Normal
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum DataLinkEditMode {
        
        /// <remarks/>
        dl_None,
        
        /// <remarks/>
        dl_Default,
        
        /// <remarks/>
        dl_DropDown,
        
        /// <remarks/>
        dl_DropDownEdit,
        
        /// <remarks/>
        dl_PopupDialog,
        
        /// <remarks/>
        dl_CheckBox
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum DataLinkEnumStyle {
        
        /// <remarks/>
        de_CodeTitle,
        
        /// <remarks/>
        de_Code,
        
        /// <remarks/>
        de_Title
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum CheckExprType {
        
        /// <remarks/>
        et_Balance,
        
        /// <remarks/>
        et_Calculate,
        
        /// <remarks/>
        et_Check,
        
        /// <remarks/>
        et_Condition,
        
        /// <remarks/>
        et_Evaluate
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum DefinitionTableType {
        
        /// <remarks/>
        dtt_Task,
        
        /// <remarks/>
        dtt_FormGroup,
        
        /// <remarks/>
        dtt_Form,
        
        /// <remarks/>
        dtt_DataRegion,
        
        /// <remarks/>
        dtt_DataLink,
        
        /// <remarks/>
        dtt_Field,
        
        /// <remarks/>
        dtt_Table,
        
        /// <remarks/>
        dtt_FieldGroup,
        
        /// <remarks/>
        dtt_Formula,
        
        /// <remarks/>
        dtt_FormulaScheme,
        
        /// <remarks/>
        dtt_Print,
        
        /// <remarks/>
        dtt_PrintGroup
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum FormulaFunType {
        
        /// <remarks/>
        fft_None,
        
        /// <remarks/>
        fft_Common,
        
        /// <remarks/>
        fft_Function,
        
        /// <remarks/>
        fft_Operation,
        
        /// <remarks/>
        fft_Other,
        
        /// <remarks/>
        fft_SystemVar
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum SystemState {
        
        /// <remarks/>
        Normal,
        
        /// <remarks/>
        SystemMaintenance
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum RefrenceEntity {
        
        // The tree names no member of this enum. None stands in so that the serializer
        // can reflect the type, which it refuses to do for an enum without members.
        None
    }
}
