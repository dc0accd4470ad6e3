using System;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    /// <summary>
    /// Flag values are powers of two so that kinds can be combined. The numeric suffix of each name
    /// is its bit value.
    /// </summary>
    [Flags]
    public enum ContentModelType
    {
        None = 0,
        ElementDecl1 = 1, //!< This is an element decl
        ElementRef2 = 2, //!< This is an element ref
        AttrDecl4 = 4, //! < This is an attribute decl
        AnyAttr8 = 8, //!< This is a any attribute
        SimpleType16 = 16,
        SimpleContent32 = 32,
        ComplexContent64 = 64,
        ModelGroup128 = 128, //!< This is a Sequence, Choice, or All
        Facet256 = 0x100, //!< This is a normal facet (eg. Length, min, max etc)
        GroupRef512 = 512, //!< This is a ref to a global Element Group
        Any1024 = 1024, //! < This is a <Any ns= >
        AttrGroupRef2048 = 2048, //!< This is a ref to a global Attribute Group
        GroupDecl4096 = 4096, //!< This is a declaration of a global element group
        AttrGroupDecl8192 = 8192, //!< This is a declaration of a global attribute group
    }
}
