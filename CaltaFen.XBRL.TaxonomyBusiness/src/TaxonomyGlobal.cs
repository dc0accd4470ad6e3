/*
 * A static notification hub. The first use of the class wires five handlers into the Receive
 * event. Send passes an action, a key and arguments to them in subscription order, unless Disable
 * is set. An exception thrown by a handler leaves Send and skips the handlers after it.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    public delegate void ReceiveHandler(ActionEnum action, string key, params object[] args);

    public enum ActionEnum
    {
        BeforeExecute,
        AfterExecute,
        Undo,
        Redo,
        BeforeExecuteNotUndo,
        AfterExecuteNotUndo,
        Instruct
    }

    public class TaxonomyGlobal
    {
        static TaxonomyGlobal()
        {
            // Subscription order is call order: history is notified before the validators.
            Receive += TaxonomyHistory.Receive;
            Receive += ElementValidator.Receive;
            Receive += LinkValidator.Receive;
            Receive += SystemAuxiliary.Receive;
            Receive += RoleTyeValidator.Receive;
        }

        public static event ReceiveHandler Receive;

        public static void Send(ActionEnum action, string key, params object[] args)
        {
            // While Disable is true, nothing is notified: neither the history nor any validator.
            if (!Disable)
            {
                Receive(action, key, args);
            }
        }

        public static bool Disable { get; set; }
    }

    /// <summary>
    /// The values are distinct powers of two, so types can be combined with bitwise OR.
    /// </summary>
    [Flags]
    public enum ElementAttributeType
    {
        Item = 1,
        Tuple = 2,
        Part = 4,
        OtherElement = 8,
        Hypercube = 16,
        Dimension = 32,
        Domain = 64,
        Group = 128,
        Attribute = 256,
        AttributeGroup = 512,
        SimpleType = 1024,
        ItemType = 2048,
        TupleType = 4096
    }
}
