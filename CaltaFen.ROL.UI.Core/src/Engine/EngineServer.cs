/*
 * Exposes the current Engine to remote callers, with a remoting lease that never expires because
 * the lifetime service is null.
 */
using System;
using CaltaFen.Nep;

namespace CaltaFen.ROL.UI.Core.Engine
{
    public class EngineServer : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public Engine GetEngine()
        {
            return Engine.Current;
        }
    }
}
