/*
 * Keeps a registry of Function objects in two collections: an ArrayList that preserves
 * registration order for index access and listing, and a Hashtable keyed by each function's Name
 * for lookups. register and unregister update both collections together so they stay in step.
 */
namespace com.miletra.expression.functions
{
    using System.Collections;
    using System.Collections.Generic;

    public sealed class FunctionManager
    {
        /// <summary>
        /// Registration order; size and get_Renamed index into this list, and an index outside
        /// 0..size()-1 throws.
        /// </summary>
        private readonly ArrayList _Functions = new ArrayList();
        /// <summary>
        /// Maps Name to instance; a Hashtable lookup of a missing key gives null, which exist and
        /// find rely on, and a null name throws.
        /// </summary>
        private readonly Hashtable _NameSearch = new Hashtable();

        public int size()
        {
            return this._Functions.Count;
        }

        public Function get_Renamed(int index)
        {
            return (Function) this._Functions[index];
        }

        public bool exist(string name)
        {
            return (this._NameSearch[name] != null);
        }

        public Function find(string name)
        {
            return (Function) this._NameSearch[name];
        }

        /// <summary>
        /// Returns false when a different instance already owns the name; registering the same
        /// instance again returns true without adding a duplicate.
        /// </summary>
        public bool register(Function func)
        {
            Function function = (Function) this._NameSearch[func.Name];
            if ((function != null) && !object.ReferenceEquals(function, func))
            {
                return false;
            }
            if (function == null)
            {
                this._Functions.Add(func);
                this._NameSearch[func.Name] = func;
            }
            return true;
        }

        public Function unregister(string name)
        {
            object registered = this._NameSearch[name];
            this._NameSearch.Remove(name);
            Function function = (Function) registered;
            if (function != null)
            {
                this._Functions.Remove(function);
            }
            return function;
        }

        /// <summary>
        /// Appends in registration order to the caller's list and does not clear it first.
        /// </summary>
        public void listFunctions(List<Function> functions)
        {
            IEnumerator enumerator = this._Functions.GetEnumerator();
            while (enumerator.MoveNext())
            {
                functions.Add((Function) enumerator.Current);
            }
        }
    }
}
