// Stand-in for the ROL server's model service, which can't be had here. The client framework
// (CaltaFen.ROL.UI.Window) posts a control's bound values to {address}{ModelType}/{action}; this
// host finds the model class of that name in this assembly, sets its properties from the values,
// runs the action method and sends back the properties the action set or changed. Requests and
// replies are BinaryFormatter-serialized Dictionary<string, object>; a failing action answers 500
// with the error text. The models read the database through CaltaFen.Nep's IDao of the context each
// request runs in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace ROLServerModels
{
    public sealed class ModelServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly IDao _dao;
        private readonly Thread _thread;

        /// <summary>
        /// Listens at prefix (like http://localhost:8731/ROLModel/) and answers from dao.
        /// </summary>
        public ModelServer(string prefix, IDao dao)
        {
            _dao = dao;
            _listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true, Name = "ROLServerModels" };
            _thread.Start();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Answer(context); });
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                string[] parts = context.Request.Url.AbsolutePath.TrimEnd('/').Split('/');
                Dictionary<string, object> values;
                using (Stream body = context.Request.InputStream)
                {
                    values = (Dictionary<string, object>)new BinaryFormatter().Deserialize(body);
                }
                Dictionary<string, object> result = Run(parts[parts.Length - 2], parts[parts.Length - 1], values);
                context.Response.ContentType = "application/octet-stream";
                new BinaryFormatter().Serialize(context.Response.OutputStream, result);
            }
            catch (Exception ex)
            {
                Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                byte[] text = Encoding.UTF8.GetBytes(inner.Message);
                context.Response.StatusCode = 500;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(text, 0, text.Length);
            }
            finally
            {
                context.Response.Close();
            }
        }

        /// <summary>
        /// Runs the action of the model class named modelType over the values; the reply holds
        /// every property of the model after the action.
        /// </summary>
        public Dictionary<string, object> Run(string modelType, string action, Dictionary<string, object> values)
        {
            Type type = typeof(ModelServer).Assembly.GetType("ROLServerModels." + modelType);
            if (type == null || !typeof(ServerModel).IsAssignableFrom(type))
            {
                throw new ArgumentException("no model " + modelType);
            }
            MethodInfo method = type.GetMethod(action, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (method == null)
            {
                throw new ArgumentException("model " + modelType + " has no action " + action);
            }
            ServerModel model = (ServerModel)Activator.CreateInstance(type);
            foreach (KeyValuePair<string, object> value in values)
            {
                PropertyInfo property = type.GetProperty(value.Key, BindingFlags.Public | BindingFlags.Instance);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(model, ToType(value.Value, property.PropertyType), null);
                }
            }
            IContext old = AppUtils.CurrentContext;
            AppUtils.CurrentContext = new ContextImpl(_dao, null, "model");
            try
            {
                method.Invoke(model, null);
            }
            finally
            {
                AppUtils.CurrentContext = old;
            }
            Dictionary<string, object> result = new Dictionary<string, object>();
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length != 0)
                {
                    continue;
                }
                object value = property.GetValue(model, null);
                object given;
                // A value the action left as it came is not sent back.
                if (!values.TryGetValue(property.Name, out given) || !SameValue(given, value))
                {
                    result[property.Name] = value;
                }
            }
            return result;
        }

        private static bool SameValue(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            return Convert.ToBase64String(Serialize(a)) == Convert.ToBase64String(Serialize(b));
        }

        private static byte[] Serialize(object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                return stream.ToArray();
            }
        }

        private static object ToType(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(Nullable.GetUnderlyingType(type) ?? type))
            {
                string text = value as string;
                if (text != null && text.Length == 0 && type.IsValueType)
                {
                    return Activator.CreateInstance(type);
                }
                return Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type);
            }
            return null;
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    /// <summary>
    /// Base of the server models: the database of the request's context.
    /// </summary>
    public abstract class ServerModel
    {
        protected static IDao Dao
        {
            get { return AppUtils.CurrentContext.Dao; }
        }
    }
}
