/*
 * Lists the kinds of taxonomy file, plus the two xbrli:balance values. Alternate spellings are
 * aliases that share a base member's value.
 */
namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 文件类型。其它部件中的不同写法作为同值的别名成员。
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// Other is 0, the value of an unset FileType.
        /// </summary>
        Other,
        Schema,
        Presentation,
        Calculation,
        Definition,
        Label,
        Reference,
        Instance,
        Footnote,

        // 034
        PresentationLink = Presentation,
        /// <summary>
        /// An alias equals its base member, so comparing any spelling behaves like the base member,
        /// and Enum.Parse accepts each spelling.
        /// </summary>
        PRESENTATIONLINK = Presentation,
        CalculationLink = Calculation,
        CALCULATIONLINK = Calculation,
        DefinitionLink = Definition,
        DEFINITIONLINK = Definition,
        LabelLink = Label,
        LABELLINK = Label,
        ReferenceLink = Reference,
        REFERENCELINK = Reference,
        /// <summary>
        /// GenericLink equals Other, so it cannot be told apart from an unknown file type.
        /// </summary>
        GenericLink = Other,

        // 036
        SCHEMA = Schema,
        ShemaFile = Schema,
        PRE = Presentation,
        PreFile = Presentation,
        literal_File = Presentation,
        CAL = Calculation,
        CalFile = Calculation,
        calculation_File = Calculation,
        DEF = Definition,
        DefinitionFile = Definition,
        defintion_File = Definition,
        LAB = Label,
        LabelFile = Label,
        label_File = Label,
        REF = Reference,
        ReferenceFile = Reference,
        LinkRef = Reference,

        // 032
        schema = Schema,
        XML = Schema,
        pre = Presentation,
        cal = Calculation,
        def = Definition,
        Lable = Label,
    }

    /// <summary>
    /// xbrli:balance
    /// </summary>
    public enum BalanceEnum
    {
        /// <summary>
        /// debit is 0, the default of an unset BalanceEnum.
        /// </summary>
        debit,
        credit
    }
}
