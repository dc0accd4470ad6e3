using com.miletra.expression.data;

namespace com.miletra.expression.var {
    /// <summary>
    /// 表达式变量：名称、数据类型（DataTypes）、标题、是否只读，以及当前值.
    /// 赋值时转换为变量的数据类型；未赋值时为该类型的空值.
    /// </summary>
    public class Variable {
        private readonly string _varName;
        private readonly int _dataType;
        private AbstractData _varValue;

        public Variable(string varName, int dataType) : this(varName, dataType, null, false) {
        }

        public Variable(string varName, int dataType, string varTitle, bool isReadOnly) {
            _varName = varName;
            _dataType = dataType;
            VarTitle = varTitle;
            IsReadOnly = isReadOnly;
            // A new variable holds the null value of its type rather than a null reference.
            _varValue = AbstractData.getNullValue(dataType);
        }

        /// <summary>变量名</summary>
        public string VarName {
            get { return _varName; }
        }

        /// <summary>变量标题</summary>
        public string VarTitle { get; set; }

        /// <summary>数据类型，见 DataTypes</summary>
        public int DataType {
            get { return _dataType; }
        }

        /// <summary>只读变量不能在表达式中被赋值</summary>
        public bool IsReadOnly { get; set; }

        /// <summary>变量值，赋值时转换为变量的数据类型</summary>
        public AbstractData VarValue {
            get { return _varValue; }
            set {
                // Assigning null stores the type's null value instead.
                AbstractData data = value ?? AbstractData.getNullValue(_dataType);
                // A value that already has the variable's type is kept as given. Any other value
                // is converted.
                _varValue = data.dataType == _dataType ? data : data.convertTo(_dataType);
            }
        }

        /// <summary>变量值；可以普通对象（字符串、数值、日期…）赋值</summary>
        public object Value {
            get { return VarValue; }
            // Plain objects are wrapped by valueOf first and then pass through the same conversion
            // in VarValue.
            set { VarValue = value == null ? null : AbstractData.valueOf(value); }
        }

        public override string ToString() {
            return _varName;
        }
    }
}
