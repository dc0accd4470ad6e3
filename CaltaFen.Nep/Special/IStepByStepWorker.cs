using System;

namespace CaltaFen.Nep.Special
{
    /// <summary>
    /// Runs work as separate steps, each on its own, not as part of the caller's work.
    /// </summary>
    public interface IStepByStepWorker
    {
        void DoStep(Action<IContext> step);
    }

    public static class StepByStepExtensions
    {
        public static IStepByStepWorker ForStepByStep(this IContext context)
        {
            return new StepByStepWorker(context);
        }

        private class StepByStepWorker : IStepByStepWorker
        {
            private readonly IContext _context;

            public StepByStepWorker(IContext context)
            {
                _context = context;
            }

            public void DoStep(Action<IContext> step)
            {
                step(_context);
            }
        }
    }
}
