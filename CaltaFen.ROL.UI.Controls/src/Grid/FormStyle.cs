/*
 * Describes an HTML style for a data-entry form and turns it into either inline content or a
 * loader URL. Styles built through the protected constructor pass themselves to
 * FormStyleProvider.Add when they are cacheable or carry content. Temporary styles made by the
 * two-argument constructor are never registered. The string conversion checks in this order: Temp
 * returns the content; Cache returns a cached URL by id; content returns a URL by id; a file path
 * returns a URL carrying the encoded path; anything else returns an empty string.
 */
using System;
using System.Web;

namespace CaltaFen.ROL.UI.Controls.Grid
{
	/// <summary>
	/// 数据录入表样式
	/// </summary>
	public class FormStyle
	{
		public string Id
		{
			get;
			private set;
		}

		/// <summary>
		/// 该样式的Html内容
		/// </summary>
		public string Content
		{
			get;
			internal set;
		}
		/// <summary>
		/// 该样式是否可以缓存
		/// </summary>
		public bool Cache
		{
			get;
			private set;
		}

		public string FilePath
		{
			get;
			private set;
		}

		public DateTime LastModifyTime
		{
			get;
			internal set;
		}

		/// <summary>
		/// 如果是临时生成的Style不能做任何缓存处理
		/// </summary>
		public bool Temp
		{
			get;
			set;
		}

		public FormStyle(string id, string content, bool cache, DateTime lastModifyTime) :
			this(id, content, null, cache, lastModifyTime)
		{

		}

		/// <summary>
		/// File-based style: content is null and the last-modify time is MinValue, so it is
		/// registered only when cache is true.
		/// </summary>
		public FormStyle(string id, string filePath, bool cache) :
			this(id, null, filePath, cache, DateTime.MinValue)
		{

		}

		/// <summary>
		/// 构造Temp Style,不能变换主题
		/// </summary>
		/// <param name="id"></param>
		/// <param name="content"></param>
		public FormStyle(string id, string content)
		{
			// Temp styles get no FilePath, Cache stays false and LastModifyTime keeps its default;
			// none of them reach FormStyleProvider.
			this.Id = id;
			this.Content = content;
			this.Temp = true;
		}
		protected FormStyle(string id, string content, string filePath, bool cache, DateTime lastModifyTime)
		{
			this.Id = id;
			this.Content = content;
			this.FilePath = filePath;

			this.Cache = cache;
			this.LastModifyTime = lastModifyTime;
			this.Temp = false;
			// Registration happens inside the constructor, so the provider receives the object
			// before the body of any derived constructor runs.
			if (this.Cache || this.Content != null) FormStyleProvider.Add(this);
		}

		/// <summary>
		/// 临时样式返回内容本身,其他样式返回加载该样式的地址
		/// </summary>
		/// <param name="formStyle"></param>
		/// <returns></returns>
		public static implicit operator string(FormStyle formStyle)
		{
			if (formStyle.Temp)
			{
				return formStyle.Content;
			}
			else
			{
				// Cache is checked before content and path, so every cached style is served by id
				// only.
				if (formStyle.Cache)
				{
					return "~/HtmlLoaderService.axd?name=datainput_formstyle&cache=true&formId=" + formStyle.Id;
				}
				else if (formStyle.Content != null)
				{
					return "~/HtmlLoaderService.axd?name=datainput_formstyle&formId=" + formStyle.Id;
				}
				else if (formStyle.FilePath != null)
				{
					// For example, id "F1" and path "a b.htm" give
					// "~/HtmlLoaderService.axd?name=datainput_formstyle&filePath=a+b.htm&formId=F1";
					// note the format places {2} before {1}.
					return String.Format("~/HtmlLoaderService.axd?name=datainput_formstyle&filePath={2}{1}&formId={0}",
						formStyle.Id, //{0}
						formStyle.Cache ? "&cache=true" : "", //{1}
						HttpUtility.UrlEncode(formStyle.FilePath) //{2}
						);
				}

				// Reached when a non-temp style has neither content nor a file path.
				return "";
			}
		}
	}
}
