using System;

namespace CaltaFen.ROL.BM.BusinessInterface
{
    // The business model's enums, with the members that 012's BusinessEnumConvert maps name for
    // name onto the BMBusinessService proxy's enums of the same name.

    /// <summary>Kind of a check expression.</summary>
    [Serializable]
    public enum CheckExprType
    {
        et_Balance,
        et_Calculate,
        et_Check,
        et_Condition,
        et_Evaluate
    }

    /// <summary>The definition table a record belongs to.</summary>
    [Serializable]
    public enum DefinitionTableType
    {
        dtt_Task,
        dtt_FormGroup,
        dtt_Form,
        dtt_DataRegion,
        dtt_DataLink,
        dtt_Field,
        dtt_Table,
        dtt_FieldGroup,
        dtt_Formula,
        dtt_FormulaScheme,
        dtt_Print,
        dtt_PrintGroup
    }

    /// <summary>Kind of an item of the formula function list.</summary>
    [Serializable]
    public enum FormulaFunType
    {
        fft_None,
        fft_Common,
        fft_Function,
        fft_Operation,
        fft_Other,
        fft_SystemVar
    }

    /// <summary>
    /// What a reference points at. BusinessEnumConvert passes it to and from the proxy by its
    /// number (through byte); no member is named anywhere in the tree.
    /// </summary>
    [Serializable]
    public enum RefrenceEntity
    {
    }
}
