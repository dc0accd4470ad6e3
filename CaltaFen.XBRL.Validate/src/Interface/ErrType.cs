/*
 * Enumerations for a message's kind and a rule's pass state.
 */
namespace CaltaFen.XBRL.Validate.Interface
{
    public enum MsgType
    {
        mt_Error,
        mt_Info
    }

    public enum PassState
    {
        ps_Pass,
        ps_UnPass,
        Ps_NotValidate
    }
}
