/*
 * Event arguments holding one string, kept in a private field behind a plain read-write property.
 */
using System;

namespace CaltaFen.ROL.XBRL.Core.Services
{
    [Serializable]
    public class ConsoleEventArgs : EventArgs
    {
        private string content;

        public string Content
        {
            get => this.content;
            set => this.content = value;
        }
    }
}
