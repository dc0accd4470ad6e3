/*
 * Plain data carriers for the grid editor: an action result with error message, alert flag, next
 * action, custom name and untyped tag, plus cell-selection event arguments.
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

    /// <summary>
    /// Adds a Cancel flag to the inherited Row and Col of the selected cell.
    /// </summary>
    public class BeforeSelectCellEventArg : SelectCellEventArg
    {
        public bool Cancel;
    }

    public class DataChangedEventArg
    {
        public DataChangedEventArg()
            : base()
        {
        }


    }

}
