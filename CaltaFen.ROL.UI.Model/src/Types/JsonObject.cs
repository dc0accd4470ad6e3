using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace CaltaFen.ROL.UI.Model.Types
{
    /// <summary>
    /// A JSON object; as a string it is its JSON text, and JSON text converts to it.
    /// </summary>
    public class JsonObject : Dictionary<string, object>
    {
        public JsonObject()
        {
        }

        public JsonObject(IDictionary<string, object> values)
            : base(values)
        {
        }

        public static implicit operator string(JsonObject json)
        {
            return json == null ? null : json.ToString();
        }

        public static implicit operator JsonObject(string json)
        {
            if (json == null)
            {
                return null;
            }
            var result = new JsonObject();
            var values = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(json);
            if (values != null)
            {
                foreach (var item in values)
                {
                    result.Add(item.Key, item.Value);
                }
            }
            return result;
        }

        public override string ToString()
        {
            return new JavaScriptSerializer().Serialize(new Dictionary<string, object>(this));
        }
    }

    /// <summary>
    /// A JSON array; as a string it is its JSON text.
    /// </summary>
    public class JsonArray : List<object>
    {
        public static implicit operator string(JsonArray json)
        {
            return json == null ? null : json.ToString();
        }

        /// <summary>
        /// JSON array text to the array; null stays null, an empty text gives an empty array.
        /// </summary>
        public static implicit operator JsonArray(string json)
        {
            if (json == null)
            {
                return null;
            }
            var result = new JsonArray();
            if (json.Trim().Length > 0)
            {
                var values = new JavaScriptSerializer().Deserialize<object[]>(json);
                if (values != null)
                {
                    result.AddRange(values);
                }
            }
            return result;
        }

        public override string ToString()
        {
            return new JavaScriptSerializer().Serialize(new List<object>(this));
        }
    }
}
