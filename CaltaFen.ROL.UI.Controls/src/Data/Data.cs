/*
 * Builds the JavaScript statements that client-side datasets run, and defines the server-side
 * dataset types that produce them. DataItem and EvalScript turn values into onData(...) and
 * Eval(...) calls through JavaScriptSerializer. The classes nested in WebDataSet each build one
 * statement against this.ds['name'] in their constructor and hand it out through an implicit
 * string conversion. Query carries the keys for Delete and Update. Paging and tree datasets read
 * their parameters from the provider's Other dictionary.
 */
using System.Collections.Generic;
using CaltaFen.ROL.UI.Model;

namespace CaltaFen.ROL.UI.Controls.Data
{
	/// <summary>
	/// Subclasses add public properties, and JavaScriptSerializer writes those properties as JSON,
	/// so every string form of an item depends on the subclass's shape.
	/// </summary>
	[System.Serializable]
	public class DataItem : ResultData {
		/// <summary>
		/// A fixed result that calls onSuccess() on the client; assigning a string literal here
		/// relies on a conversion from string that ResultData defines.
		/// </summary>
		public static readonly ResultData ON_SUCCESS = "onSuccess();";
		/// <summary>
		/// Wraps the JSON form in an onData call: a subclass with a property Name set to "a"
		/// becomes onData({"Name":"a"});.
		/// </summary>
		public static implicit operator string(DataItem item) {
			var js = new System.Web.Script.Serialization.JavaScriptSerializer();
			return "onData(" + js.Serialize(item) + ");";
		}
		public override string ToString () {
			// Returning this goes through the implicit string operator above, so ToString yields
			// the whole onData(...) statement, not the bare JSON.
			return this;
		}
		/// <summary>
		/// Bare JSON with no wrapper. Insert and Update use this form so the object can sit inside
		/// their own call as an argument.
		/// </summary>
		public string GetValue() {
			var js = new System.Web.Script.Serialization.JavaScriptSerializer();
			return js.Serialize(this);
		}
	}

	/// <summary>
	/// Wraps arbitrary script text so that the client evaluates it through Eval.
	/// </summary>
	public class EvalScript : ResultData
	{
		readonly string _script;
		public EvalScript(string script) {
			var js = new System.Web.Script.Serialization.JavaScriptSerializer();
			// The script is serialized as a JSON string literal, so quotes and line breaks inside
			// it are escaped; go() becomes Eval("go()");.
			_script = "Eval(" + js.Serialize(script) + ");";
		}
		public override string ToString()
		{
			return _script;
		}
		public static implicit operator string (EvalScript evalScript)
		{
			// A null EvalScript converts to null instead of throwing.
			return evalScript != null ? evalScript._script : null;
		}
	}

	/// <summary>
	/// Adds nothing to DataItem, so it serializes and wraps exactly like its base.
	/// </summary>
	public class GridDataItem : DataItem {
	}

	/// <summary>
	/// 数据集配置信息
	/// </summary>
	public class WebDataSetProvider : IWebDataSetProvider
	{
		#region IWebDataSetProvider 成员

		public string EvalName { get; set; }
		/// <summary>
		/// TreeDataSet, WebPageDataSet and WebTreeDataSet read this as an IDictionary&lt;string,
		/// object&gt;; any other type makes their properties fall back to their defaults.
		/// </summary>
		public object Other { get; set; }
		/// <summary>
		/// WebPageDataSet.PageIndex's setter writes its goPage statement here.
		/// </summary>
		public string EvalScript { get; set; }
		public int Index { get; set; }
		#region IDataSetProvider 成员

		public object Tag { get; set; }

		#endregion
		#endregion
	}

	/// <summary>
	/// 网站数据集
	/// </summary>
	public abstract class WebDataSet :  Model<IWebDataSetProvider>,IWebDataSet	{
	    /// 构造
		protected WebDataSet() { }
		/// 构造
		protected WebDataSet(string name, CaltaFen.ROL.UI.Model.Model.ScopeCode scope)
			: base(name, scope) { }
        #region 执行语句构造

        #region 增量添加

