/*
 * Internal enumeration with three values: vt_Tax, vt_Ins and vt_All.
 */
namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    enum ValidateType
    {
        vt_Tax,
        vt_Ins,
        vt_All
    }
}
