using System.Collections.Generic;

namespace CaltaFen.ROL.Profile
{
    /// <summary>
    /// 用户配置服务
    /// </summary>
    public interface IProfileServices
    {
        /// <summary>
        /// 按 UserID 与 Section 查询；没有保存过时返回 null。
        /// </summary>
        ProfileDef<T> QueryProfile<T>(ProfileDef<T> profileDef);

        /// <summary>
        /// 保存（新增或覆盖）一个用户配置项
        /// </summary>
        void SaveProfile<T>(ProfileDef<T> profileDef);

        /// <summary>
        /// 取得用户在所列配置节下保存的文本内容，以配置节为键；未保存的配置节不在结果中。
        /// </summary>
        Dictionary<string, object> QueryProfiles(int userId, IList<string> sections);
    }
}
