using System;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.QueryPanel.Workspace;

namespace CaltaFen.ROL.UI.QueryPanel.Global
{
    /// <summary>What every query page keeps in its provider.</summary>
    public interface IQueryGlobalBaseProvider
    {
        /// <summary>the tasks the page's blocks read</summary>
        int[] TaskIds { get; set; }

        /// <summary>whether the values shown may be edited</summary>
        bool CanEdit { get; set; }

        /// <summary>whether the page only queries (its blocks are not designed on it)</summary>
        bool IsQueryMode { get; set; }
    }

    /// <summary>The provider of a page that the portal's studio hands its values to.</summary>
    public interface IStudioProvider
    {
    }

    public class QueryGlobalBaseProvider : IQueryGlobalBaseProvider, IStudioProvider
    {
        public int[] TaskIds { get; set; }

        public bool CanEdit { get; set; }

        public bool IsQueryMode { get; set; }
    }

    /// <summary>
    /// A query page: a model whose provider is TProvider, and the blocks it shows on its panel
    /// (Workspace). The portal hands the page to its plug-ins as the studio StudioType.
    /// </summary>
    public abstract class QueryGlobalBase<TProvider> : Model<TProvider>
    {
        private QueryWorkspace _workspace;

        protected QueryGlobalBase(Type studioType)
        {
            StudioType = studioType;
        }

        /// <summary>the studio interface the page is handed to plug-ins as</summary>
        public Type StudioType { get; private set; }

        /// <summary>The page's blocks, kept in the session of the request under the page's type.</summary>
        public QueryWorkspace Workspace
        {
            get
            {
                if (_workspace == null)
                    _workspace = new QueryWorkspace((HttpContext ?? System.Web.HttpContext.Current).Session, GetType().FullName);
                return _workspace;
            }
        }
    }
}
