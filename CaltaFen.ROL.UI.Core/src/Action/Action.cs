/*
 * Represents an action as JSON text. Expression serializes the whole object with Newtonsoft.Json,
 * and ToString, the implicit string conversion and the + operators all use it. Joining with + puts
 * a comma between expressions, so a + b + c gives "{...},{...},{...}" as a string.
 */
using System;
using Newtonsoft.Json;

namespace CaltaFen.ROL.UI.Core.Action
{
	[Serializable]
	public class Action
	{
		public Action(string actionName)
		{
			this.ActionName = actionName;
		}
		public static implicit operator string(Action action)
		{
			return action.Expression;
		}
		
		public override string ToString(){
			return this.Expression;
		}
		
		/// <summary>
		/// Without JsonIgnore, serializing would read Expression, which would serialize the object
		/// again without end.
		/// </summary>
		[JsonIgnore]
		public string Expression{
			get{return JsonConvert.SerializeObject (this);}
		}
		
		public static string operator +(Action action1, Action action2)
		{
			return action1.Expression + "," + action2.Expression;
		}
		
		public static string operator +(string expression, Action action)
		{
			return expression + "," + action.Expression;
		}
		
		public static string operator +(Action action, string expression)
		{
			return action.Expression + "," + expression;
		}
		
		public string ActionName{get;private set;}
	}
}
