/*
 * Reads license limits from a native library through P/Invoke and keeps them in static properties.
 * LoadLicense passes the project title to the native loader on every call. Only when the title
 * differs from the last one does it reread the eight limits under a named mutex derived from
 * GetProjectID. On that path it also copies the title and customer onto
 * ROLContext.DefaultInstance.
 */
using System.Threading;

namespace CaltaFen.Framework
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// 限制类
    /// </summary>
    public class ROLRestriction
    {
        #region GreenDog
        /// <summary>
        /// Title of the last refresh; it starts as null, so a first call with a null title skips
        /// the refresh.
        /// </summary>
        private static string LastProjectTitle;

        [DllImport("RoUtils.dll", EntryPoint = "LoadLicense")]
        private static extern int LoadLicenseData([MarshalAs(UnmanagedType.TBStr)] string projectTitle);

        [DllImport("RoUtils.dll")]
        public static extern void GetProjectTitle([MarshalAs(UnmanagedType.TBStr)] out string projectTitle);

        [DllImport("RoUtils.dll")]
        public static extern void GetProjectCustomer([MarshalAs(UnmanagedType.TBStr)] out string projectCustomer);

        [DllImport("RoUtils.dll")]
        public static extern void GetAllowedTasks([MarshalAs(UnmanagedType.TBStr)] out string taskList);

        [DllImport("RoUtils.dll")]
        internal static extern int GetMaxUserCount();

        [DllImport("RoUtils.dll")]
        internal static extern int GetMaxEntityCount();

        [DllImport("RoUtils.dll")]
        internal static extern int GetMaxSessionCount();

        [DllImport("RoUtils.dll")]
        internal static extern int GetMaxTableCount();

        [DllImport("RoUtils.dll")]
        internal static extern int GetMaxFieldCount();

        [DllImport("RoUtils.dll")]
        internal static extern int GetMaxFormCount();

        [DllImport("RoUtils.dll")]
        internal static extern int GetMaxDataLinkCount();

        [DllImport("RoUtils.dll")]
        internal static extern int GetMaxFormulaCount();

        /// <summary>
        /// 用户限制
        /// </summary>
        public static int MaxUserCount { get; private set; }

        /// <summary>
        /// 并行用户限制
        /// </summary>
        public static int MaxSessionCount { get; private set; }

        /// <summary>
        /// 数据集总数限制
        /// </summary>
        public static int MaxEntityCount { get; private set; }

        /// <summary>
        /// 数据表限制
        /// </summary>
        public static int MaxTableCount { get; private set; }

        /// <summary>
        /// 字段限制
        /// </summary>
        public static int MaxFieldCount { get; private set; }

        /// <summary>
        /// 报表限制
        /// </summary>
        public static int MaxFormCount { get; private set; }

        /// <summary>
        /// 数据链接限制
        /// </summary>
        public static int MaxDataLinkCount { get; private set; }

        /// <summary>
        /// 公式限制
        /// </summary>
        public static int MaxFormulaCount { get; private set; }

        /// <summary>
        /// 装载授权数据
        /// </summary>
        /// <param name="projectTitle">项目名称</param>
        public static int LoadLicense(string projectTitle)
        {
            // The native loader runs before the title check, so it is called even when the cached
            // limits are kept.
            int ret = LoadLicenseData(projectTitle);
            if (LastProjectTitle != projectTitle)
            {
                // The mutex name is "ROL" followed by GetProjectID's number, so any process that
                // computes the same ID opens the same named system mutex.
                using (Mutex m = new Mutex(true, "ROL" + ROLRestriction.GetProjectID()))
                {
                    MaxUserCount = GetMaxUserCount();
                    MaxSessionCount = GetMaxSessionCount();
                    MaxEntityCount = GetMaxEntityCount();
                    MaxTableCount = GetMaxTableCount();
                    MaxFieldCount = GetMaxFieldCount();
                    MaxFormCount = GetMaxFormCount();
                    MaxDataLinkCount = GetMaxDataLinkCount();
                    MaxFormulaCount = GetMaxFormulaCount();
                }
                // Set only after all the reads, so if a native call throws, the next call with
                // this title retries the refresh.
                LastProjectTitle = projectTitle;
                ROLContext.DefaultInstance.Name = projectTitle;
                ROLContext.DefaultInstance.Title = projectTitle;
                // projectTitle is reused here to receive the customer, after LastProjectTitle and
                // the instance title were already set from the caller's value.
                ROLRestriction.GetProjectCustomer(out projectTitle);
                ROLContext.DefaultInstance.Customer = projectTitle;
            }
            return ret;
        }

        /// <summary>
        /// Sums the char codes of the native title and customer, multiplies by 97 and adds the
        /// entity limit times the user limit, all read fresh from the native side. For title "AB"
        /// (65+66), customer "C" (67), 10 entities and 5 users, the result is (131+67)*97 + 50 =
        /// 19256. Int arithmetic is unchecked by default, so large sums wrap instead of throwing.
        /// </summary>
        internal static int GetProjectID()
        {
            int projectID = 0;

            //Title
            string projectTitle;
            GetProjectTitle(out projectTitle);
            foreach (char ch in projectTitle)
                projectID += ch;
            //Customer
            ROLRestriction.GetProjectCustomer(out projectTitle);
            foreach (char ch in projectTitle)
                projectID += ch;
            //Numbers
            projectID = projectID * 97 + ROLRestriction.GetMaxEntityCount() * ROLRestriction.GetMaxUserCount();

            return projectID;
        }
        #endregion
    }
}
