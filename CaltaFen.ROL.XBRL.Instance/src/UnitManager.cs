/*
 * Holds the xbrli:unit elements of the current instance document as Unit wrappers keyed by id,
 * with create, look-up and remove operations that keep the XML and the dictionary in step. Unit
 * reads and writes its measure directly on its node, either as a single xbrli:measure or as an
 * xbrli:divide with a numerator and a denominator. Divide is a plain holder for those parts, and
 * Currency supplies a fixed list of measure names. The constructor reads from
 * Instance.Current.Document, so that document must be loaded first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using CaltaFen.ROL.XBRL.Service;

namespace CaltaFen.ROL.XBRL.Instance
{
    public class UnitManager
    {
        /// <summary>
        /// Keyed by each unit's id at load or creation time; the public ID setter does not re-key
        /// it.
        /// </summary>
        internal Dictionary<string, Unit> DictNode;

        public List<Unit> ListData
        {
            get
            {
                // Returns a new list on each call, so changing it does not change the manager.
                return DictNode.Values.ToList();
            }
        }

        public Dictionary<string, Unit> UnitMap
        {
            get
            {
                // Built fresh on each read and keyed by each unit's current ID rather than by the
                // DictNode key; two units reporting the same ID make ToDictionary throw.
                return DictNode.Values.ToDictionary(k => k.ID, v => v);
            }
        }

        internal UnitManager()
        {
            DictNode = new Dictionary<string, Unit>();
            Unit item;
            // Only direct xbrli:unit children of the root are read; a second unit with an id
            // already seen makes Add throw.
            foreach (XmlNode x1 in Instance.Current.Document.DocumentElement.SelectNodes("xbrli:unit", XBRLFile.Namespace))
            {
                item = new Unit(x1);
                DictNode.Add(item.ID, item);
            }
        }

        public Unit GetUnitByID(string id)
        {
            Unit node = null;
            // Returns null when the id is unknown; a null id makes TryGetValue throw.
            DictNode.TryGetValue(id, out node);
            return node;
        }

        public Unit Create(string id)
        {
            // The element is appended to the root before its id is set, and DictNode is keyed by
            // the id that was passed in; a duplicate id makes Add throw after the element is
            // already in the document.
            Unit unit = new Unit(NodeBase.CreateXmlElement(Instance.Current.Document, "xbrli:unit", null));
            Instance.Current.Document.DocumentElement.AppendChild(unit.Node);
            unit.ID = id;
            DictNode.Add(id, unit);
            return unit;
        }

        public void Remove(Unit unit)
        {
            // The entry is removed by current ID, and then the node is detached from its parent,
            // which must exist.
            DictNode.Remove(unit.ID);
            unit.Node.ParentNode.RemoveChild(unit.Node);
        }
    }

    public class Unit : NodeBase
    {
        internal XmlNode Node;
        public string ID
        {
            get
            {
                return GetAttributes(Node, "id");
            }
            set
            {
                SetAttributes(Node, "id", value);
            }
        }

        public string Measure
        {
            get
            {
                // Reads the direct xbrli:measure child only; a measure nested inside divide is not
                // seen here.
                return GetAttributes(Node, "xbrli:measure", null);
            }
            set
            {
                // Any divide children are removed before the measure is written, so the unit moves
                // from a ratio to a simple measure.
                XmlNodeList xnl = Node.SelectNodes("xbrli:divide", XBRLFile.Namespace);
                if (xnl.Count > 0)
                {
                    foreach (XmlNode x in xnl)
                    {
                        Node.RemoveChild(x);
                    }
                }

                SetAttributes(Node, "xbrli:measure", null, value);
            }
        }

        public Divide Divide
        {
            get
            {
                // A new Divide is built on each read. UnitNumerator and UnitDenominator hold the
                // single value that GetAttributes returns, while the two lists collect the text of
                // every measure under each part.
                Divide div = new Divide();
                div.UnitNumerator = GetAttributes(Node, "xbrli:divide/xbrli:unitNumerator/xbrli:measure", null);
                div.UnitDenominator = GetAttributes(Node, "xbrli:divide/xbrli:unitDenominator/xbrli:measure", null);

                XmlNodeList xml1 = Node.SelectNodes("xbrli:divide/xbrli:unitNumerator/xbrli:measure", XBRLFile.Namespace);
                List<string> list = new List<string>();
                foreach (XmlNode x in xml1)
                {
                    list.Add(x.InnerText);
                }
                div.ListNumerator = list;

                xml1 = Node.SelectNodes("xbrli:divide/xbrli:unitDenominator/xbrli:measure", XBRLFile.Namespace);
                list = new List<string>();
                foreach (XmlNode x in xml1)
                {
                    list.Add(x.InnerText);
                }
                div.ListDenominator = list;

                return div;
            }
            set
            {
                // The plain measure is written with null first. After that, only the single-string
                // parts are written: a null or empty part is skipped, and ListNumerator and
                // ListDenominator are not used. A null value throws.
                SetAttributes(Node, "xbrli:measure", null, null);

                if (!string.IsNullOrEmpty(value.UnitNumerator))
                {
                    SetAttributes(Node, "xbrli:divide/xbrli:unitNumerator/xbrli:measure", null, value.UnitNumerator);
                }
                if (!string.IsNullOrEmpty(value.UnitDenominator))
                {
                    SetAttributes(Node, "xbrli:divide/xbrli:unitDenominator/xbrli:measure", null, value.UnitDenominator);
                }
            }
        }

        internal Unit(XmlNode node)
        {
            Node = node;
        }
    }

    /// <summary>
    /// Plain value holder: reading Unit.Divide fills all four parts, while assigning it writes only
    /// UnitNumerator and UnitDenominator.
    /// </summary>
    public class Divide
    {
        private string _unitNumerator;
        public string UnitNumerator
        {
            get
            {
                return _unitNumerator;
            }
            set
            {
                _unitNumerator = value;
            }
        }

        private string _unitDenominator;
        public string UnitDenominator
        {
            get
            {
                return _unitDenominator;
            }
            set
            {
                _unitDenominator = value;
            }
        }

        private List<string> _listNumerator;
        public List<string> ListNumerator
        {
            get
            {
                return _listNumerator;
            }
            set
            {
                _listNumerator = value;
            }
        }

        private List<string> _listDenominator;
        public List<string> ListDenominator
        {
            get
            {
                return _listDenominator;
            }
            set
            {
                _listDenominator = value;
            }
        }
    }

    /// <summary>
    /// Shared list of 80 measure names: 78 iso4217 currency codes starting with CNY, followed by
    /// xbrli:pure and xbrli:shares. The static constructor fills it once, on first use of the
    /// class. The list is public and settable, so any caller can change or replace it for all
    /// users.
    /// </summary>
    public static class Currency
    {
        private static List<string> _currencyList;
        public static List<string> CurrencyList
        {
            get
            {
                return _currencyList;
            }
            set
            {
                _currencyList = value;
            }
        }

        static Currency()
        {
            CurrencyList = new List<string>();
            CurrencyList.Add("iso4217:CNY");
            CurrencyList.Add("iso4217:AED");
            CurrencyList.Add("iso4217:ALL");
            CurrencyList.Add("iso4217:ARS");
            CurrencyList.Add("iso4217:AUD");
            CurrencyList.Add("iso4217:BAM");
            CurrencyList.Add("iso4217:BGN");
            CurrencyList.Add("iso4217:BHD");
            CurrencyList.Add("iso4217:BOB");
            CurrencyList.Add("iso4217:BRL");
            CurrencyList.Add("iso4217:BYR");
            CurrencyList.Add("iso4217:CAD");
            CurrencyList.Add("iso4217:CHF");
            CurrencyList.Add("iso4217:CLP");
            CurrencyList.Add("iso4217:COP");
            CurrencyList.Add("iso4217:CRC");
            CurrencyList.Add("iso4217:CSD");
            CurrencyList.Add("iso4217:CZK");
            CurrencyList.Add("iso4217:DKK");
            CurrencyList.Add("iso4217:DOP");
            CurrencyList.Add("iso4217:DZD");
            CurrencyList.Add("iso4217:EEK");
            CurrencyList.Add("iso4217:EGP");
            CurrencyList.Add("iso4217:EUR");
            CurrencyList.Add("iso4217:GBP");
            CurrencyList.Add("iso4217:GTQ");
            CurrencyList.Add("iso4217:HKD");
            CurrencyList.Add("iso4217:HNL");
            CurrencyList.Add("iso4217:HRK");
            CurrencyList.Add("iso4217:HUF");
            CurrencyList.Add("iso4217:IDR");
            CurrencyList.Add("iso4217:ILS");
            CurrencyList.Add("iso4217:INR");
            CurrencyList.Add("iso4217:IQD");
            CurrencyList.Add("iso4217:ISK");
            CurrencyList.Add("iso4217:JOD");
            CurrencyList.Add("iso4217:JPY");
            CurrencyList.Add("iso4217:KRW");
            CurrencyList.Add("iso4217:KWD");
            CurrencyList.Add("iso4217:LBP");
            CurrencyList.Add("iso4217:LTL");
            CurrencyList.Add("iso4217:LVL");
            CurrencyList.Add("iso4217:LYD");
            CurrencyList.Add("iso4217:MAD");
            CurrencyList.Add("iso4217:MKD");
            CurrencyList.Add("iso4217:MXN");
            CurrencyList.Add("iso4217:MYR");
            CurrencyList.Add("iso4217:NIO");
            CurrencyList.Add("iso4217:NOK");
            CurrencyList.Add("iso4217:NZD");
            CurrencyList.Add("iso4217:OMR");
            CurrencyList.Add("iso4217:PAB");
            CurrencyList.Add("iso4217:PEN");
            CurrencyList.Add("iso4217:PHP");
            CurrencyList.Add("iso4217:PLN");
            CurrencyList.Add("iso4217:PYG");
            CurrencyList.Add("iso4217:QAR");
            CurrencyList.Add("iso4217:RON");
            CurrencyList.Add("iso4217:RSD");
            CurrencyList.Add("iso4217:RUB");
            CurrencyList.Add("iso4217:SAR");
            CurrencyList.Add("iso4217:SDG");
            CurrencyList.Add("iso4217:SEK");
            CurrencyList.Add("iso4217:SGD");
            CurrencyList.Add("iso4217:SKK");
            CurrencyList.Add("iso4217:SVC");
            CurrencyList.Add("iso4217:SYP");
            CurrencyList.Add("iso4217:THB");
            CurrencyList.Add("iso4217:TND");
            CurrencyList.Add("iso4217:TRY");
            CurrencyList.Add("iso4217:TWD");
            CurrencyList.Add("iso4217:UAH");
            CurrencyList.Add("iso4217:USD");
            CurrencyList.Add("iso4217:UYU");
            CurrencyList.Add("iso4217:VEF");
            CurrencyList.Add("iso4217:VND");
            CurrencyList.Add("iso4217:YER");
            CurrencyList.Add("iso4217:ZAR");
            CurrencyList.Add("xbrli:pure");
            CurrencyList.Add("xbrli:shares");
        }
    }
}
