/*
 * Produces two JavaScript strings for a model's data set in the parent window: one loads data, the
 * other fires the completion callbacks. The constructor keeps the first selected key and its path,
 * and casts the model to IResultScriptModel and its Provider to IResultScriptModelProvider.
 * GetScript must set the provider's Other, and Index for the root, before each GetScriptObjects
 * call, since those settings decide which data comes back. It loads the root first, then each path
 * level in order. The load script walks down with e.get and calls Reload or load. The callback
 * script walks the same levels through e.ds and calls onSuccess and onLoaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;

namespace CaltaFen.ROL.UI.Model
{
    using Types;

    public class DataSetLoadAction
    {
        private string SelectedKey { get; set; }

        private string[] Path { get; set; }

        public Model Model { get; set; }

        public IResultScriptModel ResultScriptModel { get; private set; }

        public IResultScriptModelProvider ResultScriptModelProvider { get; private set; }

        /// <summary>
        /// Only the first pair the dictionary enumerates is used. A null or empty dictionary leaves
        /// SelectedKey and Path null, and a null path value becomes an empty path. The casts throw
        /// if the model or its provider lacks the needed interface.
        /// </summary>
        public DataSetLoadAction(Dictionary<string, string[]> selectKeys, Model model)
        {
            if (selectKeys != null && selectKeys.Count > 0)
            {
                foreach (var item in selectKeys)
                {
                    SelectedKey = item.Key;
                    Path = (item.Value != null) ? item.Value : new string[] { };
                    break;
                }
            }
            Model = model;

            ResultScriptModel = (IResultScriptModel)Model;
            ResultScriptModelProvider = (IResultScriptModelProvider)Model.Provider;
        }

        /// <summary>
        /// Example with Path ["a","b"] and SelectedKey "k": index -1 gives "a", 0 gives "b", and 1
        /// gives "k". With an empty path, index -1 already gives "k". A null Path gives null.
        /// </summary>
        private string GetForceViewKey(int index)
        {
            if (Path != null)
            {
                if (index >= Path.Length - 1)
                {
                    return SelectedKey;
                }
                return Path[index + 1];
            }
            return null;
        }

        public string[] GetScript()
        {
            var inbuilder = new StringBuilder();
            inbuilder.Append("var e = window.parent.");
            // The object in CaltaFen.UI.Runtime.__ds is keyed by the domain id directly followed
            // by the model name.
            inbuilder.Append("CaltaFen.UI.Runtime.__ds['" + Model.Domain.Id + Model.Name + "']");
            inbuilder.Append(";");

            var outbuilder = new StringBuilder();
            // The callback script starts with the same lookup of e. It is copied before any data
            // is appended, so it carries no data.
            outbuilder.Append(inbuilder.ToString());

            var serializer = new JavaScriptSerializer();
            // BuildOtherString returns the JsonObject converted to string, and the cast converts
            // it back. For the root, only ForceViewKey can be set because the parent id is empty.
            JsonObject other = (JsonObject)(BuildOtherString(string.Empty, GetForceViewKey(-1)));
            ResultScriptModelProvider.Other = other;
            ResultScriptModelProvider.Index = 0;
            var resultDatas = ResultScriptModel.GetScriptObjects();
            if (resultDatas != null)
            {
                List<string> datas = new List<string>();
                bool isSucceed = false;
                foreach (var item in resultDatas)
                {
                    string data = item.ToString();
                    // An item whose text is exactly "onSuccess();", such as a ResultStringData
                    // made from that string, is not sent as data. It only adds e.onSuccess() to
                    // the callback script. Every other item is serialized with
                    // JavaScriptSerializer.
                    if (data == "onSuccess();")
                    {
                        isSucceed = true;
                        continue;
                    }
                    else
                    {
                        data = serializer.Serialize(item);
                    }
                    datas.Add(data);
                }
                // The string form of other is embedded as a script literal. The root level uses
                // Reload, while path levels below use load.
                inbuilder.Append("e && (e._other=" + other + ");");
                inbuilder.Append("e && e.Reload([" + string.Join(",", datas.ToArray()) + "]);");
                if (isSucceed)
                {
                    outbuilder.Append("e && e.onSuccess();");
                }
                outbuilder.Append("e && e.onLoaded();");
                // Path levels are processed only when the root returned data. Each level i sets
                // ParentId to Path[i] and ForceViewKey to GetForceViewKey(i) before its
                // GetScriptObjects call.
                if (Path != null)
                {
                    for (int i = 0; i < Path.Length; i++)
                    {
                        var v = Path[i];
                        other = (JsonObject)(BuildOtherString(v, GetForceViewKey(i)));
                        ResultScriptModelProvider.Other = other;
                        inbuilder.Append("e && (e = e.get('" + v + "','" + other + "'));");
                        outbuilder.Append("e && (e = e.ds['" + v + "']);");
                        resultDatas = ResultScriptModel.GetScriptObjects();
                        // When a level returns null, the walk down to it is still written but it
                        // gets no load or onLoaded. Later levels continue from it.
                        if (resultDatas != null)
                        {
                            datas = new List<string>();
                            foreach (var item in resultDatas)
                            {
                                datas.Add(serializer.Serialize(item));
                            }
                            inbuilder.Append("e && (e._other=" + other + ");");
                            inbuilder.Append("e && e.load([" + string.Join(",", datas.ToArray()) + "]);");
                            outbuilder.Append("e && e.onLoaded();");
                        }
                    }
                }
            }

            // Element 0 is the load script and element 1 is the callback script.
            return new string[] { inbuilder.ToString(), outbuilder.ToString() };
        }

        /// <summary>
        /// Empty or null values are left out. Example: ("a", null) gives an object with only
        /// ParentId "a".
        /// </summary>
        private string BuildOtherString(string parentId, string forceViewKey)
        {
            JsonObject other = new JsonObject();
            if (!string.IsNullOrEmpty(parentId))
            {
                other["ParentId"] = parentId;
            }
            if (!string.IsNullOrEmpty(forceViewKey))
            {
                other["ForceViewKey"] = forceViewKey;
            }

            return other;
        }

        /// <summary>
        /// Two actions count as equal when their Model values compare equal with ==, whatever their
        /// selected keys and paths are. Two nulls are equal; one null alone is not.
        /// </summary>
        public static bool operator ==(DataSetLoadAction action, DataSetLoadAction action2)
        {
            if (ReferenceEquals(action, action2))
            {
                return true;
            }
            if (ReferenceEquals(action, null) || ReferenceEquals(action2, null))
            {
                return false;
            }
            if (action.Model == action2.Model)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Always the negation of the == result above.
        /// </summary>
        public static bool operator !=(DataSetLoadAction action, DataSetLoadAction action2)
        {
            if (action == action2)
            {
                return false;
            }
            return true;
        }
    }
}
