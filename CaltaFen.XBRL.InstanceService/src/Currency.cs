/*
 * Builds one process-wide list of allowed unit measure names when the class is first used. The
 * list holds ISO 4217 currency codes under the iso4217 prefix, plus the XBRL pure and shares
 * measures. Callers read or replace it through the public CurrencyList property, which has a
 * public setter, so any code can swap or grow the list for the whole process. The list is a plain
 * List, so lookups with Contains are linear and case-sensitive, and nothing stops duplicate
 * entries.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.XBRL.InstanceService
{
    /// <summary>
    /// Currency Dictionary
    /// </summary>
    [Serializable]
    public static class Currency
    {
        /// <summary>
        /// Currency List
        /// </summary>
        public static List<string> CurrencyList { get; set; }

        /// <summary>
        /// Runs once, before the first access to any member of Currency, and fills the list in the
        /// order written here. Index order therefore follows this code: CNY first, then the two
        /// XBRL measures, then the rest alphabetically.
        /// </summary>
        static Currency()
        {
            // The property has no initializer, so the list is created here before the first Add.
            if (CurrencyList == null)
            {
                CurrencyList = new List<string>();
            }
            // CNY is placed first and does not appear again in the alphabetical block below, so a
            // caller taking the first entry as a default gets this one.
            CurrencyList.Add("iso4217:CNY");
	        // Not a currency but the xbrli:pure measure, used for ratios and other dimensionless
	        // values. Any check against this list accepts it alongside the currencies.
	        CurrencyList.Add("xbrli:pure");
            // The xbrli:shares measure for share counts. Like pure, it carries the xbrli prefix,
            // so matching on the iso4217 prefix alone would leave out both of these entries.
            CurrencyList.Add("xbrli:shares");

	        // From here the codes run alphabetically, each written as the iso4217 prefix followed
	        // by a three-letter code. A new code should go in its sorted place and must not repeat
	        // CNY, because the List keeps duplicates.
	        CurrencyList.Add("iso4217:AED");
	        CurrencyList.Add("iso4217:AFN");
	        CurrencyList.Add("iso4217:ALL");
	        CurrencyList.Add("iso4217:AMD");
	        CurrencyList.Add("iso4217:ANG");
	        CurrencyList.Add("iso4217:AOA");
	        CurrencyList.Add("iso4217:ARS");
	        CurrencyList.Add("iso4217:AUD");
	        CurrencyList.Add("iso4217:AWG");
	        CurrencyList.Add("iso4217:AZN");
	        CurrencyList.Add("iso4217:BAM");
	        CurrencyList.Add("iso4217:BBD");
	        CurrencyList.Add("iso4217:BDT");
	        CurrencyList.Add("iso4217:BGN");
	        CurrencyList.Add("iso4217:BHD");
	        CurrencyList.Add("iso4217:BIF");
	        CurrencyList.Add("iso4217:BMD");
	        CurrencyList.Add("iso4217:BND");
	        CurrencyList.Add("iso4217:BOB");
	        // Several entries, such as this one, CLF, COU, MXV and UYI, are ISO 4217 fund or
	        // unit-of-account codes rather than circulating cash. They are accepted like any other
	        // currency.
	        CurrencyList.Add("iso4217:BOV");
	        CurrencyList.Add("iso4217:BRL");
	        CurrencyList.Add("iso4217:BSD");
	        CurrencyList.Add("iso4217:BTN");
	        CurrencyList.Add("iso4217:BWP");
	        CurrencyList.Add("iso4217:BYR");
	        CurrencyList.Add("iso4217:BZD");
	        CurrencyList.Add("iso4217:CAD");
	        CurrencyList.Add("iso4217:CDF");
	        CurrencyList.Add("iso4217:CHF");
	        CurrencyList.Add("iso4217:CLF");
	        CurrencyList.Add("iso4217:CLP");
	        CurrencyList.Add("iso4217:CNH");
	        CurrencyList.Add("iso4217:COP");
	        CurrencyList.Add("iso4217:COU");
	        CurrencyList.Add("iso4217:CRC");
	        CurrencyList.Add("iso4217:CUC");
	        CurrencyList.Add("iso4217:CUP");
	        CurrencyList.Add("iso4217:CVE");
	        CurrencyList.Add("iso4217:CZK");
	        CurrencyList.Add("iso4217:DJF");
	        CurrencyList.Add("iso4217:DKK");
	        CurrencyList.Add("iso4217:DOP");
	        CurrencyList.Add("iso4217:DZD");
	        CurrencyList.Add("iso4217:EGP");
	        CurrencyList.Add("iso4217:ERN");
	        CurrencyList.Add("iso4217:ETB");
	        CurrencyList.Add("iso4217:EUR");
	        CurrencyList.Add("iso4217:FJD");
	        CurrencyList.Add("iso4217:FKP");
	        CurrencyList.Add("iso4217:GBP");
	        CurrencyList.Add("iso4217:GEL");
	        CurrencyList.Add("iso4217:GHS");
	        CurrencyList.Add("iso4217:GIP");
	        CurrencyList.Add("iso4217:GMD");
	        CurrencyList.Add("iso4217:GNF");
	        CurrencyList.Add("iso4217:GTQ");
	        CurrencyList.Add("iso4217:GYD");
	        CurrencyList.Add("iso4217:HKD");
	        CurrencyList.Add("iso4217:HNL");
	        CurrencyList.Add("iso4217:HRK");
	        CurrencyList.Add("iso4217:HTG");
	        CurrencyList.Add("iso4217:HUF");
	        CurrencyList.Add("iso4217:IDR");
	        CurrencyList.Add("iso4217:ILS");
	        CurrencyList.Add("iso4217:INR");
	        CurrencyList.Add("iso4217:IQD");
	        CurrencyList.Add("iso4217:IRR");
	        CurrencyList.Add("iso4217:ISK");
	        CurrencyList.Add("iso4217:JMD");
	        CurrencyList.Add("iso4217:JOD");
	        CurrencyList.Add("iso4217:JPY");
	        CurrencyList.Add("iso4217:KES");
	        CurrencyList.Add("iso4217:KGS");
	        CurrencyList.Add("iso4217:KHR");
	        CurrencyList.Add("iso4217:KMF");
	        CurrencyList.Add("iso4217:KPW");
	        CurrencyList.Add("iso4217:KRW");
	        CurrencyList.Add("iso4217:KWD");
	        CurrencyList.Add("iso4217:KYD");
	        CurrencyList.Add("iso4217:KZT");
	        CurrencyList.Add("iso4217:LAK");
	        CurrencyList.Add("iso4217:LBP");
	        CurrencyList.Add("iso4217:LKR");
	        CurrencyList.Add("iso4217:LRD");
	        CurrencyList.Add("iso4217:LSL");
	        CurrencyList.Add("iso4217:LTL");
	        CurrencyList.Add("iso4217:LVL");
	        CurrencyList.Add("iso4217:LYD");
	        CurrencyList.Add("iso4217:MAD");
	        CurrencyList.Add("iso4217:MDL");
	        CurrencyList.Add("iso4217:MGA");
	        CurrencyList.Add("iso4217:MKD");
	        CurrencyList.Add("iso4217:MMK");
	        CurrencyList.Add("iso4217:MNT");
	        CurrencyList.Add("iso4217:MOP");
	        CurrencyList.Add("iso4217:MRO");
	        CurrencyList.Add("iso4217:MUR");
	        CurrencyList.Add("iso4217:MVR");
	        CurrencyList.Add("iso4217:MWK");
	        CurrencyList.Add("iso4217:MXN");
	        CurrencyList.Add("iso4217:MXV");
	        CurrencyList.Add("iso4217:MYR");
	        CurrencyList.Add("iso4217:MZN");
	        CurrencyList.Add("iso4217:NAD");
	        CurrencyList.Add("iso4217:NGN");
	        CurrencyList.Add("iso4217:NIO");
	        CurrencyList.Add("iso4217:NOK");
	        CurrencyList.Add("iso4217:NPR");
	        CurrencyList.Add("iso4217:NZD");
	        CurrencyList.Add("iso4217:OMR");
	        CurrencyList.Add("iso4217:PAB");
	        CurrencyList.Add("iso4217:PEN");
	        CurrencyList.Add("iso4217:PGK");
	        CurrencyList.Add("iso4217:PHP");
	        CurrencyList.Add("iso4217:PKR");
	        CurrencyList.Add("iso4217:PLN");
	        CurrencyList.Add("iso4217:PYG");
	        CurrencyList.Add("iso4217:QAR");
	        CurrencyList.Add("iso4217:RON");
	        CurrencyList.Add("iso4217:RSD");
	        CurrencyList.Add("iso4217:RUB");
	        CurrencyList.Add("iso4217:RWF");
	        CurrencyList.Add("iso4217:SAR");
	        CurrencyList.Add("iso4217:SBD");
	        CurrencyList.Add("iso4217:SCR");
	        CurrencyList.Add("iso4217:SDG");
	        CurrencyList.Add("iso4217:SEK");
	        CurrencyList.Add("iso4217:SGD");
	        CurrencyList.Add("iso4217:SHP");
	        CurrencyList.Add("iso4217:SLL");
	        CurrencyList.Add("iso4217:SOS");
	        CurrencyList.Add("iso4217:SRD");
	        CurrencyList.Add("iso4217:SSP");
	        CurrencyList.Add("iso4217:STD");
	        CurrencyList.Add("iso4217:SYP");
	        CurrencyList.Add("iso4217:SZL");
	        CurrencyList.Add("iso4217:THB");
	        CurrencyList.Add("iso4217:TJS");
	        CurrencyList.Add("iso4217:TMT");
	        CurrencyList.Add("iso4217:TND");
	        CurrencyList.Add("iso4217:TOP");
	        CurrencyList.Add("iso4217:TRY");
	        CurrencyList.Add("iso4217:TTD");
	        CurrencyList.Add("iso4217:TWD");
	        CurrencyList.Add("iso4217:TZS");
	        CurrencyList.Add("iso4217:UAH");
	        CurrencyList.Add("iso4217:UGX");
	        // USD, USN and USS are kept as three separate strings, so a value given as one of them
	        // does not match the others.
	        CurrencyList.Add("iso4217:USD");
	        CurrencyList.Add("iso4217:USN");
	        CurrencyList.Add("iso4217:USS");
	        CurrencyList.Add("iso4217:UYI");
	        CurrencyList.Add("iso4217:UYU");
	        CurrencyList.Add("iso4217:UZS");
	        CurrencyList.Add("iso4217:VEF");
	        CurrencyList.Add("iso4217:VND");
	        CurrencyList.Add("iso4217:VUV");
	        CurrencyList.Add("iso4217:WST");
	        // The X-prefixed block holds ISO 4217 supranational codes, precious metals, the
	        // settlement units and XDR. It also includes XTS and XXX, the standard's testing and
	        // no-currency codes, all accepted as valid measures.
	        CurrencyList.Add("iso4217:XAF");
	        CurrencyList.Add("iso4217:XAG");
	        CurrencyList.Add("iso4217:XAU");
	        CurrencyList.Add("iso4217:XBA");
	        CurrencyList.Add("iso4217:XBB");
	        CurrencyList.Add("iso4217:XBC");
	        CurrencyList.Add("iso4217:XBD");
	        CurrencyList.Add("iso4217:XCD");
	        CurrencyList.Add("iso4217:XDR");
	        CurrencyList.Add("iso4217:XFU");
	        CurrencyList.Add("iso4217:XOF");
	        CurrencyList.Add("iso4217:XPD");
	        CurrencyList.Add("iso4217:XPF");
	        CurrencyList.Add("iso4217:XPT");
	        CurrencyList.Add("iso4217:XTS");
	        CurrencyList.Add("iso4217:XXX");
	        CurrencyList.Add("iso4217:YER");
	        CurrencyList.Add("iso4217:ZAR");
	        // Last Add. The constructor returns nothing, so everything it yields is the filled
	        // list.
	        CurrencyList.Add("iso4217:ZMW");
        }
    }
}
