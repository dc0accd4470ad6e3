using System;

namespace CaltaFen.ROL.Definitions.Formula.Variable
{
    /// <summary>How a formula variable gets its first value.</summary>
    [Serializable]
    public enum VarInitType
    {
        CustomerSupport = 0,
        Const = 1,
        TypeDefault = 2
    }

    /// <summary>Value type of a formula variable.</summary>
    [Serializable]
    public enum VariableType
    {
        Void = 0,
        Bool = 1,
        Int = 2,
        Currency = 3,
        DateTime = 4,
        String = 5
    }
}
