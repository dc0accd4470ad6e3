/*
 * Serializable holder that pairs a fact's value with its period, both as strings.
 */
using System;

namespace CaltaFen.ROL.XBRL.MiddleDataInstance
{
    [Serializable]
    public class ResultFact
    {
        private string _value;
        private string _period;

        public string value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string period
        {
            get { return _period; }
            set { _period = value; }
        }
    }
}
