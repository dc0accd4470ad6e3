/*
 * Serializable message carrying an operation name, with a parameterless constructor.
 */
using System;

namespace CaltaFen.ROL.UI.Controls
{
    [Serializable]
    public class MSGWindowClose
    {
        public MSGWindowClose()
        {
        }

        public String OperateName { get; set; }
    }
}
