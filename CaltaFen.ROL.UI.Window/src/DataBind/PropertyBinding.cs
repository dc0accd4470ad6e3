/*
 * Moves values between control properties and a model by binding name. GetValues reads each
 * binding's property through reflection and keeps only values that can be sent. SetValues writes
 * back the values the model returned and then raises OnSetted with the names it wrote.
 * PropertyBinding looks up its PropertyInfo again on every access, so Control and Member may
 * change between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace CaltaFen.ROL.UI.Window.DataBind
{
    /// <summary>
    /// 把控件的一个属性（Member）以 Name 绑定到模型的同名属性
    /// </summary>
    public class PropertyBinding
    {
        public object Control { get; set; }

        public string Member { get; set; }

        public string Name { get; set; }

        private PropertyInfo Property
        {
            get
            {
                // Public and non-public, instance and static properties are all searched.
                PropertyInfo p = Control.GetType().GetProperty(Member, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (p == null)
                {
                    // A missing property fails here on every access, and the message names the
                    // control's type.
                    throw new MissingMemberException(Control.GetType().FullName, Member);
                }
                return p;
            }
        }

        internal Type ValueType
        {
            get { return Property.PropertyType; }
        }

        internal object GetValue()
        {
            return Property.GetValue(Control, null);
        }

        internal void SetValue(object value)
        {
            Property.SetValue(Control, value, null);
        }
    }

    /// <summary>
    /// 模型值写回控件之后的事件参数
    /// </summary>
    public class ProviderSourceEvent : EventArgs
    {
        public ProviderSourceEvent(string action, ICollection<string> names)
        {
            Action = action;
            Names = names;
        }

        /// <summary>
        /// 执行的模型动作，如 ModelNEntityTree.LoadRoot
        /// </summary>
        public string Action { get; private set; }

        /// <summary>
        /// 写回的绑定名
        /// </summary>
        public ICollection<string> Names { get; private set; }
    }

    /// <summary>
    /// 控件与模型之间的数据源：Bindings 中的属性在执行动作前送往模型，动作后由模型的值写回。
    /// CanSetNull 为假时，模型给出的空值不写回控件。
    /// </summary>
    public class ProviderSource : Component
    {
        private readonly List<PropertyBinding> _bindings = new List<PropertyBinding>();

        public ProviderSource()
        {
        }

        /// <summary>
        /// Adding itself to the given container means the container disposes it along with its
        /// other components.
        /// </summary>
        public ProviderSource(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public List<PropertyBinding> Bindings
        {
            get { return _bindings; }
        }

        public bool CanSetNull { get; set; }

        public event EventHandler<ProviderSourceEvent> OnSetted;

        /// <summary>
        /// 取出各绑定的值，按绑定名
        /// </summary>
        public Dictionary<string, object> GetValues()
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            // When several bindings share a Name, the last one's value wins.
            foreach (PropertyBinding binding in _bindings)
            {
                object value = binding.GetValue();
                // Null is always sent, so the model sees an empty value; values that cannot be
                // serialized are left out without error.
                if (value == null || CanSend(value))
                {
                    values[binding.Name] = value;
                }
            }
            return values;
        }

        /// <summary>
        /// 只有可序列化的值（连同其内容）才送往模型
        /// </summary>
        private static bool CanSend(object value)
        {
            // IsSerializable checks only the outer type. A serializable list holding items that
            // cannot be serialized fails in Serialize instead, and that SerializationException
            // gives false.
            if (!value.GetType().IsSerializable)
            {
                return false;
            }
            try
            {
                // Stream.Null discards the bytes; only whether serialization succeeds matters.
                new BinaryFormatter().Serialize(Stream.Null, value);
                return true;
            }
            catch (SerializationException)
            {
                return false;
            }
        }

        /// <summary>
        /// 把模型的值按绑定名写回控件，之后触发 OnSetted
        /// </summary>
        public void SetValues(string action, Dictionary<string, object> values)
        {
            List<string> setted = new List<string>();
            foreach (PropertyBinding binding in _bindings)
            {
                object value;
                // A name missing from values leaves the property as it is and is not reported.
                if (!values.TryGetValue(binding.Name, out value))
                {
                    continue;
                }
                // Null is skipped when CanSetNull is false, and always for value-type properties;
                // an int property keeps its value even when CanSetNull is true.
                if (value == null && (!CanSetNull || binding.ValueType.IsValueType))
                {
                    continue;
                }
                binding.SetValue(value);
                // setted lists only the names actually written; a name shared by two bindings can
                // appear twice.
                setted.Add(binding.Name);
            }
            // The event is raised even when nothing was written, with an empty Names.
            if (OnSetted != null)
            {
                OnSetted(this, new ProviderSourceEvent(action, setted));
            }
        }
    }
}
