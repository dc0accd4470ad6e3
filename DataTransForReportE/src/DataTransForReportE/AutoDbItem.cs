/*
 * Holds a Dwzdm value and a DbFile string; DataExportManager hands each such item to one XbrlTrans
 * conversion.
 */
namespace DataTransForReportE
{
    public class AutoDbItem
    {
        public string Dwzdm { get; set; }

        public string DbFile { get; set; }
    }
}
