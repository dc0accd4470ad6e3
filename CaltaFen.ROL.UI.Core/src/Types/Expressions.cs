using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Expressions
{
    /// <summary>
    /// What the actions of an expression run in.
    /// </summary>
    public interface IContext
    {
    }

    /// <summary>
    /// What joins an action to the one after it.
    /// </summary>
    public interface IBetween
    {
    }

    /// <summary>
    /// One step of an expression. Finish follows a step that ran, Error one that failed, and
    /// Termination each step left unrun after a failure.
    /// </summary>
    public interface IAction
    {
        void Action(IContext context);

        void Termination(IContext context);

        void Finish(IContext context);

        void Error(IContext context, Exception exception);

        IBetween NextBetween { get; set; }
    }

    /// <summary>
    /// Turns the text of one step into its action; null when the text names none.
    /// </summary>
    public interface IActionFactory
    {
        IAction NewAction(string expression);
    }

    /// <summary>
    /// Runs expressions: steps separated by ';', in order.
    /// </summary>
    public static class ExpressionRunner
    {
        public static void Run(string expressions, IContext context, IActionFactory factory)
        {
            if (string.IsNullOrEmpty(expressions))
            {
                return;
            }
            var actions = new List<IAction>();
            foreach (string step in expressions.Split(';'))
            {
                IAction action = factory.NewAction(step);
                if (action != null)
                {
                    actions.Add(action);
                }
            }
            for (int i = 0; i < actions.Count; i++)
            {
                try
                {
                    actions[i].Action(context);
                }
                catch (Exception ex)
                {
                    actions[i].Error(context, ex);
                    for (int j = i + 1; j < actions.Count; j++)
                    {
                        actions[j].Termination(context);
                    }
                    throw;
                }
                actions[i].Finish(context);
            }
        }
    }
}