        /// <summary>
        /// Builds this.ds['name'].Insert(item[,'key']);. The item must already be JavaScript source
        /// (for a DataItem, its JSON), and a null dataset name becomes the empty name ''.
        /// </summary>
        public class Insert
        {
            string _insert;
            public Insert(string item)
                : this(item, null, null)
            {
            }
            public Insert(string item,string ds)
                : this(item,ds,null)
            {
            }
            public Insert(string item,string ds,string key)
            {
                this._insert = "this.ds['" + (ds ?? "") + "']";
                // A key, when given, is placed inside single quotes as it stands: new
                // Insert("{a:1}", "g", "k") yields this.ds['g'].Insert({a:1},'k');.
                this._insert += ".Insert(" + item + (key==null?"":",'"+key+"'") + ");";
            }
            public Insert(DataItem item, string ds, string key)
                : this(item.GetValue(), ds, key)
            {
            }
            public Insert(DataItem item, string ds)
                : this(item.GetValue(), ds, null)
            {
            }
            public Insert(DataItem item)
                : this(item.GetValue(), null, null)
            {
            }
            public static implicit operator string(Insert insert) {
                return insert._insert;
            }
        }
        #endregion

        #region 删除

        /// <summary>
        /// Builds this.ds['name'].Delete([...]); from the keys of a Query. The query must not be
        /// null, because the conversion reads its array.
        /// </summary>
        public class Delete {
            string _delete;
            public Delete(Query query)
                : this(query,null)
            {
            }
            public Delete(Query query,string ds)
            {
                this._delete = "this.ds['" + (ds ?? "") + "']";
                // The conversion JSON-quotes each key, so keys a and b become ["a","b"], and an
                // empty Query gives Delete([]);.
                var qwes = (string[])query;
                var keys = "[";
                // Commas go only between elements, so a single key produces ["a"].
                for (int i = 0; i < qwes.Length; i++) {
                    keys += qwes[i];
                    //if not is last,add ','
                    if (i != qwes.Length - 1)
                        keys += ",";
                }
                keys += "]";

                this._delete += ".Delete(" + keys + ");";
            }
            public static implicit operator string(Delete delete) {
                return delete._delete;
            }
        }

        #endregion

        #region 修改(更新)

        public class Update {
            string _update;
            public Update(Query query, string item)
                : this(query,item,null) {
            }
            public Update(Query query, string item,string ds) {
                this._update = "this.ds['" + (ds ?? "") + "']";
                var qwes = (string[])query;
                var keys = "[";
                for (int i = 0; i < qwes.Length; i++) {
                    keys += qwes[i];
                    //if not is last,add ','
                    if (i != qwes.Length - 1)
                        keys += ",";
                }
                keys += "]";

                // Same key array as Delete, with the item source as a second argument: keys a and
                // b with item {x:1} give this.ds['name'].Update(["a","b"],{x:1});.
                this._update += ".Update(" + keys + "," + item + ");";
            }
            public Update(Query query,DataItem item,string ds)
                : this(query, item.GetValue(),ds) {
            }
            public Update(Query query, DataItem item) 
                :this(query,item.GetValue(),null) {
            }
            public static implicit operator string(Update update) {
                return update._update;
            }
        }
        #endregion

        #region 查询

        /// <summary>
        /// Holds raw key strings. The implicit conversion from string[] lets callers pass an array
        /// wherever a Query is expected.
        /// </summary>
        public class Query {
            readonly string[] _query;

            public Query(string[] query) {
                _query = query;
            }
            /// <summary>
            /// Serializes each key into a JSON string literal in a new array and leaves the stored
            /// array unchanged.
            /// </summary>
            public static implicit operator string[](Query query) {
                var strs = new string[query._query.Length];
                var js = new System.Web.Script.Serialization.JavaScriptSerializer();
                for (int i = 0; i < strs.Length; i++) {
                    strs[i] = js.Serialize(query._query[i]);
                }

                return strs;
            }
            public static implicit operator Query(string[] query) {
                return new Query(query);
            }
        }

        #endregion

        #region 加载数据

        /// <summary>
        /// 重载数据.
        /// </summary>
        public class Reload
        {
            string _reload;
            public Reload() : this(null) { }
            public Reload(string ds) {
                this._reload = "this.ds['" + (ds ?? "") + "'].Reload();";
            }
            public Reload(string ds,string other) {
                // A null or empty other produces the same plain Reload statement as the
                // one-argument constructor.
                if (string.IsNullOrEmpty(other))
                {
                    this._reload = "this.ds['" + (ds ?? "") + "'].Reload();";
                }
                else
                {
                    // A non-empty other is assigned to the dataset's _other as raw script before
                    // Reload runs: ("g", "{p:1}") yields
                    // this.ds['g']._other={p:1};this.ds['g'].Reload();.
                    this._reload = "this.ds['" + (ds ?? "") + "']._other=" + other + ";this.ds['" + (ds ?? "") + "'].Reload();";
                }
            }
            public static implicit operator string(Reload reload) {
                return reload._reload;
            }
        }
        #endregion
        public void ReloadEx() {
            ReloadEx(null);
        }
        /// <summary>
        /// Emits no script. It queues a DataSetLoadAction for this dataset and the selected keys
        /// with Domain, and passes a null dictionary through unchanged.
        /// </summary>
        public void ReloadEx(Dictionary<string,string[]> selectKeys)
        {
            Domain.AddReloadDataSet(new DataSetLoadAction(selectKeys,this));
        }
        #region 清除数据

