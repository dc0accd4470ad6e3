/*
 * Visitor that writes JavaScript registering a wrapped type with the client through
 * this.registerType, appending into the caller's StringBuilder and returning null. Model types
 * emit their id, method list and provider mark, optionally preceded by a registerModel call.
 * Provider and bean types emit get/set functions per property. Interface wrappers add nothing and
 * raw wrappers throw. Names, ids and script fragments are appended verbatim.
 */
using System;
using System.Linq;
using System.Text;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model.Util;

namespace CaltaFen.ROL.UI.Model.WrappedTypes.Visitor
{
    sealed class WrappedTypeScriptBuilder : IWrappedTypeVisitor<object, StringBuilder>
    {
        WrappedTypeScriptBuilder()
        {
        }

        public object OnModelType(ModelType modeType, StringBuilder arg)
        {
            // Inherited expansion attributes count too, since inherit is true.
            var attrs = modeType.Original.GetCustomAttributes(typeof(ModelScriptExpansionAttribute), true) as ModelScriptExpansionAttribute[];
            if (attrs != null && attrs.Length > 0)
            {
                // registerModel is written before registerType, with no line break between them.
                BuildScriptForModelBase(attrs, modeType.Name, arg);
            }
            BuildScriptForModel(modeType, arg);
            return null;
        }

        static void BuildScriptForModel(ModelType modeType, StringBuilder arg)
        {
            // Produces, for example,
            // this.registerType('N',{__type:'I',get__type:...,toString:...,__methods:M,__providerType:'P'});
            // where M is the string form of the method-name array, unquoted, and P is empty for
            // interfaces.
            arg.Append("this.registerType('").Append(modeType.Name).Append("',{")
                .Append("__type:'").Append(modeType.Id).Append("'")
                .Append(",get__type:function(){return this.__type;}")
                .Append(",toString:function(){return this.__type;}")
                .Append(",__methods:").Append((string)modeType.Methods)
                .Append(",__providerType:'").Append(modeType.ProviderTypeMark)
                .Append("'});\r\n");
        }

        /// <summary>
        /// The caller guarantees attrs is non-empty. The last element is written outside the loop
        /// so commas fall only between entries.
        /// </summary>
        static void BuildScriptForModelBase(ModelScriptExpansionAttribute[] attrs, string modelFullName, StringBuilder arg)
        {
            arg.Append("this.registerModel('");
            arg.Append(modelFullName);
            arg.Append("Model',[");
            // Entries are written in reverse array order, so attributes a0, a1, a2 give [a2,a1,a0]
            // after the name with Model appended.
            var index = attrs.Length - 1;
            arg.Append(attrs[index].ScriptObject);
            index--;
            for (; index >= 0; index--)
            {
                arg.Append(",");
                arg.Append(attrs[index].ScriptObject);
            }
            arg.Append("]);");
        }

        public object OnModelInterfaceType(ModelInterfaceType modelInterfaceType, StringBuilder arg)
        {
            return null;
        }

        public object OnProviderType(ProviderType providerType, StringBuilder arg)
        {
            arg.Append("this.registerType('").Append(providerType.Name).Append("',{")
                .Append("__type:'").Append(providerType.Id).Append("'")
                .Append(",get__type:function(){return this.__type;}")
                .Append(",toString:function(){return this.__type;}");
            var propertys = providerType.Properties;
            foreach (var property in propertys)
            {
                // With neither bit set, a property contributes nothing. A custom script becomes
                // the whole function body.
                if ((property.PropertyCode & PropertyCode.Getter) == PropertyCode.Getter)
                {
                    if (property.GetterScriptCode != null)
                    {
                        arg.Append(",get").Append(property.Name).Append(":function(){");
                        arg.Append(property.GetterScriptCode);
                        arg.Append("} ");
                    }
                    else
                    {
                        // Default getter for property Title: ,getTitle:function(){return
                        // this.Title;}
                        arg.Append(",get").Append(property.Name).Append(":function(){return this.").Append(property.Name).Append(";} ");
                    }
                }
                if ((property.PropertyCode & PropertyCode.Setter) == PropertyCode.Setter)
                {
                    if (property.SetterScriptCode != null)
                    {
                        // Custom setter scripts can refer to the new value through the parameter
                        // named value.
                        arg.Append(",set").Append(property.Name).Append(":function(value){");
                        arg.Append(property.SetterScriptCode);
                        arg.Append("} ");
                    }
                    else
                    {
                        arg.Append(",set").Append(property.Name).Append(":function(value){this.").Append(property.Name).Append("=value;} ");
                    }
                }
            }
            arg.Append("});\r\n");
            return null;
        }

        public object OnRawType(RawType rawType, StringBuilder arg)
        {
            // Raw wrappers have no script form, so callers must filter them out before visiting
            // with this builder.
            throw new NotSupportedException();
        }

        public object OnBeanType(BeanType beanType, StringBuilder arg)
        {
            arg.Append("this.registerType('").Append(beanType.Name).Append("',{")
                .Append("__type:'").Append(beanType.Id).Append("'")
                .Append(",get__type:function(){return this.__type;}")
                .Append(",toString:function(){return this.__type;}");
            // Beans skip all model attributes: every readable property gets a default getter and
            // every writable one a default setter.
            var propertysInfos = TypeUtil.GetProperties(beanType.Original);
            foreach (var prop in propertysInfos)
            {
                if (prop.CanRead)
                {
                    arg.Append(",get").Append(prop.Name).Append(":function(){return this.").Append(prop.Name).Append(";} ");
                }
                if (prop.CanWrite)
                {
                    arg.Append(",set").Append(prop.Name).Append(":function(value){this.").Append(prop.Name).Append("=value;} ");
                }
            }
            arg.Append("});\r\n");
            return null;
        }

        /// <summary>
        /// The builder holds no state, so one shared instance serves all callers.
        /// </summary>
        internal static readonly WrappedTypeScriptBuilder Instance = new WrappedTypeScriptBuilder();
    }
}
