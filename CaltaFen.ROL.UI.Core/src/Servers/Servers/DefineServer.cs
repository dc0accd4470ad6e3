/*
 * Resolves definitions through up to three stores: a private internal DefineServer, a
 * DefineMarshal and a parent marshal. DefineMarshal.Local, read right after the marshal is
 * created, decides the layout. If the marshal was constructed in this AppDomain, it is the only
 * local store. If not, the marshal lives elsewhere, a private internal server sits in front of it,
 * and the marshal becomes the parent when no UI.DefineServerUrl is set. Writes go only to the
 * nearest store, and GetDefine copies parent hits into it.
 */
using System;
using CaltaFen.ROL.UI.Core.Defines;
using CaltaFen.ROL.UI.Core.Servers.Internals;
using CaltaFen.ROL.UI.Core.Servers.Marshals;

namespace CaltaFen.ROL.UI.Core.Servers.Servers
{
    public class DefineServer : IDefineServer
    {

        private readonly Internals.DefineServer _defineServer;
        private readonly DefineMarshal _defineMarshal;

        public IDefineMarshal Parent { get; private set; }

        public DefineServer()
        {
            string defineServerUrl = Engine.Engine.AppSettings["UI.DefineServerUrl"];
            if (!string.IsNullOrEmpty(defineServerUrl))
            {
                Parent = (IDefineMarshal) Activator.GetObject(typeof (IDefineMarshal), defineServerUrl);
            }

            // If remoting configuration redirects this new to another domain, the constructor runs
            // there and DefineMarshal.Local stays false here, which selects the branch below.
            _defineMarshal = new DefineMarshal();
            if (!DefineMarshal.Local)
            {
                _defineServer = new Internals.DefineServer();
                if (Parent == null)
                {
                    Parent = _defineMarshal;
                }
            }
        }

        public Define GetDefine(string id)
        {
            Define define;
            if (DefineMarshal.Local)
            {
                define = _defineMarshal.GetDefine(id);
            }
            else
            {
                // Checked nearest first: the private server, then the marshal.
                define = _defineServer.GetDefine(id) ?? _defineMarshal.GetDefine(id);
            }
            if (define == null && Parent != null)
            {
                // Parent hits are registered at this level so the next lookup of the same id is
                // answered locally. Example: in the non-local layout, an id found only at the
                // parent is stored in the private server, and a second GetDefine returns it from
                // there without calling the parent.
                define = Parent.GetDefine(id);
                if (define != null)
                {
                    Register(define);
                }
            }
            return define;
        }

        /// <summary>
        /// Writes never reach Parent, so a definition registered here is not visible to the parent
        /// or to its other clients.
        /// </summary>
        public void Register(Define define)
        {
            if (DefineMarshal.Local)
            {
                _defineMarshal.Register(define);
            }
            else
            {
                _defineServer.Register(define);
            }


        }

        public void UnRegister(string id)
        {
            if (DefineMarshal.Local)
            {
                _defineMarshal.UnRegister(id);
            }
            else
            {
                _defineServer.UnRegister(id);
            }
            
        }

        public void Clear()
        {
            if (DefineMarshal.Local)
            {
                _defineMarshal.Clear();
            }
            else
            {
                _defineServer.Clear();
            }
        }

        public void Load<T>(string jsonData) where T : Define
        {
            if (DefineMarshal.Local)
            {
                _defineMarshal.Load<T>(jsonData);
            }
            else
            {
                _defineServer.Load<T>(jsonData);
            }
        }

        public string Save<T>() where T : Define
        {
            if (DefineMarshal.Local)
            {
                return _defineMarshal.Save<T>();
            }

            return _defineServer.Save<T>();
        }

        public string GenerationCode<T>(string codeType) where T : Define
        {
            if (DefineMarshal.Local)
            {
                return _defineMarshal.GenerationCode<T>(codeType);
            }

            return _defineServer.GenerationCode<T>(codeType);
        }

        public EventHandler OnSave
        {
            set
            {
                if (DefineMarshal.Local)
                {
                    _defineMarshal.OnSave = value;
                }
                else
                {
                    // Both branches add the handler rather than replace it, because the marshal's
                    // setter also uses +=.
                    _defineServer.OnSave += value;
                }
            }
        }

        public void Save()
        {
            if (DefineMarshal.Local)
            {
                _defineMarshal.Save();
            }
            else
            {
                _defineServer.Save();
            }
        }

        public void Dispose()
        {
            // The marshal is disposed only in the local layout, where it wraps this domain's
            // shared static server. The private server exists only in the non-local layout.
            if (DefineMarshal.Local && _defineMarshal != null)
            {
                _defineMarshal.Dispose();
            }
            if ( _defineServer != null)
            {
                _defineServer.Dispose();
            }
        }
    }
}
