/*
 * Holds two regular expression patterns for context ids. Instant ids have the form Balance_, eight
 * digits with no leading zero, then an underscore. During ids have the form From_ eight digits
 * _To_ eight digits, then an underscore.
 */
using System;

namespace CaltaFen.XBRL.InstanceService
{
    /// <summary>
    /// Common instance
    /// </summary>
    [Serializable]
    public class InsCommon
    {

        public InsCommon()
        {
        }

        [Serializable]
        /// <summary>
        /// Format ContextID
        /// </summary>
        public class ContextIdFormater
        {
            public ContextIdFormater()
            {
            }

            /// <summary>
            /// Neither pattern has ^ or $ anchors, so an unanchored match also succeeds on ids that
            /// only contain the form.
            /// </summary>
            public static string RegaxInstantFormat = @"Balance_[1-9][0-9]{7}_.*";
            public static string RegaxDuringFormat = @"From_[1-9][0-9]{7}_To_[1-9][0-9]{7}_.*";
            
        }
    }
}
