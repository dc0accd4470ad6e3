/*
 * Plain data carriers for the grid editor: an action's outcome, and the row and column event
 * arguments, one of which adds a Cancel flag.
 */
namespace CaltaFen.ROL.Client.GridEditor
{
    public class ActionResult
    {
        public string ErrMsg;

        public bool IsAlert;

        public NextAction EextAction;

        public string CustomName;

        public object Tag;
    }

    public class SelectCellEventArg
    {
        public int Row;
        public int Col;
    }

    public class BeforeSelectCellEventArg : SelectCellEventArg
    {
        public bool Cancel;
    }

    public class DataChangedEventArg
    {

    }
}
