using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Model.WrappedTypes
{
    /// <summary>
    /// A provider property as the client sees it: its access and the script of its accessors.
    /// </summary>
    sealed class Property
    {
        internal Property(string name, PropertyCode propertyCode, string getterScriptCode, string setterScriptCode)
        {
            Name = name;
            PropertyCode = propertyCode;
            GetterScriptCode = getterScriptCode;
            SetterScriptCode = setterScriptCode;
        }

        internal string Name { get; private set; }

        internal PropertyCode PropertyCode { get; private set; }

        internal string GetterScriptCode { get; private set; }

        internal string SetterScriptCode { get; private set; }
    }
}
