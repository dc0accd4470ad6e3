/*
 * Contract for any object that carries a settable reference to its XBRLFile.
 */
namespace CaltaFen.XBRL.TaxonomyService
{
    public interface IXBRLFilePropertie
    {
        XBRLFile XBRLFile { get; set; }
    }
}