        /// <summary>
        /// 清空数据.
        /// </summary>
        public class Clear
        {
            string _clear;
            public Clear() : this(null) { }
            public Clear(string ds) {
                this._clear = "this.ds['" + (ds ?? "") + "'].Clear();";
            }
            public static implicit operator string(Clear clear) {
                return clear._clear;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// The base version throws NotImplementedException, so GetObjects works only on a subclass
        /// that overrides this.
        /// </summary>
        public virtual IEnumerable<ResultData> GetScriptObjects() { 
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Filters GetScriptObjects down to DataItem instances and drops other ResultData such as
        /// EvalScript. As an iterator it runs nothing until it is enumerated, so an exception from
        /// GetScriptObjects surfaces at the first MoveNext, not at this call.
        /// </summary>
        public IEnumerable<DataItem> GetObjects() {
            foreach (var obj in GetScriptObjects()) {
                if (obj is DataItem) {
                    yield return obj as DataItem;
                }
            }
        }
    }

    public abstract class TreeDataSet : WebDataSet {
        public string ParentId {
            get {
                var other = Provider.Other as IDictionary<string, object>;
                // Defaults to the empty string when Other is not a dictionary or lacks the key; a
                // present value that is not a string reads as null because of the as cast.
                string id = "";
                if (other != null && other.ContainsKey("ParentId")) {
                    id = other["ParentId"] as string;
                }
                return id;
            }
        }
        public string ForceViewKey {
            get {
                var other = Provider.Other as IDictionary<string, object>;
                // Unlike ParentId, ForceViewKey defaults to null when absent.
                string id = null;
                if (other != null && other.ContainsKey("ForceViewKey")) {
                    id = other["ForceViewKey"] as string;
                }
                return id;
            }
        }
    }

    /// <summary>
    /// 网格X数据集. 
    /// </summary>
    public class WebGridDataSet : WebDataSet {
    }
    /// <summary>
    /// 网格分页数据集.
    /// </summary>
    public abstract class WebPageDataSet : WebDataSet {
        /// <summary>
        /// 设置页数.
        /// </summary>
        public class PageCount {
            /// <summary>
            /// Carries a page count that converts either to a plain int or to a client action.
            /// </summary>
            readonly int _count;
            public PageCount(int count) {
                _count = count;
            }
            public static implicit operator int(PageCount c) {
                return c._count;
            }
            public static implicit operator ResultData(PageCount c) {
                // A count of 5 gives Action('setPageCount',[5]).
                return "Action('setPageCount',[" + c._count + "])";
            }
        }
        /// 构造
		protected WebPageDataSet() { }
		/// 构造
		protected WebPageDataSet(string name, CaltaFen.ROL.UI.Model.Model.ScopeCode scope)
			: base(name, scope) { }

        /// <summary>
        /// 页码.
        /// </summary>
        public int PageIndex
        {
            get
            {
                var other = base.Provider.Other as IDictionary<string, object>;
                var pageIndex = 0;
                if (other != null && other.ContainsKey("PageIndex"))
                {
                    // Unboxing needs a boxed int in the dictionary; when Other or the key is
                    // missing, the page is 0.
                    pageIndex = (int)other["PageIndex"];
                }
                return pageIndex;
            }
            set
            {
                // The setter stores no number. It replaces the provider's EvalScript with a goPage
                // action on the dataset named '', so 3 gives this.ds[''].Action('goPage',[3]);
                // while the getter keeps returning whatever Other holds.
                base.Provider.EvalScript = "this.ds[''].Action('goPage',[" + value + "]);";
            }
        }
    }


    /// <summary>
    /// 树数据集.
    /// </summary>
    public abstract class WebTreeDataSet : WebDataSet {
        /// 构造
		protected WebTreeDataSet() { }
		/// 构造
		protected WebTreeDataSet(string name, CaltaFen.ROL.UI.Model.Model.ScopeCode scope)
			: base(name, scope) { }

        /// <summary>
        /// 父id.
        /// </summary>
        public string ParentId {
            get {
                // Same lookup and defaults as TreeDataSet.ParentId: the empty string when missing,
                // and null when the stored value is not a string.
                var other = base.Provider.Other as IDictionary<string, object>;
                string id = "";
                if (other != null && other.ContainsKey("ParentId")) {
                    id = other["ParentId"] as string;
                }
                return id;
            }
        }
    }
}
